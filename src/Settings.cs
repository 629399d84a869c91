/*
 * Passes slider values to the exposed parameters "volume" and "music" on the assigned AudioMixer.
 */
using UnityEngine.Audio;
using UnityEngine;

public class Settings : MonoBehaviour
{
   public AudioMixer audioMixer;

   public void _setVolumeSfx (float volume){
      audioMixer.SetFloat("volume",volume);
   }

   public void _setVolumeMusic (float volume){
      audioMixer.SetFloat("music",volume);
   }
}
