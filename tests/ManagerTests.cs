/*
 * Builds the audio, ads and global managers once in the static constructor, so every test shares
 * one scene, the first global manager and the static engine settings, and changes one test makes
 * stay for the next.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ManagerTests
{
    static readonly GlobalManager first;

    static ManagerTests()
    {
        new GameObject("[AudioManager]").AddComponent<AudioManager>();
        new GameObject("[AdsManager]").AddComponent<AdsManager>();
        first = new GameObject("GlobalManager").AddComponent<GlobalManager>();
    }

    [Fact]
    public void SceneGlobalManagerBecomesTheOnePersistentManager()
    {
        Assert.Equal("[GlobalManager]", first.name);
        Assert.Same(first, GlobalManager.Instance);
        Assert.Equal(60, Application.targetFrameRate);
        Assert.Same(GameObject.Find("[AdsManager]"), first.adsManager);
        // A second manager must destroy its own object; since the stub's Destroy is immediate,
        // Find already returns null.
        new GameObject("Copy").AddComponent<GlobalManager>();
        Assert.Null(GameObject.Find("Copy"));
        // Loading a scene drops all unkept objects, so finding the first manager afterwards shows
        // it was kept.
        SceneManager.LoadScene("Level1");
        Assert.Same(first.gameObject, GameObject.Find("[GlobalManager]"));
    }

    /// <summary>
    /// Banner pauses nothing, crosspromo pauses audio only, interstitial pauses audio and sets time
    /// scale to 0; removal must restore both.
    /// </summary>
    [Theory]
    [InlineData(AdType.AdTypeBannerAds, false, 1)]
    [InlineData(AdType.AdTypeCrosspromoAds, true, 1)]
    [InlineData(AdType.AdTypeInterstitialAds, true, 0)]
    public void AdsPauseAudioAndTimeByType(AdType type, bool audioPaused, float timeScale)
    {
        GameObject plugin = GameObject.Find("[PluginManager]");
        plugin.SendMessage("OnAdsShow", ((int)type).ToString());
        Assert.Equal(audioPaused, AudioListener.pause);
        Assert.Equal(timeScale, Time.timeScale);
        plugin.SendMessage("OnAdsRemove", ((int)type).ToString());
        Assert.False(AudioListener.pause);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void AppResumeRunsOnAppResume()
    {
        bool resumed = false;
        first.onAppResume.AddListener(() => resumed = true);
        GameObject.Find("[GlobalManager]").SendMessage("OnApplicationWillEnterForeground");
        Assert.True(resumed);
    }

    [Fact]
    public void EnterModuleLoadsSceneWithInterstitialWhenAsked()
    {
        ModuleManager.Instance.EnterModule("Level1");
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
        Assert.Equal(1, Time.timeScale);

        // The flag shows an interstitial, stopping time until Close sends the remove message back
        // through the plugin object.
        ModuleManager.Instance.EnterModule("Level2", true);
        Assert.Equal(0, Time.timeScale);
        GameObject.Find("[AdsManager]").SendMessage("Close");
        Assert.Equal(1, Time.timeScale);
    }
}
