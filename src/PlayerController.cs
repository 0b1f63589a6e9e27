using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This is the main class specific to the player. It basically supersedes the "Player"
/// class.
/// </summary>
public class PlayerController : MonoBehaviour {

	//The player object.
	private Player player;

	//The game controller, so we can talk to other controllers.
	public GameController Controller;

	//This is so the player can't die twice.
	private bool candie;

	//How much AP the player has gained after already using their resource.
	private int AditionalAC;

	/// <summary>
	/// On awake, get the component we will need.
	/// </summary>
	private void Awake() {
		// GameController is expected on the same GameObject.
		Controller = this.GetComponent<GameController>();
	}

    /// <summary>
	/// The function we call to initialize the Player controller.
	/// </summary>
	public void InitializePlayer(List<CharacterClass> _class) {
		// Each call builds a fresh Player. Its deck is set later by InitializePlayerDeck.
		player = new Player(_class);
	}

	/// <summary>
	/// This function is called after the player selects their character's class through
	/// the class selection controller. This function will generate the player's "Deck" 
	/// depending on their choice. It builds the Deck out of the "Basic Card Data".
	/// </summary>
	public void InitializePlayerDeck() {
		//Create the new deck.
		Deck new_deck = new Deck();
		//For each class the player have access to.
		foreach(CharacterClass player_class in player.PlayerClasses) {
			//We get all the data of the basic cards.
			foreach(CardData card_data in Controller.cardDataController.GetBasicCards(player_class)) {
				//Then we simply to add these cards to the deck. Make sure to use the Modify
				//adding instead of the regular adding, as the Modify version returns a deck,
				//which wil be useful afterwards.
				new_deck.ModifyAddCard(new Card(card_data, null));
			}
		}
		//Finally, after the deck is built, set the player's deck to the deck we built.
		player.PlayerDeck = new_deck;
	
		//Reset this bool back to true.
		candie = true;
	}

	//Return the player's deck. Every Get function will return whatever in the Player class we asked.
	public Deck GetPlayerDeck() {
		return player.PlayerDeck;
	}

	public int GetHandSize() {
		return player.HandSize;
	}

	public int GetPlayerLife() {
		return player.CurrentLife;
	}

	public int GetPlayerMaxLife() {
		return player.TotalLife;
	}

	/// <summary>
	/// A function that allows us to gain life. We just add that life, but if it goes above
	/// the player's total life, we set it back to it's total life.
	/// </summary>
	/// <param name="_amt">Amount the player needs to gain.</param>
	public void GainLife(int _amt) {
		// Life is capped at TotalLife. For example, 45 of 50 plus 10 gives 50. A negative amount
		// is not floored here.
		player.CurrentLife = (player.CurrentLife + _amt) >= player.TotalLife ? player.TotalLife : player.CurrentLife + _amt;
	}

	public int GetPlayerDefense() {
		return player.CurrentDefense;
	}

	/// <summary>
	/// Similar to the function above, this function simply give an amount of armor to the player.
	/// I left this uncapped, but you could make it a feature to the game.
	/// </summary>
	/// <param name="_amt">Amount the player needs to gain.</param>
	public void GainDefense(int _amt) {
		// Armour has no cap and keeps adding up until ResetDefense.
		player.CurrentDefense += _amt;
	}

	/// <summary>
	/// A function that resets back the player's armor to zero - called at the end of a turn.
	/// </summary>
	public void ResetDefense() {
		player.CurrentDefense = 0;
	}

	/// <summary>
	/// This function is called when the player takes damage from an attack. It takes in the 
	/// amount of damage and an actor.
	/// </summary>
	/// <param name="_dmg">The amount of damage they will take.</param>
	/// <param name="_actor">The actor.</param>
	public void TakeDamage(int _dmg, Monster _actor) {

		//We check if the player has any modifier that affect the player.
		CombatInstance currentCombat = Controller.combatController.CurrentCombat;
		// Every active modifier adds to the damage, and may lower it, before armour is applied.
		// For example, 6 with a +2 modifier becomes 8.
		foreach(CombatModifier cm in currentCombat.GetAllActiveModifiers()) {
			_dmg += cm.OnDamageModify(currentCombat, _actor);
		}

		//If the player has more armor than the total amount of damage, only deduct the armor.
		if(player.CurrentDefense >= _dmg) {
			// When armour equals the damage, armour drops to 0, no life is lost, and OnLoseLife is
			// not raised.
			player.CurrentDefense -= _dmg;
		}
		//Otherwise, lower the armor and take the rest in life.
		else {
			//Callback event.
			foreach(CombatModifier cm in currentCombat.GetAllActiveModifiers()) {
				// OnLoseLife fires before life is lowered, so modifiers see the player's life
				// before the hit.
				cm.OnLoseLife(currentCombat, _actor);
			}

			//Calculate the rest
			_dmg -= player.CurrentDefense;
			//Reset the armor.
			player.CurrentDefense = 0;
			//Take the rest as life.
			LoseLife(_dmg);
		}	
	}

	/// <summary>
	/// This function is simply called when the player has lost life. It then check if the
	/// amount is equal or below zero, in which case the player "dies".
	/// </summary>
	/// <param name="_amt">The amount of life lost.</param>
	public void LoseLife(int _amt) {
		// Life has no lower bound here and can go below zero.
		player.CurrentLife -= _amt;
		if(player.CurrentLife <= 0) {
			PlayerDied();
		}
	}

	/// <summary>
	/// This function is called when the player dies. It is a bit confusing, but we generate a 
	/// new run, save it, and then start another run. Obviously we remove the resources the player
	/// has earned during the last run.
	/// </summary>
	private void PlayerDied() {
		//If this can die, prevent it from dying again.
		if(!candie) {
			// candie stops a second save and restart when several hits land after death.
			// InitializePlayerDeck sets it back to true.
			return;
		}
		//Set to false to prevent it from being called again.
		candie = false;

		//We save the run just to save the performances. Who knows, maybe we'll change what it 
		//does to return specifications on previous runs.
		List<string> classes = new List<string>();
		foreach(CharacterClass cc in player.PlayerClasses) {
			classes.Add(cc.Name);
		}
		// The run is saved from the current runController state, before StartGame sets up the next
		// run.
		Controller.saveController.SaveGameData(new RunData(
			classes.ToArray(),
			Controller.runController.CurrentSceneNum,
			Controller.runController.GetPickData(),
		 	player.PlayerDeck.GetThisData(),
		 	Controller.runController.GetEventPickData(),
			Controller.version
		));

		//Then we start a new game.
		Controller.StartGame();
	}

	/// <summary>
	/// Resetting the Action Points, called at the start of the player's turn. We also clear
	/// the number of Aditional Action Point gained during the turn.
	/// </summary>
	public void SetDefaultAP() {
		// AditionalAC is cleared along with the refill, so it counts only the points gained during
		// this turn.
		player.CurrentActionPoints = player.TotalActionPoints;
		AditionalAC = 0;
	}

	public int GetCurrentActionPoints() {
		return player.CurrentActionPoints;
	}

	/// <summary>
	/// A function that lets us remove Action Points.
	/// </summary>
	/// <param name="_amt">The amount we need to remove.</param>
	public void RemoveActionPoints(int _amt) {
		// There is no check here, so Action Points can go negative.
		player.CurrentActionPoints -= _amt;
	}

	/// <summary>
	/// A function that allows us to add Action Points, and increment
	/// the Aditional Action Point as well.
	/// </summary>
	/// <param name="_amt">The amount we gain.</param>
	public void AddActionPoints(int _amt) {
		player.CurrentActionPoints += _amt;
		// Gains are counted in AditionalAC as well, so callers can tell extra points apart from
		// the turn's base.
		AditionalAC += _amt;
	}

	public int GetAditionalAC() {
		return AditionalAC;
	}

	/// <summary>
	/// A function that allows us to add a card to the player's deck.
	/// </summary>
	/// <param name="_card">The card we need to add.</param>
	public void AddCardToDeck(Card _card) {
		player.PlayerDeck.ModifyAddCard(_card);
	}

	public List<CharacterClass> GetPlayerClasses() {
		return player.PlayerClasses;
	}
}
