using UnityEngine;
using UnityEngine.EventSystems;
using Assets.Scenes.Bestiary.BestiaryManager_;

public class Bestiary_Click : MonoBehaviour, IPointerClickHandler{

	public void OnPointerClick(PointerEventData e){
		// A list item's name is its card id.
		BestiaryManager.showInfoByCardId(this.name);
	}
}
