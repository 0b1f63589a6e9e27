/// <summary>
/// Scene event that asks the run controller to heal the player by a fixed amount; its description
/// is empty.
/// </summary>
public class HealPlayerEvent : SceneEvent
{
    private int HealAmount;

    public override string EventDescription()
    {
        return "";
    }

    public override void InitiateEvent(RunController runController)
    {
        runController.HealEvent(HealAmount);
    }

    public HealPlayerEvent(int _amt) 
    {
        HealAmount = _amt;
    }
}
