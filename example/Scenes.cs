// The engine's part that the editor's scene files would hold: the game's scenes, built in code, with
// every field that the scripts read set as the inspector would. Art and sounds are blank placeholders.
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// A placeholder carries only a name, and that name is what shows up in the engine's drawn and
    /// heard lines that the tests match.
    /// </summary>
    static Texture2D Art(string name) { return new Texture2D { name = name }; }
    static AudioClip Sound(string name) { return new AudioClip { name = name }; }

    /// <summary>
    /// Engine.Step runs no script on an inactive object, so these panels stay idle until something
    /// shows them.
    /// </summary>
    static GameObject Hidden(string name) { var o = new GameObject(name); o.active = false; return o; }

    /// <summary>
    /// x and y are fractions of the screen and the inset is 100 by 100 pixels, so at 800x480
    /// Pad(at, 0.8f, 0.1f) covers x 640 to 740 and y 48 to 148 in GUITexture.HitTest.
    /// </summary>
    static GUITexture Pad(GameObject o, float x, float y)
    {
        var pad = o.AddComponent<GUITexture>();
        o.transform.position = new Vector3(x, y, 0);
        pad.pixelInset = new Rect(0, 0, 100, 100);
        return pad;
    }

    /// <summary>
    /// Both "preload" and "sdsda2" build the round, and any other name, such as "Shop" or
    /// "ChooseMenu", leaves the freshly cleared scene empty.
    /// </summary>
    public static void Build(string name)
    {
        if (name == "title") Title();
        if (name == "preload" || name == "sdsda2") Round();
    }

    static void Title()
    {
        var o = new GameObject("Title");
        var b = o.AddComponent<GameButton2>();
        b.StartSkin = new GUISkin { name = "StartSkin" };
        b.Button1Pos = new Vector2(400, 300);
        b.Button1Size = new Vector2(200, 80);
        o.AddComponent<Money>();
    }

    static void Round()
    {
        for (int i = 1; i <= 3; i++) new GameObject("Enemy" + i).AddComponent<EWinPoint>();
        var man = new GameObject("Man");
        man.AddComponent<Collider>();
        var at = new GameObject("AttackButton");
        at.AddComponent<Attack>().AButton = Pad(at, 0.8f, 0.1f);
        // The stub's CrossFade ignores clip names that were never added, so the "Time" clip has to
        // be registered here.
        at.AddComponent<Animation>().AddClip(new AnimationClip { name = "Time" }, "Time");
        var pause = new GameObject("PauseButton");
        var win = Hidden("WinPanel");
        var lose = Hidden("LosePanel");
        lose.AddComponent<FailAn>();
        lose.transform.localScale = new Vector3(3.5f, 3.5f, 3.5f);
        var timeOver = Hidden("TimeOverPanel");
        var pausePanel = Hidden("PausePanel");
        new GameObject("Camera").AddComponent<ShockCam>();

        // Engine.Step calls scripts in the order they were added, so the order of these
        // AddComponent calls is the order of Start, Update and OnGUI; the tests and the example
        // find this object by its name.
        var game = new GameObject("Game");
        game.AddComponent<AudioSource>();
        var dead = game.AddComponent<Dead>();
        dead.L = lose; dead.W = win; dead.T = timeOver; dead.At = at;
        dead.CrackSound = Sound("crack"); dead.DeadSound = Sound("dead"); dead.WinSound = Sound("win"); dead.FailSound = Sound("fail");
        var button = game.AddComponent<GameButton>();
        // The pad named RetryButton sits on PauseButton at 0.05, 0.75, so at 800x480 it covers x
        // 40 to 140 and y 360 to 460, and the tests touch it at 50,370.
        button.RetryButton = Pad(pause, 0.05f, 0.75f); button.PauseGui = pausePanel; button.PauseSound = Sound("pause"); button.Man = man;
        var bar = game.AddComponent<Hbar>();
        bar.TimeOk = 4; bar.pos = new Vector2(780, 70); bar.size = new Vector2(300, 20);
        bar.progressBarEmpty = Art("barEmpty"); bar.progressBarEmpty2 = Art("barEmpty2"); bar.progressBarFull = Art("barFull");
        var start = game.AddComponent<GameStart>();
        start.countdown3 = Art("countdown3"); start.countdown2 = Art("countdown2"); start.CollectSound = Sound("collect");
        start.Button1Pos = new Vector2(400, 240); start.Button1Size = new Vector2(128, 128);
        var menu = game.AddComponent<GameMenu>();
        menu.MenuGui = Art("Menu"); menu.RetryGui = Art("Retry"); menu.NextGui = Art("Next"); menu.ResumeGui = Art("Resume");
        // The tests click 250,300 for the shop, 400,300 to retry, 550,300 for the next level and
        // 400,180 to resume.
        menu.Button1Pos = new Vector2(250, 300); menu.Button2Pos = new Vector2(400, 300); menu.Button3Pos = new Vector2(550, 300);
        menu.Button4Pos = new Vector2(400, 180); menu.Button1Size = new Vector2(120, 60); menu.Button2Size = new Vector2(160, 60);
        menu.ButtonTPos = new Vector2(620, 30); menu.ButtonMPos = new Vector2(740, 30); menu.ButtonMSize = new Vector2(100, 40);
        menu.StartSkin = new GUISkin { name = "StartSkin" }; menu.StartSkin2 = new GUISkin { name = "StartSkin2" };
        game.AddComponent<Fade>().fadeOutTexture = Art("fade");
        game.AddComponent<Level1>();
        game.AddComponent<Money>();
    }
}
