/*
 * A card view for card removal: selecting a card passes it to the RemoveCardController found
 * through GetComponentInParent. Unselecting and drag end do nothing.
 */
using UnityEngine.EventSystems;

public class CardRemovalView : CardViewManager
{
    public override void CardSelected(CardView view)
    {
        GetComponentInParent<RemoveCardController>().SelectCard(view);
    }

    public override void CardUnselect()
    {

    }

    public override void DragEnd(CardView view, System.Collections.Generic.List<RaycastResult> results)
    {
    }
}
