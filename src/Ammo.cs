/*
 * Moves the projectile along its own forward axis while onActive is set, counting FlightTime down
 * each frame. A hit is not found by collision. When the countdown runs out, the IsHit flag set
 * beforehand decides the outcome. Only a target that still exists and whose UnitHealth is not dead
 * takes harm. That harm comes through an Explosion spawned at the target when ExplosionRadiusAmmo
 * is positive, and directly through IBaseHealth otherwise. In every case the projectile is then
 * destroyed.
 */
using UnityEngine;

/// <summary>
/// Снаряд, которым стреляет Shot. После активации летит FlightTime секунд; при попадании в живую цель
/// наносит ей урон, а если задан радиус взрыва - взрывается у цели. Промах урона не наносит.
/// Урон и дальность читает UnitParameters.
/// </summary>
public class Ammo : MonoBehaviour, IBullet, IDetonateAmmo
{
    public float damage;
    public float maxShootingRange;
    public float minShootingRange;
    public float speed = 100f;
    public float explosionRadius;
    public GameObject explosion;
    public bool onActive;

    private GameObject target;
    private float flightTime;
    private bool isHit;

    void Update()
    {
        if (!onActive)
            return;

        transform.Translate(Vector3.forward * speed * Time.deltaTime);
        flightTime -= Time.deltaTime;
        // With FlightTime 0.5 and 0.02-second frames, the shot resolves around the 25th frame.
        if (flightTime > 0)
            return;

        if (isHit && target != null && !target.GetComponent<UnitHealth>().isDead)
        {
            if (ExplosionRadiusAmmo > 0)
            {
                DetonateAmmo();
            }
            else
            {
                IBaseHealth health = target.GetComponent<UnitHealth>() as IBaseHealth;
                if (health is IBaseHealth)
                {
                    // Damage is truncated to int and negated, so 12.7 gives SetDamage(-12).
                    health.SetDamage(-(int)damage);
                }
            }
        }

        onActive = false;
        Destroy(gameObject);
    }

    public void DetonateAmmo()
    {
        GameObject expl = (GameObject)Instantiate(explosion, target.transform.position, explosion.transform.rotation);
        expl.GetComponent<Explosion>().SetExplosion(ExplosionRadiusAmmo, damage);
        Destroy(expl);
    }

    public GameObject Target
    {
        get { return target; }
        set { target = value; }
    }

    public float FlightTime
    {
        get { return flightTime; }
        set { flightTime = value; }
    }

    public bool IsHit
    {
        get { return isHit; }
        set { isHit = value; }
    }

    public float ExplosionRadiusAmmo
    {
        get { return explosionRadius; }
        set { explosionRadius = value; }
    }
}
