/*
 * Drives the main menu. Awake runs the post-login static setup, and the play button opens a web
 * socket and moves to the pre-game scene once the connection reports success. The other buttons
 * load the bestiary, settings or deck editor scene, or quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Kernel.ServerCommunication.CARDS;
using Kernel.ServerCommunication.OBTAIN_USER_CAUSE_INFO_ABOUT_DECK;
using Kernel;

public class MainMenu : MonoBehaviour{


    void Awake(){
        InitializerStatics.initializeAfterAuthorization();
    }

    private void onConnectCallback(bool value) {
        // A false result leaves the menu open with no message.
        if (!value) {
            return;
        }
        SceneManager.LoadScene("Scenes/BeforeGame/BeforeGame");
    }

    public void startGameButton() {
        API.connectWebSocket(onConnectCallback);
    }

    public void exitButton() {
        Application.Quit();
    }

    public void bestiary() {
        SceneManager.LoadScene("Scenes/Bestiary/Bestiary");
    }

    public void openSettings() {
        SceneManager.LoadScene("Scenes/Settings/Settings");
    }

    public void openDeckEditor() {
        SceneManager.LoadScene("Scenes/DeckEditor/DeckEditor");
    }
}
