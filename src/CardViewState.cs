/*
 * Card view state: each subclass handles clicks and hovering and styles the view when entered.
 */
using UnityEngine;

public abstract class CardViewState
{
    public abstract void Clicked(CardView view, CardViewManager cardViewManager);
    public abstract void PointerIn(CardView view);
    public abstract void PointerOut(CardView view);
    public abstract void OnStateEnter(CardView view);
}
