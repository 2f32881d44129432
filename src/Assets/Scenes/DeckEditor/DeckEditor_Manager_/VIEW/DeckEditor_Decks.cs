/*
 * Shows the user's decks as tiles cloned from a template and marks one of them as active. render
 * destroys the old tiles and builds one per deck in the dictionary, naming each tile by the deck's
 * id. setActiveDeck relies on that naming to find the tile whose id matches and turn on only its
 * border.
 */
using Kernel.Deck_;
using Kernel;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scenes.DeckEditor.DeckEditor_Manager_.VIEW {
    public class DeckEditor_Decks   {

         
        GameObject  parent;
        GameObject  deckTemplate;

        private List<GameObject> deckTiles;
         

        private Dictionary<Guid, int> newDeck;
        private Dictionary<Guid, int> cardsUser;


        public DeckEditor_Decks(Dictionary<string, GameObject> prefabs) {
            if (prefabs == null) {
                return;
            }

            parent = prefabs.ContainsKey("decksParent") ? prefabs["decksParent"] : null;
            // The template needs child objects named "Title", "Avatar" and "Border", because they
            // are looked up by name.
            deckTemplate = prefabs.ContainsKey("decksDeckTemplate") ? prefabs["decksDeckTemplate"] : null;
  
            newDeck = new Dictionary<Guid, int>();
            cardsUser = new Dictionary<Guid, int>();

        }
        public void setActiveDeck(Guid deckId) {
            // Before the first render there are no tiles, so the call does nothing.
            if(deckTiles == null) {
                return;
            }

            foreach (GameObject deckTile in deckTiles) {
                // Parses the tile name back into a Guid. This works because getFilledDeckTemplate
                // names each tile with the deck id.
                bool isActive = new Guid (deckTile.name) == deckId;
                deckTile.transform.Find("Border").gameObject.SetActive(isActive);
            }
        }
        public void render(Dictionary<Guid, Deck> decksByDeckId) {
            removeAll();
            deckTiles = new List<GameObject>();

            foreach (Guid deckId in decksByDeckId.Keys) {

                Deck deck = decksByDeckId[deckId];
                GameObject deckTile = getFilledDeckTemplate(deck);

                deckTile.gameObject.transform.SetParent(parent.transform);
                deckTiles.Add(deckTile);
            }
        }


        private GameObject getFilledDeckTemplate(Deck deck) {
            // Instantiate makes a new copy each time, so the template object itself stays
            // reusable.
            GameObject item = UnityEngine.Object.Instantiate(deckTemplate);


            item.name = deck.info.getDeckId().ToString();
            item.transform.Find("Title").gameObject.GetComponent<Text>().text = deck.info.getDisplayName();


            // The sprite comes from the Resources folder under Images/CardAvatars. Resources.Load
            // returns null when no sprite exists at that path, leaving the avatar without an
            // image.
            string avatarPath = "Images/CardAvatars/" + deck.hero.getAvatar();

            item.transform.Find("Avatar").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>(avatarPath); 



            return item;
        }

        private void removeAll() {
            if (deckTiles == null) {
                return;
            }


            foreach (GameObject card in deckTiles) {
                // Unity destroys these at the end of the frame, so old tiles can still exist
                // briefly alongside the new ones.
                UnityEngine.Object.Destroy(card);
            }
            deckTiles.Clear();
        }
    }
}
