/*
 * Holds game-wide settings and progress flags in one lazily created object that scripts read and
 * write directly through GameManager.Instance. It is a plain class, not a component, and lives in
 * a static field rather than in a scene, so its values carry across scene loads until the process
 * ends. Nothing here resets them. Drag, for example, reads collider1 to collider6 to decide which
 * hint sprites the laser shows.
 */
using UnityEngine;

public class GameManager{
    /// <summary>
    /// Null until Instance is first read.
    /// </summary>
    private static GameManager instance;

    public bool b_FirstTimeGame = false;
    public int i_SelectedCar = 1;
    public int i_SelectedColor = 1;
    public int i_SelectedTyre = 1;

    public bool b_IsFirstTime = false;
    public bool b_ratingDialogShown = false;

    //Dirty
    public bool b_OneDirtDone = false;
    public bool b_TwoDirtDone = false;
    public bool b_ThreeDirtDone = false;
    public bool b_FourDirtDone = false;
    public bool b_FiveDirtDone = false;
    public bool b_SixDirtDone = false;
    public bool b_DirstCompleted = false;
    public bool b_SecondTyreDone = false;
    public bool b_ThirdTyreDone = false;
    public bool b_FirstTyreDone = false;
    public bool b_AllTyreDone = false;

    //NewFeatures
    public bool b_SoapFirstPos = false;
    public bool b_SoapCompleted = false;
    public bool b_SoapUpdateStopper = false;
    public bool b_WaterShowerDone = false;
    public bool b_WaterShowerFirst = false;
    public bool b_WaterCompleted = false;
    public bool b_TowelDone = false;
    public bool b_TowelCompleted = false;
    public bool b_ShinerDone = false;
    public bool b_ShinerCompleted = false;
    public bool b_CrackFirstDone = false;
    public bool b_CrackSecondDone = false;
    public bool b_AllCrackDone = false;

    //Editor Features
    public int i_SelectedSticker = 0;
    public int i_SelectedAddon = 0;
    public int i_SelectedLight = 0;
    public int i_SelectedSmiley = 0;
    public int i_SelectedBg = 0;
    public float f_StickerX = 0;
    public float f_StickerY = 0;
    public float f_SmileyX = 0;
    public float f_SmileyY = 0;
    public float f_AddonX = 0;
    public float f_AddonY = 0;

    //Game Data
    public bool b_ExitDialogEnable = false;
    public bool b_BtnEnabled = false;
    public int i_TruckNo = 1;
    public int i_TruckColorNo = 3;
    /// <summary>
    /// Starts as an empty string rather than null.
    /// </summary>
    public string s_DialogObjectName = string.Empty;

    public float f_SoapDummyValue = 0;
    public float f_ShowerDummyValue = 0;
    public Vector3 v_LastPosition = Vector3.zero;
    public Vector3 v_CurrentPosition = Vector3.zero;

    public bool isCarrotEnabled = false;
    /// <summary>
    /// A GameObject stored here outlives its scene; once that scene unloads, Unity's overloaded
    /// equality makes this reference compare equal to null.
    /// </summary>
    public GameObject HandObject = null;
    public bool collider1 = false;
    public bool collider2 = false;
    public bool collider3 = false;
    public bool collider4 = false;
    public bool collider5 = false;
    public bool collider6 = false;

    public bool isBlackWire = false;
    public bool isBlackWire1 = false;
    public bool isBlackWire2 = false;
    public bool isBlackWire3 = false;
    public bool isBlackWireDone = false;
    public bool isBlackWireDone1 = false;
    public bool isBlackWireDone2 = false;
    public bool isBlackWireDone3 = false;

    /// <summary>
    /// Creates the object on first access and returns the same one afterwards; the private
    /// constructor keeps other code from making a second one.
    /// </summary>
    public static GameManager Instance{
        get{ 
            if (instance == null) {
                instance = new GameManager ();
                return instance;
            } else
                return instance;
        }
    }
    private GameManager(){}
}
