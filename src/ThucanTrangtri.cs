/*
 * A decoration that follows the pointer while EnableMove is set and is judged on release. Released
 * away from Target, it is destroyed. Released over Target, it makes the character smile, spawns
 * particles and plays a finish sound. It then either activates NextItem or, with no next item,
 * shows the finish effect once. Finally it removes its collider and this script so it stays fixed.
 */
using UnityEngine;

public class ThucanTrangtri : MonoBehaviour {
	public Collider2D Target;
	public ActiveToPlay NextItem;
	public CharEff Char;
	public ControlFinish effFinish;
	public GameObject Particles;
	public GameObject Help;

	/// <summary>
	/// Set by trigger enter and exit, so the release can tell whether the item lies on Target.
	/// </summary>
	private bool OverlapTarget;
	public bool EnableMove;
	private bool finish;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.timeScale == 0)
		{
			return;
		}
		if(EnableMove)
		{
		
			Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			transform.position = new Vector3(point.x,point.y,transform.position.z);
		}
		if(Input.GetMouseButtonUp(0))
		{
			if(!OverlapTarget)
			{
				Destroy(this.gameObject);
			}
			else
			{
				if(NextItem!=null)
				{
					Destroy(Help);
				}
				else
				{
					if(!finish && effFinish!=null && Help!=null)
					{
						effFinish.Show();
						finish = true;
						Destroy(Help);
					}
				}
				Char.SetSmile();
				EnableMove=false;
			
				Destroy(GetComponent<Collider2D>());
				// Destroy takes effect at frame end, so the rest of this block still runs.
				Destroy(GetComponent<ThucanTrangtri>());
				if(NextItem!=null)
				{
					NextItem.Active();
				}
				GameObject go = Instantiate(Particles,transform.position,Quaternion.identity) as GameObject;
				go.transform.parent = this.transform;
				GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
			}
		}
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.Equals(Target))
		{
			OverlapTarget = true;
		}
	}
	void OnTriggerExit2D(Collider2D other)
	{
		if(other.Equals(Target))
		{
			OverlapTarget = false;
		}
	}
}
