/*
 * Pitches the TOS-1A launcher toward a point above the midpoint between it and its target, raised
 * by a quarter of their distance, and eases toward that pitch each frame.
 */
using UnityEngine;

public class TOS1A_RotateVertical : RotateVertical
{
    private Vector3 targetPos;
    private Vector3 upPos, medPos;

    override protected void RotateToTarget()
    {

        if (baseAI.currentTarget != null) //тангаж
        {
            targetPos = baseAI.currentTarget.transform.position;
            float distance = Vector3.Distance(targetPos, transform.position);

            medPos = new Vector3((targetPos.x + gameObject.transform.position.x) / 2, (targetPos.y + gameObject.transform.position.y) / 2, (targetPos.z + gameObject.transform.position.z) / 2);

            upPos = medPos;
            // A target 40 units away gives an aim point 10 units above the midpoint.
            upPos.y += distance / 4;

            transform.localRotation = Quaternion.Lerp(transform.localRotation, GetTargetVerticalRotate(upPos), speedRotation * Time.deltaTime);
        }
    }
}
