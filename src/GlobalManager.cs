/*
 * Keeps one GlobalManager alive across scene loads, applies the frame-rate and multi-touch
 * settings once at startup, and finds the ads and audio manager objects by name when they are not
 * assigned. It listens for PluginManager ad events. Full-screen ads pause the audio and stop game
 * time, and removing the ad undoes both.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Events;

/// <summary>
/// 汇集了游戏中的所有全局数据。为整个的游戏进程服务，切换关卡时，不会销毁。
/// </summary>
public class GlobalManager : MonoBehaviour
{
    /// <summary>
    /// 实例
    /// </summary>
    static private GlobalManager m_instance;

    /// <summary>
    /// 开启多点触控
    /// </summary>
    public bool multiTouchEnabled = false;

    /// <summary>
    /// app 从后台切到前台后，进行一些补充操作
    /// </summary>
    public UnityEvent onAppResume;

    /// <summary>
    /// 广告管理器
    /// </summary>
    public GameObject adsManager;
    
    /// <summary>
    /// 音频管理器
    /// </summary>
    public GameObject audioManager;

    /// <summary>
    /// 帧率
    /// </summary>
    public int frameRate = 60;

    public static GlobalManager Instance
    {
        get
        {
            // If no instance exists yet, AddComponent runs Awake on the new component, which
            // stores it in m_instance, so later calls return that same object.
            if(m_instance==null)
            {
                GameObject container = new GameObject("[GlobalManager]");
                return container.AddComponent<GlobalManager>();
            }

            return m_instance;
        }
    }

    void Awake()
    {
        // A second copy, such as one placed in a later scene, destroys its own object, so only the
        // first instance survives.
        if (m_instance)
        {
            Destroy(gameObject);
        }
        else
        {
            name = "[GlobalManager]";
            m_instance = this;
            DontDestroyOnLoad(gameObject);

            //	global settings
            Application.targetFrameRate = frameRate;
            Input.multiTouchEnabled = multiTouchEnabled;

            // GameObject.Find only matches active objects with exactly this name; if none matches,
            // the field stays null.
            if(adsManager == null){
                adsManager = GameObject.Find("[AdsManager]");
            }

            // A missing ads manager is logged only in builds, not in the editor.
            if(adsManager == null && Application.isEditor == false)
            {
                Debug.LogError("adsManager is null");
            }

            if(audioManager == null)
            {
                audioManager = GameObject.Find("[AudioManager]");
            }
        }
    }

    void OnEnable()
    {
        PluginManager.Instance.OnAdsShowHandler += OnAdsShow;
        PluginManager.Instance.OnAdsRemoveHandler += OnAdsRemoved;
    }
    void OnDisable()
    {
        PluginManager.Instance.OnAdsShowHandler -= OnAdsShow;
        PluginManager.Instance.OnAdsRemoveHandler -= OnAdsRemoved;
    }
    void OnAdsShow(AdType type)
    {
        // Banner ads leave audio and time running, cross-promo ads pause only the audio, and every
        // other type pauses both.
        if (type != AdType.AdTypeBannerAds && audioManager != null)
        {
            audioManager.SendMessage("Pause");
        }
        if (type != AdType.AdTypeCrosspromoAds && type != AdType.AdTypeBannerAds)
        {
            Time.timeScale = 0;
        }
    }
    void OnAdsRemoved(AdType type)
    {
        if (type != AdType.AdTypeBannerAds && audioManager != null)
        {
            audioManager.SendMessage("Resume");
        }
        if (type != AdType.AdTypeCrosspromoAds && type != AdType.AdTypeBannerAds)
        {
            Time.timeScale = 1;
        }
        if (type != AdType.AdTypeBannerAds)
        {
            _deltaTime = 0;
        }
    }

    void OnApplicationWillEnterForeground()
    {
        onAppResume.Invoke();
    }

    /// <summary>
    /// Seconds since the last non-banner ad was removed; it starts at 10 before any ad has been
    /// shown.
    /// </summary>
    float _deltaTime = 10;

    void Update()
    {
        // Time.deltaTime is 0 while timeScale is 0, so this count stops while a full-screen ad
        // holds the game paused.
        _deltaTime += Time.deltaTime;
        if(_deltaTime>float.MaxValue)
        {
            _deltaTime = 10;
        }
    }
}
