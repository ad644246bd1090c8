/*
 * Checks the game by building scenes with Program.MakeScene and invoking button clicks found by
 * label, then reading PlayerPrefs and the active scene name. Both live in static state shared
 * across tests, so each test sets or deletes the keys it depends on before building a scene.
 * Escena loads a scene before building it, as Main does, and Pulsa rebuilds whatever scene the
 * last click left active.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The game's jobs, through the start's scene building and button clicks; one class, since the
/// engine's state is static.
/// </summary>
public class JuegoTests
{
    static string Activa => SceneManager.GetActiveScene().name;

    static List<GameObject> Escena(string nombre)
    {
        // Loads the name first so the active scene matches the objects being built.
        SceneManager.LoadScene(nombre);
        return Program.MakeScene(nombre);
    }

    static string[] Labels(List<GameObject> objects)
    {
        // Labels come in button-number order.
        return Program.Buttons(objects).Select(button => button.GetComponent<Text>().text).ToArray();
    }

    static void Click(List<GameObject> objects, string label)
    {
        // Single throws when no button, or more than one, has the label, so a misspelt label fails
        // the test.
        Program.Buttons(objects).Single(button => button.GetComponent<Text>().text == label).onClick.Invoke();
    }

    /// <summary>
    /// Makes the active scene anew, as the start does, and clicks the labelled button.
    /// </summary>
    static void Pulsa(string label)
    {
        Click(Program.MakeScene(Activa), label);
    }

    [Fact]
    public void NewGameClearsCountersAndFlagsButKeepsRecords()
    {
        // Counters, one record flag and every plant's seen flag start non-zero so that the reset
        // shows.
        PlayerPrefs.SetInt("contadorPreguntas", 5);
        PlayerPrefs.SetInt("acertadas", 3);
        PlayerPrefs.SetInt("Brezo-bd", 1);
        foreach (string planta in Program.Plantas)
        {
            PlayerPrefs.SetInt(planta, 1);
        }
        Click(Escena("MainMenu"), "Play");
        Assert.Equal(0, PlayerPrefs.GetInt("contadorPreguntas"));
        Assert.Equal(0, PlayerPrefs.GetInt("acertadas"));
        Assert.All(Program.Plantas, planta => Assert.Equal(0, PlayerPrefs.GetInt(planta)));
        // A key ending in -bd is expected to survive a new game.
        Assert.Equal(1, PlayerPrefs.GetInt("Brezo-bd"));
        Assert.Equal("GameScene", Activa);
    }

    [Fact]
    public void QuestionShowsAnUnflaggedPictureAmongFourDistinctNames()
    {
        foreach (string planta in Program.Plantas)
        {
            PlayerPrefs.SetInt(planta, 1);
        }
        // Every plant but Tarajal is flagged as seen, and the deleted key reads 0, leaving Tarajal
        // the only picture left to show.
        PlayerPrefs.DeleteKey("Tarajal");
        List<GameObject> objects = Escena("GameScene");
        string[] labels = Labels(objects);
        Assert.Equal("Tarajal", objects[0].GetComponent<Image>().sprite.name);
        // Four distinct labels means no name is offered twice.
        Assert.Equal(4, labels.Distinct().Count());
        Assert.All(labels, label => Assert.Contains(label, Program.Plantas));
        Assert.Contains("Tarajal", labels);
    }

    [Fact]
    public void AnswersCountRightOnesFlagEachPictureAndEndAfterThemAll()
    {
        Click(Escena("MainMenu"), "Play");
        HashSet<string> vistas = new HashSet<string>();
        for (int i = 1; i <= Program.Plantas.Length; i++)
        {
            List<GameObject> objects = Program.MakeScene(Activa);
            string planta = objects[0].GetComponent<Image>().sprite.name;
            // Odd questions are answered right and even ones wrong, so the right count is the
            // number of odd i up to Plantas.Length; 11 means 21 or 22 plants.
            bool acierta = i % 2 == 1;
            // Clears a flag another test may have set, so a wrong answer is seen to leave it at 0.
            PlayerPrefs.DeleteKey(planta + "-bd");
            Click(objects, acierta ? planta : Labels(objects).First(label => label != planta));
            // Add returns false on a repeat, so no picture comes up twice in a round.
            Assert.True(vistas.Add(planta));
            Assert.Equal(1, PlayerPrefs.GetInt(planta));
            Assert.Equal(acierta ? 1 : 0, PlayerPrefs.GetInt(planta + "-bd"));
            // Only the last answer leaves GameScene.
            Assert.Equal(i < Program.Plantas.Length ? "GameScene" : "PantallaFinal", Activa);
        }
        Assert.Equal(11, PlayerPrefs.GetInt("acertadas"));

        // The last answer, here right, ends the round when it is wrong too.
        PlayerPrefs.SetInt("contadorPreguntas", Program.Plantas.Length - 1);
        // After the loop every plant reads 1, so Balo is the only picture left, and the label
        // clicked is any other one, so the answer is wrong.
        PlayerPrefs.DeleteKey("Balo");
        List<GameObject> ultima = Escena("GameScene");
        Click(ultima, Labels(ultima).First(label => label != "Balo"));
        Assert.Equal("PantallaFinal", Activa);
    }

    [Fact]
    public void FinalScreenShowsTheRightAnswers()
    {
        PlayerPrefs.SetInt("acertadas", 7);
        // On the final screen the count's Text is objects[0].
        Assert.Equal("7", Escena("PantallaFinal")[0].GetComponent<Text>().text);
    }

    [Fact]
    public void NavigationButtonsLoadTheirScenes()
    {
        // Walks Credits, the menu, Information, one plant page and back, each step rebuilding the
        // active scene.
        Click(Escena("MainMenu"), "Credits");
        Assert.Equal("Credits", Activa);
        Pulsa("MainMenu");
        Assert.Equal("MainMenu", Activa);
        Pulsa("Information");
        Assert.Equal("Information", Activa);
        Pulsa("Drago de Gran Canaria");
        Assert.Equal("Drago de Gran Canaria", Activa);
        Pulsa("Information");
        Assert.Equal("Information", Activa);
        Pulsa("MainMenu");
        Assert.Equal("MainMenu", Activa);
    }

    [Fact]
    public void ExitRaisesQuitting()
    {
        bool quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        Click(Escena("MainMenu"), "Exit");
        // The handler is removed before asserting so later Exit clicks in other tests do not reach
        // this test's flag.
        Application.quitting -= onQuit;
        Assert.True(quit);
    }

    [Fact]
    public void StartClicksTypedNumbersShowsAgainOnOtherInputAndEndsWithIt()
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        // Trace: x parses to 0 and the menu shows again, 3 clicks Credits, 1 clicks its menu
        // button, and the end of input makes ReadLine return null, so Main returns after the
        // menu's third showing.
        Console.SetIn(new StringReader("x\n3\n1\n"));
        Console.SetOut(output);
        Program.Main();
        // Puts the real output back so later writes reach the console.
        Console.SetOut(console);
        // Keeps only the scene headers that Show prints.
        string[] escenas = output.ToString().Split('\n').Where(line => line.StartsWith("== ")).ToArray();
        Assert.Equal(new[] { "== MainMenu", "== MainMenu", "== Credits", "== MainMenu" }, escenas);
    }
}
