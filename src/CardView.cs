/*
 * UI component for one card. It fills the name, cost, text and image from a Card model and
 * forwards pointer events to a swappable CardViewState, which decides what clicks and hovers mean.
 * Drags are passed up to any parent DragView or DragViewY scroller, and a draggable card also
 * spawns a small card-shaped cursor that follows the pointer. On release it raycasts under the
 * mouse, hands the hits to the parent CardViewManager's DragEnd, then snaps back to where it
 * started.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class CardView : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
{
	/// <summary>
	/// Null until SetNewState is called; the click and hover handlers skip the state while it is
	/// null.
	/// </summary>
	public CardViewState CurrentState;
	public Text CardName;
	public Text CardCost;
	public Text CardEffect;
	public Image CardImage;

	/// <summary>
	/// Seconds the pointer has been held; Update resets it to zero whenever Holding is false.
	/// </summary>
	private float Timer;
	private bool Holding;

	/// <summary>
	/// Set only by the in-combat initializer; OnEndDrag moves the card back to it.
	/// </summary>
	private Vector3 initPos;

    private bool Dragable;

    GameObject cursor;

    /// <summary>
    /// In-combat initializer: cost and effect text are computed against the live combat, so active
    /// modifiers show in the numbers.
    /// </summary>
    public void InitializeCard(CombatInstance currentCombat, Card _card, bool _drag)
	{
        Dragable = _drag;
        initPos = transform.position;
		CardName.text = _card.GetName().ToUpper();
		CardCost.text = _card.GetCostText(currentCombat).ToUpper();
        // The text is the after-turn behaviour text, the after-play behaviour text and the effect
        // text joined by spaces, all upper-cased.
        CardEffect.text = (_card.GetAfterTurnBehavior().GetAfterPlayBehaviorText() + " " + _card.GetAfterPlayBehavior().GetAfterPlayBehaviorText() + " " + _card.GetText(currentCombat, _card)).ToUpper();
		// The sprite is loaded by the card's index from the Resources Images/Cards folder; if none
		// exists, the image is made fully transparent.
		Sprite loadedSprite = Resources.Load<Sprite>("Images/Cards/"+ _card.GetIndex());
        if (loadedSprite != null)
        {
            CardImage.overrideSprite = loadedSprite;
        }
        else
        {
            CardImage.color = new Color(0, 0, 0, 0);
        }
	}

	/// <summary>
	/// Out-of-combat initializer; unlike the combat version it does not record initPos.
	/// </summary>
	public void InitializeCard(Card _card, bool _drag)
	{
        Dragable = _drag;
		CardName.text = _card.GetName().ToUpper();
		CardCost.text = _card.GetCostText().ToUpper();
        CardEffect.text = (_card.GetAfterTurnBehavior().GetAfterPlayBehaviorText() + " " + _card.GetAfterPlayBehavior().GetAfterPlayBehaviorText() + " " + _card.GetText()).ToUpper();
		Sprite loadedSprite = Resources.Load<Sprite>("Images/Cards/"+ _card.GetIndex());
        if (loadedSprite != null)
        {
            CardImage.overrideSprite = loadedSprite;
        }
        else
        {
            CardImage.color = new Color(0, 0, 0, 0);
        }
	}

	void Update()
	{
		// Each touch overwrites Holding, so with several touches only the last one counts; with no
		// touches, Holding keeps whatever the pointer handlers last set.
		foreach (var touch in Input.touches)
        {
            if (EventSystem.current.IsPointerOverGameObject(touch.fingerId))
            {
				Holding = true;
            }
			else
			{
				Holding = false;
			}
        }

		if (Holding)
		{
			Timer += Time.deltaTime;
		}
		else
		{
			Timer = 0;
		}
	}

	/// <summary>
	/// The click is routed to the current state together with the nearest parent CardViewManager.
	/// </summary>
	public void OnPointerClick(PointerEventData eventData)
	{
		Holding = false;
		if (CurrentState != null)
			CurrentState.Clicked(this, GetComponentInParent<CardViewManager>());
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		Holding = true;
		if (CurrentState != null)
			CurrentState.PointerIn(this);
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		Holding = false;
		if (CurrentState != null)
			CurrentState.PointerOut(this);
	}

	public void SetNewState(CardViewState _state)
	{
		CurrentState = _state;
		CurrentState.OnStateEnter(this);
	}

	public void RemoveView()
	{
		GameObject.Destroy(this.gameObject);
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		// Starting a drag counts as a click on the current state, so the card is selected before
		// the drag is forwarded.
		CurrentState.Clicked(this, GetComponentInParent<CardViewManager>());
        // Forwarding the drag start to any scrolling container above lets a drag on a card also
        // scroll its list.
        if (GetComponentInParent<DragViewY>() != null)
        {
            GetComponentInParent<DragViewY>().OnBeginDrag(eventData);
        }

        if (GetComponentInParent<DragView>() != null)
        {
            GetComponentInParent<DragView>().OnBeginDrag(eventData);
        }

        // Here the cursor is created only inside a vertical scroller; otherwise OnDrag creates it
        // on the first drag frame.
        if(Dragable && GetComponentInParent<DragViewY>() != null)
        {
            cursor = (GameObject)Instantiate(Resources.Load("GameObjects/Card"));
            cursor.GetComponent<RectTransform>().pivot = new Vector2(0.5f, 0.5f);
            cursor.GetComponent<RectTransform>().localScale = new Vector3(0.4f, 0.4f, 1f);

            // Parented without keeping world position, so it appears at the card's local origin at
            // 0.4 scale.
            cursor.transform.SetParent(transform, false);
        }
    }

	public void OnDrag(PointerEventData eventData)
	{
		Holding = false;
        if (GetComponentInParent<DragViewY>() != null)
        {
            GetComponentInParent<DragViewY>().OnDrag(eventData);
        }

        if (GetComponentInParent<DragView>() != null)
        {
            GetComponentInParent<DragView>().OnDrag(eventData);
        }

        // Once the cursor exists, it follows the pointer on every drag event.
        if(Dragable && cursor != null)
        {
            cursor.transform.position = eventData.position;
        }
        else if (Dragable)
        {
            cursor = (GameObject)Instantiate(Resources.Load("GameObjects/Card"));
            cursor.GetComponent<RectTransform>().pivot = new Vector2(0.5f, 0.5f);
            cursor.GetComponent<RectTransform>().localScale = new Vector3(0.4f, 0.4f, 1f);
            cursor.transform.SetParent(transform, false);
        }

	}

	/// <summary>
	/// On a non-draggable card, release does nothing here, and any scrolling has already been
	/// handled by the containers.
	/// </summary>
	public void OnEndDrag(PointerEventData eventData)
	{
        if (Dragable)
        {
            // The drop target is found by raycasting at Input.mousePosition, not at the event's
            // position.
            GetComponentInParent<CardViewManager>().DragEnd(this, RaycastMouse());
            transform.position = initPos;
            Destroy(cursor);
        }
    }

    /// <summary>
    /// Raycasts all UI under the current mouse position through the EventSystem and returns every
    /// hit in a new list.
    /// </summary>
    public List<RaycastResult> RaycastMouse()
    {
        PointerEventData pointerData = new PointerEventData(EventSystem.current)
        {
            pointerId = -1,
        };

        pointerData.position = Input.mousePosition;

        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(pointerData, results);

        return results;
    }
}
