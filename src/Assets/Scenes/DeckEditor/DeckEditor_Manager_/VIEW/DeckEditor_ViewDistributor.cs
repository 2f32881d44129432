/*
 * Splits the deck editor's prefab repository into its four groups and builds one view object per
 * group, which the manager then reaches through these public fields. Unlike the bestiary
 * distributor, a missing group is passed on as null. DeckEditor_Decks, DeckEditor_Cards and
 * DeckEditor_MoreInfoCard return early from their constructors on null, leaving their fields
 * unset.
 */
using Assets.Scenes.DeckEditor.DeckEditor_Manager_.VIEW;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
 

namespace Assets.Scenes.DeckEditor.DeckEditor_Manager_.VIEW {
    public class DeckEditor_ViewDistributor : MonoBehaviour {
        public DeckEditor_Decks decks;
        public DeckEditor_Cards cards;

        public DeckEditor_MoreInfoCard moreInfoCard;

        public DeckEditor_CanvasElements canvasElements;


        public DeckEditor_ViewDistributor(Dictionary<string, Dictionary<string, GameObject>> prefabRepository) {
            Dictionary<string, GameObject> decksComponents = prefabRepository.ContainsKey("decks") ? prefabRepository["decks"] : null;
            decks = new DeckEditor_Decks(decksComponents);



            Dictionary<string, GameObject> cardsComponents = prefabRepository.ContainsKey("cards") ? prefabRepository["cards"] : null;
            cards = new DeckEditor_Cards(cardsComponents);

            Dictionary<string, GameObject> moreInfoCardComponents = prefabRepository.ContainsKey("moreInfoCard") ? prefabRepository["moreInfoCard"] : null;
            moreInfoCard = new DeckEditor_MoreInfoCard(moreInfoCardComponents);

            Dictionary<string, GameObject> canvasElementsComponents = prefabRepository.ContainsKey("canvasElements") ? prefabRepository["canvasElements"] : null;
            canvasElements = new DeckEditor_CanvasElements(canvasElementsComponents);

        }



    }
}
