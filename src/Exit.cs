using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Quits the application on click; Application.Quit has no effect while running inside the editor.
/// </summary>
public class Exit : MonoBehaviour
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
        Application.Quit();
    }
    // Update is called once per frame
    void Update()
    {

    }
}
