// Stand-in for Unity's player: builds the scene with MainScene.Load, calls every MonoBehaviour's
// Awake and then every Start, as Unity does before the first frame, then runs the commands read
// from standard input until they end or the application quits.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    /// <summary>
    /// Loads the scene, calls every Awake and then every Start, and returns the scene's root.
    /// </summary>
    public static GameObject Play()
    {
        GameObject root = MainScene.Load();
        SendMessage(root, "Awake");
        SendMessage(root, "Start");
        return root;
    }

    public static void Main()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        GameObject root = Play();

        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            int space = line.IndexOf(' ');
            string command = space < 0 ? line : line.Substring(0, space);
            string argument = space < 0 ? string.Empty : line.Substring(space + 1);
            Run(() =>
            {
                if (command == "show")
                {
                    Show(Find(root, argument), 0);
                }
                else if (command == "slide")
                {
                    int last = argument.LastIndexOf(' ');
                    Slider slider = Find(root, argument.Substring(0, last)).GetComponent<Slider>();
                    slider.value = float.Parse(argument.Substring(last + 1), CultureInfo.InvariantCulture);
                }
                else if (command.Length > 0)
                {
                    Click(root, command, argument);
                }
            });
        }
    }

    static void SendMessage(GameObject root, string message)
    {
        foreach (MonoBehaviour behaviour in root.GetComponentsInChildren<MonoBehaviour>())
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                Run(() => method.Invoke(behaviour, null));
        }
    }

    /// <summary>
    /// Calls Type.Method on the scene's component of that type, with the argument converted to the
    /// parameter's type, as a button's On Click does.
    /// </summary>
    static void Click(GameObject root, string command, string argument)
    {
        string[] names = command.Split('.');
        MonoBehaviour target = Array.Find(root.GetComponentsInChildren<MonoBehaviour>(), behaviour => behaviour.GetType().Name == names[0]);
        if (target == null)
            throw new ArgumentException("No component " + names[0]);

        MethodInfo method = target.GetType().GetMethod(names[1]);
        if (method == null)
            throw new ArgumentException("No method " + command);

        ParameterInfo[] parameters = method.GetParameters();
        object[] arguments = parameters.Length == 0 ? null : new object[] { Convert.ChangeType(argument, parameters[0].ParameterType, CultureInfo.InvariantCulture) };
        method.Invoke(target, arguments);
    }

    /// <summary>
    /// An exception goes to the log, and the player goes on.
    /// </summary>
    static void Run(Action action)
    {
        try
        {
            action();
        }
        catch (Exception e)
        {
            Debug.Log(e is TargetInvocationException ? e.InnerException : e);
        }
    }

    static GameObject Find(GameObject root, string name)
    {
        Transform found = Array.Find(root.GetComponentsInChildren<Transform>(), t => t.gameObject.name == name);
        if (found == null)
            throw new ArgumentException("No object " + name);
        return found.gameObject;
    }

    /// <summary>
    /// Prints the object and all under it, a line each: its name, "hidden" where it is not shown,
    /// its Text's text and the text's colour where it is not black.
    /// </summary>
    static void Show(GameObject shown, int depth)
    {
        string line = new string(' ', depth * 2) + shown.name;
        if (!shown.activeSelf)
            line += " hidden";

        Text text = shown.GetComponent<Text>();
        if (text != null)
        {
            line += ": " + text.text;
            if (text.color != Color.black)
                line += " (" + ColorName(text.color) + ")";
        }
        Console.WriteLine(line);

        for (int i = 0; i < shown.transform.childCount; i++)
            Show(shown.transform.GetChild(i).gameObject, depth + 1);
    }

    static string ColorName(Color color)
    {
        if (color == Color.red)
            return "red";
        if (color == Color.magenta)
            return "magenta";
        if (color == Color.blue)
            return "blue";
        return color.ToString();
    }
}
