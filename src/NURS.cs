/*
 * A homing rocket that, after the base setup, replaces the radius, damage and homing flag with
 * fixed values.
 */
using UnityEngine;

public class NURS : Rocket
{
	private const float EXPLOSION_RADIUS = 7;
	private const int DAMAGE = 300;
	private const bool IS_HOMING_MISSILE = true;
	private const float SPEED = 100.0f;

	public override void Start()
	{
		base.Start ();
		explosionRadius = EXPLOSION_RADIUS;
		damage = DAMAGE;
		IsHomingMissile = IS_HOMING_MISSILE;
	}
}
