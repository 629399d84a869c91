/*
 * Keeps a shop screen for colours and backgrounds in step with PlayerPrefs by reading ownership
 * and the current selections every frame and toggling GameObjects to match. Status reads the
 * ownership strings into fields, and selected reads them later in the same Update, so Status must
 * run first. The public handlers at the end store a new choice in PlayerPrefs, and most also flip
 * their own label and button at once. The next Update then redraws every pair from the stored
 * values, so PlayerPrefs, not the scene, is the source of truth.
 */
using UnityEngine;
public class Inventory : MonoBehaviour {
    /// <summary>
    /// Each entry has an item, a label shown while it is the current choice and a button shown
    /// otherwise. Wherever the code touches a label and its button, it sets them to opposite
    /// states.
    /// </summary>
    public GameObject orignal, lblorignal, btnOrignal;
    /// <summary>
    /// Background entries: bg_status shows the items of the five listed here, and _sel_bg switches
    /// the label and button pairs of these plus the original background.
    /// </summary>
    public GameObject bgGreen, lblbgGreen, btnbgGreen, bgYellow, lblYe, btnYe;
    public GameObject bgLime,lblbgLime, btnbgLime;
    public GameObject bgRed, lblbgRed, btnbgRed;
    public GameObject bgUltimate, lblbgUltimate, btnbgUltimate;
    /// <summary>
    /// Colour entries: for the nine colours with ownership keys, Status shows the item once it is
    /// owned. The label and button pairs are switched by selected and by the handlers below.
    /// </summary>
    public GameObject purp, btnPurp, lblPurp, white, btnWhite, lblwhite, orange, btnOrange, lblOrange;
    public GameObject oryellow, btnOrYellow, lblOrYellow, dark, btnDark, lblDark, sky, btnSky, lblSky;
    public GameObject red, btnRed, lblRed, green, btnGreen, lblGreen, blue, btnBlue, lblBlue, yellow, btnYellow, lblYellow;
    /// <summary>
    /// Objects shown while a colour is not owned and hidden once it is; the next line holds the
    /// same kind of object for the five backgrounds.
    /// </summary>
    public GameObject oran, oran_yellow, _white_, sky_, blue_, _dark_, g_reen_, _red_, Yellow_;
    public GameObject _yellow_bg, _purple_bg, _lime__, _green__, _ulti_;
    /// <summary>
    /// Ownership strings for White, Dark, Red, Orange, Green, OrYe, Yellow, Sky and Blue, cached by
    /// Status for use by selected. They stay null until Status first runs, so a call to selected
    /// before that matches no "own" test and switches no other colour to its button.
    /// </summary>
    string wh, d, r, o, g, or, y, s, b;
    /// <summary>
    /// One PlayerPrefs key covers all five backgrounds, so they are owned together or not at all.
    /// "own" shows every background item and hides every not-owned object. "no" shows the not-owned
    /// objects but leaves the items as they were. Any other value changes nothing.
    /// </summary>
    void bg_status() {
        // A missing key reads as "no", so with nothing saved the not-owned objects for all
        // backgrounds show.
        string bg = PlayerPrefs.GetString("Backgrounds", "no");
        if (bg == "own") {
            bgGreen.gameObject.SetActive(true);
            bgLime.gameObject.SetActive(true);
            bgRed.gameObject.SetActive(true);
            bgYellow.gameObject.SetActive(true);
            bgUltimate.gameObject.SetActive(true);
            _yellow_bg.gameObject.SetActive(false);
            _purple_bg.gameObject.SetActive(false);
            _lime__.gameObject.SetActive(false);
            _green__.gameObject.SetActive(false);
            _ulti_.gameObject.SetActive(false);
        } else {
            if (bg == "no") {
                _yellow_bg.gameObject.SetActive(true);
                _purple_bg.gameObject.SetActive(true);
                _lime__.gameObject.SetActive(true);
                _green__.gameObject.SetActive(true);
                _ulti_.gameObject.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Runs every frame, so a value written to PlayerPrefs by the handlers below is reflected by
    /// the next frame. Status must come before selected, which reads the strings Status fills;
    /// _sel_bg and bg_status depend on nothing else here.
    /// </summary>
    void Update() {
        bg_status();
        Status();
        _sel_bg();
        selected();
    }
    /// <summary>
    /// Repeats one pattern for nine colours: read the key with "no" as default, then on "own" show
    /// the item and hide its not-owned object, and on "no" show the not-owned object. Any other
    /// stored value leaves both alone. Purple has no ownership key and is not handled here.
    /// </summary>
    void Status() {
        // Kept in a field rather than a local so selected can test it after Status returns.
        wh = PlayerPrefs.GetString("White", "no");
        if (wh == "own") {
            white.gameObject.SetActive(true);
            _white_.gameObject.SetActive(false);
        } else {
            if (wh == "no") {
                _white_.gameObject.SetActive(true);
            }
        }
        d = PlayerPrefs.GetString("Dark", "no");

        if (d == "own") {
            dark.gameObject.SetActive(true);
            _dark_.gameObject.SetActive(false);
        } else {
            if (d == "no") {
                _dark_.gameObject.SetActive(true);
            }
        }
        r = PlayerPrefs.GetString("Red", "no");
        if (r == "own") {
            red.gameObject.SetActive(true);
            _red_.gameObject.SetActive(false);
        } else {
            if (r == "no") {
                _red_.gameObject.SetActive(true);
            }
        }
        o = PlayerPrefs.GetString("Orange", "no");
        if (o == "own") {
            orange.gameObject.SetActive(true);
            oran.gameObject.SetActive(false);
        } else {
            if (o == "no") {
                oran.gameObject.SetActive(true);
            }
        }
        b = PlayerPrefs.GetString("Blue", "no");
        if (b == "own") {
            blue.gameObject.SetActive(true);
            blue_.gameObject.SetActive(false);
        } else {
            if (b == "no") {
                blue_.gameObject.SetActive(true);
            }
        }
        g = PlayerPrefs.GetString("Green", "no");
        if (g == "own") {
            green.gameObject.SetActive(true);
            g_reen_.gameObject.SetActive(false);
        } else {
            if (g == "no") {
                g_reen_.gameObject.SetActive(true);
            }
        }
        // The Orange_Yellow colour is stored under the shorter key "OrYe"; the selection value for
        // it is "Orange_Yellow", so the two must not be mixed up.
        or = PlayerPrefs.GetString("OrYe", "no");
        if (or == "own") {
            oryellow.gameObject.SetActive(true);
            oran_yellow.gameObject.SetActive(false);
        } else {
            if (or == "no") {
                oran_yellow.gameObject.SetActive(true);
            }
        }
        y = PlayerPrefs.GetString("Yellow", "no");
        if (y == "own") {
            yellow.gameObject.SetActive(true);
            Yellow_.gameObject.SetActive(false);
        } else {
            if (y == "no") {
                Yellow_.gameObject.SetActive(true);
            }
        }
        s = PlayerPrefs.GetString("Sky", "no");
        if (s == "own") {
            sky.gameObject.SetActive(true);
            sky_.gameObject.SetActive(false);
        } else {
            if (s == "no") {
                sky_.gameObject.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Shows the label of the stored background choice and the buttons of the other five, for the
    /// six values Lime, Green, Ultimate, Purple, Yellow and Original. An unrecognised value changes
    /// nothing. Ownership is not checked here. Example: "Yellow" turns lblYe on and btnYe off, and
    /// sets the other five pairs to label off, button on.
    /// </summary>
    void _sel_bg() {
        // With no stored choice, "Original" is assumed, so the original background's label shows
        // first.
        string bg = PlayerPrefs.GetString("Selected_Bg", "Original");
        {
            // Every branch sets all six pairs rather than only the one that changed, so for any
            // recognised value exactly one background label ends up visible, whatever the previous
            // choice was.
            if (bg == "Lime") {
                lblbgLime.gameObject.SetActive(true);
                btnbgLime.gameObject.SetActive(false);
                lblbgRed.gameObject.SetActive(false);
                btnbgRed.gameObject.SetActive(true);
                lblbgGreen.gameObject.SetActive(false);
                btnbgGreen.gameObject.SetActive(true);
                lblbgUltimate.gameObject.SetActive(false);
                btnbgUltimate.gameObject.SetActive(true);
                lblorignal.gameObject.SetActive(false);
                btnOrignal.gameObject.SetActive(true);
                lblYe.gameObject.SetActive(false);
                btnYe.gameObject.SetActive(true);

            }
            if (bg == "Green") {
                lblbgLime.gameObject.SetActive(false);
                btnbgLime.gameObject.SetActive(true);

                lblbgRed.gameObject.SetActive(false);
                btnbgRed.gameObject.SetActive(true);

                lblbgGreen.gameObject.SetActive(true);
                btnbgGreen.gameObject.SetActive(false);

                lblbgUltimate.gameObject.SetActive(false);
                btnbgUltimate.gameObject.SetActive(true);

                lblorignal.gameObject.SetActive(false);
                btnOrignal.gameObject.SetActive(true);
                lblYe.gameObject.SetActive(false);
                btnYe.gameObject.SetActive(true);
            }
            if (bg == "Ultimate") {
                lblbgUltimate.gameObject.SetActive(true);
                btnbgUltimate.gameObject.SetActive(false);

                lblbgLime.gameObject.SetActive(false);
                btnbgLime.gameObject.SetActive(true);

                lblbgRed.gameObject.SetActive(false);
                btnbgRed.gameObject.SetActive(true);

                lblbgGreen.gameObject.SetActive(false);
                btnbgGreen.gameObject.SetActive(true);

                lblorignal.gameObject.SetActive(false);
                btnOrignal.gameObject.SetActive(true);

                lblYe.gameObject.SetActive(false);
                btnYe.gameObject.SetActive(true);
            }
            // The "Purple" background value drives the bgRed label and button pair, matching what
            // Purple_bg sets below.
            if (bg == "Purple") {
                lblbgLime.gameObject.SetActive(false);
                btnbgLime.gameObject.SetActive(true);

                lblbgRed.gameObject.SetActive(true);
                btnbgRed.gameObject.SetActive(false);

                lblbgGreen.gameObject.SetActive(false);
                btnbgGreen.gameObject.SetActive(true);

                lblbgUltimate.gameObject.SetActive(false);
                btnbgUltimate.gameObject.SetActive(true);

                lblorignal.gameObject.SetActive(false);
                btnOrignal.gameObject.SetActive(true);

                lblYe.gameObject.SetActive(false);
                btnYe.gameObject.SetActive(true);
            }
            if (bg == "Yellow") {
                lblYe.gameObject.SetActive(true);
                btnYe.gameObject.SetActive(false);

                lblbgLime.gameObject.SetActive(false);
                btnbgLime.gameObject.SetActive(true);

                lblbgRed.gameObject.SetActive(false);
                btnbgRed.gameObject.SetActive(true);

                lblbgGreen.gameObject.SetActive(false);
                btnbgGreen.gameObject.SetActive(true);

                lblbgUltimate.gameObject.SetActive(false);
                btnbgUltimate.gameObject.SetActive(true);

                lblorignal.gameObject.SetActive(false);
                btnOrignal.gameObject.SetActive(true);

            }
            if (bg == "Original") {
                lblbgLime.gameObject.SetActive(false);
                btnbgLime.gameObject.SetActive(true);

                lblbgRed.gameObject.SetActive(false);
                btnbgRed.gameObject.SetActive(true);

                lblbgGreen.gameObject.SetActive(false);
                btnbgGreen.gameObject.SetActive(true);

                lblbgUltimate.gameObject.SetActive(false);
                btnbgUltimate.gameObject.SetActive(true);

                lblorignal.gameObject.SetActive(true);
                btnOrignal.gameObject.SetActive(false);

                lblYe.gameObject.SetActive(false);
                btnYe.gameObject.SetActive(true);

            }
        }
    }
    /// <summary>
    /// Shows the label of the stored colour and resets the other colours to their buttons. The
    /// purple pair is reset with no ownership test. Every other colour is reset only when its
    /// cached string is "own", so colours still at "no" keep whatever state they had. Example: with
    /// "Red" selected, Dark owned and Sky at "no", lblRed turns on and btnRed off, the purple
    /// button shows, Dark switches to its button, and the Sky pair is left untouched.
    /// </summary>
    public void selected() {
        // With no stored choice, purple is the default colour.
        string cb = PlayerPrefs.GetString("Selected", "Purple");
        if (cb == "Purple") {
            // Each branch skips the ownership test for its own colour, because that pair has just
            // been set to show its label.
            string own = "own";
            lblPurp.gameObject.SetActive(true);
            btnPurp.gameObject.SetActive(false);
            // The comparison uses the field filled by Status this frame, not a fresh PlayerPrefs
            // read.
            if (wh == own) {
                lblwhite.gameObject.SetActive(false);
                btnWhite.gameObject.SetActive(true);
            }
            if (o == own) {
                lblOrange.gameObject.SetActive(false);
                btnOrange.gameObject.SetActive(true);
            }
            if (y == own) {
                lblYellow.gameObject.SetActive(false);
                btnYellow.gameObject.SetActive(true);
            }
            if (d == own) {
                lblDark.gameObject.SetActive(false);
                btnDark.gameObject.SetActive(true);
            }
            if (or == own) {
                lblOrYellow.gameObject.SetActive(false);
                btnOrYellow.gameObject.SetActive(true);
            }
            if (b == own) {
                lblBlue.gameObject.SetActive(false);
                btnBlue.gameObject.SetActive(true);
            }
            if (s == own) {
                lblSky.gameObject.SetActive(false);
                btnSky.gameObject.SetActive(true);
            }
            if (g == own) {
                lblGreen.gameObject.SetActive(false);
                btnGreen.gameObject.SetActive(true);
            }
            if (r == own) {
                lblRed.gameObject.SetActive(false);
                btnRed.gameObject.SetActive(true);
            }
        }
        // The White and Purple branches do not write the selection back to PlayerPrefs; the other
        // eight branches do.
        if (cb == "White") {
            string own = "own";
            lblwhite.gameObject.SetActive(true);
            btnWhite.gameObject.SetActive(false);
            lblPurp.gameObject.SetActive(false);
            btnPurp.gameObject.SetActive(true);
            if (o == own) {
                lblOrange.gameObject.SetActive(false);
                btnOrange.gameObject.SetActive(true);
            }
            if (y == own) {
                lblYellow.gameObject.SetActive(false);
                btnYellow.gameObject.SetActive(true);
            }
            if (d == own) {
                lblDark.gameObject.SetActive(false);
                btnDark.gameObject.SetActive(true);
            }
            if (or == own) {
                lblOrYellow.gameObject.SetActive(false);
                btnOrYellow.gameObject.SetActive(true);
            }
            if (b == own) {
                lblBlue.gameObject.SetActive(false);
                btnBlue.gameObject.SetActive(true);
            }
            if (s == own) {
                lblSky.gameObject.SetActive(false);
                btnSky.gameObject.SetActive(true);
            }
            if (g == own) {
                lblGreen.gameObject.SetActive(false);
                btnGreen.gameObject.SetActive(true);
            }
            if (r == own) {
                lblRed.gameObject.SetActive(false);
                btnRed.gameObject.SetActive(true);
            }
        }
        if (cb == "Orange") {
            string own = "own";
            lblOrange.gameObject.SetActive(true);
            btnOrange.gameObject.SetActive(false);
            lblPurp.gameObject.SetActive(false);
            btnPurp.gameObject.SetActive(true);
            if (wh == own) {
                lblwhite.gameObject.SetActive(false);
                btnWhite.gameObject.SetActive(true);
            }
            // Writes back the value just read, so the stored selection stays the same; the later
            // branches that do this behave the same way.
            PlayerPrefs.SetString("Selected", "Orange");
            if (y == own) {
                lblYellow.gameObject.SetActive(false);
                btnYellow.gameObject.SetActive(true);
            }
            if (d == own) {
                lblDark.gameObject.SetActive(false);
                btnDark.gameObject.SetActive(true);
            }
            if (or == own) {
                lblOrYellow.gameObject.SetActive(false);
                btnOrYellow.gameObject.SetActive(true);
            }
            if (b == own) {
                lblBlue.gameObject.SetActive(false);
                btnBlue.gameObject.SetActive(true);
            }
            if (s == own) {
                lblSky.gameObject.SetActive(false);
                btnSky.gameObject.SetActive(true);
            }
            if (g == own) {
                lblGreen.gameObject.SetActive(false);
                btnGreen.gameObject.SetActive(true);
            }
            if (r == own) {
                lblRed.gameObject.SetActive(false);
                btnRed.gameObject.SetActive(true);
            }
        }
        if (cb == "Yellow") {
            lblYellow.gameObject.SetActive(true);
            btnYellow.gameObject.SetActive(false);
            string own = "own";
            lblPurp.gameObject.SetActive(false);
            btnPurp.gameObject.SetActive(true);
            PlayerPrefs.SetString("Selected", "Yellow");
            if (wh == own) {
                lblwhite.gameObject.SetActive(false);
                btnWhite.gameObject.SetActive(true);
            }
            if (d == own) {
                lblDark.gameObject.SetActive(false);
                btnDark.gameObject.SetActive(true);
            }
            if (or == own) {
                lblOrYellow.gameObject.SetActive(false);
                btnOrYellow.gameObject.SetActive(true);
            }
            if (b == own) {
                lblBlue.gameObject.SetActive(false);
                btnBlue.gameObject.SetActive(true);
            }
            if (s == own) {
                lblSky.gameObject.SetActive(false);
                btnSky.gameObject.SetActive(true);
            }
            if (g == own) {
                lblGreen.gameObject.SetActive(false);
                btnGreen.gameObject.SetActive(true);
            }
            if (r == own) {
                lblRed.gameObject.SetActive(false);
                btnRed.gameObject.SetActive(true);
            }
            if (o == own) {
                lblOrange.gameObject.SetActive(false);
                btnOrange.gameObject.SetActive(true);
            }
        }
        // The selection value here is "Orange_Yellow", while its ownership string comes from the
        // "OrYe" key through the field or.
        if (cb == "Orange_Yellow") {
            string own = "own";
            lblOrYellow.gameObject.SetActive(true);
            btnOrYellow.gameObject.SetActive(false);
            PlayerPrefs.SetString("Selected", "Orange_Yellow");
            lblPurp.gameObject.SetActive(false);
            btnPurp.gameObject.SetActive(true);
            if (y == own) {
                lblYellow.gameObject.SetActive(false);
                btnYellow.gameObject.SetActive(true);
            }
            if (wh == own) {
                lblwhite.gameObject.SetActive(false);
                btnWhite.gameObject.SetActive(true);
            }
            if (d == own) {
                lblDark.gameObject.SetActive(false);
                btnDark.gameObject.SetActive(true);
            }

            if (b == own) {
                lblBlue.gameObject.SetActive(false);
                btnBlue.gameObject.SetActive(true);
            }
            if (s == own) {
                lblSky.gameObject.SetActive(false);
                btnSky.gameObject.SetActive(true);
            }
            if (g == own) {
                lblGreen.gameObject.SetActive(false);
                btnGreen.gameObject.SetActive(true);
            }
            if (r == own) {
                lblRed.gameObject.SetActive(false);
                btnRed.gameObject.SetActive(true);
            }
            if (o == own) {
                lblOrange.gameObject.SetActive(false);
                btnOrange.gameObject.SetActive(true);
            }
        }
        if (cb == "Sky") {
            string own = "own";
            lblSky.gameObject.SetActive(true);
            btnSky.gameObject.SetActive(false);
            PlayerPrefs.SetString("Selected", "Sky");
            lblPurp.gameObject.SetActive(false);
            btnPurp.gameObject.SetActive(true);
            if (d == own) {
                lblDark.gameObject.SetActive(false);
                btnDark.gameObject.SetActive(true);
            }

            if (g == own) {
                lblGreen.gameObject.SetActive(false);
                btnGreen.gameObject.SetActive(true);
            }
            if (r == own) {
                lblRed.gameObject.SetActive(false);
                btnRed.gameObject.SetActive(true);
            }
            if (wh == own) {
                lblwhite.gameObject.SetActive(false);
                btnWhite.gameObject.SetActive(true);
            }
            if (y == own) {
                lblYellow.gameObject.SetActive(false);
                btnYellow.gameObject.SetActive(true);
            }
            if (or == own) {
                lblOrYellow.gameObject.SetActive(false);
                btnOrYellow.gameObject.SetActive(true);
            }
            if (b == own) {
                lblBlue.gameObject.SetActive(false);
                btnBlue.gameObject.SetActive(true);
            }
            if (o == own) {
                lblOrange.gameObject.SetActive(false);
                btnOrange.gameObject.SetActive(true);
            }
        }

        if (cb == "Green") {
            string own = "own";
            btnGreen.gameObject.SetActive(false);
            lblGreen.gameObject.SetActive(true);
            PlayerPrefs.SetString("Selected", "Green");
            lblPurp.gameObject.SetActive(false);
            btnPurp.gameObject.SetActive(true);
            if (d == own) {
                lblDark.gameObject.SetActive(false);
                btnDark.gameObject.SetActive(true);
            }
            if (r == own) {
                lblRed.gameObject.SetActive(false);
                btnRed.gameObject.SetActive(true);
            }
            if (wh == own) {
                lblwhite.gameObject.SetActive(false);
                btnWhite.gameObject.SetActive(true);
            }
            if (y == own) {
                lblYellow.gameObject.SetActive(false);
                btnYellow.gameObject.SetActive(true);
            }
            if (or == own) {
                lblOrYellow.gameObject.SetActive(false);
                btnOrYellow.gameObject.SetActive(true);
            }
            if (b == own) {
                lblBlue.gameObject.SetActive(false);
                btnBlue.gameObject.SetActive(true);
            }
            if (o == own) {
                lblOrange.gameObject.SetActive(false);
                btnOrange.gameObject.SetActive(true);
            }
            if (s == own) {
                lblSky.gameObject.SetActive(false);
                btnSky.gameObject.SetActive(true);
            }
        }
        if (cb == "Red") {
            string own = "own";
            lblRed.gameObject.SetActive(true);
            btnRed.gameObject.SetActive(false);
            PlayerPrefs.SetString("Selected", "Red");
            lblPurp.gameObject.SetActive(false);
            btnPurp.gameObject.SetActive(true);
            if (d == own) {
                lblDark.gameObject.SetActive(false);
                btnDark.gameObject.SetActive(true);
            }
            if (s == own) {
                lblSky.gameObject.SetActive(false);
                btnSky.gameObject.SetActive(true);
            }
            if (g == own) {
                lblGreen.gameObject.SetActive(false);
                btnGreen.gameObject.SetActive(true);
            }
            if (wh == own) {
                lblwhite.gameObject.SetActive(false);
                btnWhite.gameObject.SetActive(true);
            }
            if (y == own) {
                lblYellow.gameObject.SetActive(false);
                btnYellow.gameObject.SetActive(true);
            }
            if (or == own) {
                lblOrYellow.gameObject.SetActive(false);
                btnOrYellow.gameObject.SetActive(true);
            }
            if (b == own) {
                lblBlue.gameObject.SetActive(false);
                btnBlue.gameObject.SetActive(true);
            }
            if (o == own) {
                lblOrange.gameObject.SetActive(false);
                btnOrange.gameObject.SetActive(true);
            }
        }
        if (cb == "Dark") {
            string own = "own";
            lblDark.gameObject.SetActive(true);
            btnDark.gameObject.SetActive(false);
            PlayerPrefs.SetString("Selected", "Dark");
            lblPurp.gameObject.SetActive(false);
            btnPurp.gameObject.SetActive(true);
            if (wh == own) {
                lblwhite.gameObject.SetActive(false);
                btnWhite.gameObject.SetActive(true);
            }
            if (y == own) {
                lblYellow.gameObject.SetActive(false);
                btnYellow.gameObject.SetActive(true);
            }
            if (or == own) {
                lblOrYellow.gameObject.SetActive(false);
                btnOrYellow.gameObject.SetActive(true);
            }
            if (b == own) {
                lblBlue.gameObject.SetActive(false);
                btnBlue.gameObject.SetActive(true);
            }
            if (s == own) {
                lblSky.gameObject.SetActive(false);
                btnSky.gameObject.SetActive(true);
            }
            if (g == own) {
                lblGreen.gameObject.SetActive(false);
                btnGreen.gameObject.SetActive(true);
            }
            if (r == own) {
                lblRed.gameObject.SetActive(false);
                btnRed.gameObject.SetActive(true);
            }
            if (o == own) {
                lblOrange.gameObject.SetActive(false);
                btnOrange.gameObject.SetActive(true);
            }
        }
        if (cb == "Blue") {
            lblBlue.gameObject.SetActive(true);
            btnBlue.gameObject.SetActive(false);
            PlayerPrefs.SetString("Selected", "Blue");
            string own = "own";
            lblPurp.gameObject.SetActive(false);
            btnPurp.gameObject.SetActive(true);
            if (s == own) {
                lblSky.gameObject.SetActive(false);
                btnSky.gameObject.SetActive(true);
            }
            if (d == own) {
                lblDark.gameObject.SetActive(false);
                btnDark.gameObject.SetActive(true);
            }
            if (g == own) {
                lblGreen.gameObject.SetActive(false);
                btnGreen.gameObject.SetActive(true);
            }
            if (r == own) {
                lblRed.gameObject.SetActive(false);
                btnRed.gameObject.SetActive(true);
            }
            if (wh == own) {
                lblwhite.gameObject.SetActive(false);
                btnWhite.gameObject.SetActive(true);
            }
            if (y == own) {
                lblYellow.gameObject.SetActive(false);
                btnYellow.gameObject.SetActive(true);
            }
            if (or == own) {
                lblOrYellow.gameObject.SetActive(false);
                btnOrYellow.gameObject.SetActive(true);
            }
            if (o == own) {
                lblOrange.gameObject.SetActive(false);
                btnOrange.gameObject.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Handlers: each stores a colour choice under "Selected" without checking ownership. This one
    /// also shows the purple label at once; selected resets the previous choice on the next Update
    /// if it is owned.
    /// </summary>
    public void Purp() {
        lblPurp.gameObject.SetActive(true);
        btnPurp.gameObject.SetActive(false);
        PlayerPrefs.SetString("Selected", "Purple");
    }
    /// <summary>
    /// Only stores the choice; the White label and button switch when selected runs on the next
    /// Update.
    /// </summary>
    public void _white() {
        PlayerPrefs.SetString("Selected", "White");
    }
    /// <summary>
    /// Flips the Orange pair at once so the press shows without waiting a frame; selected then
    /// confirms it and resets the other owned colours.
    /// </summary>
    public void _orange() {
        lblOrange.gameObject.SetActive(true);
        btnOrange.gameObject.SetActive(false);
        PlayerPrefs.SetString("Selected", "Orange");
    }
    public void _yellow() {
        lblYellow.gameObject.SetActive(true);
        btnYellow.gameObject.SetActive(false);
        PlayerPrefs.SetString("Selected", "Yellow");
    }
    /// <summary>
    /// Writes the long form "Orange_Yellow", which is the value selected matches, not the ownership
    /// key "OrYe".
    /// </summary>
    public void _oryellow() {
        lblOrYellow.gameObject.SetActive(true);
        btnOrYellow.gameObject.SetActive(false);
        PlayerPrefs.SetString("Selected", "Orange_Yellow");
    }
    public void _darK() {
        lblDark.gameObject.SetActive(true);
        btnDark.gameObject.SetActive(false);
        PlayerPrefs.SetString("Selected", "Dark");
    }
    public void _blue() {
        lblBlue.gameObject.SetActive(true);
        btnBlue.gameObject.SetActive(false);
        PlayerPrefs.SetString("Selected", "Blue");
    }
    public void _sky() {
        lblSky.gameObject.SetActive(true);
        btnSky.gameObject.SetActive(false);
        PlayerPrefs.SetString("Selected", "Sky");
    }
    /// <summary>
    /// Like _white, only stores the choice; selected switches the Green pair on the next Update.
    /// </summary>
    public void _green() {
        PlayerPrefs.SetString("Selected", "Green");
    }
    public void _red() {
        lblRed.gameObject.SetActive(true);
        btnRed.gameObject.SetActive(false);
        PlayerPrefs.SetString("Selected", "Red");
    }
    /// <summary>
    /// Background handlers store their choice under "Selected_Bg" for _sel_bg, which resets the
    /// other five pairs on the next Update. None of them reads the Backgrounds ownership key.
    /// </summary>
    public void _Lime() {
        lblbgLime.gameObject.SetActive(true);
        btnbgLime.gameObject.SetActive(false);
        PlayerPrefs.SetString("Selected_Bg", "Lime");
    }
    /// <summary>
    /// Stores "Purple" but switches the bgRed pair, the same pair _sel_bg uses for that value.
    /// </summary>
    public void Purple_bg() {
        PlayerPrefs.SetString("Selected_Bg", "Purple");
        lblbgRed.gameObject.SetActive(true);
        btnbgRed.gameObject.SetActive(false);
    }
    public void  Green_Bg() {
        PlayerPrefs.SetString("Selected_Bg", "Green");
        lblbgGreen.gameObject.SetActive(true);
        btnbgGreen.gameObject.SetActive(false);
    }
    /// <summary>
    /// Flips only the Ultimate pair here; the previously chosen background keeps its label until
    /// _sel_bg runs.
    /// </summary>
    public void Ultimate() {
        PlayerPrefs.SetString("Selected_Bg", "Ultimate");
        lblbgUltimate.gameObject.SetActive(true);
        btnbgUltimate.gameObject.SetActive(false);
    }
    /// <summary>
    /// Stores the same value _sel_bg assumes when no background choice has been saved.
    /// </summary>
    public void Orginal() {
        PlayerPrefs.SetString("Selected_Bg", "Original");
        lblorignal.gameObject.SetActive(true);
        btnOrignal.gameObject.SetActive(false);
    }
    /// <summary>
    /// The background Yellow uses the lblYe and btnYe pair, separate from the colour Yellow pair
    /// set by _yellow.
    /// </summary>
    public void _Yellow() {
        PlayerPrefs.SetString("Selected_Bg", "Yellow");
        lblYe.gameObject.SetActive(true);
        btnYe.gameObject.SetActive(false);
    }
}
