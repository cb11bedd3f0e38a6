using Flow.Data;
using Flow.Stubs.SqlServer;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace Flow.Tests;

// A Flow instance database: the SQL Server stand-in, started in-process on a free loopback port with Flow.Data's schema.
public sealed class FlowDatabase : IDisposable
{
    /// <summary>
    /// A fresh file name per instance keeps each test's database apart; Dispose deletes it.
    /// </summary>
    private readonly string _file = Path.Combine(Path.GetTempPath(), $"flow-{Guid.NewGuid():N}.db");

    public TdsServer Server { get; }

    public string DataSource => $"127.0.0.1,{Server.Port}";

    public FlowDatabase()
    {
        // Port 0 leaves the choice of port to the server; DataSource reads the chosen one back
        // from Server.Port.
        Server = new TdsServer(0, _file, Path.Combine(AppContext.BaseDirectory, "Schema", "Flow.sql"));
        Server.Start();
    }

    // Opened as the Bootstrap's NewFlowContext opens it: UseSqlServer with MARS
    public FlowContext NewContext()
    {
        var builder = new SqlConnectionStringBuilder { DataSource = DataSource, InitialCatalog = "Flow", UserID = "sa", Password = "secret", Encrypt = SqlConnectionEncryptOption.Optional, MultipleActiveResultSets = true };
        return new FlowContext(new DbContextOptionsBuilder<FlowContext>().UseSqlServer(builder.ToString()).Options);
    }

    public T Add<T>(T entity) where T : class
    {
        // A short-lived context per call; SaveChanges writes any store-generated key back into the
        // returned entity.
        using var ctx = NewContext();
        ctx.Add(entity);
        ctx.SaveChanges();
        return entity;
    }

    public void Dispose()
    {
        // Pooled connections are cleared before the server stops, so none outlives it.
        SqlConnection.ClearAllPools();
        Server.Dispose();
        System.IO.File.Delete(_file);
    }
}
