/*
 * Highlights a dropdown on hover. On pointer enter it tints the dropdown's Arrow child with the
 * hover color and shows a Border object under the dropdown's parent; on exit it restores ownColor
 * and hides the Border. Both handlers start from the object the pointer entered and, when that
 * object is a child, first climb to the nearest ancestor named Dropdown.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ChangeDropdownColorForArrow : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler {
    public Color ownColor;
    public Color afterMouseHoverColor;

    public void OnPointerEnter(PointerEventData eventData) {
        var tempGameObject = eventData.pointerEnter;
        // With no entered object there is nothing to recolor.
        if (tempGameObject == null)
            return;
        switch (tempGameObject.name) {
            case "Dropdown":
                tempGameObject.transform.Find("Arrow").GetComponent<Image>().color = afterMouseHoverColor;
                tempGameObject.transform.parent.gameObject.transform.Find("Border").gameObject.SetActive(true);
                break;
            default:
                // Walks up the parents until it reaches an object named Dropdown; the hovered
                // object must lie under one, since the loop has no other stop.
                while (!tempGameObject.name.Equals("Dropdown")) {
                    tempGameObject = tempGameObject.transform.parent.gameObject;
                }

                tempGameObject.transform.Find("Arrow").GetComponent<Image>().color = afterMouseHoverColor;
                tempGameObject.transform.parent.gameObject.transform.Find("Border").gameObject.SetActive(true);
                break;
        }
    }

    public void OnPointerExit(PointerEventData eventData) {
        // Exit also reads pointerEnter, so the same Dropdown lookup applies.
        var tempGameObject = eventData.pointerEnter;
        if (tempGameObject == null)
            return;
        switch (tempGameObject.name) {
            case "Dropdown":
                tempGameObject.transform.Find("Arrow").GetComponent<Image>().color = ownColor;
                tempGameObject.transform.parent.gameObject.transform.Find("Border").gameObject.SetActive(false);
                break;
            default:
                while (!tempGameObject.name.Equals("Dropdown")) {
                    tempGameObject = tempGameObject.transform.parent.gameObject;
                }

                tempGameObject.transform.Find("Arrow").GetComponent<Image>().color = ownColor;
                tempGameObject.transform.parent.gameObject.transform.Find("Border").gameObject.SetActive(false);
                break;
        }
    }
}
