/// <summary>
/// Thin wrapper over GameSceneData that exposes its name, events and index, but not its difficulty.
/// </summary>
public class GameScene
{
    private GameSceneData ThisData;

    public GameScene(GameSceneData _data) 
    {
        ThisData = _data;
    }

    public string GetName()
    {
        return ThisData.GetName();
    }

    public SceneEvent[] GetEvents() 
    {
        return ThisData.GetEvents();
    }

    public int GetIndex() 
    {
        return ThisData.GetSceneIndex();
    }
}
