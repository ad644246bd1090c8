/*
 * Sends a click on an answer button to the ControladorImagen on treeImage, passing the button's
 * child Text as the chosen answer.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LectorDeRespuestas : MonoBehaviour
{

    Button btn;

    public GameObject  treeImage;

    // Start is called before the first frame update
    void Start()
    {
        btn = GetComponent<Button>();
        btn.onClick.AddListener(TaskOnClick);
    }

    void TaskOnClick()
    {
        treeImage.GetComponent<ControladorImagen>().CheckAnswer(btn.GetComponentInChildren<Text>().text);

    }
}
