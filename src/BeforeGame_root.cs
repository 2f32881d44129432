using Assets.Scenes.DeckEditor.DeckEditor_Manager_.VIEW;
using Kernel;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// BeforeGame scene: the user's decks as tiles (the template carries BeforeGame_Click), the chosen
/// deck's first card large, and the search for a match with that deck.
/// </summary>
public class BeforeGame_root : MonoBehaviour{
    [SerializeField]private GameObject panelChoiceDeck;
    [SerializeField]private GameObject deckTemplate;
    [SerializeField]private GameObject spinner;

    private static BeforeGame_MoreInfoCard moreInfoCard;

    void Awake(){
        ClientMetadata.beforeGame_selectedDeckId = Guid.Empty;
        moreInfoCard = new BeforeGame_MoreInfoCard(new Dictionary<string, GameObject> { { "panelChoiceDeck", panelChoiceDeck } });

        DeckEditor_Decks decks = new DeckEditor_Decks(new Dictionary<string, GameObject> {
            { "decksParent", panelChoiceDeck },
            { "decksDeckTemplate", deckTemplate }
        });
        decks.render(ClientMetadata.userInfo.decks.value);
    }

    public static void selectDeck(Guid deckId){
        ClientMetadata.beforeGame_selectedDeckId = deckId;
        moreInfoCard.destroyMoreInfoCard();
        moreInfoCard.createMoreInfoCard(deckId, ClientMetadata.getDeckByDeckId(deckId).cards.Keys.First());
    }

    /// <summary>
    /// Without a chosen deck nothing is sent.
    /// </summary>
    public void findMatch(){
        if (ClientMetadata.beforeGame_selectedDeckId == Guid.Empty) {
            return;
        }
        API.sendWebSocket(new { type = "findMatch", deckId = ClientMetadata.beforeGame_selectedDeckId });
        spinner.SetActive(true);
    }

    void Update(){
        // The first game state stays queued for the Game scene.
        if (API.hasWebSocketMessage()) {
            SceneManager.LoadScene("Scenes/Game/Game");
        }
    }
}
