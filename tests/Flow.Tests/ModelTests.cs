/*
 * Builds the FlowContext model without connecting, since only the address named in the options is
 * involved, and checks the schema script against it. Every CREATE TABLE in Flow.sql must map to
 * exactly one entity type, and that type's sorted column names must equal the script's.
 */
using System.Text.RegularExpressions;
using Flow.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Xunit;

namespace Flow.Tests;

public class ModelTests
{
    [Fact]
    public void Model_Builds_And_Schema_Script_Matches_Mapping()
    {
        var options = new DbContextOptionsBuilder<FlowContext>().UseSqlServer("Data Source=127.0.0.1,1;Initial Catalog=Flow").Options;
        using var ctx = new FlowContext(options);
        IModel model = ctx.Model;

        string script = System.IO.File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema", "Flow.sql"));
        // A table body ends at a line holding only ");". Columns are lines that start with
        // whitespace and a bracketed name.
        var tables = Regex.Matches(script, @"CREATE TABLE \[(\w+)\] \((.*?)\n\);", RegexOptions.Singleline)
            .ToDictionary(m => m.Groups[1].Value, m => Regex.Matches(m.Groups[2].Value, @"^\s+\[(\w+)\]", RegexOptions.Multiline).Select(c => c.Groups[1].Value).OrderBy(c => c).ToArray());

        // The fixed count makes a table added to or dropped from the script fail here.
        Assert.Equal(19, tables.Count);
        foreach (var (table, columns) in tables)
        {
            var entityType = model.GetEntityTypes().Single(e => e.GetTableName() == table);
            var storeObject = StoreObjectIdentifier.Table(table);
            var mapped = entityType.GetProperties().Select(p => p.GetColumnName(storeObject)).OrderBy(c => c).ToArray();
            Assert.Equal(mapped, columns);
        }
    }
}
