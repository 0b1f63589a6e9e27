/// <summary>
/// The two display states of a class choice: selected or unselected.
/// </summary>
public enum ClassViewState
{
    Selected,
    Unselected,
}
