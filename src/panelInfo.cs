/*
 * Drives the main menu screen by swapping its buttons and labels for one panel at a time. Each
 * opening method hides the menu elements, hides btnMore and shows its panel; its matching Close
 * method reverses exactly those changes. Update also forces Time.timeScale back to 1 every frame,
 * so slow motion or a pause carried over from gameplay never affects this screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class panelInfo : MonoBehaviour
{

    /// <summary>
    /// Main menu elements: the high score label and value, the title, buttons for each panel, and
    /// btnMore.
    /// </summary>
    public GameObject lblHigh;
    public GameObject high;
    public GameObject label;
    public GameObject settings;
    public GameObject Info;
    public GameObject play;
    public GameObject store;
    public GameObject inventory;
    public GameObject Instructions;
    public GameObject Credits;
    public GameObject btnMore;
  

    /// <summary>
    /// One panel per menu section; each is shown by its opening method and hidden by its paired
    /// Close method.
    /// </summary>
    public GameObject pnlInfo;
    public GameObject pnlInven;
    public GameObject pnlStore;
    public GameObject pnlSet;
    public GameObject pnlCredits;
    public GameObject pnlInstructions;

    [SerializeField] Scrollbar inven;
    [SerializeField] Scrollbar _store;
    // Start is called before the first frame update
    void Start()
    {
        // Sets the store scrollbar's position when the screen first loads.
        _store.value =1;
    }

     /// <summary>
     /// Unlike Store, Inventory, _Credits and Instruc_, this leaves lblHigh and high visible.
     /// Close_Info therefore does not touch them.
     /// </summary>
     public void Show_PanelInfo(){
        settings.gameObject.SetActive(false);
        Info.gameObject.SetActive(false);
        label.gameObject.SetActive(false);
        play.gameObject.SetActive(false);
        store.gameObject.SetActive(false);
        inventory.gameObject.SetActive(false);
        Instructions.gameObject.SetActive(false);
        Credits.gameObject.SetActive(false);
        pnlInfo.gameObject.SetActive(true);
        btnMore.gameObject.SetActive(false);
     }


    /// <summary>
    /// Shows only what Show_PanelInfo hid, so it must be paired with that method. After Store, for
    /// example, calling it would leave pnlStore open and the high score hidden.
    /// </summary>
    public void Close_Info(){
        settings.gameObject.SetActive(true);
        Info.gameObject.SetActive(true);
        label.gameObject.SetActive(true);
        play.gameObject.SetActive(true);
        store.gameObject.SetActive(true);
        inventory.gameObject.SetActive(true);
        Instructions.gameObject.SetActive(true);
        Credits.gameObject.SetActive(true);
        pnlInfo.gameObject.SetActive(false);   
        btnMore.gameObject.SetActive(true);
    }

     /// <summary>
     /// Same element set as Show_PanelInfo, so the high score stays on screen behind the settings
     /// panel.
     /// </summary>
     public void Show_PanelSet(){
       settings.gameObject.SetActive(false);
        Info.gameObject.SetActive(false);
        label.gameObject.SetActive(false);
        play.gameObject.SetActive(false);
        store.gameObject.SetActive(false);
        inventory.gameObject.SetActive(false);
        Instructions.gameObject.SetActive(false);
        Credits.gameObject.SetActive(false);
        pnlSet.gameObject.SetActive(true);
        btnMore.gameObject.SetActive(false);
     }


    /// <summary>
    /// Pairs with Show_PanelSet and leaves lblHigh and high as they are.
    /// </summary>
    public void Close_Set(){
        settings.gameObject.SetActive(true);
        Info.gameObject.SetActive(true);
        label.gameObject.SetActive(true);
        play.gameObject.SetActive(true);
        store.gameObject.SetActive(true);
        inventory.gameObject.SetActive(true);
        Instructions.gameObject.SetActive(true);
        Credits.gameObject.SetActive(true);
        pnlSet.gameObject.SetActive(false);   
        btnMore.gameObject.SetActive(true);
    }

     /// <summary>
     /// Also hides lblHigh and high, which Close_store turns back on.
     /// </summary>
     public void Store(){
        settings.gameObject.SetActive(false);
        Info.gameObject.SetActive(false);
        label.gameObject.SetActive(false);
        lblHigh.gameObject.SetActive(false);
        high.gameObject.SetActive(false);
        play.gameObject.SetActive(false);
        store.gameObject.SetActive(false);
        inventory.gameObject.SetActive(false);
        Instructions.gameObject.SetActive(false);
        Credits.gameObject.SetActive(false);
        btnMore.gameObject.SetActive(false);
        pnlStore.gameObject.SetActive(true);
     }


    /// <summary>
    /// Restores the full menu, including both high score elements, and hides pnlStore.
    /// </summary>
    public void Close_store(){
        settings.gameObject.SetActive(true);
        Info.gameObject.SetActive(true);
        label.gameObject.SetActive(true);
        play.gameObject.SetActive(true);
        store.gameObject.SetActive(true);
        inventory.gameObject.SetActive(true);
        lblHigh.gameObject.SetActive(true);
        high.gameObject.SetActive(true);
        Instructions.gameObject.SetActive(true);
        Credits.gameObject.SetActive(true);
        pnlStore.gameObject.SetActive(false);   
        btnMore.gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides the same set as Store, including the high score, before showing pnlInven.
    /// </summary>
    public void Inventory(){
        settings.gameObject.SetActive(false);
        lblHigh.gameObject.SetActive(false);
        high.gameObject.SetActive(false);
        Info.gameObject.SetActive(false);
        label.gameObject.SetActive(false);
        play.gameObject.SetActive(false);
        store.gameObject.SetActive(false);
        inventory.gameObject.SetActive(false);
        Instructions.gameObject.SetActive(false);
        Credits.gameObject.SetActive(false);
        pnlInven.gameObject.SetActive(true);
        btnMore.gameObject.SetActive(false);
     }

    /// <summary>
    /// Reverses Inventory element for element.
    /// </summary>
    public void Close_Inven(){
        settings.gameObject.SetActive(true);
        Info.gameObject.SetActive(true);
        label.gameObject.SetActive(true);
        play.gameObject.SetActive(true);
        store.gameObject.SetActive(true);
        lblHigh.gameObject.SetActive(true);
        high.gameObject.SetActive(true);
        inventory.gameObject.SetActive(true);
        Instructions.gameObject.SetActive(true);
        Credits.gameObject.SetActive(true);
        pnlInven.gameObject.SetActive(false);   
        btnMore.gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides the same set as Store and Inventory, then shows pnlCredits.
    /// </summary>
    public void _Credits(){
        settings.gameObject.SetActive(false);
        lblHigh.gameObject.SetActive(false);
        high.gameObject.SetActive(false);
        Info.gameObject.SetActive(false);
        label.gameObject.SetActive(false);
        play.gameObject.SetActive(false);
        store.gameObject.SetActive(false);
        inventory.gameObject.SetActive(false);
        Instructions.gameObject.SetActive(false);
        Credits.gameObject.SetActive(false);
        pnlCredits.gameObject.SetActive(true);
        btnMore.gameObject.SetActive(false);
     }

    /// <summary>
    /// Reverses _Credits element for element.
    /// </summary>
    public void Close_Credits(){
        settings.gameObject.SetActive(true);
        Info.gameObject.SetActive(true);
        label.gameObject.SetActive(true);
        play.gameObject.SetActive(true);
        store.gameObject.SetActive(true);
        lblHigh.gameObject.SetActive(true);
        high.gameObject.SetActive(true);
        inventory.gameObject.SetActive(true);
        Instructions.gameObject.SetActive(true);
        Credits.gameObject.SetActive(true);
        pnlCredits.gameObject.SetActive(false);  
        btnMore.gameObject.SetActive(true); 
    }

     /// <summary>
     /// Hides the same set as Store, then shows the instructions panel.
     /// </summary>
     public void Instruc_(){
        settings.gameObject.SetActive(false);
        lblHigh.gameObject.SetActive(false);
        high.gameObject.SetActive(false);
        Info.gameObject.SetActive(false);
        label.gameObject.SetActive(false);
        play.gameObject.SetActive(false);
        store.gameObject.SetActive(false);
        inventory.gameObject.SetActive(false);
        Instructions.gameObject.SetActive(false);
        Credits.gameObject.SetActive(false);
        btnMore.gameObject.SetActive(false);
        pnlInstructions.gameObject.SetActive(true);
     }

    /// <summary>
    /// Reverses Instruc_ element for element.
    /// </summary>
    public void Close_Instruc(){
        settings.gameObject.SetActive(true);
        Info.gameObject.SetActive(true);
        label.gameObject.SetActive(true);
        play.gameObject.SetActive(true);
        store.gameObject.SetActive(true);
        lblHigh.gameObject.SetActive(true);
        high.gameObject.SetActive(true);
        inventory.gameObject.SetActive(true);
        Instructions.gameObject.SetActive(true);
        Credits.gameObject.SetActive(true);
        pnlInstructions.gameObject.SetActive(false);  
        btnMore.gameObject.SetActive(true); 
    }

    // Update is called once per frame
    void Update()
    {

        // Because this runs every frame, a timeScale change made by another script on this screen
        // lasts at most one frame.
        if(Time.timeScale != 1f){
            Time.timeScale =1;
        }
    }
}
