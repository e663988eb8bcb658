using UnityEngine;

/// <summary>
/// Plays the gameplay sound effects: 0 button click, 1 level complete, 2 level fail. True from
/// Constant.GetSoundStatus() means sound off, the same rule GamePlayHud.Start applies to music.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public AudioSource[] sounds;

    public void PlaySound(int index)
    {
        if (Constant.GetSoundStatus() != true)
        {
            sounds[index].Play();
        }
    }
}
