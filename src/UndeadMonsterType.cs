/*
 * Monster type whose TypeName is always the constant "Undead".
 */
using UnityEngine;

public class UndeadmonsterType : MonsterType
{
    public override string TypeName
    {
        get
        {
            return "Undead";
        }
    }
}
