using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Opens the Information scene when the attached button is clicked; the scene must be in the build
/// settings.
/// </summary>
public class InformationButton : MonoBehaviour
{

    Button btn;

    // Start is called before the first frame update
    void Start()
    {
        btn = GetComponent<Button>();
        btn.onClick.AddListener(TaskOnClick);
    }

    void TaskOnClick()
    {
        SceneManager.LoadScene("Information");
    }


    // Update is called once per frame
    void Update()
    {
        
    }
}
