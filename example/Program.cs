// Example host: plays the engine's and the player's part for the tutorial scripts.
using System;
using System.Linq;
using UnityEngine;

// Reads commands from standard input and prints the visible state after the first load and after
// each command. "load" rebuilds all behaviours, "wait" runs fixed-length frames, and any other
// word is sent as a message to the tutorial handler. Load runs Awake on every behaviour before
// Start on any, so the Instance fields that Print reads are set by then.
TutorialHandler Handler = null;
MonoBehaviour[] Behaviours = null;
Time.deltaTime = 0.1f;
Load(args);
Print();
for (string Line; (Line = Console.ReadLine()) != null; Print())
{
    var Words = Line.Split(' ');
    if (Words[0] == "load")
    {
        Load(Words);
    }
    else if (Words[0] == "wait")
    {
        // Each frame is 0.1 seconds, and the 0.05 margin absorbs float drift, so "wait 1" runs
        // exactly ten frames.
        for (float Left = float.Parse(Words[1]); Left > 0.05f; Left -= Time.deltaTime)
        {
            MonoBehaviour.Step(Behaviours);
        }
    }
    else
    {
        // The Collider[] is passed as the params array itself, so each tag becomes its own
        // argument: "X a b" calls X with two Colliders tagged a and b.
        Handler.SendMessage(Words[0], Words.Skip(1).Select(Tag => new Collider { tag = Tag }).ToArray());
    }
}

void Load(string[] Words)
{
    Handler = new TutorialHandler
    {
        ShowTut = !Words.Contains("notut"),
        TutorialObject = new GameObject(),
        TutorialInstructions = new[] { new GameObject(), new GameObject(), new GameObject() },
        JoySticks = new[] { new GameObject(new CanvasGroup()), new GameObject(new CanvasGroup()) },
    };
    Behaviours = new MonoBehaviour[]
    {
        Handler,
        new GameManager { Player = new GameObject(), ShowCase = new GameObject() },
        new CutSceneHandler { CutScene = Words.Contains("cutscene") ? new GameObject() : null },
        new Fader { Overlay = new CanvasGroup { alpha = 0f } },
    };
    Array.ForEach(Behaviours, Behaviour => Behaviour.SendMessage("Awake"));
    Array.ForEach(Behaviours, Behaviour => Behaviour.SendMessage("Start"));
}

void Print()
{
    int Bit(GameObject Object) => Object.activeSelf ? 1 : 0;
    Console.WriteLine($"player {Bit(GameManager.Instance.Player)} tutorial {Bit(Handler.TutorialObject)}"
        + $" steps {string.Concat(Handler.TutorialInstructions.Select(Bit))}"
        + $" sticks {string.Concat(Handler.JoySticks.Select(Stick => Stick.GetComponent<CanvasGroup>().alpha))}"
        + $" showcase {Bit(GameManager.Instance.ShowCase)} fade {Fader.Instance.Overlay.alpha:0.0}"
        + $" shown {PlayerPrefs.GetInt("TutShown")}");
}
