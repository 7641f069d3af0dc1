/*
 * Holds the game's shared state in one lazily created object reached through Instance. That state
 * covers flags for finished steps, indexes of chosen items, counters, and references to scene
 * objects and particle systems. Because the class is plain C# rather than a MonoBehaviour, the
 * object lives in a static field and keeps its values across scene loads. Scenes read and write
 * its public fields directly, and it does no checking of their values. loadADObj binds to a
 * Java-side class on Android and keeps the handles it gets back.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The private constructor leaves Instance as the only way to get an object; fields take their
/// declared defaults when the first access creates it.
/// </summary>
public class GameManager
{
	/// <summary>
	/// These step flags start false and nothing here clears them, so a scene that must repeat a
	/// step has to reset its own flag.
	/// </summary>
	public bool isBPTool, isStethoUsed, isPyodeneUsed, isPSPlayed, isBloodTaken, isInjectionPlaced, isBloodTesting, isUltrasoundDone, isClipped, isBellyCut, isRashesCleaned, isBlanketUnlocked;
	/// <summary>
	/// In the final scene, selectedDress, selectedBow and selectedTeether are 1-based indexes where
	/// 0 means nothing chosen; it maps them to sprite names.
	/// </summary>
	public int goToScene, selectedDress, selectedBow, selectedTeether;

	public bool isTempChecked,isDropperUsed,isNoseCleaned,isTissueSelected,isRednessRemoved;	

	private static GameManager instance;
	public bool isComingFromMinigame = false;
	/// <summary>
	/// The final scene reads seven of these toy flags to decide which toys to show, and its reset
	/// sets those seven back to false.
	/// </summary>
	public bool	isMonkeyToySeleceted,isBearToySelected,isHenToySelected,isDrumToySelected,isRattleToySelected,isParashootToySelected,isCopterToySelected,isTeetherSelected;
	public bool isFeederDrunk;
	/// <summary>
	/// counter1 starts at 1, while counter further down starts at 0.
	/// </summary>
	public int counter1 = 1;
	public bool isReturningFromStore;
	public bool isMainMenu;
	public int selectedToolBeforeGoingToStore;
	/// <summary>
	/// GameObject fields point at objects in whichever scene assigned them. Unity destroys such
	/// objects on a scene load unless they are kept alive, so after a load these references compare
	/// equal to null until they are assigned again.
	/// </summary>
	public GameObject selDress;

	public bool FirstTimeInitialization = false;

	// Admob Ads
	public AndroidJavaClass adTest;
	/// <summary>
	/// _adTestObj and obj are set only by loadADObj and stay null until it runs.
	/// </summary>
	public AndroidJavaObject _adTestObj;
	public AndroidJavaObject obj;


	
	public AndroidJavaObject admobADObj;

	/* Menu Scene Start*/

		public bool isbubble =  true;
		public GameObject BtnHome,facebookshar,boxcollider,BtnEat,BtnRestart;
		public ParticleSystem dryer;
		public bool righteye = true;
		public bool lefteye = true;
		public bool fruitecomplete = true;
		public GameObject lefteyeobj,rightobj ;
		private GameObject Forward;
		public GameObject Sounddryer;
		public GameObject IndicationHand;
		public List<GameObject> CornFirst;

		public GameObject stehoscope,mask,cloth;
		public bool issethoscopedone;

		public bool istharamamter;
		public bool isXraymachine;
		public bool foundationcomplete = true;
		public bool blushcomplete = true;
		public bool lipsticcomplete = true;
		public bool eyebrowscomp = true;
		public bool eyeshadecomp = true;
		public bool iscutttrue;
		public bool isstichtrue;
		public bool issciortrue;

		public bool readytorub;
		public bool readytoclear;

		public bool bandage;


		public GameObject CreamonHand;
		public GameObject Cream;
		public GameObject Cuttobj;

		public GameObject indicationhand1,tool1,tool2,tool3,tool4;
		public GameObject indicationbovie1,indicationbovie2,indicationbovie3,indicationbovie4;
		public bool isbonedone,isplatedone;
		public int counter;

		public bool isgril,isboy;

		public bool corn1,corn2,corn3;

		public GameObject currentcorn, Handindication, indicationbovie, indicationrub;


		public bool onceLaterPressed;
		public bool corn2start,corn3start;

		public bool readytopress;

		public bool thrmadone;

		public bool sethdone;

		public bool istruePress;

		public bool deocorstate;

		public int i_Selectedbandage;
		public int i_SelectedMask;
		public int i_SelectedCloth;
		public int i_Selectedhat;
		public int i_Selectedstetho;
		public bool istoolinuse;
		public bool readybandage;

		public bool fish, chicken, meet;

		public GameObject greatjob;

		public GameObject forward;

		public bool Issoapdone;

		public bool smallpressed,mediumpressed,largepressed;
		public bool isshower;
		public int i_SelectedFrame;
		public int i_SelectedBackground;
		public bool b_isFrameSelected;
		public bool b_isBackgroundSelected;
		public GameObject shower;
		private GameObject gameSound;
		public bool b_isHairButtonClicked;
		public bool eatscript;
		/// <summary>
		/// i_SelectedLevel and i_SelectedCharacter default to 1 rather than 0, so the first read
		/// returns the first option.
		/// </summary>
		public int i_SelectedLevel = 1;
		public int i_SelectedCharacter = 1;

		public bool b_iscut,
			b_ishats,
			b_isshoes,
			b_isitem,
			b_ischracter,
			b_iseye,
			b_ischarac,
			b_iseyeshade,
			b_ismouth,
			b_isnecklessSelected,
			b_isTextureSelected,	
			b_isBorderSelected,
			b_isdress,
			isdressupFirst,
			david,
			Jasuha,
			Emma,
			Sophia,
			CutObjectb,
			ShoesObjectb,
			itemObjectb,
			Characterobjectb,
			Mouthobjectb,
			Eyeobjectb,
			Hatsobjectb,
			Lensobjectb,
			Dressesobjectb,
			backgroundobjectb;

		public bool  i_firstshapeselect,
			i_secondshapeselect,
			i_thirdshapeselect;
		
		/// <summary>
		/// The scene number and the first nine selection indexes start at 1; the cake, food and
		/// remaining item indexes after them start at 0.
		/// </summary>
		public int i_SceneNo = 1,
			i_Selectedcut = 1,
			i_Selectedshoes = 1,
			i_Selecteditem = 1,
			i_Selectedchracter = 1,
			i_Selectedmouth = 1,
			i_Selectedeye = 1,
			i_SelectedBorder = 1,
			i_SelectedTexture = 1,
			
			i_chezcakechoclate,
			i_chezcakestawbary,
			i_chezcakeorange,
			i_chezcakefruite, 
			i_selectvag, 
			i_selectchicken,
			i_selectchez, 
			i_Selectedhats, 
			i_Selectedlens, 
			i_Selecteddresses, 
			i_Selectbackground, 
			i_SelecteLipstick, 
			i_Selectedeyeshade, 
			i_Selectmascara;

		public int addcounter;
		public int addhyzapcounter;

		/*Cooking Scene Start*/

		public bool isCreamEnabled, isSugarEnabled, isEggOneEnabled, isEggTwoEnabled, isMilkEnabled, isMixAnimEnabled,
			isScoopOneDone, isScoopTwoDone;

		/// <summary>
		/// f_MixingAlpha starts at 0.
		/// </summary>
		public float f_MixingAlpha;
		public ParticleSystem BubbleParticalsystem;
		public ParticleSystem DropwaterParticalSystem;
		public GameObject Btnclick;
		/*Cooking Scene End*/


		public bool Showercomplete = false;

		public bool ShampoShowercomplete=true;

		public bool IsShave;

		public bool Renew = true;
		public bool towelcomplete = true;
		/// <summary>
		/// Toweltime starts at 1.
		/// </summary>
		public float Toweltime = 1;


		public bool Shavefoamcomplete = true;
		public GameObject buttonsDressup,eatbtn1;

		public bool enteredFlagFirst,enteredFlagSecond;

		public int RateCounter;

		public bool eat = false;

		public GameObject AnimMixing;
		public GameObject Mixture, Blender, CreamOnShlf, EggOneOnShlf, EggTwoOnShlf, SugarOnShlf, MilkOnshlf, MilkInb,
			CreamInb, 
			EggOneInb, 
			EggTwoInb, 
			SugarInb,
			AnimMilk,
			AnimSugar,
			MixingSceneButtonNext;

		public bool sound=true;
		public GameObject SoundWater,SoundSalt;

		public GameObject NextButtonFillingScene;

		public GameObject face,faceChange;

		public bool MenuAdsFlag, MenuAdsShuffle;

		public GameObject shirtObject,DressObject, CreamOnScoop, CreamOnScoopSec, ScoopEmpty, ScoopEmptySec,Scoop1,Scoop2,Hand,MyObject,BowlFillingNext;

		public GameObject Nugget;

		public float positionnuggetx;
		public float positionnuggety;

		public bool NuggetDone;

		public GameObject BrushBlus;

		public GameObject Lipstickbtn,Eyebrowsbackbtn,Eyeshaderbackbtn;

		public GameObject TapToEatText;

		public string s_DialogObjectName=string.Empty;
		public bool b_IsDialogClicked;
		public bool restoreButtonClicked;

		public bool SteamComplete = true;
		public bool EnableRateUs = true;

		public List<GameObject> vegetableList;

		private GameManager()
		{
		}

		/// <summary>
		/// Creates the object on the first read and returns that same object on every later read.
		/// Nothing in this class ever clears it, so its state lasts for the whole run.
		/// </summary>
		public static GameManager Instance {
		get {
			if (instance == null) {
				instance = new GameManager ();
			}
			return GameManager.instance;
		}
	}


		/// <summary>
		/// Binds a Java class through JNI, calls its static instance method and then reads its
		/// static _instance field. The two results are kept separately in _adTestObj and obj. Each
		/// call builds a new AndroidJavaClass and replaces the one in adTest.
		/// </summary>
		public void loadADObj()
		{

						adTest = new AndroidJavaClass ("com.zalvozo.steak.maker.AdsClass");
						_adTestObj = adTest.CallStatic<AndroidJavaObject> ("instance");
						obj = adTest.GetStatic<AndroidJavaObject> ("_instance");
		}

		public static void unlocksethoscope(){
		}

		public static void unlockmask(){
			}
		public static void unlockcloth(){
		}
		public static void unlockhat(){
			}
}
