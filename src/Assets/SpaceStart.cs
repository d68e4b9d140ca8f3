/*
 * In Awake, finds the object named head; on the first Space press, hides the prompt text and
 * starts the snake moving.
 */
using UnityEngine;

public class SpaceStart : MonoBehaviour
{
    public GameObject Text;
    Snake snake;
    bool CanStart = true;
    GameObject Snake;
    private void Awake()
    {
        snake = GameObject.Find("head").GetComponent<Snake>();

    }

    // Update is called once per frame
    void Update()
    {
 

        if (Input.GetKeyDown("space") &&  CanStart == true)
        {
            Text.SetActive(false);
            snake.StartMoving();
            CanStart = false;
        }

    }
}
