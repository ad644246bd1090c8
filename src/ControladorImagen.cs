/*
 * Runs one question of the tree quiz. Start picks a random sprite whose name has no PlayerPrefs
 * flag yet, shows it, and puts its name plus three distinct other names on the four buttons in
 * random order. CheckAnswer gets the pressed button's text, updates the counters in PlayerPrefs
 * and reloads GameScene or loads PantallaFinal. All progress lives in PlayerPrefs, because each
 * scene reload builds a new controller.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ControladorImagen : MonoBehaviour
{
    /// <summary>
    /// Each sprite's name is both the correct answer text and the PlayerPrefs key that marks it as
    /// asked.
    /// </summary>
    public Sprite[] sprite;
    public Button r1, r2, r3, r4;

    /// <summary>
    /// Set in PrepararLasPreguntas and read back in CheckAnswer to judge the answer.
    /// </summary>
    private Sprite imagenElegida;

    /// <summary>
    /// Pool for the three wrong options; a draw equal to the sprite name is rejected only if the
    /// strings match exactly.
    /// </summary>
    string[] nombresArboles = new string[] {
        "Balancón" , "Uvilla de mar" , "Cardón" , "Tabaiba dulce" , "Verode" , "Acebuche" , "Palmera canaria" , "Drago de Gran Canaria",
        "Almácigo" , "Acebiño" , "Viñátigo" , "Madroño canario" , "Brezo" , "Pino canario" , "Escobón" , "Jarón" , "Taginaste rojo" , "Retama del Teide" , "Tarajal" ,
        "Hierba puntera", "Balo"
    };

    ArrayList opciones = new ArrayList();

    ArrayList respondidas = new ArrayList();

    // Start is called before the first frame update
    void Start()
    {
        PrepararLasPreguntas();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void PrepararLasPreguntas()
    {
        // A missing key reads as 0, so sprites never asked are accepted; this redraws until it
        // finds one and needs at least one unmarked sprite.
        int i = Random.Range(0, sprite.Length);

        while (PlayerPrefs.GetInt(sprite[i].name) != 0)
        {
            i = Random.Range(0, sprite.Length);
        }
        // Shows the sprite on this object's Image and keeps it for CheckAnswer.
        imagenElegida = GetComponent<Image>().sprite = sprite[i];

        opciones.Add(imagenElegida.name);

        // Three passes (indice 0, 1, 2) add three wrong names, so opciones holds four entries.
        for (int indice = 0; indice <= 2; indice++)
        {
            string opcion = nombresArboles[Random.Range(0, nombresArboles.Length)];
            if (opciones != null)
            {
                // Redraws while the name is already listed, so the four options are distinct.
                while (opciones.Contains(opcion))
                {
                    opcion = nombresArboles[Random.Range(0, nombresArboles.Length)];
                }
            }

            opciones.Add(opcion);

        }

        for (int indice = 0; indice < opciones.Count; indice++)
        {
            Debug.Log(opciones[indice]);
        }

        // Each draw removes the chosen entry, so the four buttons get the four names in random
        // order and opciones ends empty.
        int random = Random.Range(0, opciones.Count);
        r1.GetComponentInChildren<Text>().text = (string)opciones[random];
        opciones.RemoveAt(random);

        random = Random.Range(0, opciones.Count);
        r2.GetComponentInChildren<Text>().text = (string)opciones[random];
        opciones.RemoveAt(random);

        random = Random.Range(0, opciones.Count);
        r3.GetComponentInChildren<Text>().text = (string)opciones[random];
        opciones.RemoveAt(random);

        random = Random.Range(0, opciones.Count);
        r4.GetComponentInChildren<Text>().text = (string)opciones[random];
        opciones.RemoveAt(random);
    }


    

    public void CheckAnswer(string respuesta)
    {
        // Counted before the check, so the first answer sets it to 1; with 10 sprites the tenth
        // answer reaches 10 and ends the game.
        PlayerPrefs.SetInt("contadorPreguntas", PlayerPrefs.GetInt("contadorPreguntas") + 1);

        if (respuesta.Equals(imagenElegida.name))
        {
            Debug.Log("CORRECTO");

            PlayerPrefs.SetInt("acertadas", PlayerPrefs.GetInt("acertadas") + 1);
            // Flags the sprite so later questions skip it.
            PlayerPrefs.SetInt(imagenElegida.name, 1);
            // Written only on a correct answer, unlike the plain flag.
            PlayerPrefs.SetInt(imagenElegida.name + "-bd", 1);

            if (PlayerPrefs.GetInt("contadorPreguntas") >= sprite.Length)
            {
                SceneManager.LoadScene("PantallaFinal");
            }
            else
            {
                // The reload runs Start again on a new instance, which asks the next question.
                SceneManager.LoadScene("GameScene");

            }

        }
        else
        {
            Debug.Log("INCORRECTO");

            // A wrong answer also flags the sprite, so it is not asked again.
            PlayerPrefs.SetInt(imagenElegida.name, 1);

            if (PlayerPrefs.GetInt("contadorPreguntas") >= sprite.Length)
            {
                SceneManager.LoadScene("PantallaFinal");
            }
            else
            {
                SceneManager.LoadScene("GameScene");

            }
        }

        

    }
}
