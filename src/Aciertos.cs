using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the saved count of correct answers; reads it every frame so the text follows any change to
/// the stored value.
/// </summary>
public class Aciertos : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Text>().text = PlayerPrefs.GetInt("acertadas") + "";

    }


    // Update is called once per frame
    void Update()
    {
        GetComponent<Text>().text = PlayerPrefs.GetInt("acertadas") + "";
    }
}
