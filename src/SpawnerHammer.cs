/*
 * Takes the hammer prefab from this GameObject's ManagerWaves when count is positive, and records
 * the spawn point, count and start and end times for SpawnerUnit.
 */
using UnityEngine;

public class SpawnerHammer : SpawnerUnit, ISpawnerUnit
{
    public void LoadInstantiateObject()
    {
        if (count > 0)
        {
            instantiateObject = this.gameObject.GetComponent<ManagerWaves>().hammer;
        }
    }

    public void InitializeObject(Transform spawnPoint, int count, float startTime, float endTime)
    {
        this._spawnPoint = spawnPoint;
        this.count = count;
        this.startTimeSpawn = startTime;
        this.endTimeSpawn = endTime;

    }
}
