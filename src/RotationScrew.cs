/*
 * Spins a rotor each frame at speed degrees per second, around the up axis for mainScrew and
 * around the left axis for rearScrew.
 */
using UnityEngine;

public class RotationScrew : MonoBehaviour {

	public enum ScrewType
	{
		mainScrew = 0,
		rearScrew = 1
	};

	public ScrewType screwType;
	public float speed = 1500f;

	void Update () 
	{
		switch(screwType)
		{
			case ScrewType.mainScrew:
				transform.Rotate(Vector3.up * Time.deltaTime * speed);
				break;
			case ScrewType.rearScrew:
				transform.Rotate(Vector3.left * Time.deltaTime * speed);
				break;
		}
	}	

}
