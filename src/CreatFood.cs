/*
 * A clickable source that spawns a food item with a random sprite, and enlarges on hover as
 * feedback.
 */
using UnityEngine;

public class CreatFood : MonoBehaviour {
    public Sprite[] imgs_food;
    public GameObject prefab;
    public GameObject Help;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseEnter()
    {
        transform.localScale = new Vector3(1.1f, 1.1f, 1);
    }
    void OnMouseExit()
    {
        transform.localScale = new Vector3(1f, 1f, 1);
    }
    void OnMouseDown()
    {
        // Clicks are ignored while the game is paused (timeScale 0).
        if (Time.timeScale == 0)
            return;
        if (Help != null)
        {
            Help.SetActive(false);
        }
        transform.localScale = new Vector3(1f, 1f, 1);
        
        if(GameObject.Find("BG")!=null)
        {
            GameObject.Find("BG").GetComponent<Sound>().PlayAudioClick();
            
        }
          GameObject obj= Instantiate(prefab, transform.position, Quaternion.identity) as GameObject;
          // Random.Range with ints excludes its upper bound, so the index runs from 0 to Length-1,
          // and imgs_food must not be empty.
          obj.GetComponent<SpriteRenderer>().sprite = imgs_food[Random.Range(0, imgs_food.Length)];
              // The copy is activated only after its sprite has been chosen.
              obj.SetActive(true);
    }
}
