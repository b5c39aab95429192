/*
 * Shows one sprite from imgs, chosen by index, and saves the choice in PlayerPrefs under this
 * object's name.
 */
using UnityEngine;

public class ItemManager : MonoBehaviour {
    public Sprite[] imgs;
    SpriteRenderer render;
    int index;
	// Use this for initialization
	void Awake () {
	
	}
	void Start()
    {
    }
	// Update is called once per frame
	void Update () {
	
	}
    public void ChangeItem(int size)
    {
        if (Time.timeScale == 0)
            return;
        index = size;
        gameObject.SetActive(true);
        render = GetComponent<SpriteRenderer>();
        // A null slot hides the object instead, but the index is still stored and saved.
        if (imgs[size] != null)
        {
            render.sprite = imgs[size];
        }
        else
            gameObject.SetActive(false);
        PlayerPrefs.SetInt(gameObject.name, size);
    }
    public Sprite GetSprite()
    {
        
        // Returns slot 0 until ChangeItem is first called, because index starts at 0.
        return imgs[index];
    }
}
