/*
 * Builds card objects in code at a scale fixed per factory. A back-side factory adds only an empty
 * image and never reads card data. A face-side one looks the card up in ClientMetadata's decks,
 * adds a child text for each value, and adds an avatar image loaded from Resources. The generic
 * overload adds one extra component on top.
 */
using Kernel.Deck_;
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds a card's object from the card data: texts "Name", "Cost", "Attack", "Health" and the
/// "Avatar" image, or only the back side.
/// </summary>
public class CardFactory {
    private CardSide side;
    private float scale;

    public CardFactory(CardSide side, float scale = 1) {
        this.side = side;
        this.scale = scale;
    }

    public GameObject getCardByCardInfo(Guid deckId, Guid cardId, string name, CardFactory_Substitute substitute = null) {
        GameObject card = new GameObject(name);
        card.transform.localScale = new Vector3(scale, scale, scale);
        if (side == CardSide.back) {
            card.AddComponent<Image>();
            return card;
        }

        // Both the deck and the card must already be stored in ClientMetadata; an unknown id
        // throws KeyNotFoundException from the dictionary indexer.
        Card info = ClientMetadata.getDeckByDeckId(deckId).cards[cardId];
        addText(card, "Name", info.name);
        addText(card, "Cost", info.cost);
        // A substitute replaces only attack and health, while name, cost and avatar always come
        // from the card: a 3/4 card drawn with a 3/1 substitute shows health 1.
        addText(card, "Attack", substitute == null ? info.attack : substitute.attack);
        addText(card, "Health", substitute == null ? info.health : substitute.health);

        GameObject avatar = new GameObject("Avatar");
        avatar.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/CardAvatars/" + info.avatar);
        avatar.transform.SetParent(card.transform);
        return card;
    }

    public GameObject getCardByCardInfo<T>(Guid deckId, Guid cardId, string name, CardFactory_Substitute substitute = null) where T : Component, new() {
        GameObject card = getCardByCardInfo(deckId, cardId, name, substitute);
        card.AddComponent<T>();
        return card;
    }

    private void addText(GameObject card, string name, object value) {
        GameObject text = new GameObject(name);
        text.AddComponent<Text>().text = Convert.ToString(value);
        text.transform.SetParent(card.transform);
    }
}
