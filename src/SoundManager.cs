/*
 * Plays one-shot effects through a single AudioSource. Each method swaps soundFX's clip and calls
 * Play, so a new effect cuts off whichever one is still sounding. The first SoundManager to run
 * Awake becomes the static instance, and later ones leave it unchanged.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
   public static SoundManager instance;
    [SerializeField] AudioSource soundFX;
    public AudioSource bg;
    [SerializeField] AudioClip score;
    [SerializeField] AudioClip _tig_R;
    [SerializeField] AudioClip die;
    [SerializeField] AudioClip click;
    [SerializeField] AudioClip _bg; 

    private void Awake() {

        if(instance == null)
        {
            instance = this;
        }
        
    }


    // Update is called once per frame
    void Update()
    {
        
    }

    public void _super()
    {
        soundFX.clip = _tig_R;
        soundFX.Play();
    }

    public void _click(){
        soundFX.clip = click;
        soundFX.Play();
    }

    public void _Score(){
        soundFX.clip = score;
        soundFX.Play();
    }

    public void death(){
        soundFX.clip = die;
        soundFX.Play();
    }
}
