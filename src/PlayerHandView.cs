/*
 * Renders the current combat's hand as card views and routes their clicks and drags to the combat
 * controller. RefreshCardsView rebuilds every view, marking each blocked when action points fall
 * short of its cost and default otherwise; SetDefault reapplies that rule and EnemyTurn blocks all
 * cards. CardSelected and DragEnd find a view's card in CardsInHand, so that list must match the
 * views on screen.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;


public class PlayerHandView : CardViewManager
{
    public GameController Controller;
    private List<CardObject> CardsInHand = new List<CardObject>();
    public GameObject CardPrefab;

    public void RefreshCardsView()
    {

        var handCards = Controller.combatController.CurrentCombat.PlayerHand;
        // Old views are destroyed before the list is replaced, leaving no stale card on screen.
        foreach(CardObject card in CardsInHand)
        {
            card.cardView.RemoveView();
        }

        CardsInHand = new List<CardObject>();

        // Empty hand returns early, which also avoids the division by zero below.
        if(handCards.Count == 0)
        {
            return;
        }

        // Integer division spreads 1264 units over the hand; e.g. 5 cards give 252, so card i sits
        // at x = 10 + i*257.
        float cardWidth = 1264 / handCards.Count;
        for(int i=0;i < handCards.Count;i++)
        {
            GameObject card = Object.Instantiate(CardPrefab);
            card.transform.SetParent(this.gameObject.transform);
            card.GetComponent<RectTransform>().anchoredPosition = new Vector3(10 + (i*(cardWidth + 5)), 0);
            CardObject newCardObj = new CardObject(handCards[i],card.GetComponent<CardView>());
            newCardObj.cardView.InitializeCard(Controller.combatController.CurrentCombat,newCardObj.cardModel,true);
            CardView cardView = newCardObj.cardView;
            CardViewState cardViewState;

            // Blocked only when cost exceeds action points; equal cost stays playable.
            if(Controller.playerController.GetCurrentActionPoints() < handCards[i].GetCostValue(Controller.combatController.CurrentCombat))
            { cardViewState = new CombatBlockedState();}
            else
            { cardViewState = new DefaultState(); }

            cardView.SetNewState(cardViewState);


            CardsInHand.Add(newCardObj);
        }
    }

    public override void CardSelected(CardView view)
    {
        CardObject result = CardsInHand.Find((CardObject x) => x.cardView.Equals(view));

        // The model is marked selected first; SetDefault then restyles every card, clearing any
        // earlier selection, before this one turns selected.
        Controller.combatController.Selected(result.cardModel);
        SetDefault();
        result.cardView.SetNewState(new SelectedState());
    }

    public override void CardUnselect()
    {
        Controller.combatController.Unselect();
        SetDefault();
    }

    public void SetDefault()
    {
        foreach(CardObject card in CardsInHand)
        {
            CardView cardView = card.cardView;
            CardViewState cardViewState;

            if(Controller.playerController.GetCurrentActionPoints() < card.cardModel.GetCostValue(Controller.combatController.CurrentCombat))
            { cardViewState = new CombatBlockedState();}
            else
            { cardViewState = new DefaultState(); }

            cardView.SetNewState(cardViewState);
        }
        
    }

    public void EnemyTurn()
    {
        foreach(CardObject card in CardsInHand)
        {
            card.cardView.SetNewState(new CombatBlockedState());
        }
    }

    public override void DragEnd(CardView view, List<RaycastResult> results)
    {
        CardObject result = CardsInHand.Find((CardObject x) => x.cardView.Equals(view));

        // Drops outside the monster area do nothing.
        if(results.Any((RaycastResult x) => x.gameObject.GetComponent<MonsterAreaView>() != null))
        {
            // Targeted cards need a MonsterView among the hits; the first such hit's model becomes
            // the target.
            if(result.cardModel.RequiresTarget(Controller.combatController.CurrentCombat))
            {
                if(results.Any((RaycastResult x) => x.gameObject.GetComponent<MonsterView>() != null))
                {
                    Monster target = results.Find((RaycastResult x) => x.gameObject.GetComponent<MonsterView>() != null).gameObject.GetComponent<MonsterView>().model;
                    Controller.combatController.PlayCard(target);
                    return;
                }
                // No monster under the drop: only a log message is set.
                Controller.combatController.SetLog("chose a valid target");
                return;        
            }

            // Untargeted cards play on any drop inside the monster area.
            Controller.combatController.PlayCard();
        }
    }


}
