/*
 * Grows a sprite while it is held over a target, then cross-fades it into a second sprite and
 * fires the finish effects. OnMouseDown and OnMouseUp toggle the drap flag, and OnTriggerStay2D
 * does its work each physics step only while that flag is set and the other collider is Target.
 */
using UnityEngine;
using Holoville.HOTween;

public class Conlan : MonoBehaviour {
    public Collider2D Target;
    public SpriteRenderer bot1;
    public SpriteRenderer bot2;
    public CharEff Chareff;
    public ControlFinish controleff;
    public GameObject Particles;
    /// <summary>
    /// Set by a press on this object and cleared on release; all progress in OnTriggerStay2D
    /// depends on it.
    /// </summary>
    private bool drap;
    // Use this for initialization
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnMouseDown()
    {
        if (Time.timeScale == 0)
            return;
        drap = true;
    }
    void OnMouseUp()
    {
        drap = false;
    }
    void OnTriggerStay2D(Collider2D other)
    {
        if (other.Equals(Target) && drap)
        {
            Vector3 scale = bot1.transform.localScale;
            // Phase two starts once bot1 is 1.5 wide: bot1 loses 0.002 alpha per step while bot2
            // gains 0.002, so bot2 needs 500 steps to go from 0 to 1.
            if (scale.x >= 1.5f)
            {
                scale = new Vector3(1.5f, 1.1f, 1);
                Color color1 = bot1.color;
                color1 = new Color(color1.r, color1.g, color1.b, color1.a - 0.002f);
                Color color2 = bot2.color;
                color2 = new Color(color2.r, color2.g, color2.b, color2.a + 0.002f);
                bot1.color = color1;
                bot2.color = color2;
                // The finish comes when bot2 is fully opaque: the drag stops, the object is sent
                // back and the finish sound plays.
                if (color2.a >= 1)
                {
                    GetComponent<DrapItem>().StopMove();
                    GetComponent<TweenManager>().MoveToPositionDefault(true);
                    Chareff.SetSmile();
                    controleff.Show();
                    if (Particles != null)
                    {
                        GameObject particles = Instantiate(Particles, this.transform.position, Quaternion.identity) as GameObject;
                        particles.transform.parent = this.transform;
                    }
                    GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
                }
            }
            else
            {
                // Phase one: both axes grow by 0.002 per step. Once y reaches 1.1 it is held there
                // and x grows by 0.007 per step instead (0.002 plus 0.005).
                scale = new Vector3(scale.x + 0.002f, scale.y + 0.002f, 1);
                if (scale.y >= 1.1f)
                {
                    scale = new Vector3(scale.x + 0.005f, 1.1f, 1);
                }
                bot1.transform.localScale = scale;
            }
        }
    }
}
