/*
 * Drives one combat encounter. NewCombat builds a CombatInstance from monster data and shows the
 * panel. Each frame, Update refreshes the player stats and a predicted damage figure and lets the
 * E key end the turn. PlayCard runs the selected card's effects, spends its cost and notifies
 * modifiers; EndTurn resolves hand cards, draws, lets each monster act and starts the next turn.
 * After every play or turn, RefreshCombatState removes dead monsters and, once none remain, ends
 * the combat and opens rewards. Selected must set SelectedCard before either PlayCard overload
 * runs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CombatController : MonoBehaviour
{
    public CombatInstance CurrentCombat;

    public PlayerHandView playerHandView;
    public MonsterAreaView monsterAreaView;

    public GameObject CombatPanel;

    public Text PlayerLife;
    public Text PlayerDefense;
    public Text PlayerActionPoints;
    public Text PlayerDeckCount;
    public Text TotalAttack;

    public Text LogText;
    /// <summary>
    /// Logging and LogTimer time the message set by SetLog; Update clears it after two seconds.
    /// </summary>
    bool Logging;
    float LogTimer;

    /// <summary>
    /// Gates Update, so input and UI refresh happen only while a combat is active.
    /// </summary>
    public bool OnCombat;

    private GameController Controller;

    public Card SelectedCard;

    public GameObject PickCardModalPanel;

    void Awake()
    {
        Controller = GetComponent<GameController>();
        OnCombat = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (OnCombat) 
        {
            if (Input.GetKeyDown("e")) 
            {
                EndTurn();
            }
            int playerdef = Controller.playerController.GetPlayerDefense();
            int pLife = Controller.playerController.GetPlayerLife();
            PlayerLife.text = "Life: " + pLife.ToString() + "/" + Controller.playerController.GetPlayerMaxLife();
            PlayerDefense.text = "Defense: " + playerdef;
            PlayerActionPoints.text = "AC: " + Controller.playerController.GetCurrentActionPoints().ToString();
            PlayerDeckCount.text = "Deck Count: " + Controller.combatController.CurrentCombat.GetDeckCount();

            int total = 0;
            // Sums the attack values of each monster's first queued action, the same action
            // EndTurn will execute.
            foreach (Monster monster in CurrentCombat.monsters) 
            {
                foreach (MonsterEffect action in monster.GetFirst().ActionEffects) 
                {
                    if(action.GetType().Equals(typeof(MonsterAttackEffect))) 
                    {
                        MonsterAttackEffect fx = (MonsterAttackEffect)action;
                        total += fx.GetValue(monster);
                    }
                }
            }
            // Shown damage is total attack minus current defense, floored at zero: 12 attack
            // against 5 defense shows 7, and 4 against 5 shows 0.
            TotalAttack.text = "Turn damage: " + (total - playerdef > 0 ? total - playerdef : 0);

            if (Logging)
            {
                LogTimer += Time.deltaTime;
                if(LogTimer >= 2)
                {
                    Logging = false;
                    LogText.text = "";
                }
            }
        }
    }

    public void SetLog(string _log) 
    {
        LogText.text = _log;
        LogTimer = 0;
        Logging = true;
    }

    public void NewCombat(MonsterData[] _monsters) 
    {
        CombatPanel.SetActive(true);
        OnCombat = true;
        CurrentCombat = new CombatInstance(_monsters, Controller.playerController, Controller.runController.CurrentSceneNum, this, Controller.runController);
        // Refreshing at once updates both views; a combat started with no monsters ends right
        // here.
        RefreshCombatState();
    }

    void EndCombat() 
    {
        // Modifiers get their end-of-combat hook before the panels close and rewards open.
        foreach (CombatModifier mod in CurrentCombat.GetAllActiveModifiers()) 
        {
            mod.OnCombatEnd(CurrentCombat);
        }
        PickCardModalPanel.SetActive(false);
        CombatPanel.SetActive(false);
        OnCombat = false;
        Controller.rewardController.InitializeReward();
    }

    public void RefreshCombatState() 
    {
        if (CurrentCombat.monsters.Count > 0) 
        {
            for (int i = 0; i < CurrentCombat.monsters.Count; i++) 
            {
                Monster current = CurrentCombat.monsters[i];
                // Each monster at zero life or below is removed, and every active modifier is told
                // once per death.
                if (current.GetMonsterCurrentLife() <= 0) 
                {
                    foreach (CombatModifier mod in CurrentCombat.GetAllActiveModifiers()) 
                    {
                        mod.WhenAMonsterDies(CurrentCombat);
                    }
                    CurrentCombat.monsters.Remove(current);
                    // Step back after Remove so the monster shifted into index i is not skipped.
                    i--;
                }
            }
        }

        // Checked after the removals, so the last kill in a play ends the combat; the views are
        // still refreshed afterwards.
        if (CurrentCombat.monsters.Count <= 0)
        {
            EndCombat();
        }

        playerHandView.RefreshCardsView();
        monsterAreaView.RefreshMonsterView();
    }

    public void Selected(Card _card) 
    {
        SelectedCard = _card;
        // Only cards that need a target put the monster area into target picking.
        if (_card.RequiresTarget(CurrentCombat)) 
        {
            monsterAreaView.PickingTarget();
        }
    }

    public void Unselect() 
    {
        SelectedCard = null;
    }

    public async System.Threading.Tasks.Task PlayCard()
    {
        CardEffect[] CardFX = SelectedCard.GetCardEffects(CurrentCombat);

        // Effects are awaited one at a time, so each starts only after the previous one has
        // finished.
        for (int i = 0; i < CardFX.Length; i++) 
        {
            await CardFX[i].OnPlay(CurrentCombat, SelectedCard);
        }

        CurrentCombat.Target = null;

        // The cost is read and spent only after every effect has finished.
        Controller.playerController.RemoveActionPoints(SelectedCard.GetCostValue(CurrentCombat));
        SelectedCard.GetAfterPlayBehavior().Action(SelectedCard, CurrentCombat);

        // Attack cards notify only the modifiers returned by the attack-filtered query; other card
        // types notify every active modifier.
        if (SelectedCard.GetCardType() == CardType.Attack)
        {
            foreach (CombatModifier mod in CurrentCombat.GetAllActiveModifiers(CardType.Attack))
            {
                mod.OnCardPlay(CurrentCombat, SelectedCard);
            }
        }
        else
        {
            foreach (CombatModifier mod in CurrentCombat.GetAllActiveModifiers())
            {
                mod.OnCardPlay(CurrentCombat, SelectedCard);
            }
        }

        // After an attack, the next-attack modifier lists are replaced with empty ones and
        // PlayedAttackThisTurn is set.
        if (SelectedCard.GetCardType() == CardType.Attack)
        {
            CurrentCombat.NextAttackModifiers = new List<CombatModifier>();
            CurrentCombat.GlobalNextAttackCardModifiers = new List<CardModifier>();
            CurrentCombat.PlayedAttackThisTurn = true;
        }

        RefreshCombatState();
    }

    public async System.Threading.Tasks.Task PlayCard(Monster _target)
    {
        // The target is set before the effects are gathered, so GetCardEffects and each effect can
        // see the chosen monster; it is cleared once they finish.
        CurrentCombat.Target = _target;
        CardEffect[] CardFX = SelectedCard.GetCardEffects(CurrentCombat);

        for (int i = 0; i < CardFX.Length; i++)
        {
            await CardFX[i].OnPlay(CurrentCombat, SelectedCard);
        }

        CurrentCombat.Target = null;

        Controller.playerController.RemoveActionPoints(SelectedCard.GetCostValue(CurrentCombat));
        SelectedCard.GetAfterPlayBehavior().Action(SelectedCard, CurrentCombat);

        // Unlike the untargeted overload, this one notifies every active modifier regardless of
        // card type.
        foreach (CombatModifier mod in CurrentCombat.GetAllActiveModifiers())
        {
            mod.OnCardPlay(CurrentCombat, SelectedCard);
        }

        if (SelectedCard.GetCardType() == CardType.Attack)
        {
            CurrentCombat.NextAttackModifiers = new List<CombatModifier>();
            CurrentCombat.GlobalNextAttackCardModifiers = new List<CardModifier>();
            CurrentCombat.PlayedAttackThisTurn = true;
        }

        RefreshCombatState();
    }

    public void EndTurn() 
    {
        playerHandView.EnemyTurn();

        for (int i = 0; i < CurrentCombat.PlayerHand.Count; i++)
        {
            Card currentCard = CurrentCombat.PlayerHand[i];
            // Each after-turn behavior returns an offset added to i. A behavior that removes its
            // card and returns -1 keeps the loop from skipping the card that shifts into its
            // place.
            i += currentCard.GetAfterTurnBehavior().Action(currentCard, CurrentCombat);
        }

        CurrentCombat.DrawCards(Controller.playerController.GetHandSize());

        foreach (CombatModifier mod in CurrentCombat.GetAllActiveModifiers()) 
        {
            mod.OnTurnEnd(CurrentCombat);
        }

        // Each monster runs its turn setup, performs every effect of its first queued action, then
        // drops that action.
        foreach (Monster monster in CurrentCombat.monsters) 
        {
            monster.NewTurn(CurrentCombat);
            foreach (MonsterEffect action in monster.GetFirst().ActionEffects)
            {
                action.DoFX(CurrentCombat, monster);
            }
            monster.RemoveFirst();
        }

        // BeforeTurnBegin runs before action points and defense reset and OnTurnBegin after, so
        // modifiers can act on either side of the reset.
        foreach (CombatModifier mod in CurrentCombat.GetAllActiveModifiers())
        {
            mod.BeforeTurnBegin(CurrentCombat);
        }
        Controller.playerController.SetDefaultAP();
        Controller.playerController.ResetDefense();
        foreach (CombatModifier mod in CurrentCombat.GetAllActiveModifiers())
        {
            mod.OnTurnBegin(CurrentCombat);
        }
        CurrentCombat.NewTurn();

        RefreshCombatState();
        playerHandView.SetDefault();
    }

    public void InitializeModal(List<Card> cards) 
    {
        PickCardModalPanel.SetActive(true);
        PickCardModalPanel.GetComponent<PickCardModalManager>().InitializePickModal(cards, CurrentCombat);
    }
}
