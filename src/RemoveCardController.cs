/*
 * Shows the player's current deck as a grid of card views on a panel, lets one card be
 * highlighted, and removes that card from the deck when confirmed. InitializeCardRemoval must run
 * first. It clears the views from any earlier removal and builds one CardObject per deck card in
 * cardObjects, which SelectCard and RemoveSelectedCard then use. Removal closes the panel and
 * tells the run controller that the current event has ended.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RemoveCardController : MonoBehaviour
{
    private GameController Controller;

    //CARD OBJECTS
    private List<CardObject> cardObjects = new List<CardObject>();
    private CardObject SelectedCard;
    public GameObject CardHolder;
    public GameObject CardPrefab;
    public GameObject RemovalPanel;

    private void Awake()
    {
        // The GameController on the same GameObject supplies the player and run controllers used
        // below.
        Controller = GetComponent<GameController>();
    }

    public void InitializeCardRemoval()
    {
        RemovalPanel.SetActive(true);
        // Old views are torn down and the list is replaced, so a second call doesn't stack grids
        // or keep a stale selection.
        SelectedCard = null;
        foreach(CardObject co in cardObjects)
        {
            co.cardView.RemoveView();
        }
        cardObjects = new List<CardObject>();

        List<Card> deckCards = Controller.playerController.GetPlayerDeck().GetRealCards();
        for (int r = 0; r < deckCards.Count; r++)
        {
            GameObject newCard = Instantiate(CardPrefab);
            newCard.transform.SetParent(CardHolder.transform);
            RectTransform cardTransform = newCard.GetComponent<RectTransform>();
            // Integer division puts four cards in each row. For example, r = 5 gives f = 1, x = 15
            // + 1525 - 1220 = 320 and y = -400 + 55 = -345, which is the second card of the second
            // row.
            int f = Mathf.FloorToInt(r / 4);
            cardTransform.anchoredPosition = new Vector3(15 + (r * 305) - 1220 * f, (-400 * f) + 55, 0);
            CardObject newCardObject = new CardObject(deckCards[r], newCard.GetComponent<CardView>());
            newCardObject.cardView.InitializeCard(newCardObject.cardModel, false);
            newCardObject.cardView.SetNewState(new DefaultState());
            cardObjects.Add(newCardObject);
        }
    }

    public void SelectCard(CardView view)
    {
        // Matches the clicked view to its CardObject. Every other card is reset to DefaultState,
        // so at most one card shows as selected.
        SelectedCard = cardObjects.Find(x => x.cardView.Equals(view));
        foreach (CardObject card in cardObjects)
        {
            card.cardView.SetNewState((card == SelectedCard) ? new SelectedState() : new DefaultState());
        }
    }

    public void RemoveSelectedCard()
    {
        // Does nothing until a card has been selected, so the panel stays open.
        if (SelectedCard != null)
        {
            RemovalPanel.SetActive(false);
            Controller.playerController.GetPlayerDeck().ModifyRemoveCard(SelectedCard.cardModel);
            Controller.runController.EventEnded();
        }
    }
}
