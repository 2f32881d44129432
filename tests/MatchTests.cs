using Assets.Scenes.Game.GameManager_.BEHAVIOR.field;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MatchTests : Play {
    private const string undead = "00000000-0000-0000-0000-000000000002";
    private const string skeleton = "00000000-0000-0000-0002-000000000001";
    private const string zombie = "00000000-0000-0000-0002-000000000002";
    private const string vampire = "00000000-0000-0000-0002-000000000003";
    private const string myMinion = "ID#MyMinion#*/Minion";
    private const string portalTile = "ID#portal#tilesOfTheChoice/Tile~1";

    private void startMatch(params string[] cards) {
        run("call startGameButton", "click " + undead, "call findMatch");
        // The server's first state comes later than the scene change, so the wait also needs cards
        // in the hand before any card can be clicked.
        waitFor(() => host.scene == "Game" && children("myHand").Count > 0);
        // Each card GUID turns into a click on that card in my hand.
        run(cards.Select(card => "click ID#MyCard#" + card).ToArray());
    }

    private bool tilesShown(string location) {
        // Selecting a minion adds tile sets to fieldRoot, one per location, named
        // ID#<location>#tilesOfTheChoice; a move removes them again.
        return children("fieldRoot").Any(child => child.name == "ID#" + location + "#tilesOfTheChoice");
    }

    [Fact]
    public void choosingADeckShowsItsFirstCardLargeOnceAndFindMatchNeedsIt() {
        run("call startGameButton", "call findMatch");
        // Without a chosen deck, findMatch does not start the spinner.
        Assert.False(active("spinner"));
        run("click 00000000-0000-0000-0000-000000000001", "click " + undead);
        Assert.Equal(new Guid(undead), ClientMetadata.beforeGame_selectedDeckId);
        // Two decks were clicked, yet only one large card follows the two deck tiles: the first
        // card of the last deck chosen.
        Assert.Equal(new[] { "00000000-0000-0000-0000-000000000001", undead, skeleton }, children("panelChoiceDeck").Select(child => child.name));
    }

    [Fact]
    public void findingAMatchTurnsTheSpinnerUntilTheFirstStateOpensTheGame() {
        run("call startGameButton", "click " + undead);
        Transform spinner = host.find("spinner").transform;
        run("call findMatch");
        Assert.True(spinner.gameObject.activeSelf);
        // A negative z angle shows the spinner has already turned.
        Assert.True(spinner.localEulerAngles.z < 0);
        waitFor(() => host.scene == "Game");
    }

    [Fact]
    public void theFirstStateShowsBothSides() {
        startMatch();
        // Both sides start with 20 health and 3 mithril.
        Assert.Equal(new[] { "20", "3", "20", "3" }, new[] { "myHealth", "myMithril", "enemyHealth", "enemyMithril" }.Select(text));
        Assert.Equal("Images/CardAvatars/hero_plants", host.find("enemyHeroAvatar").GetComponent<Image>().sprite.name);
        Assert.Equal("Скелет", text($"ID#MyCard#{skeleton}/Name"));
        Assert.Equal(5, children("myHand").Count);
        // The enemy's hand cards have no child objects, so none of their faces are built.
        Assert.All(children("enemyHand"), card => Assert.Empty(card.transform));
        Assert.Equal(5, children("enemyHand").Count);
        Assert.Equal("Лиана", text("ID#EnemyMinion#*/Minion/Name"));
        Assert.Equal("Атака", text("phaseButton"));
    }

    [Fact]
    public void aCardIsPlayedOnlyInTheAttackPhase() {
        startMatch(vampire);
        // Playing the vampire takes all 3 mithril, leaves 4 of the 5 cards in hand and puts one
        // minion on the field.
        Assert.Equal("0", text("myMithril"));
        Assert.Equal(4, children("myHand").Count);
        Assert.Single(children("myMinions"));

        // From Attack, four clicks pass through Protection, Wait and Attack and end on Protection,
        // where clicking the skeleton leaves the hand at 4.
        run("click phaseButton", "click phaseButton", "click phaseButton", "click phaseButton", "click ID#MyCard#" + skeleton);
        Assert.Equal("Защита", text("phaseButton"));
        Assert.Equal(4, children("myHand").Count);
    }

    [Fact]
    public void hoveringShowsMyCardOrAMinionLarge() {
        startMatch(vampire);
        run("enter ID#MyCard#" + zombie);
        // Entering a card builds moreInfoCard under moreInfoCardRoot, and exiting removes it;
        // minions get the same treatment.
        Assert.Equal("Зомби", text("moreInfoCardRoot/moreInfoCard/Name"));
        run("exit ID#MyCard#" + zombie);
        Assert.Empty(children("moreInfoCardRoot"));
        run("enter " + myMinion);
        Assert.Equal("7", text("moreInfoCardRoot/moreInfoCard/Attack"));
        run("exit " + myMinion, "enter ID#EnemyMinion#*/Minion");
        Assert.Equal("Лиана", text("moreInfoCardRoot/moreInfoCard/Name"));
    }

    [Fact]
    public void thePhaseButtonGoesAttackProtectionWaitAttack() {
        startMatch(vampire);
        run("click phaseButton");
        Assert.Equal("Защита", text("phaseButton"));
        // The portal area shows only during the protection phase and is gone again once Attack
        // returns.
        Assert.True(active("fieldRoot/portalArea"));
        run("click phaseButton");
        Assert.Equal("Ожидание", text("phaseButton"));
        run("click phaseButton");
        Assert.Equal("Атака", text("phaseButton"));
        // The new attack phase brings mithril from 0 to 1.
        Assert.Equal("1", text("myMithril"));
        Assert.DoesNotContain(children("fieldRoot"), child => child.name == "portalArea");
    }

    [Fact]
    public void aSelectedMinionMovesToTheClickedTile() {
        startMatch(vampire);
        // "down" is a mouse-down; selecting my minion shows both portal and camp tiles.
        run("down " + myMinion);
        Assert.True(tilesShown("portal") && tilesShown("camp"));
        run("down ID#camp#tilesOfTheChoice/Tile~2");
        Assert.False(tilesShown("portal") || tilesShown("camp"));
        // The move puts the minion under the chosen tile, whose local position is (2, 0, 1).
        Assert.Equal(new Vector3(2, 0, 1), host.find(myMinion).transform.parent.localPosition);

        run("click phaseButton", "click phaseButton", "click phaseButton", "down " + myMinion);
        Assert.True(tilesShown("portal"));
        Assert.False(tilesShown("camp"));
    }

    [Fact]
    public void minionsAreNotSelectedOnADoubleClickTheEnemysAMovedOneOrWhileWaiting() {
        startMatch(skeleton, zombie);
        MinionOnField_BEHAVIOR minion = host.find(myMinion).GetComponent<MinionOnField_BEHAVIOR>();
        // Two mouse-downs in quick succession count as a double click and do not select the
        // minion.
        minion.OnMouseDown();
        minion.OnMouseDown();
        run("wait 0.3", "down ID#EnemyMinion#*/Minion");
        Assert.False(tilesShown("portal"));

        // Once it has moved into the portal, the same minion cannot be selected again.
        run("down " + myMinion, "down " + portalTile, "down " + myMinion);
        Assert.False(tilesShown("portal"));

        // Two clicks reach the wait phase, in which my second minion cannot be selected either.
        run("click phaseButton", "click phaseButton", $"down {children("myMinions")[1].name}/Minion");
        Assert.Equal("Ожидание", text("phaseButton"));
        Assert.False(tilesShown("portal"));
    }

    [Fact]
    public void movingIntoThePortalUntilTheEnemyFallsWinsTheMatch() {
        startMatch(vampire);
        for (int round = 0; round < 2; round++) {
            // Each round the vampire enters the portal and a full phase cycle follows.
            run("down " + myMinion, "down " + portalTile, "click phaseButton", "click phaseButton", "click phaseButton");
        }
        // Two hits of 7 take the enemy from 20 to 6 health, so a third ends the match.
        Assert.Equal("6", text("enemyHealth"));
        run("down " + myMinion, "down " + portalTile);
        Assert.Equal("EndMatch", host.scene);
        Assert.True(active("winForm"));
        Assert.False(active("loseForm"));
    }

    [Fact]
    public void theCloseButtonQuits() {
        run("load Game", "click closeButton");
        // The close button ends the host's run.
        Assert.True(host.finished);
    }
}
