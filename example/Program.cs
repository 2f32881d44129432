// The host's start: the server stand-in on a free loopback port with the client pointed at it, then
// MainMenu (or the scene named as the argument), driven by commands read from standard input.
using GameServer;
using Kernel;

Server server = Server.start(0);
API.serverUrl = server.url;
Host host = new Host(Console.Out);
host.load(args.Length > 0 ? args[0] : "MainMenu");
while (!host.finished && Console.ReadLine() is string line) {
    host.execute(line);
}
server.stop();
