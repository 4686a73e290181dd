// The start: plays the host's part for the level's opening on the stand-in engine. It builds the
// scene from the game's real scripts, runs about 25 simulated seconds and prints one line a second.
// Arguments: the language (MainMenu.newlangue, 0 by default) and the screen (800x480 by default).
using System;
using UnityEngine;

static class Program
{
    static void Main(string[] args)
    {
        Engine.Reset();
        MainMenu.newlangue = args.Length > 0 ? int.Parse(args[0]) : 0;
        string[] size = (args.Length > 1 ? args[1] : "800x480").Split('x');
        Screen.SetResolution(int.Parse(size[0]), int.Parse(size[1]), true);

        var director = new GameObject("Cameras").AddComponent<camerascript>();
        director.camera1 = new GameObject("camera1").AddComponent<Camera>();
        director.camera2 = new GameObject("camera2").AddComponent<Camera>();
        director.cameraintro = new GameObject("cameraintro").AddComponent<Camera>();

        var dialogue = new GameObject("Dialogue");
        dialogue.AddComponent<GUIText>();
        var typer = dialogue.AddComponent<AutoType>();
        typer.fleche = new GameObject("Arrow");
        typer.iphone3 = new Font { name = "iphone3" };
        typer.iphone4 = new Font { name = "iphone4" };
        typer.materialI4 = new Material();

        var boat = new GameObject("Boat");
        boat.AddComponent<Collider>();
        var prompt = new GameObject("Prompt").AddComponent<GUITexture>();
        boat.AddComponent<CollisionScript>().apparait = prompt;
        var reouven = new GameObject("Reouven").AddComponent<Collider>();

        for (int frame = 0; frame <= 25 / Engine.frameTime; frame++)
        {
            // The bus leaves at 1 s; Reouven reaches the boat at 21 s and the player presses N at 22 s.
            courbe.activebus = frame >= 50;
            if (frame == 1050) boat.SendMessage("OnTriggerEnter", reouven);
            if (frame == 1100) Input.Press(KeyCode.N);
            Engine.Step();
            if (frame % 50 != 0) continue;
            Camera on = director.cameraintro.enabled ? director.cameraintro : director.camera1.enabled ? director.camera1 : director.camera2;
            Console.WriteLine($"{Time.time,4:F0}s camera: {on.gameObject.name,-11} dialogue: {dialogue.GetComponent<GUIText>().text.Replace("\n", "\\n"),-56}"
                + $" arrow: {(typer.fleche.active ? "on " : "off")} prompt: {(prompt.enabled ? "on " : "off")} boat: {barque_controller.script}");
        }
    }
}
