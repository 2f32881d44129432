/*
 * Returns to the main menu scene when this object is clicked with any pointer button.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Assets.Scenes.DeckEditor.DeckEditor_Manager_;

public class EndMatch_click : MonoBehaviour, IPointerClickHandler{

    public void OnPointerClick(PointerEventData e){
        SceneManager.LoadScene("Scenes/MainMenu/MainMenu");
    }
}
