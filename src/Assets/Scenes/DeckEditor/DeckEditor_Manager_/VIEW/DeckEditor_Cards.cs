/*
 * Renders one page of a deck's cards in the deck editor and keeps the paging controls in step with
 * it. The manager changes the public start index by distance and calls render. render destroys the
 * previous tiles, updates the page label and arrow buttons, and builds a tile for each card id
 * from start up to the clamped finish.
 */
using Kernel;
using Kernel.Deck_;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scenes.DeckEditor.DeckEditor_Manager_.VIEW {
    public class DeckEditor_Cards {
         
        /// <summary>
        /// Index of the first card id on the current page, moved in steps of distance by the
        /// manager.
        /// </summary>
        public int start;
        private int finish;
        /// <summary>
        /// Page size in cards, used both for the window and for the page arithmetic.
        /// </summary>
        public int distance = 10;

        private GameObject  parent;
        private GameObject  pageText;
        private GameObject  popUpHeroSelect;
        private GameObject  leftPageButton;
        private GameObject  rightPageButton;


        private List<Guid> cards;
        private List<GameObject >cardTiles;

        private CardFactory cardFactory;

   



        public DeckEditor_Cards(Dictionary<string, GameObject> prefabs) {
            // A null group leaves every field unset, including cards and the factory.
            if (prefabs == null) {
                return;
            }

            parent = prefabs.ContainsKey("cardsParent") ? prefabs["cardsParent"] : null;
            pageText = prefabs.ContainsKey("pageText") ? prefabs["pageText"] : null;
            popUpHeroSelect = prefabs.ContainsKey("popUpHeroSelect") ? prefabs["popUpHeroSelect"] : null;
            leftPageButton = prefabs.ContainsKey("leftPageButton") ? prefabs["leftPageButton"] : null;
            rightPageButton = prefabs.ContainsKey("rightPageButton") ? prefabs["rightPageButton"] : null;

      
            cardFactory = new CardFactory(CardSide.face, 0.4f);
            cards = new List<Guid>();
        }


        public void render(Deck deck) {

            removeAll();

            cardTiles = new List<GameObject >();

            // Card order follows the order of the deck dictionary's keys, so paging assumes that
            // order is the same on each render.
            cards = deck.cards.Keys.ToList();

            // Example: 25 cards gives 24/10+1 = 3 pages, exactly 20 cards 2 pages, and no cards 1.
            int countPage = ((cards.Count - 1) / distance) + 1;
            // Example: start 20 is page 3.
            int currentPage = start == 0 ? 1 : (start / distance) + 1;
            renderPageText(currentPage, countPage);
            changeVisibilityButtonPage(countPage, currentPage);



            // Example: 25 cards and start 20 give finish 30, clamped to 25, so five tiles are
            // built.
            finish = start + distance;
            if (cards.Count < finish) {
                finish = cards.Count;
            }


            for (int num = start; num < finish; num++) {
                Guid cardId = cards[num];
                // Each tile is named by its card id string. It is kept in cardTiles so the next
                // render can destroy it.
                GameObject card = cardFactory.getCardByCardInfo<DeckEditor_Click>(deck.info.getDeckId(), cardId, cardId.ToString());
                card.gameObject.transform.SetParent(parent.transform);
                cardTiles.Add(card);
            }

        }


        private void changeVisibilityButtonPage(int countPage, int currentPage) {
            // The left button shows whenever start is past the first card. The right one shows
            // while pages remain: page 2 of 3 shows both, page 3 of 3 only the left.
            if (start > 0) {
                leftPageButton.SetActive(true);
            } else {
                leftPageButton.SetActive(false);
            }


            if (currentPage < countPage) {
                rightPageButton.SetActive(true);
            } else {
                rightPageButton.SetActive(false);
            }
        }
        private void renderPageText(int currentPage, int countPage) {
            pageText.GetComponent<Text>().text = $"Страница {currentPage} из {countPage}";
        }



        private void removeAll() {
            // Before the first render there are no tiles to remove.
            if (cardTiles == null) {
                return;
            }


            foreach (GameObject card in cardTiles) {
                UnityEngine.Object.Destroy(card);
            }
            cardTiles.Clear();
        }

    }
}
