/*
 * Moves a spawned rocket toward its target each frame while Activate is on, adding a random wobble
 * that is re-rolled every two seconds. The rocket is destroyed through Dead when the target is
 * gone, after ten seconds of life, or when a short forward raycast hits the target. Dead spawns an
 * explosion only if a target still exists.
 */
using UnityEngine;

public class Rocket : MonoBehaviour {
    public GameObject target;
    public GameObject explosion;
    public GameRTD.TypeExplosion typeExplosion;
    
    public bool IsHomingMissile;
    public LayerMask enemyLayerMask;
    public float explosionRadius = 20;
    public int damage = 1000;
    public float Speed = 35;

    public bool Activate;

    private float timeout;
    private int scatter;
    public int Scatter;
    public Transform Smoke;
    private float LifeTime;
    private Light lightRocket;

    public virtual void Start()
    {
        // Unparenting makes the rocket move in world space, independent of whatever spawned it.
        transform.parent = null;
        // The integer Random.Range excludes its maximum, so a Scatter of 20 gives a wobble rate
        // from -20 to 19 degrees per second.
        scatter = Random.Range(-Scatter, Scatter);
        lightRocket = GetComponentInChildren<Light>();
    }

    void Update()
    {
        if (Activate == true)
        {
            timeout += Time.deltaTime;
            if (timeout > 2)
            {
                scatter = Random.Range(-Scatter, Scatter);
                timeout = 0;
            }
            if (target != null)
            {
                if (IsHomingMissile)
                {
                    // The turn fraction is Speed times deltaTime: at 35 and 60 fps it is about
                    // 0.58 per frame, and at lower frame rates Quaternion.Lerp clamps it at 1,
                    // which snaps the nose straight at the target.
                    transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(target.transform.position - transform.position), Speed * Time.deltaTime);
                }
                transform.Translate(Vector3.forward * Time.deltaTime * Speed);
                // The wobble is applied after homing each frame, about the local right and up
                // axes.
                transform.RotateAround(transform.position, transform.TransformDirection(Vector3.right), scatter * Time.deltaTime);
                transform.RotateAround(transform.position, transform.TransformDirection(Vector3.up), scatter * Time.deltaTime);
            }
            else{
                Dead();
            }
        }
        // Lifetime counts even while the rocket is inactive.
        LifeTime += Time.deltaTime;
        if (LifeTime > 10f) {
            Dead();
        }
        RaycastHit hit;
        if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward),out hit,1.4f))
        {
            // Hitting any collider other than the target's does not end the flight.
            if (hit.collider.gameObject == target && target != null)
            {
                Dead();
            }
        }
    }

    private void Dead()
    {
        lightRocket.enabled = false;
        Smoke.parent = null;
        Smoke.GetComponent<ParticleEmitter>().emit = false;
        Destroy(Smoke.gameObject,9);
        // A rocket whose target vanished disappears without an explosion.
        if (target != null)
        {
            GameObject expl = (GameObject)Instantiate(explosion, transform.position, explosion.transform.rotation);

            Explosion explObj = expl.GetComponent<Explosion>();

            explObj.selectedTypeExplosion = typeExplosion;

            explObj.SetExplosion(explosionRadius, damage);

            Destroy(expl);
        }
        Destroy(gameObject);
    }
}
