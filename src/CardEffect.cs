/*
 * Abstract base for card effects: OnPlay runs the subclass's DoFX on a thread-pool task, so DoFX
 * code executes off Unity's main thread.
 */
using System.Threading.Tasks;
using UnityEngine;

public abstract class CardEffect
{
    public Task OnPlay(CombatInstance currentCombat, Card card)
    {
        return Task.Run(() => DoFX(currentCombat, card));
    }
    public abstract void DoFX(CombatInstance currentCombat, Card card);

    public abstract string GetText(CombatInstance currentCombat, Card card);
    public abstract string GetText(Card card);

    public abstract bool RequiresTarget();
}
