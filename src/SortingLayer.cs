/*
 * Optionally sets the renderer's sorting order to layer and schedules the object's destruction
 * timeLife seconds after Awake.
 */
using UnityEngine;

public class SortingLayer : MonoBehaviour
{
	public bool IsSortLayer;
	public bool IsDestroy;
	public int layer;
	public float timeLife;
	void Awake()
	{
		if(IsSortLayer)
		{
			this.renderer.sortingOrder = layer;
		}
		if(IsDestroy)
		{
			Invoke("Kill",timeLife);
		}
	}
	void Kill()
	{
		Destroy (this.gameObject);
	}
	
	void Start ()
	{
		
	}
	void Update ()
	{
		
	}
}
