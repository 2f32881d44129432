/*
 * Entry point of the match scene. Awake packs the objects assigned in the Inspector into nested
 * dictionaries, the outer key naming a view and the inner key the role that view looks up. It then
 * passes them to GameManager.createObj. Update afterwards empties the server's message queue once
 * per frame, so every state change is applied from Unity's frame loop.
 */
using Assets.Scenes.Game.GameManager_;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scenes.Game {
    /// <summary>
    /// Game scene. Gathers the scene references set in the Inspector by view, hands them to the
    /// game manager, and passes it the server's messages every frame.
    /// </summary>
    public class GameRoot : MonoBehaviour {
        [SerializeField] private GameObject myHealth;
        [SerializeField] private GameObject myMithril;
        [SerializeField] private GameObject myHeroAvatar;
        [SerializeField] private GameObject enemyHealth;
        [SerializeField] private GameObject enemyMithril;
        [SerializeField] private GameObject enemyHeroAvatar;

        [SerializeField] private GameObject phaseButton;

        [SerializeField] private GameObject fieldRoot;
        [SerializeField] private GameObject tilesOfTheChoice;
        [SerializeField] private GameObject portalArea;

        [SerializeField] private GameObject moreInfoCardRoot;

        [SerializeField] private GameObject myHand;
        [SerializeField] private GameObject enemyHand;
        [SerializeField] private GameObject myMinions;
        [SerializeField] private GameObject enemyMinions;

        /// <summary>
        /// Unity runs Awake before this object's first Update, so the manager and its views exist
        /// before takeServerMessages is first called.
        /// </summary>
        void Awake() {
            Dictionary<string, Dictionary<string, GameObject>> components = new Dictionary<string, Dictionary<string, GameObject>>();

            // The inner keys must match the names the views look up. PhaseButton_VIEW and the hand
            // and minion views, for example, take null for a key they don't find, rather than
            // failing here.
            components.Add("canvas", new Dictionary<string, GameObject> {
                { "myHealth", myHealth },
                { "myMithril", myMithril },
                { "myHeroAvatar", myHeroAvatar },
                { "enemyHealth", enemyHealth },
                { "enemyMithril", enemyMithril },
                { "enemyHeroAvatar", enemyHeroAvatar },
            });
            components.Add("phaseButton", new Dictionary<string, GameObject> { { "phaseButton", phaseButton } });
            components.Add("field", new Dictionary<string, GameObject> {
                { "root", fieldRoot },
                { "tilesOfTheChoice", tilesOfTheChoice },
                { "portalArea", portalArea },
            });
            components.Add("moreInfoCard", new Dictionary<string, GameObject> { { "root", moreInfoCardRoot } });
            // Each hand and each minion area gets its own one-entry group under "parent", the
            // single key both of those view classes read.
            components.Add("myHand", new Dictionary<string, GameObject> { { "parent", myHand } });
            components.Add("enemyHand", new Dictionary<string, GameObject> { { "parent", enemyHand } });
            components.Add("myMinions", new Dictionary<string, GameObject> { { "parent", myMinions } });
            components.Add("enemyMinions", new Dictionary<string, GameObject> { { "parent", enemyMinions } });

            GameManager.createObj(components);
        }

        void Update() {
            GameManager.takeServerMessages();
        }
    }
}
