/*
 * Spawns count copies of a prefab at one point, spread evenly between startTimeSpawn and
 * endTimeSpawn after ActivateSpawn is called; subclasses supply the prefab and these values
 * through ISpawnerUnit.
 */
using UnityEngine;

public class SpawnerUnit : MonoBehaviour
{
    public bool _activateSpawn;
    protected GameObject instantiateObject;
    public int count;
    public float startTimeSpawn;
    public float endTimeSpawn;
    public float startTimer;
    public float spawnInterval;
    public float spawnTimer;

    public Transform _spawnPoint;

    // Use this for initialization
    protected virtual void Start()
    {
        _activateSpawn = false;
        if (count > 0)
        {

            startTimer = startTimeSpawn;
            // Computed once from the values present at Start; for example start 10, end 40 and
            // count 5 give 6, so units appear at about 10, 16, 22, 28 and 34 seconds.
            spawnInterval = (endTimeSpawn - startTimeSpawn) / count;
            spawnTimer = 0;

            ISpawnerUnit obj = this as ISpawnerUnit;
            if (obj is ISpawnerUnit)
            {
                obj.LoadInstantiateObject();
            }
        }
    }

    // Update is called once per frame
    private void Update()
    {
        // The timers do not run until ActivateSpawn, so the start delay is counted from
        // activation.
        if (_activateSpawn == false) return;
        if (count > 0)
        {
            if (startTimer > 0)
            {
                startTimer -= Time.deltaTime;
            }
            else
            {
                if (spawnTimer > 0)
                    spawnTimer -= Time.deltaTime;
                else
                {
                    Spawn();
                    // spawnTimer starts at 0, so the first unit appears as soon as the start delay
                    // ends.
                    spawnTimer = spawnInterval;
                }
            }
        }


    }

    private void Spawn()
    {
        Instantiate(instantiateObject, _spawnPoint.position, _spawnPoint.rotation);
        count--;
    }

    public void ActivateSpawn()
    {
        _activateSpawn = true;
    }

    public void InitializeUnit(Transform spawnPoint, int countUnit, float timeStart, float timeEnd)
    {
        ISpawnerUnit obj = this as ISpawnerUnit;
        if (obj is ISpawnerUnit)
        {
            obj.InitializeObject(spawnPoint, countUnit, timeStart, timeEnd);
        }
    }

}
