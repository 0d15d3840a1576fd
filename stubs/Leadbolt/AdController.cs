// Stand-in for the Leadbolt ad controller: no network; loadAd shows the ad of the section set last, in the engine's log.
using UnityEngine;

public class AdController
{
	public const string TYPE_DISPLAY = "display";

	static string sectionId;
	static string adType;

	public static void initAdWithSectionId(string id, string type)
	{
		sectionId = id;
		adType = type;
	}

	public static void loadAd()
	{
		Engine.Write("ad leadbolt " + adType + " " + sectionId + " shown");
	}
}
