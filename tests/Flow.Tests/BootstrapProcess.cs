/*
 * Starts the built Bootstrap as its own dotnet process from the test output folder and gathers its
 * standard output and error into one buffer that tests poll for expected text. Disposing sends an
 * empty line on standard input, the program's stop signal, and kills the whole process tree if it
 * has not exited within 60 seconds.
 */
using System.Diagnostics;
using System.Text;

namespace Flow.Tests;

// The built program, started as a user starts it (dotnet Flow.Bootstrap.dll ...) and stopped with Enter
public sealed class BootstrapProcess : IDisposable
{
    private readonly Process _process;
    private readonly StringBuilder _output = new();

    public static string SettingsFile => Path.Combine(AppContext.BaseDirectory, "Bootstrap.settings");

    public BootstrapProcess(params string[] args)
    {
        var startInfo = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = AppContext.BaseDirectory };
        startInfo.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Flow.Bootstrap.dll"));
        foreach (string arg in args)
            startInfo.ArgumentList.Add(arg);
        _process = Process.Start(startInfo);
        // Both handlers run on background threads, so each append and each read of _output takes
        // the same lock.
        _process.OutputDataReceived += (_, e) => { lock (_output) _output.AppendLine(e.Data); };
        _process.ErrorDataReceived += (_, e) => { lock (_output) _output.AppendLine(e.Data); };
        _process.BeginOutputReadLine();
        _process.BeginErrorReadLine();
    }

    public string Output { get { lock (_output) return _output.ToString(); } }

    public void WaitForOutput(string text) => PlatformTests.WaitFor(() => Output.Contains(text));

    public void Dispose()
    {
        if (!_process.HasExited)
        {
            _process.StandardInput.WriteLine();
            if (!_process.WaitForExit(60000))
                _process.Kill(true);
        }
        _process.Dispose();
    }
}
