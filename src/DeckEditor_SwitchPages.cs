/*
 * Exposes the static DeckEditor_Manager actions as instance methods so UI events can call them:
 * paging left and right, switching between edit and select mode, and closing the card detail view.
 */
using UnityEngine;
using Assets.Scenes.DeckEditor.DeckEditor_Manager_;

public class DeckEditor_SwitchPages : MonoBehaviour{

	public void renderRight(){
		DeckEditor_Manager.renderRight();
	}

	public void renderLeft(){
		DeckEditor_Manager.renderLeft();
	}

    public void switchToEditDeckMode() {
        DeckEditor_Manager.switchToEditDeckMode();
    }

    public void selectDeckMode() {
        DeckEditor_Manager.selectDeckMode();
    }

    public void dectroyMoreInfoCard() {
        DeckEditor_Manager.dectroyMoreInfoCard();
    }
}
