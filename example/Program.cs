/*
 * Builds the audio, ads and global managers, enters the module named by the first argument with
 * its flag set, prints the state while the ad is up and after closing it, then simulates returning
 * to the foreground.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

class Program
{
    static void Main(string[] args)
    {
        new GameObject("[AudioManager]").AddComponent<AudioManager>();
        AdsManager ads = new GameObject("[AdsManager]").AddComponent<AdsManager>();
        new GameObject("GlobalManager").AddComponent<GlobalManager>().onAppResume.AddListener(() => Console.WriteLine("app resumed"));

        ModuleManager.Instance.EnterModule(args[0], true);
        Print("ad shown");
        ads.Close();
        Print("ad closed");
        GameObject.Find("[GlobalManager]").SendMessage("OnApplicationWillEnterForeground");
    }

    static void Print(string state)
    {
        Console.WriteLine($"{state}: scene {SceneManager.GetActiveScene().name}, time scale {Time.timeScale}, audio paused {AudioListener.pause}");
    }
}
