/*
 * Switches the deck editor screen between two layouts by toggling four objects taken from a prefab
 * dictionary. Edit mode shows the back button and the card view and hides deck creation and
 * selection; select mode does the opposite.
 */
using System.Collections.Generic;
using UnityEngine;

public class DeckEditor_CanvasElements{
    private GameObject createDeckButton;
    private GameObject viewCardDeck;
    private GameObject backSelectionDeckButton;
    private GameObject selectDeck;

    public DeckEditor_CanvasElements(Dictionary<string, GameObject> prefabs) {
        // With a null dictionary every field stays null, so the mode methods cannot then be used.
        if (prefabs == null) {
            return;
        }
        createDeckButton = prefabs.ContainsKey("createDeckButton") ? prefabs["createDeckButton"] : null;
        viewCardDeck = prefabs.ContainsKey("viewCardDeck") ? prefabs["viewCardDeck"] : null;
        backSelectionDeckButton = prefabs.ContainsKey("backSelectionDeckButton") ? prefabs["backSelectionDeckButton"] : null;
        selectDeck = prefabs.ContainsKey("selectDeck") ? prefabs["selectDeck"] : null;
    }

    public void editDeckMode() {
        createDeckButton.SetActive(false);
        selectDeck.SetActive(false);
        backSelectionDeckButton.SetActive(true);
        viewCardDeck.SetActive(true);
    }

    public void selectDeckMode() {
        backSelectionDeckButton.SetActive(false);
        viewCardDeck.SetActive(false);
        createDeckButton.SetActive(true);
        selectDeck.SetActive(true);
    }
}
