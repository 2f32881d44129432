using UnityEngine;
using UnityEngine.EventSystems;
using System;

public class BeforeGame_Click : MonoBehaviour, IPointerClickHandler{

	public void OnPointerClick(PointerEventData e){
		// A deck tile's name is its deck id.
		BeforeGame_root.selectDeck(new Guid(this.name));
	}
}
