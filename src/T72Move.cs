/// <summary>
/// Sets the navigation speed, acceleration, turn rate and headquarters damage for this tank before
/// calling the base Start, so the values are in place when the agent is configured.
/// </summary>
public class T72Move : AttackerMove
{
    private const float SPEED = 6;
    private const float ACCELERATION = 2f;
    private const float ANGULAR_SPEED = 45;
    private const int DEFAULT_DAMAGE_TO_HQ = 1000;

    protected override void Start()
    {
        speed = SPEED;
        acceleration = ACCELERATION;
        angularSpeed = ANGULAR_SPEED;
        defaultDamageToHQ = DEFAULT_DAMAGE_TO_HQ;
        base.Start();
    }
}
