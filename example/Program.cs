// The engine's part for the game's scripts: loads level 0, then runs one command a line from standard input
// and prints the state after each.
using System;
using System.Globalization;
using System.Reflection;
using setup;
using UnityEngine;

public static class Program
{
    const string Usage = "commands: frames N | press ChangeCar|ChangeCtrls|ChangeEnv | axis NAME VALUE | buy N | alert TEXT | cancel TEXT | setup NAME VALUE | fade ALPHA SECONDS";

    public static void Main()
    {
        // The events belong to the type, not to the listener object each load builds.
        NativeAlertListener.onFinish += text => Console.WriteLine("alert answered: " + text);
        NativeAlertListener.onCancel += () => Console.WriteLine("alert cancelled");
        // One Setup instance serves every "setup" command.
        Setup settings = ScriptableObject.CreateInstance<Setup>();
        Level.Register();
        Application.LoadLevel(0);
        Console.WriteLine(State());

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // At most three parts, so the third keeps any further spaces.
            string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            // Text after the command word with inner spaces kept: "alert Are you sure" gives "Are
            // you sure". Empty when only the word is given.
            string rest = words.Length > 1 ? line.Trim().Substring(words[0].Length).Trim() : "";
            try
            {
                switch (words.Length == 0 ? "" : words[0])
                {
                    case "frames":
                        // N frames of 1/60 s each; zero or a negative count runs none.
                        for (int i = int.Parse(words[1]); i > 0; i--) Application.RunFrame(1f / 60f);
                        break;
                    case "press":
                        CrossPlatformInput.PressButton(words[1]);
                        // One frame so the press takes effect before the state is printed.
                        Application.RunFrame(1f / 60f);
                        break;
                    case "axis":
                        // Only sets the axis; frames must run before it moves anything.
                        CrossPlatformInput.SetAxis(words[1], Number(words[2]));
                        break;
                    case "buy":
                        Level.Shop.purchaseProd(int.Parse(words[1]));
                        break;
                    case "alert":
                        Level.Listener.gameObject.SendMessage("OnFinishEvent", rest);
                        break;
                    case "cancel":
                        Level.Listener.gameObject.SendMessage("OnCancelEvent", rest);
                        break;
                    case "setup":
                        // "setup AndroidURL X" calls SetAndroidURL(X); an unknown name is reported
                        // with the usage line.
                        MethodInfo set = typeof(Setup).GetMethod("Set" + words[1]) ?? throw new FormatException();
                        // The value is converted to the setter's parameter type with invariant
                        // culture.
                        set.Invoke(settings, new[] { Convert.ChangeType(words[2], set.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) });
                        break;
                    case "fade":
                        // Begin takes seconds before alpha, so the words are swapped: "fade 0 0.5"
                        // fades to 0 over half a second.
                        TweenPanelAlpha.Begin(Level.Panel, Number(words[2]), Number(words[1]));
                        break;
                    default:
                        Console.WriteLine(Usage);
                        // Skips the state print for unknown or empty commands.
                        continue;
                }
            }
            catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
            {
                // Missing words, bad numbers and unknown setters land here; any other exception
                // ends the run.
                Console.WriteLine(Usage);
                continue;
            }
            Console.WriteLine(State());
        }
    }

    static float Number(string text)
    {
        // Invariant culture, so "0.5" parses the same in every locale.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    static string Active(GameObject[] objects)
    {
        // The first active object's name, or "none" when none is active.
        return Array.Find(objects, go => go.activeSelf)?.name ?? "none";
    }

    static string State()
    {
        // Needs an active car in Level.Cars.
        GameObject car = Array.Find(Level.Cars, go => go.activeSelf);
        Vector3 p = car.transform.position;
        Quaternion wheel = car.transform.FindChild("Wheel").localRotation;
        // For a turn about x alone, x = sin(θ/2) and w = cos(θ/2), so this gives θ in degrees
        // within (-360, 360]; Euler(250, 0, 0) reads back as 250.
        double angle = 2 * Math.Atan2(wheel.x, wheel.w) * 180 / Math.PI;
        return string.Format(CultureInfo.InvariantCulture,
            "car {0} at ({1:F2}, {2:F2}, {3:F2}) wheel {4:F1} | gui {5} | control {6} | env {7} skybox {8} | coins {9} | ads button {10} | multiplier button {11} | panel alpha {12:F2} | garage shows {13}",
            car.name, p.x, p.y, p.z, angle, Level.Gui.car.gameObject.name, Active(Level.Ctrls), Active(Level.Envs),
            RenderSettings.skybox?.name ?? "none", Shared.Instance.currency, Level.Shop.AdsBt.enabled ? "on" : "off",
            Level.Shop.multiplierBt.enabled ? "on" : "off", Level.Panel.GetComponent<UIPanel>().alpha,
            Active(Level.Garage.cars));
    }
}
