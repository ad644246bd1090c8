using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Loads the scene whose name equals this button's GameObject name, so each button must be named
/// exactly after an existing scene.
/// </summary>
public class BotonesInformacion : MonoBehaviour
{

    Button btn;
    Text text;

    // Start is called before the first frame update
    void Start()
    {
        btn = GetComponent<Button>();
        text = btn.GetComponentInChildren<Text>();
        btn.onClick.AddListener(TaskOnClick);
    }

    void TaskOnClick()
    {
        SceneManager.LoadScene(btn.name);
    }


    // Update is called once per frame
    void Update()
    {

    }
}
