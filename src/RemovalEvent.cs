/// <summary>
/// Scene event that triggers the run controller's card removal step, described as a removal event.
/// </summary>
public class RemovalEvent : SceneEvent
{
    public override void InitiateEvent(RunController runController)
    {
        runController.RemoveCardEvent();
    }

    public override string EventDescription()
    {
        return "Card removal event";
    }
}
