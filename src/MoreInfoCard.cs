/*
 * Shows at most one enlarged face-side card under the root object. createMoreInfoCard builds it,
 * named moreInfoCard and placed 250 units left of root, and does nothing while a card is already
 * shown. destroyMoreInfoCard removes it and clears the field so another can be created.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

class MoreInfoCard : MonoBehaviour{
	private GameObject root;
	private GameObject largeCard;
	private CardFactory cardFactory;

	public MoreInfoCard(Dictionary<string, GameObject> prefabs){
		root = prefabs.ContainsKey("root") ? prefabs["root"] : null;
		largeCard = null;
		cardFactory = new CardFactory(CardSide.face);
	}

	public void createMoreInfoCard(Guid deckId, Guid cardId, CardFactory_Substitute substitute) {
		if(largeCard != null){
			return;
		}
		largeCard = cardFactory.getCardByCardInfo(deckId, cardId, "moreInfoCard", substitute);
		largeCard.transform.parent = root.transform;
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
		largeCard.transform.localPosition = new Vector3(-250, 0f, 0f);
	}
}
