/*
 * Fires one bullet per GunShot call. It restarts the flash, sound and particles, spawns the ammo
 * prefab from param, and rolls a 75% chance to hit. On a hit, the bullet is aimed at the AI's
 * current target with a flight time scaled by distance; on a miss, it gets no target and a fixed
 * flight time. DisableEffects turns only the light back off.
 */
using UnityEngine;

public class Shot : MonoBehaviour
{
    private const float DEFAULTH_CHANCE_HIT = 0.75f;
    private const int MAX_COUNTER_SHOTS = 3;

    private int counterShots;
    
    private ParticleSystem shotParticle;

    protected AudioSource shotAudio;
    public AudioClip shotAudioClip;

    private Light shotLight;
    
    public BaseAI baseAI;
    public UnitParameters param;
    public float range;
    public float timer;
    protected float effectDisplayTime = 0.2f;

    public virtual void Awake()
    {
        // These components are optional on the same object; GunShot checks each one before use.
        shotParticle = GetComponent<ParticleSystem>();
        shotAudio = GetComponent<AudioSource>();
        shotLight = GetComponent<Light>();
    }

	public virtual void Start()
	{       
        if (shotAudioClip != null)
		    shotAudio.clip = shotAudioClip;
    }

    public void DisableEffects()
    {
        if (shotLight != null)
            shotLight.enabled = false;
    }

    public void GunShot()
    {
        // Subclasses rely on this reset to restart their fire-interval timer after each shot.
        timer = 0.0f;

        if (shotLight != null)
            shotLight.enabled = true;

        if (shotAudio != null)
        {
            // Stopping before playing restarts the sound and particles from the beginning on rapid
            // shots.
            shotAudio.Stop();
            shotAudio.Play();
        }

        if (shotParticle != null)
        {
            shotParticle.Stop();
            shotParticle.Play();
        }

        GameObject newBullet = Instantiate(param.ammoGO, transform.position, transform.rotation) as GameObject;        
        Ammo ammo = newBullet.GetComponent<Ammo>();        
        IBullet iBullet = ammo;

        if (iBullet is IBullet)
        {
            float chanceHit = Random.Range(0.0f, 1.0f);

            // Random.Range with floats includes both ends, so rolls from 0 to 0.75 count as hits.
            if (chanceHit <= DEFAULTH_CHANCE_HIT)
            {
                ++counterShots;
                iBullet.IsHit = true;
                iBullet.Target = baseAI.currentTarget;
                float range = Vector3.Distance(transform.position, baseAI.currentTarget.transform.position);
                // Example: a range of 50, an ammo speed of 100 and a frame time of 0.02 give 0.5 ×
                // 0.02 × 10 = 0.1, so the flight time depends on the frame rate at firing.
                iBullet.FlightTime = (range / ammo.speed) * Time.deltaTime * 10;
            }
            else
            {
                iBullet.IsHit = false;
                iBullet.Target = null;
                iBullet.FlightTime = 1.8f;
            }
        }

        newBullet.GetComponent<Ammo>().onActive = true;
    }
}
