using UnityEngine;

/// <summary>
/// Drives an unlock confirmation panel. While the panel is active, each frame shows the child
/// matching the name in Unlock.instance.unlocked. btnOk hides every child and then the panel
/// itself, and Dismiss hides the error panel.
/// </summary>
public class confirm : MonoBehaviour {
    public GameObject pnlErr,white,orange,yellow,or_ye,dark,sky,green,blue,red;
    
    void Update()
    {
        // These lowercase keys must match the values Unlock writes; an unmatched value shows no
        // child.
        if (Unlock.instance.unlocked == "white")
        {
            white.gameObject.SetActive(true);
        }

        if(Unlock.instance.unlocked=="orange")
        {
            orange.gameObject.SetActive(true);
        }
        if(Unlock.instance.unlocked=="or_ye")
        {
            or_ye.gameObject.SetActive(true);
        }
        if (Unlock.instance.unlocked == "or_ye")
        {
            or_ye.gameObject.SetActive(true);
        }
        if (Unlock.instance.unlocked == "dark")
        {
            dark.gameObject.SetActive(true);
        }
        if (Unlock.instance.unlocked == "sky")
        {
            sky.gameObject.SetActive(true);
        }
        if (Unlock.instance.unlocked == "green")
        {
            green.gameObject.SetActive(true);
        }
        if (Unlock.instance.unlocked == "blue")
        {
            blue.gameObject.SetActive(true);
        }
        if (Unlock.instance.unlocked == "red")
        {
            red.gameObject.SetActive(true);
        }
        if (Unlock.instance.unlocked == "yellow")
        {
            yellow.gameObject.SetActive(true);
        }
    }
    public void btnOk()
    {
       
        red.gameObject.SetActive(false);
        green.gameObject.SetActive(false);
        dark.gameObject.SetActive(false);
        blue.gameObject.SetActive(false);
        sky.gameObject.SetActive(false);
        orange.gameObject.SetActive(false);
        or_ye.gameObject.SetActive(false);
        white.gameObject.SetActive(false);
        yellow.gameObject.SetActive(false);
        // Deactivating this object stops Update; otherwise the next frame would re-enable the
        // still-matching child.
        gameObject.SetActive(false);
    }

    public void Dismiss()
    {
        pnlErr.gameObject.SetActive(false);
    }
}
