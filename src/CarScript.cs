/*
 * On touching an object tagged oiltanker, sets Mainrunscript.hit, stores Time.time in
 * Mainrunscript.createtime and spawns the explosion at a tracked point.
 */
using System;
using UnityEngine;
[System.Serializable]
public class CarScript : MonoBehaviour
{
	public GameObject explosion;
	public Vector3 explosionposition;
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// The explosion point follows the object, 2 units above it and 2 back along z.
		explosionposition.x = transform.position.x;
		explosionposition.y = transform.position.y + 2;
		explosionposition.z = transform.position.z - 2;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		UnityEngine.Debug.Log("111111111111111111111111111111111111111111111 " + other.gameObject.tag);
		if (other.gameObject.tag == "oiltanker")
		{
			UnityEngine.Debug.Log("2222222222222222222222222222222222222");
			Mainrunscript.hit = true;
			UnityEngine.Object.Instantiate(explosion, explosionposition, transform.rotation);
			Mainrunscript.createtime = Time.time;
		}
	}
}
