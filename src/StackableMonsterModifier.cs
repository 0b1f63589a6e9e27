/// <summary>
/// Monster modifier base that adds a public integer Stack field.
/// </summary>
public abstract class StackableMonsterModifier: MonsterModifier
{
    public int Stack;
}
