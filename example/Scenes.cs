// The host's part: each scene's objects as its Unity scene would hold them, only those that the
// scripts reference or look up, named as the code expects, with the serialized fields set and the
// inspector's event bindings wired. Prefabs stay out of the scene.
using System.Reflection;
using Assets.Scenes.Bestiary;
using Assets.Scenes.DeckEditor;
using Assets.Scenes.Game;
using Assets.Scenes.Game.GameManager_.BEHAVIOR.canvas.Controls;
using Assets.Scenes.Game.GameManager_.BEHAVIOR.field;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects for the host. Host.load destroys the old roots, runs the builder,
/// then calls Awake and Start on the components it reaches from EngineHooks.sceneRoots, so anything
/// made with prefab() gets neither call.
/// </summary>
public static class Scenes {
    /// <summary>
    /// Keys are the names that Host.load receives, either typed or taken as the last "/" segment of
    /// a requested scene. A name missing here loads no objects, and the host reports it.
    /// </summary>
    public static readonly Dictionary<string, Action> builders = new Dictionary<string, Action> {
        { "MainMenu", () => make("MainMenu").AddComponent<MainMenu>() },
        { "Registration", registration },
        { "Bestiary", bestiary },
        { "DeckEditor", deckEditor },
        { "BeforeGame", beforeGame },
        { "Game", game },
        { "EndMatch", endMatch },
        { "Settings", settings },
    };

    /// <summary>
    /// Color32 bytes are divided by 255 when converted, so this is about (0.941, 0.725, 0.216, 1).
    /// It is the hover colour for the Settings arrow and options.
    /// </summary>
    private static readonly Color highlight = new Color32(240, 185, 55, 255);

    /// <summary>
    /// The order of names matters: fields[2] below is the password field.
    /// </summary>
    private static void registration() {
        GameObject root = make("Registration");
        string[] names = { "registrationNickField", "registrationLoginField", "registrationPasswordField", "registrationRepeatPasswordField", "registrationFirstNameField", "registrationLastNameField" };
        InputField[] fields = names.Select(name => make(name, root).AddComponent<InputField>()).ToArray();
        // The error message starts inactive, so Host's Update loop and show's active flag treat it
        // as hidden until a script turns it on.
        GameObject message = inactive(text("registrationErrorMessage", root));
        // wire matches each object's name to a RegistrationRoot field, so these names must equal
        // the field names exactly.
        RegistrationRoot script = wire<RegistrationRoot>(root, fields.Select(field => field.gameObject).Append(message).ToArray());

        foreach (InputField field in fields) {
            // The foreach variable is a fresh one on each pass, so each listener trims its own
            // field and not the last one.
            field.onEndEdit.AddListener(_ => script.trimWhiteSpace(field));
        }
        // The check runs on every change to the password field, not only when editing ends.
        fields[2].onValueChanged.AddListener(_ => script.checkMinCharacterLimit(fields[2]));
    }

    private static void bestiary() {
        GameObject root = make("Bestiary");
        GameObject filter = make("filterInputField", root);
        filter.AddComponent<InputField>();
        BestiaryRoot script = wire<BestiaryRoot>(root, make("cardListContent", root), make("cardPreview", root), text("cardDescription", root), filter);
        // These are set by hand because the objects are named "plants" and "undead", which are not
        // field names that wire could match.
        script.plantButton = image("plants", root);
        script.undeadButton = image("undead", root);
    }

    private static void deckEditor() {
        GameObject root = make("DeckEditor");
        // The pop-up and its children start inactive; the card container and the info text are
        // made under it.
        GameObject popUp = inactive(make("popUpMoreInfoCard", root));
        GameObject container = make("cardСontainer", popUp);
        // Each name, character for character, must be a DeckEditor_Root field name, since wire
        // finds the field by the object's name. The deck template is a prefab, so it stays outside
        // the scene roots.
        wire<DeckEditor_Root>(root, make("decksContent", root), deckTemplate("decksTemplate"), make("cardsContent", root), text("pageText", root),
            make("popUpHeroSelect", root), make("leftPageButton", root), make("rightPageButton", root), popUp, container, text("infoCard", popUp),
            make("card", container), make("createDeckButton", root), inactive(make("viewCardDeck", root)), inactive(make("backSelectionDeckButton", root)), make("selectDeck", root));
        root.AddComponent<DeckEditor_SwitchPages>();
    }

    private static void beforeGame() {
        GameObject template = deckTemplate("deckTemplate");
        template.AddComponent<BeforeGame_Click>();
        GameObject root = make("BeforeGame");
        // The spinner starts inactive, so Host's frames skip its Update until something activates
        // it.
        GameObject spinner = inactive(make("spinner", root));
        spinner.AddComponent<BeforeGame_Spinner_BEHAVIOR>();
        wire<BeforeGame_root>(root, make("panelChoiceDeck", root), template, spinner);
    }

    private static void game() {
        GameObject root = make("Game");
        // The tile chooser is a prefab, so neither it nor its three tiles ("Tile~0" to "Tile~2")
        // is reached by Host's find, show, Awake, Start or Update while it stays outside the scene
        // roots.
        GameObject tiles = prefab("tilesOfTheChoice");
        for (int letter = 0; letter < 3; letter++) {
            make("Tile~" + letter, tiles).AddComponent<TilesOfTheChoice_Tile_BEHAVIOR>();
        }
        GameObject phaseButton = text("phaseButton", root);
        phaseButton.AddComponent<PhaseButton_BEHAVIOR>();
        make("closeButton", root).AddComponent<CloseButton_BEHAVIOR>();
        GameObject field = make("fieldRoot", root);
        // myMinions and enemyMinions are placed under fieldRoot, and the others under the scene
        // root. portalArea, like tilesOfTheChoice, is a prefab.
        wire<GameRoot>(root, text("myHealth", root), text("myMithril", root), image("myHeroAvatar", root),
            text("enemyHealth", root), text("enemyMithril", root), image("enemyHeroAvatar", root), phaseButton,
            field, tiles, prefab("portalArea"), make("moreInfoCardRoot", root),
            make("myHand", root), make("enemyHand", root), make("myMinions", field), make("enemyMinions", field));
    }

    private static void endMatch() {
        GameObject root = make("EndMatch");
        // Both result texts get their wording preset here, and EndMatch_root picks between the two
        // objects.
        wire<EndMatch_root>(root, text("winForm", root, "Победа!"), text("loseForm", root, "Поражение!"));
        make("background", root).AddComponent<EndMatch_click>();
    }

    private static void settings() {
        GameObject root = make("Settings");
        GameObject dropdown = make("Dropdown", root);
        image("Arrow", dropdown);
        // The label starts with the last of the three option texts below.
        text("Label", dropdown, "Высокое");
        inactive(make("Border", root));
        ChangeDropdownColorForArrow arrow = dropdown.AddComponent<ChangeDropdownColorForArrow>();
        arrow.ownColor = Color.white;
        arrow.afterMouseHoverColor = highlight;

        string[] options = { "Низкое", "Среднее", "Высокое" };
        // The names are Option1 to Option3, since i + 1 shifts the zero-based index.
        for (int i = 0; i < options.Length; i++) {
            ChangePossibleValuesColor option = text("Option" + (i + 1), root, options[i]).AddComponent<ChangePossibleValuesColor>();
            option.ownColor = Color.white;
            option.afterMouseHoverColor = highlight;
            // This is pure green at full alpha, marking the chosen option.
            option.selectedColor = new Color(0, 1, 0, 1);
        }
    }

    /// <summary>
    /// The shared deck-entry prefab, with a Title text, an Avatar image and an inactive Border.
    /// deckEditor and beforeGame both use it.
    /// </summary>
    private static GameObject deckTemplate(string name) {
        GameObject template = prefab(name);
        text("Title", template);
        image("Avatar", template);
        inactive(make("Border", template));
        return template;
    }

    /// <summary>
    /// An object made without a parent lands in EngineHooks.sceneRoots, which is why prefab removes
    /// it right after.
    /// </summary>
    private static GameObject make(string name, GameObject parent = null) {
        GameObject gameObject = new GameObject(name);
        if (parent != null) {
            gameObject.transform.SetParent(parent.transform);
        }
        return gameObject;
    }

    private static GameObject inactive(GameObject gameObject) {
        gameObject.SetActive(false);
        return gameObject;
    }

    private static GameObject prefab(string name) {
        GameObject gameObject = make(name);
        EngineHooks.sceneRoots.Remove(gameObject);
        return gameObject;
    }

    /// <summary>
    /// The text defaults to empty, and its colour stays at default, which Host.show leaves
    /// unprinted.
    /// </summary>
    private static GameObject text(string name, GameObject parent, string value = "") {
        GameObject gameObject = make(name, parent);
        gameObject.AddComponent<Text>().text = value;
        return gameObject;
    }

    private static GameObject image(string name, GameObject parent) {
        GameObject gameObject = make(name, parent);
        gameObject.AddComponent<Image>();
        return gameObject;
    }

    /// <summary>
    /// Adds the scene's script and sets each of its fields to the object of the same name.
    /// </summary>
    private static T wire<T>(GameObject root, params GameObject[] references) where T : Component, new() {
        // The script is added before its fields are set, but Awake and Start run later, from
        // Host.load, so they see the wired fields.
        T script = root.AddComponent<T>();
        foreach (GameObject reference in references) {
            // GetField looks at public and private instance fields by exact name. With no match it
            // returns null, and SetValue then throws. A field whose type is not GameObject makes
            // SetValue throw too.
            typeof(T).GetField(reference.name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, reference);
        }
        return script;
    }
}
