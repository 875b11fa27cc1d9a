using System.Diagnostics;
using Xunit.Sdk;

namespace GameChallenge.Tests;

/// <summary>
/// The built game under Mono in its own detached tmux session, driven as a player drives it.
/// Each game has a tmux server of its own (-S), as a server left with no session exits, and a
/// new session asked of it while it exits is lost.
/// </summary>
public sealed class TerminalGame : IDisposable
{
    readonly string session = "game-" + Guid.NewGuid().ToString("N");
    readonly string socket;

    public TerminalGame()
    {
        socket = Path.Combine(Path.GetTempPath(), session);
        // AppContext.BaseDirectory is tests/bin/CONFIGURATION/net10.0/.
        var output = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd('/'));
        var exe = Path.Combine(output.Parent!.Parent!.Parent!.Parent!.FullName, "src", "bin", output.Parent.Name, "net48", "GameChallenge.exe");
        Tmux("new-session", "-d", "-s", session, "-x", "120", "-y", "60", "mono " + exe);
    }

    public bool IsRunning => Tmux("has-session", "-t", session) == 0;

    /// <summary>Sends tmux key names: Enter, Up, Down.</summary>
    public void Send(params string[] keys) => Tmux(["send-keys", "-t", session, .. keys]);

    /// <summary>Types the text as it stands, then Enter.</summary>
    public void Type(string text) { Tmux("send-keys", "-t", session, "-l", text); Send("Enter"); }

    public string Screen()
    {
        using var tmux = Process.Start(new ProcessStartInfo("tmux", ["-S", socket, "capture-pane", "-p", "-t", session]) { RedirectStandardOutput = true })!;
        var text = tmux.StandardOutput.ReadToEnd();
        tmux.WaitForExit();
        return text;
    }

    /// <summary>Polls the screen for up to ten seconds until it shows the text, and returns that screen.</summary>
    public string WaitFor(string text)
    {
        var screen = "";
        for (var end = DateTime.UtcNow.AddSeconds(10); DateTime.UtcNow < end; Thread.Sleep(100))
        {
            screen = Screen();
            if (screen.Contains(text)) return screen;
        }
        throw new XunitException($"\"{text}\" never came; the screen was:\n{screen}");
    }

    int Tmux(params string[] args)
    {
        using var tmux = Process.Start(new ProcessStartInfo("tmux", ["-S", socket, .. args]) { RedirectStandardError = true })!;
        tmux.WaitForExit();
        return tmux.ExitCode;
    }

    public void Dispose()
    {
        Tmux("kill-session", "-t", session);
        File.Delete(socket);
    }
}
