/*
 * Card view state for blocked cards: a grey outline stays on, hovering changes nothing, and a
 * click clears the selection.
 */
using UnityEngine;

public class CombatBlockedState : CardViewState
{
    public override void Clicked(CardView view, CardViewManager cardViewManager)
    {
        // Clicking a blocked card deselects whatever card was selected.
        cardViewManager.CardUnselect();
    }

    public override void PointerIn(CardView view){}

    public override void PointerOut(CardView view){}

    public override void OnStateEnter(CardView view)
    {
        view.gameObject.GetComponent<UnityEngine.UI.Outline>().enabled = true;
        view.gameObject.GetComponent<UnityEngine.UI.Outline>().effectColor = Color.gray;
    }
}
