/*
 * Moves an enemy bullet toward negative z on a circle of radius 1.5 around the z axis, steered by
 * the left and right keys, and takes 50 player health on contact.
 */
using System;
using UnityEngine;
[System.Serializable]
public class Enemybulletscript : MonoBehaviour
{
	public int angle;
	public virtual void Start()
	{
		// The start angle is copied once from enemyscript.angle when the bullet is created.
		angle = enemyscript.angle;
	}

	public virtual void Update()
	{
		if (!MainScript.pause)
		{
			Vector3 position = transform.position;
			position.z -= 0.15f;
			transform.position = position;
			if (MainScript.leftkey)
			{
				angle += 2;
			}
			if (MainScript.rightkey)
			{
				angle -= 2;
			}
			if (angle > 360)
			{
				angle = 0;
			}
			position = transform.position;
			// Converts degrees with 3.14 for pi; at an angle of 90 the bullet sits near x 0, y
			// 1.5.
			position.x = 1.5f * Mathf.Cos(angle * 3.14f / 180);
			transform.position = position;
			position = transform.position;
			position.y = 1.5f * Mathf.Sin(angle * 3.14f / 180);
			transform.position = position;
			if (transform.position.z < -10)
			{
				active = false;
				UnityEngine.Object.Destroy(gameObject);
			}
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Player")
		{
			robotscript.hit = true;
			robotscript.counter = 0;
			MainScript.playerhealth -= 50;
			// Sets khatam only when health lands exactly on 0.
			if (MainScript.playerhealth == 0)
			{
				robotscript.khatam = true;
			}
		}
	}
}
