/*
 * Holds the constants and shared UI state of the uiMainLoop MonoBehaviour partial class: mode
 * flags, roster and salt strings, wagering windows, AI recruitment thresholds, training and ticket
 * costs, plus fields for textures, sprites, GUI skins and scale factors. Every const is compiled
 * into each place that uses it, so changing one means recompiling every part that reads it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class uiMainLoop : MonoBehaviour 
{
    public const bool _NO_MANAGEMENT= true; // set to true for no management mode
	public const string _RECOMMENDED_ROSTER_ID_1="14";
	public const string _RECOMMENDED_ROSTER_ID_2="15";
	public const string _CURRENCY_UNIT_STRING="¬";
	/// <summary>
	/// Kept as an int, separate from the display text in _VERSION_STRING, so the two can change
	/// independently.
	/// </summary>
	public const int _USER_BUILD_NUM=9;
	public const string _LIVE_GAME_SALT="LIVE_GAME_SALT_PLACEHOLDER";
	public const string _STUDENT_VERSION_SALT="STUDENT_VERSION_SALT_PLACEHOLDER";
	public const int _STUDENT_VERSION_MAX_SEASONS = 3;




    
	/// <summary>
	/// Public fields on a MonoBehaviour are serialized by Unity, so these canvas groups and the two
	/// GUISkins below can be assigned in the inspector.
	/// </summary>
	public CanvasGroup mainCanvasGroup;
	public CanvasGroup popupCanvasGroup;
	private Texture2D bgImage;
	private Texture2D gameLogo;
	private Texture2D gameLogoSmall;
	private Texture2D workingAreaImage;
	private Texture2D developerLogo;
	private Texture2D universityLogo;

	private Texture2D bgImageInGame;

    Texture2D bgTex1,bgTex2,progBarFillTex,playerCardBarTex1,
              medicIcon,whiteTex,blackTex,darkgreyTex,redTex,
              transYellowTex,blueTex,transGreyTex,trophyTex;

	Texture2D starTex,starBGTex,shineTex1,shineTex2,shineTex3,
	          unreadMailTex,blackFadeInOutTex,commodoreLightBlue,commodoreDarkBlue,
	          transparenBGTex,darkBlueTex,yellowTex;

	Texture2D genTex01,genTex02,genTex03,genTex04,genTex05,genTex06,
	          genTex07,genTex08,genTex09,genTex10,genTex11,genTex12,
	          genTex14,genTex15,genTex16,genTex17,genTex18,genTex19,
	          genTex20,genTex21,genTex22,genTex23,genTex24,genTex25,
	          genTex26,genTex27,genTex28,genTex29,genTex30,genTex31,
	          genTex32,genTex33,genTex34,genTex35,genTex36;

	Sprite emailInjuryIcon,emailPreviousResultDraw,emailPreviousResultLost,
	       emailPreviousResultWin,emailUpcomingFixtures,emailWelcomeIcon;

	Texture2D toggle01,toggle01Checked,flagBorderTex,top14logo,proD2logo;

	/// <summary>
	/// Array fields start as null, so each must be assigned before it is indexed.
	/// </summary>
	Texture2D[] countryflags,allLeagueLogos,allLeagueLogosTrans,teamFlagsTex,
	            iconsTex,draftPlayerCardTex,draftPlayerCardSkillTex;

	Texture2D stratField,stratField_french,stratFieldPosts;
	Texture2D[] stratFieldRectOverlays,stratFieldRectOverlays2;

	Texture2D curravatar,bgavatar;
	int avatarwidthheight;
	Texture2D colorpickerTex,uiJerseyTex1,uiJerseyTex2;
	
	public GUISkin skinMainMenu, skinPopUp;
	
	public const float _HOUSE_FRACTIONAL_GAIN = 0.55f;
	/// <summary>
	/// 1.15 sits above the 0.55 of _HOUSE_FRACTIONAL_GAIN.
	/// </summary>
	public const float _MIN_HOUSE_OFFER_PRICE = 1.15f; // can't be lower than this to prevent cheating/arbitrage

	/// <summary>
	/// Evaluates to 1860 minutes, far longer than the 120-minute playoff window below. Both are
	/// floats, so they can take part in time arithmetic without a cast.
	/// </summary>
	public const float _WAGERING_OPENS_MINS_BEFORE_GAMES_AVAIL = 30f*62;
	public const float _WAGERING_OPENS_MINS_BEFORE_GAMES_AVAIL_PLAYOFFS = 120;
	public const float _WAGERING_CLOSES_MINS_BEFORE_GAMES_AVAIL=5; // closes 5 minutes before games begin

	public const int _INITIAL_SQUAD_SIZE = 30;


	public const bool _AI_USE_SIMPLE_RECRUITMENT = true;
	public const int _AI_TARGET_SQUAD_SIZE = 30;
	public const int _AI_RECRUTMENT_AGE_THRESH = 22;
	public const float _AI_RECRUTMENT_AGE_THRESH_OVR_TOL = 5;
	public const float _AI_RECRUTMENT_PREF_POS_THRESH_OVR_TOL = 5; // how close OVR needs to be to choose a FA for these
	/// <summary>
	/// With 0.75, an ask of 100000 is met by an offer of 75000 or more.
	/// </summary>
	public const float _AI_ACCEPT_OFFER_FRAC = 0.75f; // the fraction of the ask that the buying team needs to offer a FA before he will accept

	/// <summary>
	/// The band runs from 0.9 to 1.2 of a player's worth, so the spread is 0.3.
	/// </summary>
	public const float _MIN_MARKET_VIEW_FACTOR = 0.9f;  // what the manager perceives his players to be worth
	public const float _MAX_MARKET_VIEW_FACTOR = 1.2f;  // what the manager perceives his players to be worth

	/// <summary>
	/// Attributes range over -3 to 3. Skills, on the next line, range over -5 to 5.
	/// </summary>
	public const float _MAX_K_VALUE_ATT=3; // the absolute magnitude that attributes can take
	public const float _MAX_K_VALUE_SKILLS=5; // the absolute magnitude that skills can take

	public const float _ABS_WEIGHT_TRAIN_EFFECT_RANGE=10;
	public const float _FOCUS_TRAINING_SESSION_COST=5000;
	public const float _FOCUS_TRAINING_MAX_RATE=0.75f;

	public const float _TICKET_PRICE = 25;
	public const float _TRAINING_GAME_COST = 5000;

	public const string _REDIRECT_FOR_PURCHASE_URL="http://store.example/globalrugbymanager/purchase";
	public const int _NEW_FRAN_DEFAULT_HALF_LENGTH=15;
	public const string _VERSION_STRING="v1.3";
	public const float _MIN_ROSTER_UPLOAD_TIME=3.5f;
	public const int _MAX_ROSTER_DOWNLOAD_RESULTS_PER_PAGE=10;
	public const int _MIN_TOT_FREE_AGENTS=50;
	public const bool _ENSURE_MIN_FREE_AGENTS_FROM_EACH_COUNTRY=false;
	public const int _PLAYERS_IN_DRAFT=75;
	public const float _INJURY_AND_COUNTRY_FLAG_WIDTH_HEIGHT=20;

	private string UFBmessage=String.Empty; 
	private float UFBalpha=1f;
	private char UFBpathChar='/';


	
	/// <summary>
	/// Created when the component is constructed, so ui is not null before any Unity callback runs.
	/// </summary>
	public uidata ui = new uidata();
	
	/// <summary>
	/// Both scale factors default to 0 until assigned, so any division by them must wait until they
	/// are set.
	/// </summary>
	private float uiScaleX;
	private float uiScaleY;

    /// <summary>
    /// Both icons start as null.
    /// </summary>
    private Sprite injuryIconNew=null, healthyIconNew=null;
	
	/// <summary>
	/// These design dimensions are public, so they can be set in the inspector. They default to 0
	/// until then.
	/// </summary>
	public float ui_design_width;
	public float ui_design_height;

	public bool showTrophy=false;
     
	private Transform temptransform;
	
	public int trophyGameResultsVisible;
	
	void createNewDB(string pathAndName)
    {}
}
