/*
 * Horizontal scroller: on each drag event it shifts every direct child by the pointer's x movement
 * since the last event, then keeps the new position as the reference point.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DragView : MonoBehaviour, IBeginDragHandler, IDragHandler
{
    private Vector3 lastpos;
    public void OnBeginDrag(PointerEventData eventData)
    {
        lastpos = eventData.position;
    }

    public void OnDrag(PointerEventData eventData)
    {
        foreach (Transform child in this.transform)
        {
            float dif = eventData.position.x - lastpos.x;
            child.position = new Vector3(child.position.x + dif, child.position.y);
        }

        lastpos = eventData.position;
    }
}
