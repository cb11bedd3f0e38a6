// Stand-in for Microsoft SQL Server (see TdsServer.cs). Usage: <port> <sqlite-file> [script.sql ...]
using Flow.Stubs.SqlServer;

if (args.Length < 2 || !int.TryParse(args[0], out int port))
{
    Console.Error.WriteLine("Usage: dotnet run --project stubs/SqlServer -- <port> <sqlite-file> [script.sql ...]");
    return 1;
}

using var server = new TdsServer(port, args[1], args.Skip(2).ToArray());
server.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1,{server.Port} (data in {args[1]})");
Thread.Sleep(Timeout.Infinite);
return 0;
