/*
 * Vertical counterpart of DragView: each drag event moves every direct child by the pointer's y
 * change since the previous event. CardView forwards its drags here too, and each child's z is set
 * to 0.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DragViewY : MonoBehaviour, IBeginDragHandler, IDragHandler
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
            float dif = eventData.position.y - lastpos.y;
            child.position = new Vector3(child.position.x, child.position.y + dif);
        }

        lastpos = eventData.position;
    }
}
