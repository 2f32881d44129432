// Stand-in for the game's server (another program): HTTP and the /game WebSocket on a loopback address,
// card data from cards.json beside it, and only the match rules of DESIGN.md section 4 (one match per connection).
using System.Collections.Concurrent;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace GameServer {
    public class Server {
        public string url;
        WebApplication app;
        JsonObject data;
        Dictionary<Guid, JsonArray> decks = new();
        Dictionary<Guid, JsonNode> cards = new();
        HashSet<string> logins = new();
        ConcurrentDictionary<WebSocket, bool> sockets = new();
        CancellationTokenSource cts = new();
        static JsonSerializerOptions options = new() { IncludeFields = true };

        public static Server start(int port) {
            var s = new Server();
            s.data = JsonNode.Parse(File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(Server).Assembly.Location), "cards.json"))).AsObject();
            foreach (var d in s.data["decks"].AsArray()) {
                s.decks[id(d)] = d["cards"].AsArray();
                foreach (var c in d["cards"].AsArray()) s.cards[id(c)] = c;
            }
            var b = WebApplication.CreateSlimBuilder();
            b.Logging.ClearProviders();
            b.Services.AddSingleton<IHostLifetime, Lifetime>();
            b.WebHost.UseUrls("http://127.0.0.1:" + port);
            s.app = b.Build();
            s.app.UseWebSockets();
            s.app.MapPost("/registration", async c => {
                var body = await JsonNode.ParseAsync(c.Request.Body);
                bool added;
                lock (s.logins) added = s.logins.Add((string)body["login"]);
                await reply(c, new JsonObject(), added ? null : "duplicateLogin");
            });
            s.app.MapPost("/cards", c => reply(c, s.data.DeepClone().AsObject()));
            s.app.MapPost("/obtainUserCauseInfoAboutDeck", c => reply(c, new JsonObject { ["deckIds"] = new JsonArray(s.data["plantsDeckId"].DeepClone(), s.data["undeadDeckId"].DeepClone()) }));
            s.app.Map("/game", s.game);
            s.app.StartAsync().GetAwaiter().GetResult();
            s.url = s.app.Urls.First();
            return s;
        }

        public void stop() {
            foreach (var ws in sockets.Keys) {
                try { ws.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None).Wait(1000); } catch { }
            }
            cts.Cancel();
            app.StopAsync().GetAwaiter().GetResult();
            app.DisposeAsync().AsTask().GetAwaiter().GetResult();
        }

        static Guid id(JsonNode n) => Guid.Parse((string)n["id"]);

        static Task reply(HttpContext c, JsonObject o, string error = null) {
            o["message"] = new JsonObject { ["type"] = error == null ? "WITH_DATA" : "ERROR", ["description"] = error };
            c.Response.ContentType = "application/json";
            return c.Response.WriteAsync(o.ToJsonString());
        }

        async Task game(HttpContext c) {
            if (!c.WebSockets.IsWebSocketRequest) {
                c.Response.StatusCode = 400;
                return;
            }
            var ws = await c.WebSockets.AcceptWebSocketAsync();
            sockets[ws] = true;
            Player me = null, en = null;
            var buf = new byte[8192];
            try {
                while (true) {
                    var ms = new MemoryStream();
                    WebSocketReceiveResult r;
                    do {
                        r = await ws.ReceiveAsync(buf, cts.Token);
                        ms.Write(buf, 0, r.Count);
                    } while (!r.EndOfMessage);
                    if (r.MessageType == WebSocketMessageType.Close) {
                        await ws.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None);
                        break;
                    }
                    var m = JsonNode.Parse(ms.ToArray());
                    var type = (string)m["type"];
                    if (type == "findMatch" && decks.ContainsKey(Guid.Parse((string)m["deckId"]))) {
                        var mine = Guid.Parse((string)m["deckId"]);
                        me = player(mine, "attack");
                        en = player(decks.Keys.First(k => k != mine), "protection");
                        en.minions.Add(minion(decks[en.selectedDeckId][5], "camp", false));
                    } else if (me == null) {
                        continue;
                    } else if (type == "playCard") {
                        var cid = Guid.Parse((string)m["cardId"]);
                        if (me.cardsInHand.Contains(cid) && (int)cards[cid]["cost"] <= me.money) {
                            me.cardsInHand.Remove(cid);
                            me.money -= (int)cards[cid]["cost"];
                            me.minions.Add(minion(cards[cid], "deck", true));
                        }
                    } else if (type == "changePhase") {
                        me.phase = me.phase == "attack" ? "protection" : me.phase == "protection" ? "wait" : "attack";
                        en.phase = me.phase == "attack" ? "protection" : "attack";
                        if (me.phase == "attack") {
                            foreach (var x in me.minions) x.isAvailable = true;
                            me.money++;
                        }
                    } else if (type == "moveMinion") {
                        var mn = me.minions.Find(x => x.id == Guid.Parse((string)m["minionId"]));
                        if (mn != null && mn.isAvailable) {
                            mn.location = (string)m["location"];
                            mn.letter = (int?)m["letter"] ?? 0;
                            mn.isAvailable = false;
                            if (mn.location == "portal") en.health -= mn.attack;
                        }
                    } else {
                        continue;
                    }
                    await send(ws, new { type = "gameState", playerI = me, playerEnemy = en });
                    if (type == "moveMinion" && en.health <= 0) await send(ws, new { type = "matchEnd", result = "victory" });
                }
            } catch { }
            sockets.TryRemove(ws, out _);
        }

        Task send(WebSocket ws, object o) =>
            ws.SendAsync(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(o, options)), WebSocketMessageType.Text, true, cts.Token);

        Player player(Guid deck, string phase) =>
            new Player { selectedDeckId = deck, phase = phase, cardsInHand = decks[deck].Take(5).Select(id).ToList() };

        static Minion minion(JsonNode c, string location, bool available) =>
            new Minion { id = Guid.NewGuid(), cardId = id(c), location = location, attack = (int)c["attack"], health = (int)c["health"], isAvailable = available };

        class Player {
            public Guid selectedDeckId;
            public string phase;
            public int health = 20, money = 3;
            public List<Guid> cardsInHand;
            public List<Minion> minions = new();
        }

        class Minion {
            public Guid id, cardId;
            public string location;
            public int letter, attack, health;
            public bool isAvailable;
        }

        class Lifetime : IHostLifetime {
            public Task WaitForStartAsync(CancellationToken t) => Task.CompletedTask;
            public Task StopAsync(CancellationToken t) => Task.CompletedTask;
        }
    }
}
