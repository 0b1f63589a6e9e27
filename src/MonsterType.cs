/*
 * Monster types, each a class that supplies only a fixed TypeName. Effects that target a kind
 * compare these names as strings, so two instances of one class count as the same type.
 */
using UnityEngine;

public abstract class MonsterType
{
    public abstract string TypeName { get; }
}
public class BeastMonsterType : MonsterType
{
    public override string TypeName
    {
        get { return "Beast"; }
    }
}
public class DemonMonsterType : MonsterType
{
    public override string TypeName
    {
        get { return "Demon"; }
    }
}
public class GoblinMonsterType : MonsterType
{
    public override string TypeName
    {
        get { return "Goblin"; }
    }
}
public class HumanMonsterType : MonsterType
{
    public override string TypeName
    {
        get { return "Human"; }
    }
}
