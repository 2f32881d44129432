/// <summary>
/// A minion's current numbers, shown instead of its card's.
/// </summary>
public class CardFactory_Substitute {
    public int attack;
    public int health;

    public CardFactory_Substitute(int attack, int health) {
        this.attack = attack;
        this.health = health;
    }
}
