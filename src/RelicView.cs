/*
 * Shows one relic's name and description in its two text fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class RelicView : MonoBehaviour
{
    public Text RelicName;
    public Text RelicDescription;

    public void InitializeRelic(Relic relic)
    {
        RelicName.text = relic.Name;
        RelicDescription.text = relic.Description;
    }

}
