using GameServer;
using Kernel;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test opens the main menu in the host, against the server stand-in on a free loopback
/// port, and drives the scenes as a user would.
/// </summary>
public abstract class Play {
    protected static readonly Server server = Server.start(0);
    protected static readonly Color highlight = new Color32(240, 185, 55, 255);
    private readonly StringWriter output = new StringWriter();
    protected readonly Host host;

    static Play() {
        // The tests' thread blocks between frames; the server and the socket's receive loop need
        // pool threads meanwhile.
        ThreadPool.SetMinThreads(16, 16);
    }

    protected Play() {
        API.serverUrl = server.url;
        host = new Host(output);
        host.load("MainMenu");
    }

    protected void run(params string[] commands) {
        foreach (string command in commands) {
            host.execute(command);
        }
        Assert.DoesNotContain("error", output.ToString());
    }

    /// <summary>
    /// Runs frames until the condition holds, for answers that come late (the server's first).
    /// </summary>
    protected void waitFor(Func<bool> condition) {
        for (int i = 0; i < 50 && !condition(); i++) {
            run("wait 0.1");
        }
        Assert.True(condition());
    }

    protected string text(string path) {
        return host.find(path).GetComponent<Text>().text;
    }

    protected bool active(string path) {
        return host.find(path).activeSelf;
    }

    protected List<GameObject> children(string path) {
        return host.find(path).transform.Cast<Transform>().Select(child => child.gameObject).ToList();
    }
}
