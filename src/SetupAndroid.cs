/*
 * Boots the app on Android. Awake binds the renderer to a named camera with a fixed 16:9 aspect.
 * Start then measures the physical screen diagonal through JNI to choose the HD or standard
 * configuration, picks a server through overridable hooks, and initialises the Facebook, Upsight
 * and Adjust services. Last, Start queues three coroutines on InitCoroutineQueue. Each is given
 * the number of steps it reports: unpacking the loading-screen bundles and showing the loading
 * screen, unpacking the theme bundle list, then waiting for Facebook before requesting the LogIn
 * or LostConnection scene. Update drives the loading screen once it exists, and subclasses
 * override only the server, log level and Adjust environment.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.RenderingEngine;
using UnityEngine;
using com.adjust.sdk;

/// <summary>
/// Bootstrapper to load all the slot assets needed
/// </summary>
public class SetupAndroid : MonoBehaviour
{
    /// <summary>
    /// Loading screen reference
    /// </summary>
    protected LoadingScreen loadingScreen;

    /// <summary>
    /// List of bundles to be uncompressed
    /// Files can be found in Assets/Resources/Themes
    /// </summary>
    protected List<string> nativeBundleList = new List<string>()
    {
        "DefaultThemeGenericStorePopup",
        "DefaultThemeLogIn",
        "DefaultThemeLobby",
        "DefaultThemeSlotIcons",
        "DefaultThemeSlotBar",
        "DefaultThemeGameReadyPopup",
        "DefaultThemePreviewPopup",
        "DefaultThemePreviewMeter",
        "DefaultThemePremiumPopups",
        "DefaultThemeGenericPopups",
        "DefaultThemeLevelUpPickem",
        "DefaultThemeLevelUpSlotUnlock",
        "DefaultThemeMegaBonusPickemPopup",
        "DefaultThemeSettingsMenu",
        "DefaultThemeTestingGUI",
        "DefaultThemePopoutMessages",
        "DefaultThemeTournamentsPanel",
        "DefaultThemeTournamentsPopup",
        "DefaultThemeSurvey",
        "DefaultThemeGiftsInvitesPopups",
        "DefaultThemeJackpotsPopups",
        "DefaultThemeJackpotsBars",
        "DefaultThemeJackpotsEnrollmentPopup",
        "DefaultThemeBuriedTreasureBetPopups",
        "DefaultThemeBuriedTreasureBars",
        "DefaultThemeBuriedTreasurePickemPopup",
        "DefaultThemeBuriedTreasureEnrolledPopup",
        "DefaultThemeFeaturesExpiredPopup",
        "DefaultThemeChipDropBetPopups",
        "DefaultThemeChipDropBars",
        "DefaultThemeChipDropPickemPopup",
        "DefaultThemeChipDropEnrolledPopup",
        "DefaultThemeChipDropWinPopup",
        "DefaultThemeGetCoinsButton",
        "DefaultThemeSplashSaleButton",
        "DefaultThemePayTablesButton",
        "DefaultThemeProgressMeter"
    };
    

    /// <summary>
    /// Generic App Launch
    /// </summary>
    virtual public void Awake()
    {
        DrawUtils.SetGameRenderer(GameObject.Find("Actual Main Camera").GetComponent<GameRenderer>());
        DrawUtils.SetAspectRatio(16.0f / 9.0f);
        DrawUtils.SetStretchMode(StretchMode.NONE);
        DrawUtils.UnSetDrawRegion();
    }

    /// <summary>
    /// Initial Log in after loading screen
    /// </summary>
    virtual public void Start()
    {
        // The target size is always landscape, taking the larger dimension as width, so a
        // 1080x1920 portrait screen gives (1920, 1080).
        DrawUtils.GetGameRenderer().TargetScreenSize = Screen.width > Screen.height ? new Vector2(Screen.width, Screen.height) : new Vector2(Screen.height, Screen.width);

        // viewer must implement UnityPlayerActivity
        AndroidJNI.AttachCurrentThread();
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject displaymetrics = new AndroidJavaObject("android.util.DisplayMetrics");
        AndroidJavaObject obj_Activitiy = jc.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject obj_WindowManager = obj_Activitiy.Call<AndroidJavaObject>("getWindowManager");
        AndroidJavaObject obj_Display = obj_WindowManager.Call<AndroidJavaObject>("getDefaultDisplay");
        // getMetrics fills the DisplayMetrics object passed in, so the pixel and dpi fields read
        // below describe the current activity's default display.
        obj_Display.Call("getMetrics", displaymetrics);

        int height = displaymetrics.Get<int>("heightPixels");
        int width = displaymetrics.Get<int>("widthPixels");

        float dpiX = displaymetrics.Get<float>("xdpi");
        float dpiY = displaymetrics.Get<float>("ydpi");

        // Pixels divided by dots per inch give physical inches per axis; for example, 1920 px at
        // 400 dpi is 4.8 inches.
        float widthInches = width / dpiX;
        float heightInches = height / dpiY;

        // Pythagoras on the two sides: 4.8 and 2.7 inches give sqrt(23.04 + 7.29), about 5.51
        // inches, which reaches the HD threshold below.
        float diagonalInches = Mathf.Sqrt(widthInches * widthInches + heightInches * heightInches);

        AndroidJavaClass build = new AndroidJavaClass("android.os.Build");

        // hdApp must be set here, before the Upsight initialisation further down reads it to
        // choose its HD or standard keys.
        if (diagonalInches >= 5.5f)
        {
            StaticConfig.hdApp = true;
        }
        else
        {
            StaticConfig.hdApp = false;
        }

        // Removes AssetBundle content that Unity has cached for this application, so every launch
        // starts with an empty Unity cache.
        Caching.CleanCache();

        // Attempt to load an overridden prefix from the App.Config for QA
        StaticConfig.LoadSlotDevelopmentServerPrefix();

        // Sets up server and config for live builds
        SetServer();

        // Debug and QA Object
        if(StaticClient.ServerToUse() != GFCMobileServerName.ProductionServer)
        {
            // The QA exception handler is set up only when the SetServer hook chose a server other
            // than production.
            QAExceptionHandler.Instance.Init();
        }

        // LoadLevel later waits as long as isInitializing stays true, so the scene change cannot
        // happen before this initialisation reports it is done.
        FacebookManager.instance.Init();
        SetMinLogLevel();
        if (StaticConfig.hdApp)
        {
            Upsight.init("YOUR_UPSIGHT_HD_APP_TOKEN", "YOUR_UPSIGHT_HD_APP_SECRET", "YOUR_GCM_PROJECT_NUMBER");
        }
        else
        {
            Upsight.init("YOUR_UPSIGHT_APP_TOKEN", "YOUR_UPSIGHT_APP_SECRET", "YOUR_GCM_PROJECT_NUMBER");
        }
        Upsight.requestAppOpen();
        Upsight.registerForPushNotifications(); 

        // Unlike Setup, one Adjust token is used whatever the value of hdApp; only the environment
        // comes from the overridable hook.
        AdjustManager.Initialize("YOUR_ADJUST_APP_TOKEN", GetAdjustEnvironment()); 


        // Reads the stored launch count, defaulting to 0 on first run when the key is absent.
        StaticClient.numberOfLaunches = PlayerPrefs.GetInt("Launches", 0);
        InitCoroutineQueue.Init(this);
        // The second argument equals the number of Increment calls the coroutine makes: four for
        // DecompressEssentialBundles. Keep the two in step when editing either one.
        InitCoroutineQueue.Add(DecompressEssentialBundles(), 4);
        // DecompressBundles increments once at the start and once per bundle unless this is a slot
        // development build, so the 37 names give 38.
        InitCoroutineQueue.Add(DecompressBundles(), StaticConfig.slotDevelopmentBuild ? 1 : nativeBundleList.Count + 1);
        InitCoroutineQueue.Add(LoadLevel(), 1);
    }

    /// <summary>
    /// Coroutine to load essential bundles before changing scenes
    /// </summary>
    IEnumerator DecompressEssentialBundles()
    {
        // Preload the HD loading screen and it's background
        yield return StartCoroutine(DecompressBundle("DefaultThemeLoadingScreenHD"));
        InitCoroutineQueue.Increment();

        yield return StartCoroutine(DecompressBundle("DefaultThemeBackgroundHD"));
        InitCoroutineQueue.Increment();
        yield return null;

        // Launch the loading screen as soon as possible
        InitCoroutineQueue.Increment();
        // The loading screen is created only after its two bundles are unpacked; until then Update
        // skips drawing because loadingScreen is still null.
        loadingScreen = new LoadingScreen(true);
        GameEventDispatcher.Broadcast(new LoadingScreenTextEvent("Launching Gold Fish Casino Slots..."));
        yield return null;

        InitCoroutineQueue.Increment();
        InitCoroutineQueue.EndInitCoroutine();
    }

    /// <summary>
    /// Gradually unpack asset bundles
    /// </summary>
    public IEnumerator DecompressBundles()
    {
        yield return null;
        InitCoroutineQueue.Increment();

        if (!StaticConfig.slotDevelopmentBuild)
        {
            GameEventDispatcher.Broadcast(new LoadingScreenTextEvent("Setting up resources..."));

            int looper = 0;
            while (looper < nativeBundleList.Count)
            {
                // The HD suffix is appended to every bundle name, whatever hdApp was set to in
                // Start.
                yield return StartCoroutine(DecompressBundle(nativeBundleList[looper]+ "HD"));
                InitCoroutineQueue.Increment();
                looper++;
            }        
        }

        InitCoroutineQueue.EndInitCoroutine();
    }

    /// <summary>
    /// Load GCS Scene
    /// </summary>
    public IEnumerator LoadLevel()
    {
        GameEventDispatcher.Broadcast(new LoadingScreenTextEvent("Checking network connectivity..."));

        while (FacebookManager.instance.isInitializing)
        {
            yield return null;
        }
        // The step is reported finished before the scene change is requested.
        InitCoroutineQueue.Increment();
        InitCoroutineQueue.EndInitCoroutine();

        // This tests only whether the device has any network, not whether the game server answers.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            GoldFishSceneManager.Instance.RequestSceneChange(GoldFishSceneManager.ClientScenes.LostConnection);
        }
        else
        {
            GoldFishSceneManager.Instance.RequestSceneChange(GoldFishSceneManager.ClientScenes.LogIn);
        }
    }

    /// <summary>
    /// Set the appropriate server to talk to. Production servers by default
    /// </summary>
    virtual public void SetServer()
    {
        StaticClient.SetServerToUse(GFCMobileServerName.ProductionServer);
    }

    /// <summary>
    /// Allow debug builds to log varying levels
    /// </summary>
    virtual public void SetMinLogLevel()
    {
        PhantomDebug.SetDebugLevel(PhantomDebug.DebugLevelEnum.MAJOR);
    }

    /// <summary>
    /// Allow debug builds to log varying levels
    /// </summary>
    virtual public AdjustEnvironment GetAdjustEnvironment()
    {
        return AdjustEnvironment.Production;
    }

	/// <summary>
	/// Main Game Loop for the loading screen. Preload is updated only if we are not transitioning to the new scene.
	/// </summary>
	public void Update ()
    {
        if(loadingScreen != null)
        {
            loadingScreen.Update();
            loadingScreen.Draw();
        }        
    }

    /// <summary>
    /// Clean up Hook
    /// </summary>
    public void OnDestroy()
    {
        // Called when this object is destroyed, releasing the loading screen made in
        // DecompressEssentialBundles.
        loadingScreen.Unload();
    }

    IEnumerator DecompressBundle(string filename)
    {
        StreamingDownloader downloader = new StreamingDownloader();

        // Each bundle has a companion text resource, named with the _VERSION_ prefix, holding an
        // integer version; Convert.ToInt32 throws if the text is not a number.
        TextAsset versionFile = (TextAsset)Resources.Load("_VERSION_" + filename, typeof(TextAsset));
        int version = Convert.ToInt32(versionFile.text);

        // Decompression is skipped when StreamingDownloader already records this version for the
        // .unity3d file, so relaunches unpack only bundles whose version changed.
        if (!StreamingDownloader.VersionExists(filename + ".unity3d", version))
        {
            TextAsset compressed = (TextAsset)Resources.Load(filename, typeof(TextAsset));

            yield return StartCoroutine(downloader.DoDecompressToFile(compressed.bytes, filename + ".unity3d"));
            // The version is recorded only after the decompression coroutine has finished, so an
            // interrupted unpack is retried on the next launch.
            downloader.UpdateVersion(filename + ".unity3d", version);
            yield return null;
        } else
        {
            yield return null;
        }
    }
}
