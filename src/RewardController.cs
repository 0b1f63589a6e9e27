/*
 * Offers three random cards drawn from the player's classes and lets the player take one into the
 * deck or skip. Either way, a PickData listing every offered card is logged with the run
 * controller, with a flag on the chosen one. The panel then closes and the event is ended. The
 * select button stays disabled until NewSelection sets SelectedCard, and Unselect turns it off
 * again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RewardController : MonoBehaviour
{
    private GameController Controller;

    //REWARD OBJECTS
    public List<Card> RewardCards = new List<Card>();
    private Card SelectedCard;
    public RewardView rewardView;
    public GameObject RewardPanel;
    public Button SelectRewardButton;

    private void Awake()
    {
        Controller = GetComponent<GameController>();
    }

    public void InitializeReward()
    {
        RewardPanel.SetActive(true);
        // A fresh list is built for each reward, and rewardView is refreshed only after all three
        // cards are in it.
        RewardCards = new List<Card>();
        for (int i = 0; i < 3; i++)
        {
            CardData cardData = Controller.cardDataController.GetRandomByClasses(Controller.playerController.GetPlayerClasses());
            RewardCards.Add(new Card(cardData, Controller.cardDataController.GetCardPrefix(cardData)));
        }

        // The button starts disabled, since no card is chosen for the new offer yet.
        SelectRewardButton.enabled = false;
        rewardView.RefreshCardsView();
    }

    public void NewSelection(Card _card)
    {
        SelectedCard = _card;
        SelectRewardButton.enabled = true;
    }

    public void Unselect()
    {
        SelectedCard = null;
        SelectRewardButton.enabled = false;
    }

    public void SelectCard()
    {
        // Ignored without a selection, so nothing is logged or added to the deck.
        if (SelectedCard != null)
        {
            List<PickCardData> tempDatas = new List<PickCardData>();
            foreach (Card c in RewardCards)
            {
                // Reference comparison marks only the chosen Card as picked.
                tempDatas.Add(new PickCardData(c.GetIndex(), c.GetName(), c == SelectedCard));
            }

            PickData tempData = new PickData(tempDatas.ToArray());

            Controller.runController.AddPickData(tempData);
            Controller.playerController.AddCardToDeck(SelectedCard);
            RewardPanel.SetActive(false);
            Controller.runController.EventEnded();
        }
    }

    /// <summary>
    /// Logs the offer with no card marked as picked and leaves the deck unchanged.
    /// </summary>
    public void SkipReward()
    {
        List<PickCardData> tempDatas = new List<PickCardData>();
        foreach (Card c in RewardCards)
        {
            tempDatas.Add(new PickCardData(c.GetIndex(), c.GetName(), false));
        }

        PickData tempData = new PickData(tempDatas.ToArray());

        Controller.runController.AddPickData(tempData);
        RewardPanel.SetActive(false);
        Controller.runController.EventEnded();
    }
}
