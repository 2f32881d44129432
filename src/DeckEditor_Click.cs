/*
 * Turns a click on a card into a deck editor action, using the object's name as the card id.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Assets.Scenes.DeckEditor.DeckEditor_Manager_;
using System;

public class DeckEditor_Click : MonoBehaviour, IPointerClickHandler{

	public void OnPointerClick(PointerEventData e){
		// The name must be a GUID string; otherwise the Guid constructor throws FormatException.
		Guid cardId = new Guid(this.name);
		switch (e.button) {
			case PointerEventData.InputButton.Left:
                if (DeckEditor_Manager.isEditDeckMode) {
                    DeckEditor_Manager.addCardDeck(cardId);
                } else {
                    DeckEditor_Manager.moreInfoCard(cardId);
                }
			break;
			case PointerEventData.InputButton.Right:
				DeckEditor_Manager.moreInfoCard(cardId);
			break;
		}
	}
}
