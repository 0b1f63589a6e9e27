/*
 * Rebuilds the relic column from the run's relic list: clears existing children, then instantiates
 * a Relic prefab from Resources for each relic.
 */
using UnityEngine;

public class RelicHolderView : MonoBehaviour
{
    
    public void InitializeRelicView()
    {
        foreach(Transform child in transform)
        {
            Destroy(child.gameObject);
        }
        for(int i=0;i<GetComponentInParent<RunController>().RunRelics.Count;i++)
        {
            Relic relic = GetComponentInParent<RunController>().RunRelics[i];
            var relicObject = Instantiate((GameObject)Resources.Load("GameObjects/Relic"));
            relicObject.transform.SetParent(this.transform);
            // Stacks downward 150 units apart: relic 0 at y -8, relic 1 at -158.
            relicObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(8,-(150*i)-8,0);
            relicObject.GetComponent<RelicView>().InitializeRelic(relic);
        }
    }

}
