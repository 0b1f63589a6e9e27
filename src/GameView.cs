/*
 * Base MonoBehaviour for views that set themselves up from a GameComponent.
 */
using UnityEngine;

public abstract class GameView : MonoBehaviour
{
    public abstract void InitializeView(GameComponent Component);
}
