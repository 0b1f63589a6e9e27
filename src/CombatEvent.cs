/// <summary>
/// Scene event that starts a fight against its monsters through the run controller; the description
/// is "Fight: " followed by each monster name and a comma.
/// </summary>
public class CombatEvent : SceneEvent
{
    MonsterData[] Monsters;

    public CombatEvent(MonsterData[] _monsters)
    {
        Monsters = _monsters;
    }

    public override void InitiateEvent(RunController runController)
    {
        runController.CombatEvent(Monsters);
    }

    public override string EventDescription() 
    {
        string desc = "Fight: ";
        foreach (MonsterData data in Monsters)
        {
            desc += data.GetMonsterName() + ", ";
        }
        return desc;
    }
}
