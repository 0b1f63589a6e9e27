/*
 * Shows one character class for selection: name, upper-cased relic description and an icon loaded
 * from Resources by class name. A click hands this view to the ClassSelectionController on an
 * ancestor, and SetNewState drives the outline; pointer enter and exit do nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ClassView : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    public Text ClassName;
    public Text ModifierText;
    public Image ClassIcon;

    private ClassViewState CurrentState;

    public void InitializeClass(CharacterClass _class)
    {
        ClassName.text = _class.Name;
        // Needs a non-null relic, so a class whose CharacterRelic is null throws here.
        ModifierText.text = _class.CharacterRelic.Description.ToUpper();
        var icon = Resources.Load<Sprite>($"Images/Classes/{_class.Name}");
        // E.g. Time Mage loads Images/Classes/Time Mage; if no sprite is found the prefab's icon
        // stays.
        if(icon != null)
        {
            ClassIcon.overrideSprite = icon;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        GetComponentInParent<ClassSelectionController>().SelectClass(this);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
    }

    public void OnPointerExit(PointerEventData eventData)
    {
    }

    /// <summary>
    /// Only the Selected state shows a blue outline; any other state hides it.
    /// </summary>
    public void SetNewState(ClassViewState _state)
    {
        CurrentState = _state;
        if(CurrentState == ClassViewState.Selected)
        {

            GetComponent<Outline>().enabled = true;
            GetComponent<Outline>().effectColor = Color.blue;
        }
        else
        {
            GetComponent<Outline>().enabled = false;
            GetComponent<Outline>().effectColor = Color.white;
        }
    }

    public void RemoveView()
    {
        Destroy(gameObject);
    }
}
