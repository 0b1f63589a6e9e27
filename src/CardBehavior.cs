/// <summary>
/// Bundles the after-play and after-turn behaviors that a CardData hands to each Card.
/// </summary>
public class CardBehavior
{
    public AfterPlayBehavior afterPlayBehavior;
    public AfterTurnBehavior afterTurnBehavior;

    public CardBehavior(AfterPlayBehavior _play, AfterTurnBehavior _turn)
    {
        afterPlayBehavior = _play;
        afterTurnBehavior = _turn;
    }
}
