/*
 * A pressable, draggable item. Pressing shows sprite_down. Touching Target stops the drag and
 * tweens the item to posfix, after which it spawns particles and shows the finish.
 */
using UnityEngine;
using Holoville.HOTween;

public class Khanphu : MonoBehaviour {
    public Collider2D Target;
    public Sprite sprite_down;
    public Sprite sprite_up;
    public Vector3 posfix;
    public ControlFinish control;
    public GameObject Particles;
    bool backup_Sprite;
    // Use this for initialization
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnMouseDown()
    {
        if (Time.timeScale == 0)
            return;
        GetComponent<SpriteRenderer>().sprite = sprite_down;
    }
    private void OnMouseUp()
    {
        // Once the target has been reached, the pressed sprite is kept on release.
        if (!backup_Sprite)
            GetComponent<SpriteRenderer>().sprite = sprite_up;
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.Equals(Target))
        {
            backup_Sprite = true;
            GetComponent<DrapItem>().StopMove();
            TweenParms parms = new TweenParms();
            parms.Prop("position", posfix);
            HOTween.To(transform, 1.5f, parms);
            // Finish is timed to match the 1.5 second tween, so the particles appear once the item
            // has arrived.
            Invoke("Finish", 1.5f);
        }
    }
    void Finish()
    {
        if (Particles != null)
        {
            GameObject particles = Instantiate(Particles, this.transform.position, Quaternion.identity) as GameObject;
            particles.transform.parent = this.transform;
        }
        control.Show();
    }
}
