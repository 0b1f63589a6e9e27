/// <summary>
/// Pairs a card's model with the view that displays it.
/// </summary>
public class CardObject
{
    public Card cardModel;
    public CardView cardView;

    public CardObject(Card _model, CardView _view)
    {
        cardModel = _model;
        cardView = _view;
    }
}
