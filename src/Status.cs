/// <summary>
/// Status conditions that can be applied.
/// </summary>
public enum Status
{
    Weak,
    Vulnerable,
    TicTac,
}
