/*
 * On a mouse press, reads a number from the tile's own name and a location type from its parent's
 * name. It then passes both to GameManager.moveMinion.
 */
using System;
using Kernel;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Assets.Scenes.Game.GameManager_.BEHAVIOR.field {
    public class TilesOfTheChoice_Tile_BEHAVIOR : MonoBehaviour  
    {

        private void OnMouseDown() {
            // Takes the text after the first '~' in the name. Convert.ToInt32 throws if that text
            // is not an integer.
            int letter = Convert.ToInt32(this.name.Split('~')[1]);


            string type = ID.getIdInfo(this.transform.parent.name)["Type"];

            // "camp" and "portal" map to their own locations; any other type falls back to deck.
            ENTITY_ON_FIELD_LOCATION_TYPE locationType = type == "camp" ? ENTITY_ON_FIELD_LOCATION_TYPE.camp :
                                                         type == "portal" ? ENTITY_ON_FIELD_LOCATION_TYPE.portal :
                                                         ENTITY_ON_FIELD_LOCATION_TYPE.deck;

            GameManager.moveMinion(locationType, letter);
             
        }



    }
}
