/*
 * A hidden item the player clicks to find. A click shows effects and disables the item. Kill
 * reports the find to Control6, makes the character smile, updates the FindItem display and
 * destroys the item.
 */
using UnityEngine;

public class ItemChecked : MonoBehaviour {
    public FindItem item;
    public Sprite img;
    public GameObject EffFinded;
    public GameObject StarEffFind;
    public CharEff Char;
    public Control6 control;
    public int indexItem;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseEnter()
    {
        // The hover sprite swap is not undone on exit; only the scale is reset.
        if (img != null)
            GetComponent<SpriteRenderer>().sprite = img;
        transform.localScale = new Vector3(1.1f, 1.1f, 1);
    }
    void OnMouseExit()
    {
        transform.localScale = new Vector3(1f, 1f, 1);
    }
    /// <summary>
    /// OnMouseUpAsButton fires only when the button is released over the same collider it was
    /// pressed on.
    /// </summary>
    void OnMouseUpAsButton()
    {
        if (Time.timeScale == 0)
            return;
        transform.localScale = new Vector3(1f, 1f, 1);
        StarEffFind.SetActive(true);
        // Turning off the collider stops the item from being clicked a second time.
        collider2D.enabled = false;
        Instantiate(EffFinded, transform.position, Quaternion.identity);
        GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
    }

    void Kill()
    {
        control.SetFinishAction(indexItem);
        Char.SetSmile();
        item.FindFinish();
        Destroy(gameObject);
    }
}
