// The host's part: runs the game headless from the main menu through one run and back.
using System;
using UnityEngine;

public static class Program
{
    static void Print(string what) { Console.WriteLine(what); }

    public static void Main()
    {
        Host.Reset();
        Game.Register();
        Host.Open("Start");
        Host.Step();
        var stats = UnityEngine.Object.FindObjectOfType<Statistics>();
        // The defaults of 0 and Purple are printed when nothing is stored yet.
        Print("Menu: high score " + PlayerPrefs.GetInt("HighScore", 0) + ", rank " + stats.level.text + ", coins " + stats.coins.text + ", kills " + stats.kills.text
            + ", green shields " + stats.green.text + ", orange shields " + stats.orange.text + ", plays " + stats.lives.text);

        // _change on the play button's front script leaves the menu; the loop below then follows
        // the loading bar.
        UnityEngine.Object.FindObjectOfType<front>()._change();
        Host.Step();
        var bar = UnityEngine.Object.FindObjectOfType<UnityEngine.UI.Image>();
        // A destroyed Object tests false, so the loop runs until the Loading scene's Image is
        // gone. If no Image is found, the loop never runs.
        while (bar)
        {
            Print("Loading: " + bar.fillAmount.ToString("0.0"));
            Host.Step();
        }
        Host.Step();
        Print("GamePlay loaded: " + PlayerPrefs.GetString("Selected", "Purple") + " ball, high score " + PlayerPrefs.GetInt("HighScore", 0));

        // Runs for at most 90 simulated seconds and ends early once the revive panel is shown.
        // Each second starts with one flick, then frames are stepped until Time.time has moved on
        // by 1.
        for (int second = 1; second <= 90 && !Menus.instance.revive_.activeSelf; second++)
        {
            Flick();
            float end = Time.time + 1f;
            while (Time.time < end && !Menus.instance.revive_.activeSelf) Host.Step();
            Print("t=" + second + "s score " + Score.scoreValue + ", health " + Health.fill.ToString("0.00") + ", kills " + coin.kills + ", coins " + coin._coin);
        }
        Print("Run ended: " + (Menus.instance.revive_.activeSelf ? Menus.instance.reason.text : "time limit"));

        // Declines the revive and leaves for the menu; two Steps follow before Statistics is
        // looked up again.
        Menus.instance.noreward();
        Menus.instance.btnExit.GetComponent<Exit>().Quite();
        Host.Step();
        Host.Step();
        stats = UnityEngine.Object.FindObjectOfType<Statistics>();
        Print("Back on the menu: high score " + PlayerPrefs.GetInt("HighScore", 0) + ", rank " + stats.level.text + ", coins " + stats.coins.text + ", kills " + stats.kills.text
            + ", plays " + stats.lives.text);
    }

    /// <summary>Presses the mouse at the screen's centre and releases it on the side opposite the ball, sending it back across the grid.</summary>
    static void Flick()
    {
        Vector2 centre = new Vector2(540, 960);
        Vector2 ball = Player_keynoard.instance.transform.position;
        // The release point lies 200 pixels from the centre, opposite the ball's direction from
        // the origin, and shifted 60 pixels right. A ball at (0, 3) gives (600, 760); a ball at
        // the origin normalizes to zero and gives (600, 960).
        Vector2 release = centre - ball.normalized * 200f + new Vector2(60f, 0f);
        Host.Mouse(true, centre);
        Host.Step();
        Host.Mouse(true, release);
        Host.Step();
        Host.Mouse(false, release);
        Host.Step();
    }
}
