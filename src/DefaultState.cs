/*
 * Card view state for a playable card: the outline is off and black on entry, shown only while
 * hovered, and a click selects the card.
 */
using UnityEngine;

public class DefaultState : CardViewState
{
    public override void Clicked(CardView view, CardViewManager cardViewManager)
    {
        cardViewManager.CardSelected(view);
    }

    public override void PointerIn(CardView view)
    {
        // Only enables the outline; its color stays the black set on entry.
        view.gameObject.GetComponent<UnityEngine.UI.Outline>().enabled = true;
    }

    public override void PointerOut(CardView view)
    {
        view.gameObject.GetComponent<UnityEngine.UI.Outline>().enabled = false;
    }

    public override void OnStateEnter(CardView view)
    {
        view.gameObject.GetComponent<UnityEngine.UI.Outline>().enabled = false;
        view.gameObject.GetComponent<UnityEngine.UI.Outline>().effectColor = Color.black;
    }

}
