/*
 * Splits the scene's component map into the two groups read by the card list and card info
 * renderers, and builds one renderer per group. A missing group key yields an empty dictionary
 * instead of null, so each renderer is still constructed.
 */
using Assets.Scenes.Bestiary.BestiaryManager_.VIEW.childs;
using System.Collections.Generic;
using UnityEngine;
 
namespace Assets.Scenes.Bestiary.BestiaryManager_.VIEW {
    internal class BestiaryViewDistributor
    {
        public CardListRender cardListRender;
        public CardInfoRender cardInfoRender; 

        
        public BestiaryViewDistributor( Dictionary<string, Dictionary<string, GameObject>> components ){

            Dictionary<string, GameObject> cardListRenderComponents = components.ContainsKey("CardListRender") ? components["CardListRender"] : new Dictionary<string, GameObject>();
            cardListRender = new CardListRender( cardListRenderComponents );

            Dictionary<string, GameObject> cardInfoRenderComponents = components.ContainsKey("CardInfoRender") ? components["CardInfoRender"] : new Dictionary<string, GameObject>();
            cardInfoRender = new CardInfoRender(   cardInfoRenderComponents );

         }

    }
}
