/*
 * Monster type whose TypeName is always the constant "Orc".
 */
using UnityEngine;

public class OrcMonsterType : MonsterType
{
    public override string TypeName
    {
        get
        {
            return "Orc";
        }
    }
}
