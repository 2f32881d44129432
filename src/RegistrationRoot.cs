/*
 * Runs the registration form. Start caches the six input fields and caps each at 30 characters,
 * and public helpers trim a field or warn early about a password shorter than 8 characters.
 * createButton validates everything locally before sending the request to the server. The reply
 * goes to callBackCreateButton, which either shows a taken-login message or records success in
 * ClientMetadata and returns to the authorization scene. Only one error message shows at a time,
 * in registrationErrorMessage's Text, and each new submit hides the previous one first.
 */
using Kernel;
using Kernel.ServerCommunication.REGISTRATION_;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class RegistrationRoot : MonoBehaviour{
    [SerializeField]private GameObject registrationNickField;
    [SerializeField]private GameObject registrationLoginField;
    [SerializeField]private GameObject registrationPasswordField;
    [SerializeField]private GameObject registrationRepeatPasswordField;
    [SerializeField]private GameObject registrationFirstNameField;
    [SerializeField]private GameObject registrationLastNameField;
    [SerializeField]private GameObject registrationErrorMessage;

    private InputField nickField,
                       loginField,
                       passwordField,
                       repeatPasswordField,
                       firstNameField,
                       lastNameField;

    private void Start() {
        nickField = registrationNickField.GetComponent<InputField>();
        loginField = registrationLoginField.GetComponent<InputField>();
        passwordField = registrationPasswordField.GetComponent<InputField>();
        repeatPasswordField = registrationRepeatPasswordField.GetComponent<InputField>();
        firstNameField = registrationFirstNameField.GetComponent<InputField>();
        lastNameField = registrationLastNameField.GetComponent<InputField>();

        nickField.characterLimit = 30;
        loginField.characterLimit = 30;
        passwordField.characterLimit = 30;
        repeatPasswordField.characterLimit = 30;
        firstNameField.characterLimit = 30;
        lastNameField.characterLimit = 30;
    }

    public void checkMinCharacterLimit(InputField input) {
        // An empty field hides the message, so clearing the password is not reported; 1 to 7
        // characters show the length warning. For example, "abc" shows it and "abcdefgh" hides it.
        if (input.text.Length >= 8 || input.text.Length == 0) {
            registrationErrorMessage.SetActive(false);
        } else {
            openRegistrationErrorMessage("Пароль не может быть меньше 8ми символов!");
        }
    }

    public void trimWhiteSpace(InputField input) {
        input.text = input.text.Trim();
    }

    private void openRegistrationErrorMessage(string description) {
        registrationErrorMessage.SetActive(true);
        registrationErrorMessage.GetComponent<Text>().text = description;
    }

    /// <summary>
    /// Only two replies change anything: an ERROR with description duplicateLogin shows the
    /// taken-login message, and WITH_DATA marks registration successful and leaves the scene. Any
    /// other reply is ignored.
    /// </summary>
    private void callBackCreateButton<T>(T responseObj) where T : Kernel.ServerCommunication.REGISTRATION_.REGISTRATION_Output{
        if (responseObj.message.type.Equals(MESSAGE_TYPE.ERROR) && responseObj.message.description.Equals("duplicateLogin")){
            openRegistrationErrorMessage("Этот логин уже занят!");
        }else if(responseObj.message.type.Equals(MESSAGE_TYPE.WITH_DATA)){
            ClientMetadata.isRegistrationSuccessful = true;
            loadAuthorizationScene();
        }
    }

    public void createButton() {

        registrationErrorMessage.SetActive(false);

        string nick = nickField.text;
        string login = loginField.text;
        string password = passwordField.text;
        string repeatPassword = repeatPasswordField.text;
        string firstName = firstNameField.text;
        string lastName = lastNameField.text;

        // The checks run in order, and only the first failure is shown. The repeat field is left
        // out here, since the equality check below catches an empty repeat.
        if (string.IsNullOrWhiteSpace(nick) ||
            string.IsNullOrWhiteSpace(login) ||
            string.IsNullOrWhiteSpace(password) ||
            string.IsNullOrWhiteSpace(firstName) ||
            string.IsNullOrWhiteSpace(lastName)) {

            openRegistrationErrorMessage("Заполните все поля!");
        } else if (!repeatPassword.Equals(password)) {
            openRegistrationErrorMessage("Пароли не совпадают!");
        } else if (password.Length < 8) {
            openRegistrationErrorMessage("Пароль не может быть меньше 8ми символов!");
        } else if (!password.Where(item => char.IsUpper(item) || !char.IsLetter(item) && !char.IsDigit(item)).Any()) {
            openRegistrationErrorMessage("Пароль должен содержать хотя бы один специальный символ или букву в верхнем регистре.");
        } else if (char.IsNumber(nick[0]) || char.IsNumber(login[0])) {
            openRegistrationErrorMessage("Никнейм и Логин не могут начинаться с цифр.");
        } else if (nick.Where(item => !char.IsLetter(item) && !char.IsDigit(item) && !char.IsWhiteSpace(item)).Any()) {
            openRegistrationErrorMessage("Никнейм не может содержать спецсимволов.");
        } else if (login.Where(item => !char.IsLetter(item) && !char.IsDigit(item)).Any()) {
            openRegistrationErrorMessage("Логин не может содержать спецсимволов и пробелов.");
        } else if (firstName.Where(item => !char.IsLetter(item) && !char.IsWhiteSpace(item)).Any() || lastName.Where(item => !char.IsLetter(item) && !char.IsWhiteSpace(item)).Any()) {
            openRegistrationErrorMessage("Имя и Фамилия не могут содержать спецсимволы и цифры.");
        } else {
            REGISTRATION_Input input = new REGISTRATION_Input();
            input.nick = nick;
            input.login = login;
            input.password = password;
            input.firstName = firstName;
            input.lastName = lastName;
            // Validation here is local only; login uniqueness is decided by the server and handled
            // in the callback.
            API.callRegistration<REGISTRATION_Input, REGISTRATION_Output>(input, callBackCreateButton);
        }
    }

    public void backButton() {
        // Unlike a successful reply, the back path records that no registration finished.
        ClientMetadata.isRegistrationSuccessful = false;
        loadAuthorizationScene();
    }

    private void loadAuthorizationScene() {

        // Every field is emptied before the scene change, on both the success and the back path.
        nickField.text = "";
        loginField.text = "";
        passwordField.text = "";
        repeatPasswordField.text = "";
        firstNameField.text = "";
        lastNameField.text = "";
        
        SceneManager.LoadScene("Scenes/Аuthorization/Аuthorization");
    }
}
