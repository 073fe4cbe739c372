// The start plays Unity's part: it builds the scene, wires it as the scene would, and plays frames from typed input.
using System;
using System.Globalization;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Yarn.Unity;

public static class Program
{
    /// <summary>
    /// The GameObject constructor registers the object in GameObject.All, and the name matters:
    /// DialogueRunner.Run finds a command's target by GameObject name, so "&lt;&lt;raiseSuspicion
    /// GameController&gt;&gt;" reaches the object named "GameController" here.
    /// </summary>
    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    public static void Main()
    {
        // With the invariant culture, float.Parse reads "0.5" with a dot and the status line
        // prints dots, whatever the machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // The tests call Main many times in one process, so the static list and mouse position are
        // reset to drop a previous run's objects before this scene is built.
        GameObject.All.Clear();
        Input.mousePosition = Vector3.zero;

        var variables = new InMemoryVariableStorage();
        var runner = new DialogueRunner { variableStorage = variables };
        Add<AdvanceDialog>("Dialogue").dialogueUI = new DialogueUI();

        var fader = Add<Fader>("Fader");
        // The overlay Image sits on the Fader's own GameObject, and GameStart is handed that same
        // Image as faderImage.
        fader.overlayImage = fader.gameObject.AddComponent<Image>();
        fader.fadeTime = 1;
        var start = Add<GameStart>("GameStart");
        start.fader = fader;
        start.faderImage = fader.overlayImage;
        start.OnBegin = new UnityEvent();

        var jade = Add<JadeSprites>("Jade");
        jade.image = jade.gameObject.AddComponent<Image>();
        jade.neutralLeft = new Sprite { name = "neutralL" };
        jade.neutralRight = new Sprite { name = "neutralR" };
        jade.annoyedLeft = new Sprite { name = "annoyedL" };
        jade.annoyedRight = new Sprite { name = "annoyedR" };

        var items = Add<CounterItems>("CounterItems");
        items.yarnVariables = variables;
        items.floppy = Add<Image>("Floppy");
        items.plush = Add<Image>("Plush");

        var bar = Add<SuspicionBar>("SuspicionBar");
        // The fill Image is kept in a local so the status line can print its fillAmount and
        // colour.
        var fill = bar.fillImage = bar.gameObject.AddComponent<Image>();
        bar.gameController = Add<GameController>("GameController");
        bar.yarnVariables = variables;

        var timer = Add<Timer>("Timer");
        timer.timeDisplay = timer.gameObject.AddComponent<TextMeshProUGUI>();
        timer.OnStop = new UnityEvent();
        var guard = Add<Guard>("Guard");
        guard.yarnVariables = variables;
        guard.guard = new GameObject("GuardSprite");
        guard.button = new GameObject("BackroomButton");

        var background = Add<Parallax>("Background");
        var rect = background.gameObject.AddComponent<RectTransform>();
        background.multiplier = new Vector2(0.1f, 0.1f);

        // When the timer stops, guard.Check runs before bar.Check, because the UnityEvent stub
        // invokes listeners in the order they were added.
        start.OnBegin.AddListener(timer.Run);
        timer.OnStop.AddListener(guard.Check);
        timer.OnStop.AddListener(bar.Check);

        // A zero-length first frame runs Awake and Start of every behaviour before any input,
        // without advancing anything timed.
        MonoBehaviour.Frame(0);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ');
            var frames = 1;
            // Only the first word picks the action, and an unknown line just plays one frame. A
            // key stays in Input.keys until the next Frame clears it, so GetKeyDown sees it for
            // exactly one frame. Enum.Parse throws on any name other than Space or Return.
            if (words[0] == "key") Input.keys.Add(Enum.Parse<KeyCode>(words[1]));
            else if (words[0] == "mouse") Input.mousePosition = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
            else if (words[0] == "wait") frames = (int)Math.Round(float.Parse(words[1]) / 0.1f);
            else if (line.StartsWith("<<")) runner.Run(line);
            // Each line plays one 0.1 s frame, except wait, which rounds seconds to frames: "wait
            // 0.5" gives 5 frames, "wait 2" gives 20, and "wait 0.04" gives 0.
            for (var i = 0; i < frames; i++) MonoBehaviour.Frame(0.1f);

            // One status line is printed per input line. The face is empty while no sprite is set,
            // and " red" appears only when the fill colour equals Color.red in every component.
            Console.WriteLine($"fade {fader.overlayImage.color.a:0.00} | face {jade.image.sprite?.name}"
                + $" | floppy {items.floppy.gameObject.activeSelf} plush {items.plush.gameObject.activeSelf}"
                + $" | bar {bar.gameObject.activeSelf} {fill.fillAmount:0.00}{(fill.color == Color.red ? " red" : "")}"
                + $" | timer {timer.timeDisplay.text} | guard {guard.guard.activeSelf} button {guard.button.activeSelf}"
                + $" | background {rect.anchoredPosition.x:0.0},{rect.anchoredPosition.y:0.0}");
        }
    }
}
