/*
 * Keeps its object across scene loads and pauses or resumes all game audio through the global
 * listener flag.
 */
using UnityEngine;

/// <summary>
/// 音频管理器
/// </summary>
public class AudioManager : MonoBehaviour
{
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    void Pause()
    {
        AudioListener.pause = true;
    }

    void Resume()
    {
        AudioListener.pause = false;
    }
}
