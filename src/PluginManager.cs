/*
 * Turns native messages, each holding an ad type as its number in text, into AdType show or remove
 * events; the single instance is created on first access under the object name those messages
 * target and kept across scene loads.
 */
using System;
using UnityEngine;

/// <summary>
/// 广告类型
/// </summary>
public enum AdType
{
    AdTypeBannerAds,
    AdTypeInterstitialAds,
    AdTypeCrosspromoAds
}

/// <summary>
/// 原生插件管理器，接收原生端发来的消息。
/// </summary>
public class PluginManager : MonoBehaviour
{
    /// <summary>
    /// 实例
    /// </summary>
    static private PluginManager m_instance;

    public event Action<AdType> OnAdsShowHandler;
    public event Action<AdType> OnAdsRemoveHandler;

    public static PluginManager Instance
    {
        get
        {
            if(m_instance == null)
            {
                GameObject container = new GameObject("[PluginManager]");
                m_instance = container.AddComponent<PluginManager>();
                DontDestroyOnLoad(container);
            }

            return m_instance;
        }
    }

    void OnAdsShow(string type)
    {
        // Example: "1" raises AdTypeInterstitialAds; non-numeric text makes int.Parse throw.
        OnAdsShowHandler?.Invoke((AdType)int.Parse(type));
    }

    void OnAdsRemove(string type)
    {
        OnAdsRemoveHandler?.Invoke((AdType)int.Parse(type));
    }
}
