/*
 * Builds every view of the match once, each from the group of scene objects stored under the
 * view's key, and exposes the views as fields for the game manager and both sides' state. The two
 * hands share one class, and so do the two minion areas. They differ only in the name prefix
 * passed in and, for hands, in the card side: my hand face up, the enemy's back up.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scenes.Game.GameManager_.VIEW {
    /// <summary>
    /// The match's views, each built from its group of scene objects. A missing group becomes an
    /// empty dictionary.
    /// </summary>
    internal class ViewDistributor {
        public CanvasElements canvas;
        public PhaseButton_VIEW phaseButton_VIEW;
        public FieldElements field;
        public MoreInfoCard moreInfoCard;
        public CardsInHand_VIEW myHand;
        public CardsInHand_VIEW enemyHand;
        public MinionsOnField_VIEW myMinions;
        public MinionsOnField_VIEW enemyMinions;

        public ViewDistributor(Dictionary<string, Dictionary<string, GameObject>> components) {
            canvas = new CanvasElements(getGroup(components, "canvas"));
            phaseButton_VIEW = new PhaseButton_VIEW(getGroup(components, "phaseButton"));
            field = new FieldElements(getGroup(components, "field"));
            moreInfoCard = new MoreInfoCard(getGroup(components, "moreInfoCard"));
            myHand = new CardsInHand_VIEW(getGroup(components, "myHand"), "MyCard", CardSide.face);
            enemyHand = new CardsInHand_VIEW(getGroup(components, "enemyHand"), "EnemyCard", CardSide.back);
            myMinions = new MinionsOnField_VIEW(getGroup(components, "myMinions"), "MyMinion");
            enemyMinions = new MinionsOnField_VIEW(getGroup(components, "enemyMinions"), "EnemyMinion");
        }

        private static Dictionary<string, GameObject> getGroup(Dictionary<string, Dictionary<string, GameObject>> components, string name) {
            // Without this fallback, the outer indexer would throw KeyNotFoundException for an
            // absent name. PhaseButton_VIEW and the hand and minion views then simply keep a null
            // object instead.
            return components.ContainsKey(name) ? components[name] : new Dictionary<string, GameObject>();
        }
    }
}
