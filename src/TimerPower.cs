/*
 * Runs a clickable clock in two stages. The first click spins the dial and counts the text up,
 * then activates NextItem. A later click resets the text and dial, shows the off sprite and
 * activates NextItem again.
 */
using UnityEngine;
using Holoville.HOTween;

public class TimerPower : MonoBehaviour {
	public GameObject Help;
	public AudioClip audioeff;
	public TextMesh text_time;
	public ActiveToPlay NextItem;

	public SpriteRenderer render;
	public Sprite img_off;

	bool FinishAction1 = false;

	void Start () {
		
	}

	void OnMouseDown ()
	{
		// 暂停游戏时，点击无效
		if (Time.timeScale == 0)
			return;
		// 防止点击速度过快 发生过度动作
		if (!collider2D.enabled) 
			return;
		collider2D.enabled = false;

		Help.SetActive (false);

		PlayAudioEff ();
		if (!FinishAction1) 
		{
			GetComponent<ActiveToPlay> ().audio_active = null;
			FinishAction1 = true;
			// 将时间钟旋转到刻度60
			TweenParms tp = new TweenParms().Prop ("rotation", new Vector3 (0, 0, 360));	
			HOTween.To (transform, 4f, tp);
			// ShowTime1 runs at 1 s, ShowTime2 at 2 s and ShowTime3 at 3 s, so NextItem activates
			// about a second before the four-second spin ends.
			Invoke("ShowTime1",1f);
		} 
		else 
		{
			text_time.text = "0:0";
			transform.rotation =Quaternion.Euler (0, 0, 300);
			NextItem.Active ();
			render.sprite = img_off;
			GameObject.Find ("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
		}
	}

	void ShowTime1()
	{
		text_time.text = "5";
		Invoke("ShowTime2",1f);
	}
	void ShowTime2()
	{
		text_time.text = "10";
		Invoke("ShowTime3",1f);
	}

	void ShowTime3()
	{
		text_time.text = "15";
		NextItem.Active ();
	}

	public void PlayAudioEff()
	{
		// Plays only when the IsSound preference is 0, and GetInt returns 0 for a missing key, so
		// sound plays until that key is saved as nonzero.
		if (PlayerPrefs.GetInt ("IsSound") == 0 && audioeff != null) {
			this.audio.clip = audioeff;
			audio.volume = 1;
			this.audio.loop = false;
			this.audio.Play ();

		}
	}

}
