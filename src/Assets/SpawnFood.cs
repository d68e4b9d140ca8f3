/*
 * When the scene starts, places one food at a random integer point one unit inside the four
 * borders. Spawn is public and can be called again for more.
 */
using UnityEngine;

public class SpawnFood : MonoBehaviour
{
	public GameObject foodPrefab;


	public Transform borderTop;
	public Transform borderBottom;
	public Transform borderLeft;
	public Transform borderRight;


	// Use this for initialization
	void Start()
	{
		Spawn();
	}

	public void Spawn() //losowanie pozycji
	{
		int x = (int)Random.Range(borderLeft.position.x + 1, borderRight.position.x - 1);
		int y = (int)Random.Range(borderBottom.position.y + 1, borderTop.position.y - 1);

		Instantiate(foodPrefab, new Vector2(x, y), Quaternion.identity);
	}





}
