/*
 * Clickable scene entry that shows a scene's name and uses an Outline for hover and selection
 * highlighting. Clicks are passed to the RunController found on a parent object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SceneView : MonoBehaviour, IPointerClickHandler, IPointerExitHandler, IPointerEnterHandler
{
    bool Selected;

    public Text SceneName;

    public void InitializeScene(GameScene Scene) 
    { 
        SceneName.text = Scene.GetName();
    }

    /// <summary>
    /// Selected shows a blue outline. Unselected disables the outline and resets its color to
    /// black, so a later hover shows black.
    /// </summary>
    public void SetNewState(bool _selected) 
    {
        Selected = _selected;
        if (Selected)
        {
            GetComponent<Outline>().enabled = true;
            GetComponent<Outline>().effectColor = Color.blue;
        }
        else
        {
            GetComponent<Outline>().enabled = false;
            GetComponent<Outline>().effectColor = Color.black;
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        // Hover toggles the outline only while unselected, so moving the pointer away never turns
        // off a selected entry's blue outline.
        if (!Selected)
        {
            GetComponent<Outline>().enabled = true;
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (!Selected)
        {
            GetComponent<Outline>().enabled = false;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        GetComponentInParent<RunController>().SceneSelected(this);
    }

    public void RemoveView()
    {
        Destroy(this.gameObject);
    }
}
