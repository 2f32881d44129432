/*
 * Two test classes drive the Bestiary and DeckEditor scenes through host commands such as "call",
 * "type" and "click", then read the resulting objects by path. Each constructor goes from the main
 * menu, which Play opens, into its scene, so every test starts on a fresh scene. Card objects are
 * named by their GUIDs, and the paths used in the checks depend on that. One check reads private
 * state of DeckEditor_Manager by reflection.
 */
using Assets.Scenes.DeckEditor.DeckEditor_Manager_;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BestiaryTests : Play {
    /// <summary>
    /// Card GUIDs; a card's object under cardListContent or cardPreview bears this name.
    /// </summary>
    private const string mushroom = "00000000-0000-0000-0001-000000000001";
    private const string archer = "00000000-0000-0000-0001-000000000002";

    public BestiaryTests() {
        run("call bestiary");
    }

    private IEnumerable<string> shownNames() {
        // The filter hides entries by deactivating them, so only active children count as shown.
        return children("cardListContent").Where(item => item.activeSelf).Select(item => item.GetComponent<Text>().text);
    }

    [Fact]
    public void opensOnPlantsAndTheUndeadButtonSwitchesTheList() {
        // The plants list opens with all 8 of its cards.
        Assert.Equal(8, shownNames().Count());
        Assert.Equal("Гриб", text("cardListContent/" + mushroom));
        run("type filterInputField гриб", "call onClickUndeadButton");
        // The filter typed just before is cleared by the faction switch, so all 23 undead cards
        // show rather than the matches for "гриб".
        Assert.Equal(23, shownNames().Count());
        Assert.Equal(highlight, host.find("undead").GetComponent<Image>().color);
        Assert.Equal(Color.white, host.find("plants").GetComponent<Image>().color);
        Assert.Equal("", host.find("filterInputField").GetComponent<InputField>().text);
    }

    [Fact]
    public void theFilterKeepsNamesHoldingTheTextCaseAside() {
        run("type filterInputField гРИБ");
        // The match ignores case and looks anywhere in the name, so "гРИБ" finds all three, in the
        // order they stand in the list.
        Assert.Equal(new[] { "Гриб", "Гриб-Стрелок", "Ядовитый Гриб" }, shownNames());
        // Typing nothing empties the filter, and all 8 plant cards show again.
        run("type filterInputField ");
        Assert.Equal(8, shownNames().Count());
    }

    [Fact]
    public void aClickedCardShowsInPlaceOfTheLastUntilTheFactionChanges() {
        run("click " + mushroom, "click " + archer);
        // The second click replaces the first preview, so one child is left, named by the archer's
        // GUID.
        Assert.Equal(archer, Assert.Single(children("cardPreview")).name);
        Assert.Equal("Гриб-Стрелок", text("cardPreview/" + archer + "/Name"));
        // The description shown is the one the plants deck in ClientMetadata gives for that card.
        Assert.Equal(ClientMetadata.getDeckByDeckId(ClientMetadata.plantsGuid).cards[new Guid(archer)].getDescription(), text("cardDescription"));
        run("call onClickUndeadButton");
        // Changing faction removes the preview altogether.
        Assert.Empty(children("cardPreview"));
    }

    [Fact]
    public void backOpensTheMenu() {
        run("call onClickBackButton");
        Assert.Equal("MainMenu", host.scene);
    }
}

public class DeckEditorTests : Play {
    private const string skeleton = "00000000-0000-0000-0002-000000000001";

    public DeckEditorTests() {
        run("call openDeckEditor");
    }

    [Fact]
    public void theUsersDecksShowAsTiles() {
        // A tile under decksContent is named by the deck's GUID.
        string tile = "decksContent/" + ClientMetadata.undeadGuid;
        Assert.Equal("Нежить", text(tile + "/Title"));
        // The sprite's name is the Resources path it was loaded from, because the Resources stub
        // names each loaded object by its path.
        Assert.Equal("Images/CardAvatars/hero_undead", host.find(tile + "/Avatar").GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void undeadCardsShowTenToAPageWithinTheirBounds() {
        // 23 undead cards at 10 a page make 3 pages: 10, then 10, then 23 − 20 = 3 on the last.
        Assert.Equal(10, children("cardsContent").Count);
        Assert.Equal("Страница 1 из 3", text("pageText"));
        // The left button is hidden on the first page and the right one on the last.
        Assert.False(active("leftPageButton"));
        Assert.True(active("rightPageButton"));
        run("call renderRight", "call renderRight");
        Assert.Equal(3, children("cardsContent").Count);
        Assert.Equal("Страница 3 из 3", text("pageText"));
        Assert.True(active("leftPageButton"));
        Assert.False(active("rightPageButton"));
        run("call renderLeft");
        Assert.Equal("Страница 2 из 3", text("pageText"));
        Assert.True(active("rightPageButton"));
    }

    [Fact]
    public void aRightClickOpensTheCardsDetailsAndTheCloseRemovesIt() {
        // The trailing "right" makes this a right-button click.
        run($"click cardsContent/{skeleton} right");
        Assert.True(active("popUpMoreInfoCard"));
        Assert.Equal("Скелет", text($"cardСontainer/{skeleton}/Name"));
        Assert.Equal(ClientMetadata.getDeckByDeckId(ClientMetadata.undeadGuid).cards[new Guid(skeleton)].getDescription(), text("infoCard"));
        run("call dectroyMoreInfoCard");
        Assert.DoesNotContain(children("cardСontainer"), card => card.name == skeleton);
    }

    [Fact]
    public void inEditModeALeftClickAddsACopyAndSelectModeRestores() {
        run("call switchToEditDeckMode", $"click cardsContent/{skeleton}", $"click cardsContent/{skeleton}");
        Assert.True(active("backSelectionDeckButton") && active("viewCardDeck"));
        Assert.False(active("createDeckButton") || active("selectDeck") || active("popUpMoreInfoCard"));
        // The private static deckConfigurator and its private newDeck field are read by name, so
        // renaming either breaks this test only when it runs, not when it compiles.
        object configurator = typeof(DeckEditor_Manager).GetField("deckConfigurator", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        var newDeck = (Dictionary<Guid, int>)configurator.GetType().GetField("newDeck", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(configurator);
        // Two left clicks in edit mode give a count of 2 for the same card.
        Assert.Equal(2, newDeck[new Guid(skeleton)]);

        // Back in select mode, a left click opens the details pop-up instead of adding a copy.
        run("call selectDeckMode", $"click cardsContent/{skeleton}");
        Assert.False(active("backSelectionDeckButton") || active("viewCardDeck"));
        Assert.True(active("createDeckButton") && active("selectDeck") && active("popUpMoreInfoCard"));
    }
}
