using UnityEngine;

public class Mi24Move : DefenderMove, IHelicopterMove {
    private const float SPEED = 14f;
    private const float ACCELERATION = 5f;
    private const float ANGULAR_SPEED = 55f;
    private const float CEILING_FLIGHT = 20f;

    private BaseAI ai;

    private Transform startPoint;
    private Transform spawnPoint;
    private float rateOfClimb;

    protected override void Start()
    {
        // Set before base.Start() so the values are in place when it runs. ContinueMove restores
        // the same SPEED.
        speed = SPEED;
        acceleration = ACCELERATION;
        angularSpeed = ANGULAR_SPEED;

        base.Start();

        ai = GetComponent<BaseAI>();
        ai.OnTargetLocked += StopAndRotateToTarget;
        ai.OnTargetUnlocked += ContinueMove;

        // The point it was built at is stored as its return point.
        StartPoint = new GameObject("Mi24StartPoint").transform;
        StartPoint.position = transform.position;
        _mw = GameObject.FindGameObjectWithTag("Spawner").GetComponent<ManagerWaves>();
        _mw.OnSetCurrentSpawnPoint += SetSpawnPoint;

        rateOfClimb = 7f;
    }

    protected override void Update()
    {
        // Removing and then re-adding the handler each frame leaves exactly one subscription,
        // never duplicates.
        _mw.OnSetCurrentSpawnPoint -= SetSpawnPoint;
        _mw.OnSetCurrentSpawnPoint += SetSpawnPoint;
        base.Update();
    }

    void OnDestroy()
    {
        // The wave manager outlives the helicopter, so its handler and return point go with it. A
        // copy destroyed before its Start has neither.
        if (_mw != null)
        {
            _mw.OnSetCurrentSpawnPoint -= SetSpawnPoint;
            Destroy(StartPoint.gameObject);
        }
    }

    private void SetSpawnPoint()
    {
        // The wave manager raises this every frame. Only a new spawn point sends the helicopter
        // there, so its return to StartPoint holds. A null spawn point is ignored.
        if (_mw.currentSpawnPoint != null && _mw.currentSpawnPoint != spawnPoint)
        {
            spawnPoint = _mw.currentSpawnPoint;
            MainTargetMove = spawnPoint;
        }
    }

    // Вертолет прибыл на базу.
    void OnTriggerEnter(Collider other)
    {
        GameObject obj = other.gameObject;

        // Reaching a spawn point sends the helicopter back to StartPoint. Any other trigger sends
        // it to spawnPoint.
        if (obj.tag == "SpawnPoint")
        {
            moveTarget = StartPoint;
        }
        else
        {
            moveTarget = spawnPoint;
        }
    }

    public Transform StartPoint
    {
        get
        {
            return startPoint;
        }

        set
        {
            startPoint = value;
        }
    }

    public void Climb()
    {
        // The helicopter climbs only while it has no target, up to CEILING_FLIGHT. At 7 units per
        // second it needs about 3 s to rise 20.
        if (ai.currentTarget == null  && navAgent.baseOffset < CEILING_FLIGHT)
        {
            navAgent.baseOffset += rateOfClimb * Time.deltaTime;
        }
    }

    public void StopAndRotateToTarget()
    {
        // Speed drops to zero while a target is locked. ai.currentTarget must have a UnitHealth
        // component.
        navAgent.speed = 0;
        UnitHealth health = ai.currentTarget.GetComponent<UnitHealth>();

        if (!health.isDead)
        {
            Vector3 posTarget = ai.currentTarget.transform.position;
            // The target's height is flattened to the helicopter's own, so it only turns around
            // the vertical axis.
            Vector3 target = new Vector3(posTarget.x, transform.position.y, posTarget.z);
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(target - transform.position), 5f * Time.deltaTime);
        }
    }

    public void ContinueMove()
    {
        navAgent.speed = SPEED;
    }
}
