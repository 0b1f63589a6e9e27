/*
 * Empty base type for models that GameView subclasses initialize from.
 */
using UnityEngine;

public abstract class GameComponent
{
}
