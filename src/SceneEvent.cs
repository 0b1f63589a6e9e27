/// <summary>
/// Base for scene events: each starts its effect on a run controller and supplies display text.
/// </summary>
public abstract class SceneEvent
{
    public abstract void InitiateEvent(RunController runController);
    public abstract string EventDescription();
}
