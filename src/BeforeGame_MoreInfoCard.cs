/*
 * Shows an enlarged face-side card for a given deck and card id under the choice-deck panel, and
 * removes it again. createMoreInfoCard builds and places the card, and destroyMoreInfoCard
 * destroys whichever card the field currently holds.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class BeforeGame_MoreInfoCard : MonoBehaviour{
	private GameObject largeCard;
	private GameObject panelChoiceDeck;
	private CardFactory cardFactory;

	public BeforeGame_MoreInfoCard(Dictionary<string, GameObject> prefabs){
		largeCard = prefabs.ContainsKey("largeCard") ? prefabs["largeCard"] : null;
		panelChoiceDeck = prefabs.ContainsKey("panelChoiceDeck") ? prefabs["panelChoiceDeck"] : null;
		cardFactory = new CardFactory(CardSide.face);
	}

	public void createMoreInfoCard(Guid deckId, Guid cardId) {
		// Replaces whatever largeCard held, including the prefab from the constructor, so only the
		// latest card can be destroyed later.
		largeCard = cardFactory.getCardByCardInfo(deckId, cardId, cardId.ToString(), null);
		largeCard.transform.parent = panelChoiceDeck.transform;
		reviewPositionLargeCard();
	}

	public void destroyMoreInfoCard() {
		if (largeCard == null) {
			return;
		}
		Destroy(largeCard);
		largeCard = null;
	}

	private void reviewPositionLargeCard() {
		largeCard.transform.localPosition = new Vector3(-100, 0f, 0f);
	}
}
