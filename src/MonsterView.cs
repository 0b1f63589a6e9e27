/*
 * Unity UI component for one monster: it shows name, life, defense, modifiers and intent, and
 * handles pointer events according to a three-value state. Only the PickingTarget state reacts to
 * the pointer, showing an outline on hover and passing a click to the parent MonsterAreaView.
 * MonsterObject pairs a view with its Monster so the area view can find the model behind a clicked
 * view.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class MonsterView : MonoBehaviour, IPointerClickHandler, IPointerExitHandler, IPointerEnterHandler
{
    MonsterState CurrentState;
    public Monster model;

    public Text MonsterName;
    public Text MonsterLife;
    public Text MonsterStatus;
    public Text MonsterIntent;

    public void InitializeMonster(Monster _monster) 
    {
        model = _monster;
        MonsterName.text = _monster.GetMonsterName();
        // Life shows as current, maximum and defense in brackets, for example 12 / 20 (5).
        MonsterLife.text = _monster.GetMonsterCurrentLife() + " / " + _monster.GetMonsterTotalLife() + " (" + _monster.GetCurrentDefense() + ")";
        // These texts are set only here, so they change only when the view is initialized again.
        MonsterStatus.text = _monster.GetMonsterModifiersText();
        MonsterIntent.text = _monster.GetMonsterIntent();
        // New views start Blocked, with a gray outline, and ignore the pointer until PickingTarget
        // is set.
        SetState(MonsterState.Blocked);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        switch (CurrentState) 
        {
            case MonsterState.Blocked:
                return;

            case MonsterState.PickingTarget:
                // Finds the MonsterAreaView among the parents; RefreshMonsterView parents each
                // view under it.
                GetComponentInParent<MonsterAreaView>().Targeted(this);
                return;

            case MonsterState.Acting:
                return;
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        switch (CurrentState)
        {
            case MonsterState.Blocked:
                return;

            case MonsterState.PickingTarget:
                // The outline acts as a hover highlight only while picking; in the other states it
                // stays as SetState left it.
                GetComponent<Outline>().enabled =  true;
                return;

            case MonsterState.Acting:
                return;
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        switch (CurrentState)
        {
            case MonsterState.Blocked:
                return;

            case MonsterState.PickingTarget:
                GetComponent<Outline>().enabled = false;
                return;

            case MonsterState.Acting:
                return;
        }
    }

    /// <summary>
    /// Acting gets a yellow outline shown, Blocked a gray outline shown, and PickingTarget a blue
    /// outline hidden until hover.
    /// </summary>
    public void SetState(MonsterState _state) 
    {
        CurrentState = _state;
        switch (CurrentState)
        {
            case MonsterState.Acting:
                GetComponent<Outline>().effectColor = Color.yellow;
                GetComponent<Outline>().enabled = true;
                return;
            case MonsterState.Blocked:
                GetComponent<Outline>().effectColor = Color.gray;
                GetComponent<Outline>().enabled = true;
                return;
            case MonsterState.PickingTarget:
                GetComponent<Outline>().effectColor = Color.blue;
                GetComponent<Outline>().enabled = false;
                return;
        }
    }

    /// <summary>
    /// Destroys the whole GameObject, not only this component.
    /// </summary>
    public void RemoveView() 
    {
        Destroy(this.gameObject);
    }
}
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
