/*
 * Manages a fill-bar meter. InSlow drains it, and emptying the bar ends the run through Menus with
 * the reason "Drained!". Regain refills the bar and caps it at 1.
 */
using UnityEngine;
using UnityEngine.UI;
public class DragSlow : MonoBehaviour {
    public Image Slow;
    public static DragSlow instance;
    private float fill;
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    void Start () {
        fill = 1;
        Slow.fillAmount = fill;
        Time.timeScale = 1;
	}
	
	public void InSlow()
    {
         // With fill at 1, the bar drains 1/0.3 per second, so a full bar empties after about 0.3
         // seconds of continuous draining.
         Slow.fillAmount -= Time.deltaTime  * (fill / 0.3f);

        if (Slow.fillAmount<=0)
        {
            Menus.instance.reason.text = "Drained!";
            Menus.instance._dead();
            // The bar is refilled after the death call so that it starts full again.
            Slow.fillAmount = fill;
        }
    }

    public void Regain()
    {
        Slow.fillAmount += Time.deltaTime;

        if (Slow.fillAmount >= 1f)
        {
            Slow.fillAmount = 1f;
        }
    }
}
