using UnityEngine;

/// <summary>
/// Взрыв: наносит урон всем объектам в радиусе, чьё здоровье реализует IBaseHealth.
/// </summary>
public class Explosion : MonoBehaviour
{
    public GameRTD.TypeExplosion selectedTypeExplosion;

    public void SetExplosion(float radius, float damage)
    {
        //нулевой радиус - только эффект, без урона
        if (radius <= 0)
            return;

        foreach (Collider hit in Physics.OverlapSphere(transform.position, radius))
        {
            IBaseHealth health = hit.GetComponent<UnitHealth>() as IBaseHealth;
            if (health is IBaseHealth)
            {
                health.SetDamage(-(int)damage);
            }
        }
    }
}
