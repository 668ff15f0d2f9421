/*
 * Plays a UI sound from the clip at Sound/UI_ plus the enum name, e.g. Sound/UI_Ok, through one
 * lazily created AudioSource.
 */
using UnityEngine;

public class AppSound
{
    private static AudioSource audioSource;

    public static void PlayUISound(UIEffectSound sound)
    {
        if (null == audioSource)
        {
            audioSource = new GameObject("AppSound").AddComponent<AudioSource>();
        }
        audioSource.PlayOneShot(Resources.Load<AudioClip>("Sound/UI_" + sound));
    }
}
