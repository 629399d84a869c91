// The host's part: builds in code the objects that the game's scenes hold, wired as the scenes would hold them.
// No scene files are written; art is a blank placeholder.
using System;
using System.Reflection;
using com.apptutti.sdk.extra;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

/// <summary>
/// Each Build method makes a scene's objects in code and wires them by direct field assignment.
/// Blank then fills any serialized GameObject, UI or audio field that is still empty. Fields set by
/// hand must therefore be assigned before the Blank call for their component.
/// </summary>
public static class Game
{
    /// <summary>Registers the scenes Start (0), Loading (1) and GamePlay (2), and the SDK's Java class.</summary>
    public static void Register()
    {
        // The builders are passed as delegates and are not run here.
        Host.RegisterScene("Start", 0, BuildStart);
        Host.RegisterScene("Loading", 1, BuildLoading);
        Host.RegisterScene("GamePlay", 2, BuildGamePlay);
        AndroidJavaClass.Register(ExtraAT.JavaName, typeof(ExtraAT));
    }

    /// <summary>Fills a component's unassigned GameObject, UI and audio fields with blank objects named after the fields;
    /// those named in hidden start inactive.</summary>
    public static T Blank<T>(T component, params string[] hidden) where T : Component
    {
        // Walks from the component's own type up through its base types and stops at
        // MonoBehaviour, so engine fields are left alone. DeclaredOnly reads each level's own
        // fields once, which also reaches private fields declared in base classes.
        for (Type type = component.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                // A field that already holds a value is kept, which is why callers assign fields
                // by hand before Blank. A private field counts only with [SerializeField], so
                // plain private state is never filled.
                if (f.GetValue(component) != null || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)) continue;
                object value = null;
                // The field's exact type picks the object: a named AudioClip, a bare GameObject,
                // or, for AudioSource and any UnityEngine.UI type, a new GameObject carrying that
                // component. Any other type, such as TextMesh or a script, stays null and is
                // skipped.
                if (f.FieldType == typeof(AudioClip)) value = new AudioClip(f.Name);
                else if (f.FieldType == typeof(GameObject)) value = new GameObject(f.Name);
                else if (f.FieldType == typeof(AudioSource) || f.FieldType.Namespace == "UnityEngine.UI") value = new GameObject(f.Name).AddComponent(f.FieldType);
                if (value == null) continue;
                // Hidden names are matched against field names, and for a component its GameObject
                // is deactivated. Blank(menu, "pnlInfo") leaves pnlInfo inactive while the other
                // filled panels stay active.
                if (Array.IndexOf(hidden, f.Name) >= 0) (value is Component c ? c.gameObject : (GameObject)value).SetActive(false);
                f.SetValue(component, value);
            }
        // Returns the same component so calls can chain, as in Blank(...).health = 5f.
        return component;
    }

    /// <summary>
    /// Makes an inactive object, used for panels and backdrops that start hidden.
    /// </summary>
    static GameObject Hidden(string name)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    static void BuildStart()
    {
        // high and play are set before Blank so they keep their Text, highScore and front
        // components instead of becoming bare objects.
        var menu = new GameObject("Menu").AddComponent<panelInfo>();
        menu.high = new GameObject("high");
        menu.high.AddComponent<Text>();
        menu.high.AddComponent<highScore>();
        menu.play = new GameObject("play");
        menu.play.AddComponent<front>();
        menu.pnlStore = Hidden("pnlStore");
        menu.pnlInven = Hidden("pnlInven");
        menu.pnlSet = Hidden("pnlSet");
        Blank(menu, "pnlInfo", "pnlCredits", "pnlInstructions");
        Blank(new GameObject("Statistics").AddComponent<Statistics>());
        // Only the parameters volume and music are exposed, so SetFloat on any other name returns
        // false.
        menu.pnlSet.AddComponent<Settings>().audioMixer = new AudioMixer("volume", "music");
        Blank(menu.pnlInven.AddComponent<Inventory>());

        var confirmPanel = Hidden("pnlConfirm");
        // The confirm panel and all the named fields start hidden. Its pnlErr is handed to the
        // store below, so confirm and Unlock share one error panel object.
        var done = Blank(confirmPanel.AddComponent<confirm>(), "pnlErr", "white", "orange", "yellow", "or_ye", "dark", "sky", "green", "blue", "red");
        var store = menu.pnlStore.AddComponent<Unlock>();
        store.pnlConfirm = confirmPanel;
        store.pnlError = done.pnlErr;
        // Blank never fills numbers, so every price field is set here; they rise from 500 to 5000.
        store.wBuy = 500; store.oBuy = 1000; store.yBuy = 1500; store.sBuy = 2000; store.oyBuy = 2500;
        store.gBuy = 3000; store.rBuy = 3500; store.dBuy = 4000; store.bBuy = 5000;
        Blank(store, "_labelUnlocked", "lblOwn");
    }

    static void BuildLoading()
    {
        Blank(new GameObject("Loading").AddComponent<Loading>());
    }

    /// <summary>
    /// text picks the parts: true gives a TextMesh with FloatingText, false an Explosion. The
    /// prefab itself comes from Host.Prefab with this callback.
    /// </summary>
    static GameObject effect(string name, bool text)
    {
        return Host.Prefab(name, go =>
        {
            if (!text) { go.AddComponent<Explosion>(); return; }
            go.AddComponent<TextMesh>();
            go.AddComponent<FloatingText>();
        });
    }

    /// <summary>
    /// Every ball and creature prefab gets the tag, a Rigidbody2D and a square Collider2D of side
    /// size. Only then is T added and handed to set to fill its fields.
    /// </summary>
    static GameObject Prefab<T>(string name, string tag, float size, Action<T> set) where T : Component
    {
        return Host.Prefab(name, go =>
        {
            go.tag = tag;
            go.AddComponent<Rigidbody2D>();
            go.AddComponent<Collider2D>().size = new Vector2(size, size);
            set(go.AddComponent<T>());
        });
    }

    /// <summary>
    /// A static collider with no Rigidbody2D, named after its tag and centred on (x, y).
    /// </summary>
    static GameObject Wall(string tag, float x, float y, float width, float height)
    {
        var go = new GameObject(tag) { tag = tag };
        go.transform.position = new Vector3(x, y);
        go.AddComponent<Collider2D>().size = new Vector2(width, height);
        return go;
    }

    /// <summary>
    /// Backdrops start inactive; each has its own Material named after it and a BgScroll.
    /// </summary>
    static GameObject Backdrop(string name)
    {
        var go = Hidden(name);
        go.AddComponent<MeshRenderer>().sharedMaterial = new Material(name);
        go.AddComponent<BgScroll>();
        return go;
    }

    /// <summary>
    /// Spawners sit at x = 0 on the given y and are named after their type.
    /// </summary>
    static T Spawner<T>(float y) where T : Component
    {
        var go = new GameObject(typeof(T).Name);
        go.transform.position = new Vector3(0, y);
        return go.AddComponent<T>();
    }

    /// <summary>The lanes run from y = -5.5 (bottom spawners) to 5.5 (top spawners); a "Death" line lies across each end,
    /// "side" walls at x = -2.7 and 2.7, "wallBottom" walls at the top and bottom of the ball's grid.</summary>
    static void BuildGamePlay()
    {
        // Camera.main looks for the MainCamera tag on an active object. At z = -10 the camera sits
        // behind the z = 0 plane where every other object is placed.
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        var shake = camera.AddComponent<CameraShake>();
        // thunderStrike and every ball below share this one CameraShake.
        camera.AddComponent<thunderStrike>().cameraShake = shake;

        var time = new GameObject("TimeManager").AddComponent<TimeManager>();
        var sound = Blank(new GameObject("SoundManager").AddComponent<SoundManager>());
        Blank(new GameObject("ExplodeS").AddComponent<ExplodeS>());

        Blank(new GameObject("DragSlow").AddComponent<DragSlow>());
        var manager = new GameObject("GameManager").AddComponent<GameManager>();
        manager.timeManager = time;
        // Every ball prefab shares the scene's TimeManager and CameraShake and sets exactly one
        // colour flag. The returned component lives on the prefab, not on a scene object.
        Player_keynoard Ball(string colour, Action<Player_keynoard> flag)
        {
            return Prefab<Player_keynoard>(colour + " Ball", "Player", 0.5f, p => { p.timeManager = time; p.cameraShake = shake; flag(p); })
                .GetComponent<Player_keynoard>();
        }
        manager.purple = Ball("Purple", p => p.purp = true);
        manager.white = Ball("White", p => p.white = true);
        manager.orange = Ball("Orange", p => p.orange = true);
        manager.or_yellow = Ball("Orange_Yellow", p => p.or_ye = true);
        manager.yellow = Ball("Yellow", p => p.yellow = true);
        manager.green = Ball("Green", p => p.green = true);
        manager.red = Ball("Red", p => p.red = true);
        manager.dark = Ball("Dark", p => p.dark = true);
        manager.blue = Ball("Blue", p => p.blue = true);
        manager.sky = Ball("Sky", p => p.sky = true);
        manager.Original = Backdrop("Original");
        manager.Lime = Backdrop("Lime");
        manager.Green_ = Backdrop("Green_");
        manager._Red = Backdrop("_Red");
        manager.ultimate = Backdrop("ultimate");
        manager.Purp = Backdrop("Purp");
        // Runs after the balls and backdrops are set by hand, so those are kept and only fields
        // still empty are filled.
        Blank(manager);

        var god = new GameObject("God").AddComponent<God>();
        god.dark_bg = Backdrop("dark_bg");
        god.dark_2 = Backdrop("dark_2");
        god.dark_3 = Backdrop("dark_3");
        Blank(god);

        var menus = new GameObject("Menus").AddComponent<Menus>();
        // Menus uses the same SoundManager built above.
        menus.sound = sound;
        menus.btnExit = new GameObject("btnExit");
        menus.btnExit.AddComponent<Exit>();
        Blank(menus, "revive_", "pauseMenuUI", "settings", "RestartMenuUI");
        Blank(new GameObject("AdManager").AddComponent<AdManager>(), "connectionerr");
        // These lines need menus.revive_, which exists only after the Blank call above; run before
        // it, they would throw a NullReferenceException.
        new GameObject("btnVideo").AddComponent<Button>().transform.parent = menus.revive_.transform;
        new GameObject("btnNoReward").AddComponent<Button>().transform.parent = menus.revive_.transform;

        Blank(new GameObject("Health").AddComponent<Health>()).health = 5f;
        var score = new GameObject("Score");
        score.AddComponent<Text>();
        Blank(score.AddComponent<Score>());
        var coins = new GameObject("Coins");
        coins.AddComponent<Text>();
        coins.AddComponent<coin>();
        var floatText = effect("FloatingText", true);
        var explosion = effect("Explosion", false);
        var remains = effect("Remains", false);
        var milestone = Blank(new GameObject("H_coin").AddComponent<H_coin>());
        milestone.bonus = floatText;
        Blank(new GameObject("Shields").AddComponent<Shields>(), "_Orange_", "_green_");

        // The builders differ in class, tag and field names, but every creature gets the three
        // shared effect prefabs and a 0.8 box. AuxT takes its tag as an argument because Eye is
        // tagged Eye while the rest use AuxT.
        GameObject Bottom(string name, Action<Uncle> flag) => Prefab<Uncle>(name, "Tiger", 0.8f, c => { c.FloatText = floatText; c.Explode = explosion; c.self = remains; flag(c); });
        GameObject Top(string name, Action<Uncle_Top> flag) => Prefab<Uncle_Top>(name, "Top", 0.8f, c => { c.FloatingText = floatText; c.Explode = explosion; c.self = remains; flag(c); });
        GameObject AuxB(string name, Action<AuxBUncle> flag) => Prefab<AuxBUncle>(name, "AuxB", 0.8f, c => { c.FloatText = floatText; c.Explode = explosion; c.self = remains; flag(c); });
        GameObject AuxT(string name, string tag, Action<AuxTUncle> flag) => Prefab<AuxTUncle>(name, tag, 0.8f, c => { c.FloatText = floatText; c.Explode = explosion; c.self = remains; flag(c); });
        GameObject BluGre(string name, Action<BluGre> flag) => Prefab<BluGre>(name, "GreBlu", 0.8f, c => { c._FloatText = floatText; c._explode = explosion; c.self = remains; flag(c); });
        GameObject GorSke(string name, Action<GorSke> flag) => Prefab<GorSke>(name, "GorSke", 0.8f, c => { c._FloatText = floatText; c.explode = explosion; c._self = remains; flag(c); });
        GameObject LastTop(string name, Action<LastTop> flag) => Prefab<LastTop>(name, "LastTop", 0.8f, c => { c.FloatText = floatText; c.Explode = explosion; c.self = remains; flag(c); });
        // Tiger and Aouwy are built once. The same Tiger prefab goes to KingBottom and
        // LastResortBottom, and the same Aouwy to KingTop and LastResortTop.
        var tiger = Bottom("Tiger", c => c.tiger = true);
        var aouwy = AuxT("Aouwy", "AuxT", c => c.Aouwy = true);

        var top = Spawner<UncleSpawner_Top>(5.5f);
        top.rhondo = Top("Rhondo", c => c.rhondo = true);
        top._light = Top("Light", c => c._light = true);
        top.choco = Top("Choco", c => c.choco = true);
        var bottom = Spawner<UncleSpawner_Bottom>(-5.5f);
        bottom.uncle = Bottom("Uncle", c => c.uncle = true);
        bottom.brown = Bottom("Brown", c => c.brown = true);
        bottom.juggy = Bottom("Juggy", c => c.juggy = true);
        var auxTop = Spawner<AuxTop>(5.5f);
        auxTop.Yum = AuxT("Yum", "AuxT", c => c.Yum = true);
        auxTop.Eye = AuxT("Eye", "Eye", c => c.Eye = true);
        var auxBottom = Spawner<AuxBottom>(-5.5f);
        auxBottom.Puffy = AuxB("Puffy", c => c.Puffy = true);
        auxBottom.oncey = AuxB("Oncey", c => c.Oncey = true);
        var kingTop = Spawner<KingTop>(5.5f);
        kingTop.Aouwy = aouwy;
        kingTop.Greenly = BluGre("Greenly", c => c.greenly = true);
        kingTop.Bluo = BluGre("Bluo", c => c.bluo = true);
        var kingBottom = Spawner<KingBottom>(-5.5f);
        kingBottom.Tiger = tiger;
        kingBottom.skeng = GorSke("Skeng", c => c.skeng = true);
        kingBottom.gorman = GorSke("Gorman", c => c.gorman = true);
        var darkTop = Spawner<DarkTop>(5.5f);
        darkTop.bli = AuxT("Bli", "AuxT", c => c.bli = true);
        // A separate AuxTUncle prefab, also named Brown, distinct from the bottom spawner's Uncle
        // prefab of that name.
        darkTop._brown = AuxT("Brown", "AuxT", c => c.brown = true);
        darkTop.glow = AuxT("Glow", "AuxT", c => c.glow = true);
        darkTop.pink = AuxT("Pink", "AuxT", c => c.pink = true);
        var darkBottom = Spawner<DarkBottom>(-5.5f);
        darkBottom.white = AuxB("White", c => c.White = true);
        darkBottom.ori = AuxB("Ori", c => c.Ori = true);
        darkBottom.hand = AuxB("Hand", c => c.Hand = true);
        darkBottom.rieen = AuxB("Rieen", c => c.Rieen = true);
        var lastTop = Spawner<LastResortTop>(5.5f);
        lastTop.Aouwy = aouwy;
        lastTop.Dyna = LastTop("Dyna", c => c.Dyna = true);
        lastTop.Walkey = LastTop("Walkey", c => c.Walkey = true);
        var lastBottom = Spawner<LastResortBottom>(-5.5f);
        lastBottom.Tiger = tiger;
        // Set on the prefab as a designer would: the bottom lane's creature climbs to its bound_Y.
        lastBottom.Fogouw = Prefab<LastBottom>("Fogouw", "LastB", 0.8f, c => { c.FloatText = floatText; c.Explode = explosion; c.speed = 9f; });

        Wall("Death", 0, 6.2f, 6f, 0.2f);
        Wall("Death", 0, -6.2f, 6f, 0.2f);
        Wall("side", -2.7f, 0, 0.2f, 10.6f);
        Wall("side", 2.7f, 0, 0.2f, 10.6f);
        Wall("wallBottom", 0, 5.3f, 5.4f, 0.2f);
        Wall("wallBottom", 0, -5.3f, 5.4f, 0.2f);
    }

    /// <summary>The SDK demo's object: ApptuttiSDKDemo with its product field, its four buttons and its gold text.</summary>
    public static ApptuttiSDKDemo BuildSdkDemo()
    {
        // The demo is made inactive and activated only after Blank has filled its fields.
        var go = Hidden("ApptuttiSDKDemo");
        var demo = Blank(go.AddComponent<ApptuttiSDKDemo>());
        go.SetActive(true);
        return demo;
    }
}
