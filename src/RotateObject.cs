/*
 * Serves as the base for turret parts that turn toward a point. Start finds the BaseAI on baseBody
 * if none was assigned, and the two helpers build rotations relative to the parent.
 */
using UnityEngine;

public class RotateObject : MonoBehaviour {

	public Transform baseBody;
	public BaseAI baseAI;
	public UnitParameters param;
	
	protected virtual void Start () 
	{
		if(baseAI == null)  baseAI = baseBody.GetComponent<BaseAI>();
	}

	// Лерп поворота башни по горизонтали.
	protected Quaternion GetTargetHorizontalRotate(Vector3 rotateTarget)
	{
		Vector3 targetDir = rotateTarget - transform.position;
		// Expressing the direction in the parent's frame lets the result be assigned to
		// localRotation; dropping y leaves only a turn around the vertical axis.
		targetDir = Quaternion.Inverse(transform.parent.rotation) * targetDir;
		targetDir.y = 0;
		return Quaternion.LookRotation(targetDir, Vector3.up);
	}

	// Лерп поворота по вертикали.
	protected Quaternion GetTargetVerticalRotate(Vector3 rotateTarget)
	{
		Vector3 targetDir = rotateTarget - transform.position;
		targetDir = Quaternion.Inverse(transform.parent.rotation) * targetDir;
		// Dropping x keeps the direction in the parent's vertical plane, so only the pitch
		// changes.
		targetDir.x = 0;
		return Quaternion.LookRotation(targetDir, Vector3.up);
	}
}
