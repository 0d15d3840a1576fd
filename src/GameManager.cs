/*
 * Holds game-wide state in a plain, lazily created singleton rather than a component. The state
 * covers truck and part choices, first-run and dialog flags, and per-step done flags for dirt,
 * tyres, soap, water, towel, shiner and cracks. It also holds sticker, smiley and addon positions.
 * Callers read and write the public fields directly, and nothing here stores them anywhere.
 */
using UnityEngine;

public class GameManager 
{

	private static GameManager instance;

	/// <summary>
	/// These choices start at 1, with truck colour at 3, while the sticker, addon, light, smiley
	/// and background choices below start at 0.
	/// </summary>
	public int i_TruckNo=1;
	public int i_TruckColorNo=3;
	public int i_SelectedGlass=1;
	public int i_SelectedColor=1;
	public int i_SelectedTyre=1;
	public string s_DialogObjectName=string.Empty;
	
	public bool b_FirstTimeGame=false;
	public bool b_IsFirstTime = false;
	public bool b_ratingDialogShown=false;
	public Vector3 v_LastPosition=Vector3.zero;
	public Vector3 v_CurrentPosition=Vector3.zero;
	

	//Dirt
	public bool b_OneDirtDone=false;
	public bool b_TwoDirtDone=false;
	public bool b_ThreeDirtDone=false;
	public bool b_FourDirtDone=false;
	public bool b_FiveDirtDone=false;
	public bool b_SixDirtDone=false;
	public bool b_DirstCompleted=false;

	//Tyre
	public bool b_SecondTyreDone=false;
	public bool b_ThirdTyreDone=false;
	public bool b_FirstTyreDone=false;
	public bool b_AllTyreDone=false;

	//Soap
	public bool b_SoapFirstPos=false;
	public bool b_SoapCompleted=false;
	public bool b_SoapUpdateStopper=false;
	//Water
	public bool b_WaterShowerDone=false;
	public bool b_WaterShowerFirst=false;
	public bool b_WaterCompleted=false;
	//Towel
	public bool b_TowelDone=false;
	public bool b_TowelCompleted=false;
	//Shiner
	public bool b_ShinerDone=false;
	public bool b_ShinerCompleted=false;
	//Crack
	public bool b_CrackFirstDone=false;
	public bool b_CrackSecondDone=false;
	public bool b_AllCrackDone=false;

	public bool b_ExitDialogEnable=false;
	public bool b_BtnEnabled=false;

	public int i_SelectedSticker=0;
	public int i_SelectedAddon=0;
	public int i_SelectedLight=0;
	public int i_SelectedSmiley=0;
	public int i_SelectedBg=0;

	public float f_StickerX=0f;
	public float f_StickerY=0f;
	public float f_SmileyX=0f;
	public float f_SmileyY=0f;
	public float f_AddonX=0f;
	public float f_AddonY=0f;
	
	public float f_SoapDummyValue=0f;
	public float f_ShowerDummyValue=0f;

	public bool isCarrotEnabled=false;

	public GameObject HandObject;

	/// <summary>
	/// Private, so Instance is the only way to get one.
	/// </summary>
	private GameManager()
	{

	}

	public static GameManager Instance
	{
		get
		{
			// The object is built on the first read; every later read returns the same one, so its
			// fields act as globals for the whole run.
			if( instance == null)
			{
				instance = new GameManager();
			}
			return instance;
		}			
	}

}
