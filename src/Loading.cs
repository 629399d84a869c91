/*
 * Loads the scene at build index 2 asynchronously, showing its progress on an image fill that
 * starts empty.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Loading : MonoBehaviour
{
    [SerializeField] private Image load;

    private void Awake()
    {
        load.fillAmount = 0;
    }
    void Start()
    {
        StartCoroutine(LoadAsync());
    }
    IEnumerator LoadAsync()
    {
        AsyncOperation gamelevel = SceneManager.LoadSceneAsync(2);
        while(gamelevel.progress < 1)
        {
            load.fillAmount = gamelevel.progress;
            // Updates the fill once per frame until progress reaches 1.
            yield return new WaitForEndOfFrame();
         }
    }
}
