/*
 * Unity entry point of the deck editor scene. Awake copies the inspector-assigned objects into a
 * two-level dictionary grouped as decks, cards, moreInfoCard and canvasElements, then hands it to
 * DeckEditor_Manager.createObj. createObj renders immediately, so these references need to be set
 * before the scene starts. The string keys form a contract with the view constructors that read
 * them; a renamed key makes the reader get null.
 */
using Assets.Scenes.DeckEditor.DeckEditor_Manager_;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scenes.DeckEditor {
    public class DeckEditor_Root : MonoBehaviour {

        /// <summary>
        /// SerializeField exposes these private fields to the inspector without making them public.
        /// </summary>
        [SerializeField]
        private GameObject decksContent;

        [SerializeField]
        private GameObject decksTemplate;
          
        [SerializeField]
        private GameObject cardsContent;
        [SerializeField]
        private GameObject pageText;

        [SerializeField]
        private GameObject popUpHeroSelect;

        [SerializeField]
        private GameObject leftPageButton;
        [SerializeField]
        private GameObject rightPageButton;

        [SerializeField]
        private GameObject popUpMoreInfoCard;

        [SerializeField]
        private GameObject cardСontainer;
        [SerializeField]
        private GameObject infoCard;
        [SerializeField]
        private GameObject card;

        [SerializeField]
        private GameObject createDeckButton;
        [SerializeField]
        private GameObject viewCardDeck;
        [SerializeField]
        private GameObject backSelectionDeckButton;
        [SerializeField]
        private GameObject selectDeck;




  
        void Awake() {
            Dictionary<string, Dictionary<string, GameObject> >prefabRepository = new Dictionary<string, Dictionary<string, GameObject>>();



            Dictionary<string, GameObject> decks = new Dictionary<string, GameObject>();

            // Dictionary.Add throws on a duplicate key, so each key may appear only once per
            // group.
            decks.Add("decksParent", decksContent);
            decks.Add("decksDeckTemplate", decksTemplate);

            prefabRepository.Add("decks", decks);


            Dictionary<string, GameObject> cards = new Dictionary<string, GameObject>();

            cards.Add("cardsParent", cardsContent);
            cards.Add("pageText", pageText);
            cards.Add("popUpHeroSelect", popUpHeroSelect);

            // The arrow buttons go to the cards view, which shows or hides them on each render.
            cards.Add("leftPageButton", leftPageButton);
            cards.Add("rightPageButton", rightPageButton);

            prefabRepository.Add("cards", cards);


            Dictionary<string, GameObject> moreInfoCard = new Dictionary<string, GameObject>();

            moreInfoCard.Add("popUpMoreInfoCard", popUpMoreInfoCard);
            moreInfoCard.Add("cardСontainer", cardСontainer);
            moreInfoCard.Add("card", card);
            moreInfoCard.Add("infoCard", infoCard);

            prefabRepository.Add("moreInfoCard", moreInfoCard);


            Dictionary<string, GameObject> canvasElements = new Dictionary<string, GameObject>();

            canvasElements.Add("createDeckButton", createDeckButton);
            canvasElements.Add("viewCardDeck", viewCardDeck);
            canvasElements.Add("backSelectionDeckButton", backSelectionDeckButton);
            canvasElements.Add("selectDeck", selectDeck);

            prefabRepository.Add("canvasElements", canvasElements);


            // Called last, so every group is in the repository when the view distributor splits
            // it.
            DeckEditor_Manager.createObj(prefabRepository);

        }



    }
}
