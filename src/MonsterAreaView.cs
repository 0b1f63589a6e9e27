/*
 * Unity view that lays out one MonsterView per monster of the current combat and sends a target
 * click back to the combat controller. RefreshMonsterView rebuilds every view from scratch, and
 * PickingTarget switches them all into the clickable state.
 */
using System.Collections.Generic;
using UnityEngine;


public class MonsterAreaView : MonoBehaviour
{
	public GameController Controller;

	List<MonsterObject> MonsterOnBattle = new List<MonsterObject>();
	public GameObject monsterPrefab;
	public void RefreshMonsterView()
	{
		foreach (MonsterObject m in MonsterOnBattle)
		{
			m.monsterView.RemoveView();
		}
		MonsterOnBattle = new List<MonsterObject>();
		List<Monster> monsters = Controller.combatController.CurrentCombat.monsters;
		if (monsters.Count > 0)
		{
			// The 1246-wide row is split with integer division: 3 monsters get 415 each, placed at
			// x 15, 430 and 845.
			int slotWidth = (1226+20) / monsters.Count;
			for (int i = 0; i < monsters.Count; i++)
			{
				GameObject monster = Instantiate(monsterPrefab);
				monster.transform.SetParent(gameObject.transform);
				monster.GetComponent<RectTransform>().anchoredPosition = new Vector3(15 + i * slotWidth, 0, 0);
				MonsterObject monsterObject = new MonsterObject(monster.GetComponent<MonsterView>(), monsters[i]);
				monsterObject.monsterView.InitializeMonster(monsterObject.monsterModel);
				MonsterOnBattle.Add(monsterObject);
			}
		}
	}
	public void PickingTarget()
	{
		foreach(MonsterObject m in MonsterOnBattle)
		{
			m.monsterView.SetState(MonsterState.PickingTarget);
		}
	}
	public void Targeted(MonsterView _view)
	{
		// The clicked view is matched back to its pair, and that model is passed to PlayCard.
		MonsterObject sendingObject = MonsterOnBattle.Find(x=>x.monsterView.Equals(_view));
		Controller.combatController.PlayCard(sendingObject.monsterModel);
    }
}
