/*
 * Keeps one ModuleManager alive across scene loads and switches modules by loading a scene by
 * name, optionally asking the ads manager to show an interstitial first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// 模块管理器
/// </summary>
public class ModuleManager : MonoBehaviour
{
    /// <summary>
    /// 实例
    /// </summary>
    static private ModuleManager m_instance;

    public static ModuleManager Instance
    {
        get
        {
            if(m_instance == null)
            {
                GameObject container = new GameObject("[ModuleManager]");
                return container.AddComponent<ModuleManager>();
            }

            return m_instance;
        }
    }

    void Awake()
    {
        if(m_instance)
        {
            Destroy(this.gameObject);
        }else
        {
            m_instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
    }

    /// <summary>
    /// 进入模块
    /// </summary>
    public void EnterModule(string moduleName, bool isShowAds = false){
        // The ad request goes out before LoadScene and is skipped when GlobalManager has no ads
        // manager; this call creates GlobalManager if it does not exist yet.
        if(isShowAds && GlobalManager.Instance.adsManager != null)
        {
            GlobalManager.Instance.adsManager.SendMessage("ShowAds", AdType.AdTypeInterstitialAds);
        }
        SceneManager.LoadScene(moduleName);
    }
}
