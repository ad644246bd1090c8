/*
 * Starts a new game. On click it clears the question counter, the score and the per-tree flags
 * from PlayerPrefs, then loads GameScene so the quiz starts from zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayButton : MonoBehaviour
{
    Button btn;

    // Start is called before the first frame update
    void Start()
    {
        btn = GetComponent<Button>();
        btn.onClick.AddListener(TaskOnClick);
    }



    // Update is called once per frame
    void Update()
    {

    }

    void TaskOnClick()
    {
        // Deleted keys read as 0 afterwards, which resets the count ControladorImagen compares
        // with its sprite total and the score Aciertos shows.
        PlayerPrefs.DeleteKey("contadorPreguntas");
        PlayerPrefs.DeleteKey("acertadas");

        // A tree whose flag survives is never drawn again, so every sprite name needs its key
        // deleted here; the "-bd" keys written on correct answers are left in place.
        PlayerPrefs.DeleteKey("Balancón");
        PlayerPrefs.DeleteKey("Uvilla de mar");
        PlayerPrefs.DeleteKey("Cardón");
        PlayerPrefs.DeleteKey("Tabaiba dulce");
        PlayerPrefs.DeleteKey("Verode");
        PlayerPrefs.DeleteKey("Acebuche");
        PlayerPrefs.DeleteKey("Palmera canaria");
        PlayerPrefs.DeleteKey("Drago de Gran Canaria");
        PlayerPrefs.DeleteKey("Almácigo");
        PlayerPrefs.DeleteKey("Aceviño");
        PlayerPrefs.DeleteKey("Viñátigo");
        PlayerPrefs.DeleteKey("Madroño canario");
        PlayerPrefs.DeleteKey("Brezo");
        PlayerPrefs.DeleteKey("Pino canario");
        PlayerPrefs.DeleteKey("Escobón");
        PlayerPrefs.DeleteKey("Jarón");
        PlayerPrefs.DeleteKey("Taginaste rojo");
        PlayerPrefs.DeleteKey("Tajinaste rojo");
        PlayerPrefs.DeleteKey("Retama del Teide");
        PlayerPrefs.DeleteKey("Tarajal");
        PlayerPrefs.DeleteKey("Hierba puntera");
        PlayerPrefs.DeleteKey("Balo");
        PlayerPrefs.DeleteKey("Acebiño");

        SceneManager.LoadScene("GameScene");
    }
}
