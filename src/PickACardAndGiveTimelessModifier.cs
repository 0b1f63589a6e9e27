using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lets the player pick a hand card that stays in hand after the turn.
/// </summary>
public class PickACardAndGiveTimelessModifier : CombatModifier
{
    public override void OnCombatBegin(CombatInstance combatInstance)
    {
        List<Card> options = new List<Card>();
        options.AddRange(combatInstance.PlayerHand);
        // The currently selected card is left out of the options.
        options.Remove(combatInstance.player.Controller.combatController.SelectedCard);
        // With no options no modal opens, since the wait below would never end.
        if(options.Count == 0) { return; }
        // The modal is opened through the main thread job queue while a worker thread waits for
        // the choice.
        UnityMainThread.worker.AddJob(()=>{combatInstance.Controller.InitializeModal(options);});
        // Combat begins on the Unity main thread, which must go on to run the modal, so the wait
        // runs off it, as card effects do through CardEffect.OnPlay. It polls every 50 ms.
        System.Threading.Tasks.Task.Run(() => {
            while(combatInstance.ModalSelection == null){
                System.Threading.Tasks.Task.Delay(50).Wait();
            }
            combatInstance.ModalSelection.SetAfterTurnBehavior(new KeepInHandAfterTurnBehavior());
            // The hand was drawn before the choice, so its views are redrawn to show Timeless.
            UnityMainThread.worker.AddJob(()=>{combatInstance.Controller.RefreshCombatState();});
            // Clears the selection so a later modal waits for a new choice.
            combatInstance.ModalSelection = null;
        });
    }
}
