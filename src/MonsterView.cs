using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public enum MonsterState
{
    Idle, PickingTarget
}
/// <summary>
/// Pairs a view with its monster so a click can be traced back to its model.
/// </summary>
public class MonsterObject
{
    public MonsterView monsterView;
    public Monster monsterModel;
    public MonsterObject(MonsterView _view, Monster _model)
    {
        monsterView = _view;
        monsterModel = _model;
    }
}
