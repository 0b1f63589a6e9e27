/*
 * Base for objects that card views notify of selection, deselection and drag ends with raycast
 * hits.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public abstract class CardViewManager : MonoBehaviour
{
    public abstract void CardSelected(CardView view);
    public abstract void CardUnselect();
    public abstract void DragEnd(CardView view, List<RaycastResult> results);
}
