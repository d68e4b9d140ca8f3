using UnityEngine;
using UnityEngine.UI;

public class ShowScore : MonoBehaviour
{
    public Text score;
    public Text highscore;
    // Start is called before the first frame update
    void Start()
    {
        // GetInt returns 0 for unset keys, so a first run shows zeros.
        score.GetComponent<Text>().text = PlayerPrefs.GetInt("score").ToString();
        highscore.GetComponent<Text>().text = PlayerPrefs.GetInt("highscore").ToString();
    }
}
