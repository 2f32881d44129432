// The host's start: the server stand-in on a free loopback port with the client pointed at it, then
// MainMenu, or after it the scene named as the argument, driven by commands read from standard input.
using GameServer;
using Kernel;

Server server = Server.start(0);
API.serverUrl = server.url;
Host host = new Host(Console.Out);
// MainMenu first in any case: entering it loads the card data that the other scenes show.
host.load("MainMenu");
if (args.Length > 0) {
    host.load(args[0]);
}
while (!host.finished && Console.ReadLine() is string line) {
    host.execute(line);
}
server.stop();
