/*
 * Copies the static fill value onto a bar image every frame and ends the run once fill falls to
 * zero or below.
 */
using UnityEngine;
using UnityEngine.UI;

public class Health : MonoBehaviour
{
    [SerializeField] public float health = 5f ;
    public Image loading;   
    public static float hit, fill, temp, sec;

    // Start is called before the first frame update
    void Start()
    {
        fill = 1;
        loading.fillAmount = fill;
        // With health 5: hit 0.05, temp 0.2, sec 0.1.
        hit = (health / 100f);
        temp = (hit * 4);
        sec = (hit * 2);
    }
    
    // Update is called once per frame
    void Update()
    {
       loading.fillAmount = fill;
       
        if (fill <= 0)
        {            
                Menus.instance.reason.text = "Failed!";
                Menus.instance.reason.color = Color.white;                
                Menus.instance._dead();
                // Reset so the failure fires only once.
                fill = 1;
           
        } 
    }
}
