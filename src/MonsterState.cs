/// <summary>
/// The three phases a monster can be in: Blocked, PickingTarget, Acting.
/// </summary>
public enum MonsterState
{
    Blocked,
    PickingTarget,
    Acting,
}
