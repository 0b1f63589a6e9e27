/*
 * Deck browser: InitDeckView destroys any card views already shown, then creates one non-draggable
 * card view per card in the player's real deck and lays them out in a grid. The selection and drag
 * callbacks are empty, so cards here are for display only.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class DeckView : CardViewManager
{
    private List<CardObject> cardObjects = new List<CardObject>();


    public void InitDeckView()
    {
        foreach (CardObject card in cardObjects)
        {
            card.cardView.RemoveView();
        }

        cardObjects = new List<CardObject>();

        List<Card> playerDeck = this.GetComponentInParent<GameController>().playerController.GetPlayerDeck().GetRealCards();

        for (int i = 0; i < playerDeck.Count; i++)
        {
            GameObject newObj = GameObject.Instantiate(Resources.Load("GameObjects/Card") as GameObject);
            newObj.transform.SetParent(this.gameObject.transform);

            RectTransform cardTransform = newObj.GetComponent<RectTransform>();

            // Four cards per row, using integer division: for i = 5, row r = 1, x = 15 + 5·305 −
            // 1220 = 320 (1220 is 4 × 305) and y = −400 + 55 = −345.
            int r = Mathf.FloorToInt(i / 4);

            cardTransform.anchoredPosition = new Vector3(15 + i * (280 + 25) - 1220 * r, -400 * r + 55, 0);
            CardObject newCardObj = new CardObject(playerDeck[i], newObj.GetComponent<CardView>());
            newCardObj.cardView.InitializeCard(newCardObj.cardModel, false);
            newCardObj.cardView.SetNewState(new DefaultState());
            cardObjects.Add(newCardObj);
        }
    }
    public override void CardSelected(CardView view)
    {
    }

    public override void CardUnselect()
    {
    }

    public override void DragEnd(CardView view, List<RaycastResult> results)
    {
    }
}
