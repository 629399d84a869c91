/*
 * Tracks two shield meters, orange and green, whose charges are saved in PlayerPrefs under
 * "Orange_Shield" and "Green_Shield". Start shows each stored count, capped at 5, in the Dis_
 * labels, and those label texts then serve as the live charge counters. Other code drains a
 * meter's fill through _d_orange or _d_green. Update spends one charge once the fill drops below
 * zero, from both the label and PlayerPrefs, and refills the bar to 1. The static S_O and S_G
 * flags tell other code whether a charge remains.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shields : MonoBehaviour
{
    public  Image orange;
    public  Image green;
    public static Shields instance;
    [SerializeField] GameObject _Orange_;
    [SerializeField] GameObject _green_;
     /// <summary>
     /// Both flags are rewritten on every Update from the parsed label counts.
     /// </summary>
     public static bool S_O = false;
    public static bool S_G = false;


    public string o;
    public string g;
    public string activated;
    public float  _fill;
    public float _fill_o;
     public Text Dis_Orange;
    public Text Dis_Green;

     private void Awake()
    {

        if(instance == null)
        {
            instance = this;
        }
            // Runs before Start computes _fill_o and _fill, so the images show the serialized
            // values until the first Update copies the new ones.
            orange.fillAmount = _fill_o;
            green.fillAmount = _fill;


    }

    string check_o(){
        if(PlayerPrefs.GetInt("Orange_Shield",0) > 0){
            o ="Orange";
        }else{o ="no";}
        return o;
    }
    string check_g(){
        if(PlayerPrefs.GetInt("Green_Shield",0) > 0){
            g ="Green";
        }else{g="no";}
        return g;
    }

   

    
    private void Start()
    {

        if (check_o() == "Orange"){
            _Orange_.gameObject.SetActive(true);
            int charges = PlayerPrefs.GetInt("Orange_Shield",0);

            // Only the shown count is capped, not the saved one. With 8 stored, the label reads 5;
            // after five spends, PlayerPrefs holds 3, the label reads 0 and S_O turns false for
            // the rest of the session.
            if(charges > 5){
                Dis_Orange.text = 5.ToString();
                _fill_o =1;
            }else if(charges <= 5){
                Dis_Orange.text = charges.ToString();
                _fill_o =1;
            }
          

        }else{
            // With no stored charges the label is set to "0" explicitly, because Update parses
            // this text as an integer every frame.
            Dis_Orange.text="0";
            _fill_o =0;
        }
       
        if (check_g() == "Green"){
            _green_.gameObject.SetActive(true);
            int charges = PlayerPrefs.GetInt("Green_Shield",0);

           if(charges > 5){
                Dis_Green.text = 5.ToString();
                _fill =1;
            }else if(charges <= 5){
                Dis_Green.text = charges.ToString();
                _fill =1;
            }
        }else{
            Dis_Green.text="0";
            _fill =0;
        }
           
       
    }

    
    
    void Update()
    {
        orange.fillAmount = _fill_o;
        green.fillAmount = _fill;
        
        // int.Parse throws if the label holds anything but a whole number, so the text must only
        // ever be written as a plain count.
        int orangeCharges  = int.Parse(Dis_Orange.text);
        if(orangeCharges>0)
        {
             S_O =true;
            // A strict test: draining 1 by 0.4 three times reaches -0.2 and spends a charge, while
            // a fill of exactly 0 spends nothing.
            if (_fill_o<0)
            {
                orangeCharges--;
                Dis_Orange.text = orangeCharges.ToString();
                int stored = PlayerPrefs.GetInt("Orange_Shield",0);
                stored--;
                PlayerPrefs.SetInt("Orange_Shield",stored);
                _fill_o =1;
            }

        }else{
        S_O =false;  
        }

        int greenCharges  = int.Parse(Dis_Green.text);
        if(greenCharges>0)
        {
             S_G=true;
            if (_fill<0)
            {
                greenCharges--;
                Dis_Green.text = greenCharges.ToString();
                int stored = PlayerPrefs.GetInt("Green_Shield",0);
                stored--;
                PlayerPrefs.SetInt("Green_Shield",stored);
                _fill =1;
            }

        }else{
        S_G =false;  
        }
        
    }

    /// <summary>
    /// Drains the green bar by amount; the charge is spent on the next Update once the value is
    /// below zero.
    /// </summary>
    public void _d_green(float amount){
        _fill = _fill-amount;
    }

    /// <summary>
    /// Same draining rule as _d_green, applied to the orange bar.
    /// </summary>
    public void _d_orange(float amount){
        _fill_o = _fill_o-amount;
    }

    void _unprotected(){
        
    }

    void _compare(){
        float  l =_fill;
        float p =_fill_o;
        float m ;

        if (p>l){
            m = p;
        }else{
            m =l;
        }
    }

    
}
