// Stand-in for 2D Toolkit's sprite collections: the names of their sprites, looked up by index.
using System;

public class tk2dSpriteCollectionData
{
	public readonly string[] spriteNames;

	public tk2dSpriteCollectionData(params string[] spriteNames)
	{
		this.spriteNames = spriteNames;
	}

	public int GetSpriteIdByName(string name)
	{
		return Array.IndexOf(spriteNames, name);
	}
}

public class tk2dSpriteCollection
{
	public tk2dSpriteCollectionData spriteCollection;
}
