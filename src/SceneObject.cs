/// <summary>
/// Pairs a scene model with the view that displays it.
/// </summary>
public class SceneObject
{
    public GameScene sceneModel;
    public SceneView sceneView;

    public SceneObject(GameScene _model, SceneView _view)
    {
        sceneModel = _model;
        sceneView = _view;
    }
}
