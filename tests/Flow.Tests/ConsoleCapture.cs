using System.Text;

namespace Flow.Tests;

// Collects what the program writes to the console (its log and its platforms' output) while a test runs
public sealed class ConsoleCapture : IDisposable
{
    private readonly TextWriter _original = Console.Out;
    private readonly StringBuilder _text = new();

    /// <summary>
    /// Synchronized, because the log and the platforms' output arrive from several threads.
    /// </summary>
    public ConsoleCapture() => Console.SetOut(TextWriter.Synchronized(new StringWriter(_text)));

    public string Text { get { lock (_text) return _text.ToString(); } }

    /// <summary>
    /// Split on '\n' only, so lines written with "\r\n" keep a trailing '\r'.
    /// </summary>
    public string[] Lines(string containing) => Text.Split('\n').Where(l => l.Contains(containing)).ToArray();

    public void Dispose() => Console.SetOut(_original);
}
