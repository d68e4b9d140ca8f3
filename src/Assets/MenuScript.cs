/*
 * Wires the menu's two buttons at startup: start loads the game scene, and quit closes the
 * application and logs it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuScript : MonoBehaviour
{
    public Button StartButton;
    public Button QuitButton;
    // Start is called before the first frame update
    void Start()
    {
        // Both button fields must be assigned before Start runs.
        StartButton.onClick.AddListener(() => OnStartButtonClick());
        QuitButton.onClick.AddListener(() => OnQuitButtonClick());
    }
    public void OnStartButtonClick()
    {
        SceneManager.LoadScene("GameScene");

    }
    public void OnQuitButtonClick()
    {
        Application.Quit();
        Debug.Log("The application has quit.");


    }
}
