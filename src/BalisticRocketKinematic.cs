/*
 * Flies a kinematic rocket on a lofted path toward a target. LaunchRocket picks an aim point
 * scattered around the target and an apex raised above the midpoint by a quarter of the range.
 * Update then turns and moves the rocket toward the apex, and switches to the target's live
 * position once near the apex. The rocket detonates when its lifetime runs out or when anything
 * lies within 1.5 units ahead. Detonate passes the radius and damage to a spawned Explosion.
 */
using UnityEngine;

public class BalisticRocketKinematic : MonoBehaviour
{
	private GameObject _target;	
	public GameObject explosion;
	public GameRTD.TypeExplosion typeExplosion;
	public Transform smoke;
	public Light fireLight;
	private Rigidbody _rigidbody;
	private bool onActivate = false;
	private float lifeTime;
	public float speed = 40.0f;
	public float rotationSpeeed = 0.5f;
	public float scater = 20.0f;
	public float maxLifeTime = 10.0f;
	public float explosionRadius = 20.0f;
	public float damage = 1000; 

	private Vector3 targetPos;
	private Vector3 upPos;
	private Vector3 curentTarget;
	private float dist;
	private Vector3 medPoint;
	private float distUpPos;
	private Transform rocket;
	
	void Awake ()
	{
		// The body is made kinematic so physics forces never move it; all motion comes from the
		// Translate call in Update.
		_rigidbody = GetComponent<Rigidbody>();

		if (_rigidbody != null)
			_rigidbody.isKinematic = true;

		// The cached transform must exist before LaunchRocket reads rocket.position, and Awake
		// runs during Instantiate, before a launcher can call LaunchRocket.
		rocket = transform;
	}

	void Start ()
	{
		LaunchRocket(_target);
	}

	void Update ()
	{
		if (onActivate == false)
			return;

		// The turn rate is a fraction per frame, not an angle: at 0.5 and 60 fps each frame closes
		// about 0.8% of the remaining angle, so the nose bends toward the aim point slowly.
		rocket.rotation = Quaternion.Lerp(rocket.rotation, Quaternion.LookRotation(curentTarget - rocket.position), rotationSpeeed * Time.deltaTime);

		// The rocket always moves along its own forward axis, so the path comes from the gradual
		// turning above.
		rocket.Translate(Vector3.forward * speed * Time.deltaTime);

		float dist = Vector3.Distance(transform.position, curentTarget);

		// Switches from the apex point to the target's live position once close to the aim point.
		// With a 100-unit launch, the switch happens within 25 units.
		if (dist <= 15 || dist <= distUpPos)
			if (_target != null)
				curentTarget = _target.transform.position;

		lifeTime += Time.deltaTime;
		if (lifeTime > maxLifeTime)
			Detonate();

		// Any collider ahead triggers detonation, not only the target's.
		if(Physics.Raycast(rocket.position, rocket.TransformDirection(Vector3.forward), 1.5f))
		{
			Detonate();
		}
	}

	/// <summary>
	/// Gives an inclusive offset between -scater and scater; with the default 20 the aim point can
	/// land up to 20 units off the target on each horizontal axis.
	/// </summary>
	private float getScater()
	{
		return Random.Range(-scater, scater);
	}

	public void LaunchRocket(GameObject target)
	{
		_target = target;

		targetPos = _target.transform.position;

		float x = getScater();
		float z = getScater();

		targetPos.x += x;
		targetPos.z += z;

		dist = Vector3.Distance(targetPos, rocket.position);

		// Midpoint of the launch position and the scattered aim point.
		medPoint = new Vector3((targetPos.x + rocket.position.x) / 2, (targetPos.y + rocket.position.y) / 2, (targetPos.z + rocket.position.z) / 2);

		upPos = medPoint;

		// The apex height grows with range: at 100 units it sits 25 units above the midpoint.
		upPos.y = upPos.y + (dist / 4);

		curentTarget = upPos;

		float a = dist / 2;
		float b = Vector3.Distance(upPos, targetPos);

		// For a range of 100: a = 50 and b = sqrt(50² + 25²) ≈ 55.9, so distUpPos = sqrt(3125 -
		// 2500) = 25, the apex's height, which is less than the 55.9 from the launch to the apex.
		distUpPos = Mathf.Sqrt(b * b - a * a);

		// Update stays idle unless a target was supplied.
		onActivate = _target != null;
	}

	private void Detonate()
	{
		fireLight.enabled = false;
		// Detaching the smoke keeps it alive when the rocket is destroyed; emission stops and the
		// trail is removed 9 seconds later.
		smoke.parent = null;
		smoke.GetComponent<ParticleEmitter>().emit = false;
		Destroy(smoke.gameObject, 9);

		GameObject expl = (GameObject)Instantiate(explosion, rocket.position, explosion.transform.rotation);

		Explosion explObj = expl.GetComponent<Explosion>();

		explObj.selectedTypeExplosion = typeExplosion;
		// Damage is truncated to an int here, so 1000.9 becomes 1000.
		explObj.SetExplosion(explosionRadius, (int)damage);

		Destroy(expl);

		Destroy(this.gameObject);
	}
}
