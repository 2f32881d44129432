using Kernel.ServerCommunication;
using Kernel.ServerCommunication.CARDS;
using Kernel.ServerCommunication.OBTAIN_USER_CAUSE_INFO_ABOUT_DECK;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Http;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Kernel {
    /// <summary>
    /// The client's calls to the game's server. HTTP calls answer through their callback on the
    /// calling thread; the match WebSocket queues what it receives until the main thread takes it.
    /// </summary>
    public static class API {
        public static string serverUrl = "http://localhost:5000";

        private static readonly HttpClient http = new HttpClient();
        private static ClientWebSocket webSocket;
        private static ConcurrentQueue<string> messages = new ConcurrentQueue<string>();

        public static void callRegistration<I, O>(I input, Action<O> callback) where O : Output, new() {
            post("/registration", input, callback);
        }

        public static void callCards(CARDS_Input input, Action<CARDS_Output> callback) {
            post("/cards", input, callback);
        }

        public static void callObtainUserCauseInfoAboutDeck(OBTAIN_USER_CAUSE_INFO_ABOUT_DECK_Input input, Action<OBTAIN_USER_CAUSE_INFO_ABOUT_DECK_Output> callback) {
            post("/obtainUserCauseInfoAboutDeck", input, callback);
        }

        /// <summary>
        /// A failed request gives the callback an output whose message is ERROR with the failure's
        /// text.
        /// </summary>
        private static void post<I, O>(string path, I input, Action<O> callback) where O : Output, new() {
            O output;
            try {
                StringContent body = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");
                HttpResponseMessage response = http.PostAsync(serverUrl + path, body).Result;
                response.EnsureSuccessStatusCode();
                output = JsonConvert.DeserializeObject<O>(response.Content.ReadAsStringAsync().Result);
            } catch (Exception e) {
                output = new O { message = new Message { type = MESSAGE_TYPE.ERROR, description = e.GetBaseException().Message } };
            }
            callback(output);
        }

        /// <summary>
        /// Opens a new match connection in place of the previous one; the callback gets true once
        /// connected, false when it fails.
        /// </summary>
        public static void connectWebSocket(Action<bool> callback) {
            ClientWebSocket socket = new ClientWebSocket();
            try {
                socket.ConnectAsync(new Uri("ws" + serverUrl.Substring(4) + "/game"), CancellationToken.None).Wait();
            } catch (Exception) {
                callback(false);
                return;
            }
            webSocket?.Dispose();
            webSocket = socket;
            messages = new ConcurrentQueue<string>();
            Task.Run(() => receive(socket, messages));
            callback(true);
        }

        private static async Task receive(ClientWebSocket socket, ConcurrentQueue<string> queue) {
            byte[] buffer = new byte[8192];
            MemoryStream message = new MemoryStream();
            try {
                while (true) {
                    WebSocketReceiveResult result = await socket.ReceiveAsync(buffer, CancellationToken.None);
                    if (result.MessageType == WebSocketMessageType.Close) {
                        return;
                    }
                    message.Write(buffer, 0, result.Count);
                    if (result.EndOfMessage) {
                        queue.Enqueue(Encoding.UTF8.GetString(message.ToArray()));
                        message.SetLength(0);
                    }
                }
            } catch (WebSocketException) {
                // The connection was dropped or replaced: nothing more arrives on it.
            } catch (ObjectDisposedException) {
            }
        }

        /// <summary>
        /// Sends one JSON message on the match connection, enums by name.
        /// </summary>
        public static void sendWebSocket(object message) {
            byte[] text = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(message, new StringEnumConverter()));
            webSocket.SendAsync(text, WebSocketMessageType.Text, true, CancellationToken.None).Wait();
        }

        public static bool hasWebSocketMessage() {
            return !messages.IsEmpty;
        }

        /// <summary>
        /// The oldest received message, or null when none waits.
        /// </summary>
        public static string takeWebSocketMessage() {
            return messages.TryDequeue(out string message) ? message : null;
        }
    }
}
