/*
 * Card view state for the selected card: blue outline on and hover ignored.
 */
using UnityEngine;

public class SelectedState : CardViewState
{

    public override void Clicked(CardView view, CardViewManager cardViewManager)
    {
        // Calls CardSelected, not CardUnselect, so a second click keeps the card selected.
        cardViewManager.CardSelected(view);
    }

    public override void PointerIn(CardView view) {}

    public override void PointerOut(CardView view) {}

    public override void OnStateEnter(CardView view)
    {
        view.gameObject.GetComponent<UnityEngine.UI.Outline>().enabled = true;
        view.gameObject.GetComponent<UnityEngine.UI.Outline>().effectColor = Color.blue;
    }

}
