/*
 * Runs the game at the console: it loads the main menu, then on each pass builds the active
 * scene's objects in code, prints them with their buttons numbered from 1, reads a number and
 * fires that button's click. A click may load another scene, which the next pass builds. The loop
 * ends when Application.quitting is raised or when input runs out. MakeScene fixes each scene's
 * object order, and Buttons and Show both walk that order, so the printed numbers match the list
 * that the typed number indexes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The console start: does the engine's part. It makes each scene's objects in code, sends them
/// Start, shows them and clicks the button whose number is typed.
/// </summary>
public static class Program
{
    /// <summary>
    /// The plant names of ControladorImagen.nombresArboles: one placeholder picture and one
    /// information page each.
    /// </summary>
    public static readonly string[] Plantas = (string[])typeof(ControladorImagen)
        .GetField("nombresArboles", BindingFlags.Instance | BindingFlags.NonPublic)
        .GetValue(new ControladorImagen());

    public static void Main()
    {
        bool quit = false;
        // The handler only sets the flag, and the loop reads it after a click, so a click that
        // quits ends Main once that click's listeners return.
        Application.quitting += () => quit = true;
        SceneManager.LoadScene("MainMenu");
        while (!quit)
        {
            // Every pass builds the scene anew from the active name, so a click that loads no
            // other scene still gets fresh objects and a fresh Start.
            List<GameObject> objects = MakeScene(SceneManager.GetActiveScene().name);
            List<Button> buttons = Buttons(objects);
            int number;
            do
            {
                Show(objects);
                string line = Console.ReadLine();
                // Null means input has ended, and Main returns without clicking anything.
                if (line == null)
                {
                    return;
                }
                // A failed parse leaves 0, which is out of range, so text such as x shows the
                // scene again; with four buttons, 5 does too.
                int.TryParse(line, out number);
            }
            while (number < 1 || number > buttons.Count);
            // Typed numbers start at 1, so typing 2 picks buttons[1].
            buttons[number - 1].onClick.Invoke();
        }
    }

    /// <summary>
    /// Makes the named scene's objects anew and sends them Start; the buttons come in the order
    /// they are numbered.
    /// </summary>
    public static List<GameObject> MakeScene(string scene)
    {
        List<GameObject> objects = new List<GameObject>();
        switch (scene)
        {
            case "MainMenu":
                objects.Add(MakeButton<PlayButton>("Play"));
                objects.Add(MakeButton<InformationButton>("Information"));
                objects.Add(MakeButton<CreditButton>("Credits"));
                objects.Add(MakeButton<Exit>("Exit"));
                break;
            case "GameScene":
                // The picture goes first so it is objects[0], which the tests read; it has no
                // Button, so it takes no number.
                GameObject picture = new GameObject("Imagen");
                picture.AddComponent<Image>();
                ControladorImagen controlador = picture.AddComponent<ControladorImagen>();
                // Holds one named Sprite per plant, in the order of Plantas.
                controlador.sprite = Plantas.Select(planta => new Sprite { name = planta }).ToArray();
                objects.Add(picture);
                for (int i = 1; i <= 4; i++)
                {
                    GameObject respuesta = MakeButton<LectorDeRespuestas>("r" + i);
                    respuesta.GetComponent<LectorDeRespuestas>().treeImage = picture;
                    objects.Add(respuesta);
                }
                // Buttons skips the picture, so respuestas[0] is r1.
                List<Button> respuestas = Buttons(objects);
                controlador.r1 = respuestas[0];
                controlador.r2 = respuestas[1];
                controlador.r3 = respuestas[2];
                controlador.r4 = respuestas[3];
                break;
            case "PantallaFinal":
                GameObject aciertos = new GameObject("Aciertos");
                aciertos.AddComponent<Text>();
                aciertos.AddComponent<Aciertos>();
                objects.Add(aciertos);
                objects.Add(MakeButton<MainMenuButton>("MainMenu"));
                break;
            case "Information":
                foreach (string planta in Plantas)
                {
                    objects.Add(MakeButton<BotonesInformacion>(planta));
                }
                objects.Add(MakeButton<MainMenuButton>("MainMenu"));
                break;
            case "Credits":
                objects.Add(MakeButton<MainMenuButton>("MainMenu"));
                break;
            // Any other name, such as a plant's page opened from Information, gets a single button
            // back to Information.
            default:
                objects.Add(MakeButton<VolverAInformacionButton>("Information"));
                break;
        }
        // Start goes out only once every object exists and the answer buttons and picture are
        // linked, so any Start that reads them finds them set.
        foreach (GameObject gameObject in objects)
        {
            gameObject.SendMessage("Start");
        }
        return objects;
    }

    /// <summary>
    /// Keeps list order and drops objects without a Button, so index 0 is button number 1.
    /// </summary>
    public static List<Button> Buttons(List<GameObject> objects)
    {
        return objects.Select(gameObject => gameObject.GetComponent<Button>()).Where(button => button != null).ToList();
    }

    /// <summary>
    /// A button named and labelled alike, with its label Text on the same object and its script.
    /// </summary>
    static GameObject MakeButton<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject button = new GameObject(name);
        button.AddComponent<Button>();
        // The label Text sits on the button's own object, where Show and the tests look it up.
        button.AddComponent<Text>().text = name;
        button.AddComponent<T>();
        return button;
    }

    /// <summary>
    /// Counts only objects with a Button, in list order, as Buttons does, so printed numbers match
    /// the indices Main picks from.
    /// </summary>
    static void Show(List<GameObject> objects)
    {
        Console.WriteLine("== " + SceneManager.GetActiveScene().name);
        int number = 0;
        foreach (GameObject gameObject in objects)
        {
            Image image = gameObject.GetComponent<Image>();
            Text text = gameObject.GetComponent<Text>();
            if (image != null)
            {
                // Prints the name of the sprite that the Image holds after Start.
                Console.WriteLine("[" + image.sprite.name + "]");
            }
            if (gameObject.GetComponent<Button>() != null)
            {
                Console.WriteLine(++number + ". " + text.text);
            }
            else if (text != null)
            {
                // Text without a Button, such as the count on the final screen, prints unnumbered.
                Console.WriteLine(text.text);
            }
        }
    }
}
