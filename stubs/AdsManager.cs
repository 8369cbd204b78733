// Stand-in for the ads SDK's [AdsManager]: shows no real ad, it tells [PluginManager] of the show and the close as the native side does.
using UnityEngine;

public class AdsManager : MonoBehaviour
{
    AdType type;
    void Awake() => DontDestroyOnLoad(gameObject);
    void ShowAds(AdType type) { this.type = type; Send("OnAdsShow"); }
    public void Close() => Send("OnAdsRemove");
    void Send(string message) => GameObject.Find("[PluginManager]").SendMessage(message, ((int)type).ToString());
}
