/*
 * Shows the reward controller's cards as a row of card views and passes selection clicks back to
 * it. RefreshCardsView destroys the previous views and spawns one per current card. CardSelected
 * and CardUnselect keep the highlight in step with the controller's selection, and dragging does
 * nothing here.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class RewardView : CardViewManager
{
    List<CardObject> RewardCards = new List<CardObject>();
    public GameController Controller;

    public GameObject CardPrefab;

    public void RefreshCardsView() 
    {
        List<Card> CurrentCards = Controller.rewardController.RewardCards;
        foreach (CardObject item in RewardCards) 
        {
            item.cardView.RemoveView();
        }
        RewardCards = new List<CardObject>();

        // With no reward cards, the old views are cleared and nothing new is spawned.
        if (CurrentCards.Count == 0) 
        {
            return;
        }

        // The 1264-unit row is split evenly with integer division: three cards get 421 units each
        // and sit at x 15, 436 and 857.
        float width = 1264 / CurrentCards.Count;

        //iterate count of cards
        for (int cardnum = 0; cardnum < CurrentCards.Count; cardnum++)
        {
            GameObject cardPrefabInstance = Instantiate(CardPrefab);
            cardPrefabInstance.transform.SetParent(this.gameObject.transform);
            cardPrefabInstance.GetComponent<RectTransform>().anchoredPosition = new Vector3(15 + cardnum * width, 0, 0);
            CardObject MyCard = new CardObject(CurrentCards[cardnum], cardPrefabInstance.GetComponent<CardView>());
            MyCard.cardView.InitializeCard(MyCard.cardModel, false);
            MyCard.cardView.SetNewState(new DefaultState());
            RewardCards.Add(MyCard);
        }
    }

    public override void CardSelected(CardView view)
    {
        CardObject newSelected = RewardCards.Find(x => x.cardView.Equals(view));
        Controller.rewardController.NewSelection(newSelected.cardModel);
        // Every card is reset first so only the newly clicked card stays highlighted.
        foreach (CardObject item in RewardCards)
        {
            item.cardView.SetNewState(new DefaultState());
        }

        newSelected.cardView.SetNewState(new SelectedState());
    }

    public override void CardUnselect()
    {
        Controller.rewardController.Unselect();
        foreach (CardObject item in RewardCards)
        {
            item.cardView.SetNewState(new DefaultState());
        }
    }

    public override void DragEnd(CardView view, List<RaycastResult> results) { }
}
