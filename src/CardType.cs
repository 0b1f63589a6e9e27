/// <summary>
/// The four categories a card can belong to: Attack, Skill, Power, Status.
/// </summary>
public enum CardType
{
    Attack,
    Skill,
    Power,
    Status,
}
