/*
 * Lets the player drag an object with the pointer and snaps it back to a fixed position on
 * release. Update detects a press on the collider, raises the sorting order, follows the pointer
 * while move is set, and calls RestorePosition on release. Other scripts call StopMove to end a
 * drag early and SetPosDefault to send the object back without resetting its help objects or
 * animation.
 */
using UnityEngine;
using Holoville.HOTween;

public class DrapItem : MonoBehaviour {
    public enum TypeAction
    {
        Drap
    }
    public TypeAction typeAction;
    /// <summary>
    /// Animator state applied in BackupHelp when the drag ends. StateAnimationDefault is the state
    /// applied when the drag starts.
    /// </summary>
    public int StateActionToPlayAnimationDefault;
    public bool ShowHelp;
    public GameObject Help1;
    public GameObject Help2;
    public bool DisableCollider;
    public bool SetAnimationDefault;
    public int StateAnimationDefault;
    private Animator animator;
    Vector3 positionDefault;
    public Vector3 positionDefaultToUse;
    /// <summary>
    /// Added to the sorting order of this object and of each OJChild at the start of a drag, and
    /// taken off again in BackupLayer.
    /// </summary>
    public int layerDrap;
    /// <summary>
    /// This object's sorting order, captured in Awake and later restored directly rather than by
    /// subtraction.
    /// </summary>
    int layerDefault;
    public GameObject[] OJChild;
    public GameObject Bongdo;
    bool move;
    // Use this for initialization
    void Awake()
    {
        animator = GetComponent<Animator>();
        positionDefault = this.transform.position;
        if (renderer != null)
            layerDefault = renderer.sortingOrder;
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.timeScale == 0)
            return;
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // A press counts only on the frame the button goes down, and only if the world point
            // lies inside this collider.
            if (collider2D.OverlapPoint(new Vector2(touchPos.x, touchPos.y)))
            {
                if (ShowHelp)
                {
                    if (Help1 != null)
                        Help1.SetActive(false);
                    if (Help2 != null)
                        Help2.SetActive(true);
                }
                if (GameObject.Find("BG") != null)
                {
                    GameObject.Find("BG").GetComponent<Sound>().PlayAudioClick();

                }
                if (DisableCollider)
                    collider2D.enabled = false;
                if (SetAnimationDefault)
                    animator.SetInteger("state", StateAnimationDefault);
                if (typeAction == TypeAction.Drap)
                {
                    if (Bongdo != null)
                        Bongdo.SetActive(false);
                    move = true;
                    if (renderer != null)
                        renderer.sortingOrder += layerDrap;
                    foreach (GameObject OJ in OJChild)
                    {
                        if (OJ != null)
                            OJ.renderer.sortingOrder += layerDrap;
                    }
                }
            }
        }
        // While dragging, x and y follow the pointer and z stays the same.
        if (move)
        {
            Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            transform.position = new Vector3(touchPos.x, touchPos.y, transform.position.z);
        }
        if (Input.GetMouseButtonUp(0))
        {
            if (move)
            {
                move = false;
                RestorePosition();
            }
        }
    }
    public void RestorePosition()
    {
        BackupHelp();
        BackupLayer();
        // Lerp with t of 1 returns positionDefaultToUse exactly, so this is a snap, applied as a
        // local position.
        transform.localPosition = Vector3.Lerp(transform.position, positionDefaultToUse, 1f);
        collider2D.enabled = true;
        // Bongdo is hidden at the start of a drag and shown again one second after the snap.
        Invoke("ShowOJBongdo", 1f);
    }
    void ShowOJBongdo()
    {
        if (Bongdo != null)
            Bongdo.SetActive(true);
    }
    void BackupHelp()
    {
        if (typeAction == TypeAction.Drap)
        {
            if (Help1 != null)
                Help1.SetActive(true);
            if (Help2 != null)
                Help2.SetActive(false);
            if (SetAnimationDefault)
                GetComponent<Animator>().SetInteger("state", StateActionToPlayAnimationDefault);
        }
    }
    void BackupLayer()
    {
        if (renderer != null)
            renderer.sortingOrder = layerDefault;
        // Children lose layerDrap instead of being reset, so each call must pair with exactly one
        // raise. With layerDrap 10, a child at 4 goes to 14 during the drag and back to 4 here.
        foreach (GameObject OJ in OJChild)
        {
            if (OJ != null)
                OJ.renderer.sortingOrder -= layerDrap;
        }
    }
    /// <summary>
    /// Same snap as RestorePosition but without BackupHelp. The collider is re-enabled only when
    /// asked, so a finished item can stay disabled.
    /// </summary>
    public void SetPosDefault(bool activeCollider)
    {
        BackupLayer();
        transform.localPosition = Vector3.Lerp(transform.position, positionDefaultToUse, 1f);
        if (activeCollider)
            collider2D.enabled = true;
        Invoke("ShowOJBongdo", 1f);
    }
    public void StopMove()
    {
        // Ends a drag without snapping back: clearing move makes Update stop following the
        // pointer.
        collider2D.enabled = false;
        move = false;
        if (Help2 != null)
            Help2.SetActive(false);
    }
}
