/*
 * Unity entry point of the bestiary scene. On Awake it gathers its inspector-assigned objects into
 * the nested map that BestiaryManager.createObj expects, then hooks the filter field so each text
 * change refilters the list. The public click handlers switch decks, repaint the two deck buttons
 * and clear the filter. The back handler loads the main menu scene by path.
 */
using Assets.Scenes.Bestiary.BestiaryManager_;
using Kernel;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Assets.Scenes.Bestiary {
    public class BestiaryRoot : MonoBehaviour
    {
        public GameObject cardListContent;

        public GameObject cardPreview;
        public GameObject cardDescription;

        public GameObject plantButton;
        public GameObject undeadButton;

        public GameObject filterInputField;
           

        void Awake()
        {
            Dictionary<string, Dictionary<string, GameObject>> components = new Dictionary<string, Dictionary<string, GameObject>>();

            // The outer keys "CardListRender" and "CardInfoRender" are the ones
            // BestiaryViewDistributor reads. The inner keys must match the names the renderers
            // look up.
            Dictionary<string, GameObject> cardListRender = new Dictionary<string, GameObject> {
                { "cardListContent", cardListContent }
            };

            components.Add("CardListRender", cardListRender);


            Dictionary<string, GameObject> cardInfoRender = new Dictionary<string, GameObject> {
                { "cardPreview", cardPreview },
                { "cardDescription", cardDescription },
            };

            components.Add("CardInfoRender", cardInfoRender);



            BestiaryManager.createObj(components);

            // Registered after createObj, so the view exists before the first onValueChanged
            // fires.
            filterInputField.GetComponent<InputField>().onValueChanged.AddListener(delegate {
                onFilterCards();
            });
        }

 

        private void onFilterCards() {
            BestiaryManager.filterCardList(filterInputField.GetComponent<InputField>().text);
        }


        public void onClickPlantButton() {
            // Passes the button object's name as the deck name, so the object must be named
            // "plants" for the deck to switch.
            BestiaryManager.changeDeckToList(plantButton.name);

            // Both buttons are reset to white before the clicked one gets the highlight colour, so
            // only one stays highlighted.
            plantButton.GetComponent<Image>().color = Color.white;
            undeadButton.GetComponent<Image>().color = Color.white;
            plantButton.GetComponent<Image>().color = new Color32(240, 185, 55, 255);

            // When the field held text, clearing it raises onValueChanged, which runs
            // onFilterCards with an empty filter on the freshly rendered list.
            filterInputField.GetComponent<InputField>().text = "";
        }


        public void onClickUndeadButton() {
            BestiaryManager.changeDeckToList(undeadButton.name);

            plantButton.GetComponent<Image>().color = Color.white;
            undeadButton.GetComponent<Image>().color = Color.white;
            undeadButton.GetComponent<Image>().color = new Color32(240, 185, 55, 255);

            filterInputField.GetComponent<InputField>().text = "";

        }


        public void onClickBackButton() {
            SceneManager.LoadScene("Scenes/MainMenu/MainMenu");
        }






    }
}
