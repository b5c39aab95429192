using UnityEngine;

/// <summary>
/// Set IsDestroy to let the particles die out, then destroy the object after one duration.
/// </summary>
public class SoapDestroy : MonoBehaviour {
	public bool IsDestroy;
	 ParticleSystem par;
	// Use this for initialization
	void Start () {
		par = GetComponent<ParticleSystem>();
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.timeScale == 0)
		{
			return;
		}
		if(IsDestroy)
		{
			
			IsDestroy=false;

			par.loop=false;
			par.time=0;
			// Zero start lifetime means new particles vanish at once, while existing ones live out
			// their time.
			par.startLifetime=0;
			Invoke("KillParticles",par.duration);
		}
	}
	void KillParticles()
	{
		Destroy(gameObject);
	}
}
