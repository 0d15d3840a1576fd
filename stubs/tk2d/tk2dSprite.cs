// Stand-in for 2D Toolkit's sprite: it keeps the current sprite's name, colour and sorting order; the art is a blank placeholder.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1f, 1f, 1f, 1f);
	public int SortingOrder;
	public tk2dSpriteCollectionData Collection;

	public string SpriteName { get; private set; }

	/// <summary>
	/// With a Collection the name must be one of its sprites; with none it is taken as it is.
	/// </summary>
	public void SetSprite(string spriteName)
	{
		if (Collection != null && Collection.GetSpriteIdByName(spriteName) < 0)
		{
			Debug.LogError("tk2dSprite " + name + ": no sprite " + spriteName + " in its collection");
			return;
		}
		SpriteName = spriteName;
	}

	public void SetSprite(int spriteId)
	{
		if (Collection == null || spriteId < 0 || spriteId >= Collection.spriteNames.Length)
		{
			Debug.LogError("tk2dSprite " + name + ": no sprite " + spriteId + " in its collection");
			return;
		}
		SpriteName = Collection.spriteNames[spriteId];
	}
}
