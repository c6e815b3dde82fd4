using System;
using System.Diagnostics;
using System.IO;

/// <summary>
/// Runs a helper program that lies beside the agent.
/// </summary>
internal static class CommandRunner
{
    private static Process helper;

    /// <summary>
    /// Runs "&lt;program&gt;.exe &lt;verb&gt;" from the program's folder with the verb and the two
    /// values as arguments, and waits for it to end.
    /// </summary>
    internal static void atx(string first, string second, string command)
    {
        string[] parts = command.Split(new[] { ' ' }, 2);
        string program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, parts[0]);
        string arguments = string.Join(" ", parts[1], Quote(first), Quote(second));
        helper = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, CreateNoWindow = true });
        helper.WaitForExit();
    }

    /// <summary>
    /// Ends the program that atx started, if it still runs.
    /// </summary>
    internal static void aup()
    {
        if (helper != null && !helper.HasExited)
        {
            helper.Kill();
        }
    }

    private static string Quote(string value)
    {
        return "\"" + (value ?? string.Empty).Replace("\"", "\\\"") + "\"";
    }
}
