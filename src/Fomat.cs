/*
 * An item that sticks to the pointer every frame. When it touches Target it completes its step: it
 * plays the finish sound, removes its help objects, shows OJ_Bep, activates NextItem and destroys
 * itself.
 */
using UnityEngine;

public class Fomat : MonoBehaviour {
    public GameObject Help1;
    public GameObject Help2;
    public Vector3 positionDefaultToUse;
    public Collider2D Target;
    public GameObject OJ_Bep;
    public ActiveToPlay NextItem;
    // Use this for initialization
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.timeScale == 0)
            return;
        // No press is needed: the object follows the pointer whenever the game is not paused, and
        // hovering over its collider switches from Help1 to Help2.
        Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        if (collider2D.OverlapPoint(new Vector2(touchPos.x, touchPos.y)))
        {
            if (Help1 != null)
                Help1.SetActive(false);
            if (Help2 != null)
                Help2.SetActive(true);
        }
        transform.position = new Vector3(touchPos.x, touchPos.y, transform.position.z);
    }
    public void RestorePosition()
    {
        BackupHelp();
        // Lerp with t of 1 snaps straight to positionDefaultToUse as a local position.
        transform.localPosition = Vector3.Lerp(transform.position, positionDefaultToUse, 1f);
        collider2D.enabled = true;
    }
    void BackupHelp()
    {
        if (Help1 != null)
            Help1.SetActive(true);
        if (Help2 != null)
            Help2.SetActive(false);
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.Equals(Target))
        {
            GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
            Destroy(Help1);
            Destroy(Help2);
            OJ_Bep.SetActive(true);
            NextItem.Active();
            Destroy(gameObject);
        }
    }
}
