using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// This class used as a global variable class
/// </summary>
public class GameManager
{
	//This variable is singleton object
	private static GameManager instance = null;


	public bool righteye =true;
	public bool lefteye =true;
	public bool isbubble = true;

	/// <summary>
	/// These completion flags start true on every launch. Only code outside this class sets them
	/// false.
	/// </summary>
	public bool foundationcomplete = true;
	public bool blushcomplete = true;
	public bool lipsticcomplete = true;
	public bool eyebrowscomp = true;
	public bool eyeshadecomp = true;
	//AndroidJavaClass and AndroidJavaobjects
	public AndroidJavaClass adTest;
	public AndroidJavaObject _adTestObj;
	public AndroidJavaObject obj;

	public AndroidJavaObject admobADObj;

	/// <summary>
	/// This object outlives scene loads. A GameObject stored here from one scene is destroyed when
	/// that scene unloads, unless it was kept across loads, so set it again in each scene before
	/// use.
	/// </summary>
	public GameObject BtnHome;
	public GameObject BtnEat;

	public GameObject BtnRestart;

	/// <summary>
	/// Level, character and scene numbers start at 1. Frame, background and most accessory
	/// selections below start at 0, so keep each reader's indexing base in step with these
	/// defaults.
	/// </summary>
	public int i_SelectedLevel = 1;
	public bool fruitecomplete;
	public GameObject lefteyeobj;
	public GameObject rightobj;
	public ParticleSystem dryer;
	GameObject Forward;
	public GameObject Sounddryer;
	public GameObject IndicationHand;
	public List< GameObject > CornFirst;
	public bool corn1,corn2,corn3;
	public GameObject currentcorn;
	public GameObject Handindication;

	public bool onceLaterPressed;
	public bool corn2start;
	public bool corn3start;
	public bool readytopress;
	public bool istruePress;
	public bool deocorstate;
	public bool fish;
	public bool chicken;
	public bool meet;
	public GameObject greatjob;
	public GameObject forward;
	public bool Issoapdone;

	public bool smallpressed;
	public bool mediumpressed;
	public bool largepressed;
	public bool isshower;



	//Selected level
	public int i_SelectedCharacter = 1;
	//Selected scene (Lighting,shaving,face,hair,shower,dressup,candybuffet)
	public int i_SceneNo = 1;
	//Selected Frame number
	public int i_SelectedFrame = 0;
	//Selected Backgorund number
	public int i_SelectedBackground = 0;


	//Toggle
	public bool b_isFrameSelected = false;
	public bool b_isBackgroundSelected = false;
	public GameObject shower;
	//Game sound
	GameObject gameSound;


	/*------------DressUP-------------*/
	//Bool for check button hair animation
	public bool b_isHairButtonClicked=false;


	public int i_Selectedeye=1;
	public int i_Selectedgift=1;
	public int i_Selectedglass=1;

	public int i_Selectedmouth=1;



	public bool eatscript;
	/*----------------------------------*/

	public bool b_isEye = false;
	public bool b_isRibbon = false;
	//Bool for check button Mouth selection
	public bool b_isMouth=false;
	//Bool for check button Glass selection
	public bool b_isGlass =false;
	//Bool for check button gift selection
	public bool b_isGift =false;
	//Bool for check button Straw selection
	public bool b_isStraw=false;
	//Bool for check button Neckless selection
	public bool b_isnecklessSelected=false;
	//Bool for Check Border selection
	public bool b_isBorderSelected=false;
	//Bool for Check Texture selection
	public bool b_isTextureSelected=false;
	//Selected Border
	public int i_SelectedBorder=1;
	//Selected Texture
	public int i_SelectedTexture=1;


	public bool b_isSoundButtonClicked=true;


	//Selected diff. items
	/*::::::::::::::::::::::::::::::::::::::::::*/
	public bool i_firstshapeselect = false;
	public bool i_secondshapeselect = false;
	public bool i_thirdshapeselect = false;

	public int i_chezcakechoclate = 0;
	public int i_chezcakestawbary = 0;
	public int i_chezcakeorange = 0;
	public int i_chezcakefruite = 0;
	public int i_selectvag=0;
	public int i_selectchicken=0;
	public int i_selectchez=0;


	//Bool for Towel
	public bool towelcomplete = true;
	//Towel time
	public float Toweltime=1.0f;

	//Earring selection
	public int i_Selectedearing = 0;
	//Pant selection
	public int i_Selectedpant = 0;
	//Ribbon selection
	public int i_Selectedribbon = 0;
	//straw selection
	public int i_Selectedstraw = 0;
	//neckless selection
	public int i_Selectedneckless =0;

	//BLush selection
	public int i_SelectBlush =0;
	//Lipstick selection
	public int i_SelecteLipstick =0;
	//Eyeshader selection
	public int i_Selectedeyeshade =0;
	//Mascara selection
	public int i_Selectmascara =0;



	//Bool for Shave Foam complete
	public bool Shavefoamcomplete = true;


	//Check if sound is off
	public bool sound=true;



	/*::::::::::::::::::::::::::::::::::::::::::*/
	//For steamer sound
	public bool SteamComplete=true;


	//----------- Adds Counter -----------
	public int addcounter = 0;
	/// <summary>
	/// Ad counters reset to zero on every launch because they are held only in memory.
	/// </summary>
	public int addhyzapcounter =0;
	public bool EnableRateUs=true;

	/* -------------- Candy Buffet --------------- */
	//Ratio alpha value to mix two sprites
	public float f_MixingAlpha = 0.00f;

	//Tag Name of Clicked Dialog Object
	public string s_DialogObjectName = string.Empty;

	public ParticleSystem BubbleParticalsystem;

	public ParticleSystem DropwaterParticalSystem;
	public GameObject Btnclick;

	public bool isCreamEnabled;
	public bool isSugarEnabled;
	public bool isEggOneEnabled;
	public bool isEggTwoEnabled;
	public bool isMilkEnabled;
	public bool isMixAnimEnabled;
	public bool isScoopOneDone;
	public bool isScoopTwoDone;
	public bool enteredFlagFirst = false;
	public bool enteredFlagSecond = false;
	public bool Showercomplete = true;
	public bool ShampoShowercomplete=true;
	public bool IsShave;
	public GameObject buttonsDressup;
	public GameObject eatbtn1;
	
	public bool Renew;
    public int RateCounter;
    public bool eat;
	public GameObject AnimMixing;
	public GameObject Mixture;
	public GameObject Blender;
	public GameObject CreamOnShlf;
	public GameObject EggOneOnShlf;
	public GameObject EggTwoOnShlf;
	public GameObject SugarOnShlf;
	public GameObject MilkOnshlf;
	public GameObject MilkInb;
	public GameObject CreamInb;
	public GameObject EggOneInb;
	public GameObject EggTwoInb;
	public GameObject SugarInb;
	public GameObject AnimMilk;
	public GameObject AnimSugar;
	public GameObject MixingSceneButtonNext;
	public GameObject SoundWater;
	public GameObject SoundSalt;
	public GameObject NextButtonFillingScene;
	public GameObject face;
	public GameObject faceChange;
	public bool MenuAdsFlag=true;
	public bool MenuAdsShuffle=false;

	//Bowl Filling Scene

	public GameObject shirtObject;
	public GameObject DressObject;
	public GameObject CreamOnScoop;
	public GameObject CreamOnScoopSec;
	public GameObject ScoopEmpty;
	public GameObject ScoopEmptySec;
	public GameObject Scoop1;
	public GameObject Scoop2;
	public GameObject Hand;
	public GameObject MyObject;
	public GameObject BowlFillingNext;
	public GameObject Nugget;
	public float positionnuggetx;
	public float positionnuggety;
	public bool NuggetDone = false;
	//end



	/*#########################################################*/
	/************** Containing cosmetics objects ***************/
	/*#########################################################*/

	/*:::::::::::::::_BrushBlush:::::::::::::::*/
	public GameObject BrushBlus = null;
	/*:::::::::::::::_Lipstickbtn:::::::::::::::*/
	public GameObject Lipstickbtn = null;
	/*:::::::::::::::_Eyebrowsbackbtn:::::::::::::::*/
	public GameObject Eyebrowsbackbtn = null;
	/*:::::::::::::::_Eyeshaderbackbtn:::::::::::::::*/
	public GameObject Eyeshaderbackbtn = null;
	public GameObject TapToEatText;


	/// <summary>
	/// These tk2d references stay null until a scene script assigns them.
	/// </summary>
	public tk2dSprite _SMixture;
	public tk2dSpriteAnimator _SAMixing;
	public tk2dSpriteAnimator _SABlender;

	public List<GameObject> vegetableList;
	//End

	public bool b_IsDialogClicked = false;

	/// <summary>
	/// The constructor is private so the only instance is the one handed out by Instance.
	/// </summary>
	private GameManager()
	{
	}

	/// <summary>
	/// Created on first access and shared by every caller. Nothing here saves the fields, so each
	/// launch starts from the defaults written in this class.
	/// </summary>
	public static GameManager Instance
	{
		get
		{
			//Create new object if object is null
			if (instance == null)
			{
				instance = new GameManager();
			}
			return instance;
		}
	}


	/// <summary>
	/// AndroidJavaClass needs the Android runtime, so call this only in an Android build. adTest
	/// must be created first because both following calls go through it.
	/// </summary>
	public void loadADObj()
	{
		adTest = new AndroidJavaClass ("com.zalvozo.steak.maker.AdsClass");

		// Stores whatever the Java static method "instance" returns.
		_adTestObj = adTest.CallStatic<AndroidJavaObject> ("instance");

		// Reads the Java static field "_instance", which is a separate lookup from the method call
		// above.
		obj = adTest.GetStatic<AndroidJavaObject> ("_instance");
	}
}
