/*
 * Recolors an option's text. Hovering colors the Text on the entered object and leaving restores
 * ownColor, while selection and deselection switch the first Text on this object or its children
 * between selectedColor and ownColor.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ChangePossibleValuesColor : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, ISelectHandler, IDeselectHandler {
    public Color ownColor;
    public Color afterMouseHoverColor;
    public Color selectedColor;

    public void OnPointerEnter(PointerEventData eventData) {
        // The entered object itself must carry a Text component.
        eventData.pointerEnter.GetComponent<Text>().color = afterMouseHoverColor;
    }

    public void OnPointerExit(PointerEventData eventData) {
        eventData.pointerEnter.GetComponent<Text>().color = ownColor;
    }

    /// <summary>
    /// Select is implemented explicitly, deselect as a public method; the event system calls both.
    /// </summary>
    void ISelectHandler.OnSelect(BaseEventData eventData) {
        gameObject.GetComponentInChildren<Text>().color = selectedColor;
    }

    public void OnDeselect(BaseEventData eventData) {
        gameObject.GetComponentInChildren<Text>().color = ownColor;
    }
}
