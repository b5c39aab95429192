/*
 * Recognises a swipe that starts inside begin, moves steadily in one chosen direction and reaches
 * end. On success it plays the finish sound and shows HelpNext. It then either swaps render's
 * sprite or, when Finish is set, replaces render's object with gr_banh3, and finally destroys
 * itself and its help. lastX and lastY hold the latest point reached, and a reversal cancels the
 * gesture until the pointer enters begin again.
 */
using UnityEngine;

public class HelpFollow : MonoBehaviour {
    public bool FollowX_Left;
    public bool FollowX_Right;
    public bool FollowY_Down;
    public bool FollowY_Up;
    public Collider2D begin;
    public Collider2D end;
    public GameObject particles;
    public GameObject HelpNext;
    public bool Finish;
    public ControlFinish Control;
    public GameObject myHelp;
    public SpriteRenderer render;
    public Sprite img;
    public GameObject gr_banh3;
    public bool BeginDrag;
    /// <summary>
    /// The values ±1000 act as sentinels, so the first sampled point always passes the direction
    /// check.
    /// </summary>
    float lastX = -1000, lastY = -1000;
    // Use this for initialization
    void Start()
    {
        myHelp.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    /// <summary>
    /// Releasing the button always cancels the gesture and hides the trail particles.
    /// </summary>
    void OnMouseUp()
    {
        BeginDrag = false;
        if (particles != null)
        {
            particles.SetActive(false);
        }
    }
    void OnMouseDown()
    {


    }
    void OnMouseDrag()
    {
        if (Time.timeScale == 0)
            return;
        Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        if (particles != null)
        {
            particles.SetActive(true);
            particles.transform.position = new Vector3(touchPos.x, touchPos.y, 0);
        }
        // While the pointer is inside begin, the tracker is reset every frame, so moving back and
        // forth inside begin never cancels the swipe. Only the first set flag, in the order Right,
        // Left, Up, Down, is reset here.
        if (begin.OverlapPoint(new Vector2(touchPos.x, touchPos.y)))
        {
            BeginDrag = true;
            print("begin");
            if (FollowX_Right)
                lastX = -1000;
            else if (FollowX_Left)
                lastX = 1000;
            else if (FollowY_Up)
                lastY = -1000;
            else if (FollowY_Down)
                lastY = 1000;
        }
        if( BeginDrag && FollowX_Right)
        {
           // Example for FollowX_Right: x of -2 and then -1.5 keeps BeginDrag set, but a later
           // -1.7 is less than -1.5, so the swipe is dropped and must restart in begin.
           if (touchPos.x - lastX >= 0f)
               lastX = touchPos.x;
           else
           {
               lastX = -1000;
               BeginDrag = false;
               return;
           }
        }
        else if (BeginDrag && FollowX_Left)
        {
            if (touchPos.x - lastX <= 0f)
                lastX = touchPos.x;
            else
            {
                lastX = 1000;
                BeginDrag = false;
                return;
            }
        }
        else if (BeginDrag && FollowY_Down)
        {
            if (touchPos.y - lastY <= 0f)
                lastY = touchPos.y;
            else
            {
                lastY = 1000;
                BeginDrag = false;
                return;
            }
        }
        else if (BeginDrag && FollowY_Up)
        {
            if (touchPos.y - lastY >= 0f)
                lastY = touchPos.y;
            else
            {
                lastY = -1000;
                BeginDrag = false;
                return;
            }
        }
        // Reaching end counts only if the swipe has passed every direction check since it started
        // in begin.
        if (end.OverlapPoint(new Vector2(touchPos.x, touchPos.y)) && BeginDrag)
        {
            GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
            collider2D.enabled = false;
            if (HelpNext != null)
            {
                HelpNext.SetActive(true);
            }
            if (particles != null)
            {
                particles.SetActive(false);
            }
            if (Finish)
            {
                gr_banh3.SetActive(true);
              
                Destroy(render.gameObject);
            }
            else
            {
                if (render != null)
                    render.sprite = img;
            }
            Destroy(myHelp);
            Destroy(gameObject);
        }
    }
}
