/*
 * Plays the explode clip through soundFx on each _explode call; the first instance to run Start
 * becomes the shared instance.
 */
using UnityEngine;

public class ExplodeS : MonoBehaviour
{
    public static ExplodeS instance;
    [SerializeField]
    public AudioSource soundFx;

    public AudioClip explode;
    // Use this for initialization

    void Start()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    public void _explode()
    {
        soundFx.clip = explode;
        soundFx.Play();
    }


}
