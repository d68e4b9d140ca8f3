/*
 * Moves the snake head one grid unit every MoveTime seconds once StartMoving is called, steering
 * by the arrow keys and dragging the tail behind it. Eating food grows the tail, updates the score
 * and spawns new food and walls inside the borders. Hitting a kill trigger saves the score and
 * highscore to PlayerPrefs and loads the end scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Snake : MonoBehaviour
{
    private Vector2 dir = Vector2.right;

    public float MoveTime;
    public int WallCountIncreaseInterval;
    public GameObject WallPrefab;
    public GameObject FoodPrefab;
    public Text txt;
    private AudioSource source;
    public AudioClip Food;
    public AudioClip Death;
    public AudioClip Movement;
   
    public Transform borderTop;
    public Transform borderBottom;
    public Transform borderLeft;
    public Transform borderRight;


    private bool ate;
    private List<Transform> tail = new List<Transform>(); //ciało
    /// <summary>
    /// Number of walls added per food; rises by one whenever food_count reaches a multiple of
    /// WallCountIncreaseInterval.
    /// </summary>
    private int walls_to_spawn = 1;
    private int[] wall_coord_x;
    private int[] wall_coord_y;
    /// <summary>
    /// Reversal checks use the direction of the last completed step, so two quick key presses
    /// between steps cannot turn the head back into its body.
    /// </summary>
    private Vector2 last_dir;
    private int food_count = 0;
    public GameObject tailPrefab;


    // Start is called before the first frame update
    void Start()
    {
        
        this.SpawnFood();
        source = GetComponent<AudioSource>();
    }


    public void StartMoving()
    {
        InvokeRepeating("Move", MoveTime, MoveTime);
    }
    void Update()
    {


        if (Input.GetKey(KeyCode.RightArrow) && last_dir != -Vector2.right)
        {

            dir = Vector2.right;
        } else if(Input.GetKey(KeyCode.DownArrow) && last_dir != Vector2.up)
        {
            dir = -Vector2.up;
        } else if(Input.GetKey(KeyCode.LeftArrow) && last_dir != Vector2.right)
        {
            dir = -Vector2.right;
        } else if(Input.GetKey(KeyCode.UpArrow) && last_dir != -Vector2.up)
        {
            dir = Vector2.up;
        }

    }

    void Move()
    {
        source.clip = Movement;
        source.Play();
        Vector2 v = transform.position;
        transform.Translate(dir);
        last_dir = dir;
        if (ate)
        {
            // Growth happens on the step after eating: the new segment fills the cell the head
            // just left.
            GameObject g = Instantiate(tailPrefab, v, Quaternion.identity);

            tail.Insert(0, g.transform);


            ate = false;
        }
        else if (tail.Count > 0)
        { 
            // Without growth, the last segment jumps to the old head cell and moves to the front
            // of the list, so the body shifts one cell.
            tail.Last().position = v;
            tail.Insert(0, tail.Last());
            tail.RemoveAt(tail.Count - 1);


        }

    }
    void SpawnWall()
    {
        for (int i = 0; i < walls_to_spawn; i++)
        {         
            // Keeps one unit inside each border; the int cast truncates toward zero, so -8.7
            // becomes -8.
            int x = (int)Random.Range(borderLeft.position.x + 1, borderRight.position.x - 1);
            int y = (int)Random.Range(borderBottom.position.y + 1, borderTop.position.y - 1);

            Instantiate(WallPrefab, new Vector2(x, y), Quaternion.identity);

        }

        // The check runs after spawning, so with an interval of 3 the third food still spawns one
        // wall and the fourth spawns two.
        if (food_count % WallCountIncreaseInterval == 0)
        {
            walls_to_spawn++;
        }


    }
    public void SpawnFood()
    {
 

        int x = (int)Random.Range(borderLeft.position.x + 1, borderRight.position.x - 1);
        int y = (int)Random.Range(borderBottom.position.y + 1, borderTop.position.y - 1);

        Instantiate(FoodPrefab, new Vector2(x, y), Quaternion.identity);
    }
   
            
    

    

    
    void OnTriggerEnter2D(Collider2D coll)
    {

        if (coll.gameObject.tag == "food")
        {
           
            source.clip = Food;
            source.Play();

            ate = true;
            food_count += 1;
            SetScore(food_count);
            Destroy(coll.gameObject);


            this.SpawnFood();
            

            
            
            SpawnWall();
            Debug.Log("The player has acquired food.");

        }

        else if (coll.gameObject.tag == "kill_trigger")
        {
            
            source.clip = Death;
            source.Play();
            // Saved before the scene change so the end scene can read it.
            PlayerPrefs.SetInt("score", food_count);
            if (food_count > PlayerPrefs.GetInt("highscore"))
            {
                PlayerPrefs.SetInt("highscore", food_count);
            }

            Debug.Log("The player has collided.");
            CancelInvoke("Move");
            SceneManager.LoadScene("EndScene");
        }
    }

    public void SetScore(int Score)
    {
        txt.GetComponent<Text>().text = Score.ToString();
    }

}
