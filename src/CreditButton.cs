using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Opens the Credits scene when the attached button is clicked.
/// </summary>
public class CreditButton : MonoBehaviour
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
        SceneManager.LoadScene("Credits");
    }


    // Update is called once per frame
    void Update()
    {

    }
}
