// The start: plays the engine's part. It builds the title scene, then runs frames for each command
// typed on standard input.
using System;
using System.Linq;
using UnityEngine;

const float Frame = 0.05f;
// An optional first argument such as 1600x960 sets the screen size; without it the size stays
// 800x480.
var size = args.Length > 0 ? args[0].Split('x') : new[] { "800", "480" };
Screen.width = int.Parse(size[0]);
Screen.height = int.Parse(size[1]);
// Engine.Load calls Engine.Scenes to build the scene, so Engine.Scenes has to be set first.
Engine.Scenes = Scenes.Build;
Engine.Load("title");

string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    int frames = 1;
    switch (words.FirstOrDefault())
    {
        // Seconds become whole 0.05 s frames, with at least one: "wait 1" runs 20 frames and "wait
        // 0.01" runs 1.
        case "wait": frames = Math.Max(1, (int)Math.Round(float.Parse(words[1]) / Frame)); break;
        case "touch": Engine.Touch(float.Parse(words[1]), float.Parse(words[2])); break;
        case "lift": Engine.Lift(); break;
        case "key": Engine.Key(words[1]); break;
        case "click": Engine.Click(float.Parse(words[1]), float.Parse(words[2])); break;
        case "kill": Dead.WinWin += 1; break;
        case "die": Dead.DeadOk = true; break;
        case "look": break;
        // Empty lines also land here, because FirstOrDefault gives null, so words[0] below is
        // never read on an empty array and no frame runs.
        default:
            Console.WriteLine("commands: wait S, touch X Y, lift, key NAME, click X Y, kill, die, look");
            continue;
    }
    // A key or a click reaches only the first of these frames, because Step clears both after each
    // frame; a touch stays, as Stationary, until it is lifted.
    for (int i = 0; i < frames; i++) Engine.Step(Frame);
    if (words[0] != "look") continue;
    foreach (var d in Engine.Drawn) Console.WriteLine("drawn " + d);
    foreach (var o in Engine.objects.Where(o => o.active)) Console.WriteLine($"shown {o.name} scale {o.transform.localScale} at {o.transform.position}");
    var unlocked = typeof(LoadStage).GetFields().Where(f => f.IsStatic && (int)f.GetValue(null) == 1).Select(f => f.Name);
    Console.WriteLine($"AOk {Attack.AOk} ATOk {Attack.ATOk} PauseOk {GameButton.PauseOk} progress {GameObject.Find("Game")?.GetComponent<Hbar>().progress:0.##} TimeOver {Hbar.TimeOver}" +
        $" Win {Dead.Win} DeadOk {Dead.DeadOk} WinPoint {Dead.WinPoint} WinWin {Dead.WinWin} level {Level1.level} levelgo {Menu1.levelgo} Moneys {Money.Moneys} unlocked {string.Join(" ", unlocked)}");
}
