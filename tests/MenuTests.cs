/*
 * The registration scene and the main menu are driven here. RegistrationTests loads Registration
 * directly and fills its six fields with typing commands. It then checks the error text, the field
 * contents, the registration flag in ClientMetadata and the scene reached. MenuTests covers card
 * data loaded on entering the menu, the scene buttons and exit, the settings dropdown's hover and
 * select colours, and the end-of-match form.
 */
using GameServer;
using Kernel;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RegistrationTests : Play {
    private const string message = "registrationErrorMessage";
    private const string authorization = "Аuthorization";

    public RegistrationTests() {
        host.load("Registration");
    }

    private void fill(params string[] values) {
        // The values are matched by index to these six field names, so at least six must be given;
        // each becomes one "type" command.
        string[] fields = { "Nick", "Login", "Password", "RepeatPassword", "FirstName", "LastName" };
        run(fields.Select((field, i) => $"type registration{field}Field {values[i]}").ToArray());
    }

    [Fact]
    public void everyFieldTakesThirtyCharacters() {
        // 40 characters go into each field, and the limit of 30 cuts every one down.
        fill(Enumerable.Repeat(new string('ж', 40), 6).ToArray());
        // Only the children of Registration that carry an InputField are checked.
        Assert.All(host.find("Registration").transform.Cast<Transform>().Select(field => field.GetComponent<InputField>()).Where(field => field != null),
            field => Assert.Equal(30, field.text.Length));
    }

    [Fact]
    public void aShortPasswordIsToldWhileTyping() {
        run("type registrationPasswordField Abc!");
        // The warning appears while typing a password under 8 characters.
        Assert.Equal("Пароль не может быть меньше 8ми символов!", text(message));
        run("type registrationPasswordField Abc!efgh");
        Assert.False(active(message));
        // A field cleared to empty shows no warning either.
        run("type registrationPasswordField Abc!", "type registrationPasswordField ");
        Assert.False(active(message));
    }

    [Fact]
    public void spacesAreTrimmedWhenAnEditEnds() {
        run("type registrationNickField   Ник Ник  ");
        // Spaces at both ends are removed when the edit ends, and the inner space stays.
        Assert.Equal("Ник Ник", host.find("registrationNickField").GetComponent<InputField>().text);
    }

    [Theory]
    [InlineData("Ник|vasya|Passw0rd!|Passw0rd!|Иван| ", "Заполните все поля!")]
    [InlineData("Ник|vasya|Passw0rd!|Passw0rd?|Иван|Петров", "Пароли не совпадают!")]
    [InlineData("Ник|vasya|Pa!|Pa!|Иван|Петров", "Пароль не может быть меньше 8ми символов!")]
    [InlineData("Ник|vasya|password1|password1|Иван|Петров", "Пароль должен содержать хотя бы один специальный символ или букву в верхнем регистре.")]
    [InlineData("Ник|1vasya|Passw0rd!|Passw0rd!|Иван|Петров", "Никнейм и Логин не могут начинаться с цифр.")]
    [InlineData("Ник!|vasya|Passw0rd!|Passw0rd!|Иван|Петров", "Никнейм не может содержать спецсимволов.")]
    [InlineData("Ник|va sya|Passw0rd!|Passw0rd!|Иван|Петров", "Логин не может содержать спецсимволов и пробелов.")]
    [InlineData("Ник|vasya|Passw0rd!|Passw0rd!|Иван|Петров2", "Имя и Фамилия не могут содержать спецсимволы и цифры.")]
    public void createButtonShowsTheFirstFailedCheckAndSendsNothing(string values, string expected) {
        // Each row breaks one rule, and only the first failed check is reported; the scene stays
        // on Registration.
        fill(values.Split('|'));
        run("call createButton");
        Assert.Equal(expected, text(message));
        Assert.Equal("Registration", host.scene);
    }

    [Fact]
    public void createButtonRegistersANewLoginOnce() {
        // The field is taken before the scene changes so that its cleared text can still be read
        // afterwards.
        InputField login = host.find("registrationLoginField").GetComponent<InputField>();
        fill("Ник", "petya", "Passw0rd!", "Passw0rd!", "Пётр", "Петров");
        run("call createButton");
        Assert.True(ClientMetadata.isRegistrationSuccessful);
        Assert.Equal("", login.text);
        Assert.Equal(authorization, host.scene);

        // The static server is shared by all tests and keeps "petya" registered, so the second
        // attempt is refused as taken.
        host.load("Registration");
        fill("Ник", "petya", "Passw0rd!", "Passw0rd!", "Пётр", "Петров");
        run("call createButton");
        Assert.Equal("Этот логин уже занят!", text(message));
    }

    [Fact]
    public void backButtonClearsTheFlag() {
        ClientMetadata.isRegistrationSuccessful = true;
        run("call backButton");
        Assert.False(ClientMetadata.isRegistrationSuccessful);
        Assert.Equal(authorization, host.scene);
    }
}

public class MenuTests : Play {
    [Fact]
    public void enteringTheMenuLoadsTheCardsAndTheUsersDecks() {
        // The cached decks are emptied so that entering the menu has to load them again: 8 plant
        // cards, 23 undead cards, and the user's decks with plants first.
        ClientMetadata.decks = new Dictionary<Guid, Kernel.Deck_.Deck>();
        ClientMetadata.userInfo.decks.value = new Dictionary<Guid, Kernel.Deck_.Deck>();
        host.load("MainMenu");
        Assert.Equal(8, ClientMetadata.getDeckByDeckId(ClientMetadata.plantsGuid).cards.Count);
        Assert.Equal(23, ClientMetadata.getDeckByDeckId(ClientMetadata.undeadGuid).cards.Count);
        Assert.Equal(new[] { ClientMetadata.plantsGuid, ClientMetadata.undeadGuid }, ClientMetadata.userInfo.decks.value.Keys);
    }

    [Fact]
    public void startGameOpensBeforeGameUnlessTheServerIsDown() {
        run("call startGameButton");
        Assert.Equal("BeforeGame", host.scene);

        // A server started on a free port and then stopped leaves a URL with nothing listening.
        // The next test's constructor sets the shared server's URL back.
        Server stopped = Server.start(0);
        stopped.stop();
        API.serverUrl = stopped.url;
        host.load("MainMenu");
        run("call startGameButton");
        // With the server down, the start button stays in the menu.
        Assert.Equal("MainMenu", host.scene);
    }

    [Fact]
    public void menuOpensItsScenesAndExits() {
        foreach ((string button, string scene) in new[] { ("bestiary", "Bestiary"), ("openDeckEditor", "DeckEditor"), ("openSettings", "Settings") }) {
            // Each button leaves the menu, so the menu is loaded again before every one.
            host.load("MainMenu");
            run("call " + button);
            Assert.Equal(scene, host.scene);
        }
        run("load MainMenu", "call exitButton");
        Assert.True(host.finished);
    }

    [Fact]
    public void hoveringTheDropdownOrWhatItHoldsColoursTheArrowAndShowsTheBorder() {
        run("call openSettings");
        Image arrow = host.find("Arrow").GetComponent<Image>();
        foreach (string target in new[] { "Dropdown", "Label" }) {
            // Hovering the dropdown or its label turns the arrow to the highlight colour and shows
            // Border; leaving restores white and hides Border.
            run("enter " + target);
            Assert.Equal(highlight, arrow.color);
            Assert.True(active("Border"));
            run("exit " + target);
            Assert.Equal(Color.white, arrow.color);
            Assert.False(active("Border"));
        }
    }

    [Fact]
    public void optionsTakeTheirHoverAndSelectColours() {
        run("call openSettings");
        Text option = host.find("Option2").GetComponent<Text>();
        run("enter Option2");
        Assert.Equal(highlight, option.color);
        run("exit Option2");
        Assert.Equal(Color.white, option.color);
        // Selecting turns the option green and keeps it so until another option is selected, which
        // turns it white again.
        run("select Option2");
        Assert.Equal(new Color(0, 1, 0, 1), option.color);
        run("select Option3");
        Assert.Equal(Color.white, option.color);
    }

    [Fact]
    public void aDefeatShowsOnlyTheLoseFormAndAClickReturnsToTheMenu() {
        // The end kind is set before EndMatch loads, and it decides which form that scene shows.
        ClientMetadata.matchEndWindow = MatchEndType.defeat;
        run("load EndMatch");
        Assert.False(active("winForm"));
        Assert.True(active("loseForm"));
        run("click background");
        Assert.Equal("MainMenu", host.scene);
    }
}
