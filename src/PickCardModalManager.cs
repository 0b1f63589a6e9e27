/*
 * A card-picking modal. InitializePickModal clears previous cards and lays out one card view per
 * option, and CardSelected marks the clicked card. ConfirmSelectedCard writes that card to
 * CurrentCombat.ModalSelection and hides the modal. That write is what the waiting loops in
 * DiscardEffect and ProphecyEffect watch for, so InitializePickModal must run with the combat
 * before any confirmation.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class PickCardModalManager : CardViewManager
{ 
    List<CardObject> PickOptions = new List<CardObject>();
    CardObject SelectedCard;
    CombatInstance CurrentCombat;
    public GameObject CardHolder;

    public void InitializePickModal(List<Card> CardOptions, CombatInstance combatInstance)
    {
        CurrentCombat = combatInstance;
        SelectedCard = null;

        // Old views are removed first, so reopening the modal does not stack cards from the
        // previous pick.
        foreach (CardObject cardObject in PickOptions)
        {
            cardObject.cardView.RemoveView();
        }

        PickOptions = new List<CardObject>();

        for (int i = 0; i < CardOptions.Count; i++)
        {
            GameObject cardGameObject = Instantiate((GameObject)Resources.Load("GameObjects/Card")); //instantiate prefab
            cardGameObject.transform.SetParent(CardHolder.transform);
            RectTransform cardObjectPosition = cardGameObject.GetComponent<RectTransform>();

            int row = Mathf.FloorToInt(i / 4);
            int numberCardSpace = 346;

            // Places four cards per row, 346 units apart, with each row 295 lower. For i = 5: row
            // 1, x = 15 + 1730 - 1384 = 361, y = -295.
            cardObjectPosition.anchoredPosition = new Vector3(15 + (i * numberCardSpace) - (4 * numberCardSpace * row), -295 * row, 0);
            CardObject newCardObject = new CardObject(CardOptions[i], cardGameObject.GetComponent<CardView>()); //instantiate model
            newCardObject.cardView.InitializeCard(newCardObject.cardModel, false);
            newCardObject.cardView.SetNewState(new DefaultState());
            PickOptions.Add(newCardObject);

            
        }
    }

    public void ConfirmSelectedCard()
    {
        // Confirming with nothing selected does nothing and leaves the modal open.
        if (SelectedCard != null)
        {
            CurrentCombat.ModalSelection = SelectedCard.cardModel;
            gameObject.SetActive(false);
        } 
    }

    public override void CardSelected(CardView view)
    {
        // Matches by view. If no option owns the view, SelectedCard becomes null and every option
        // returns to DefaultState.
        SelectedCard = PickOptions.Find(x => x.cardView.Equals(view));
        foreach(CardObject cardObject in PickOptions)
        {
            if(cardObject != SelectedCard)
            {
                cardObject.cardView.SetNewState(new DefaultState());
            }
            else
            {
                cardObject.cardView.SetNewState(new SelectedState());
            }
        }
    }

    public override void CardUnselect()
    {
    }

    public override void DragEnd(CardView view,List<RaycastResult> results)
    {
    }
}
