/// <summary>
/// The face shows the card's numbers and avatar; the back, for the enemy's hand, none of them.
/// </summary>
public enum CardSide {
    face,
    back
}
