// Stand-in for the Flow Platform program ("Flow Platform.dll"), which is not part of this code. The Bootstrap unpacks
// it from a package into <Bootstrap folder>/<InstanceID>/, writes Platform.settings there and starts it with
// `dotnet "Flow Platform.dll" ...`. This stand-in writes one line with its arguments and the DataSource and
// InitialCatalog of that Platform.settings, then runs until a line arrives on its standard input.
using System.Text.Json;

string dataSource = null, initialCatalog = null;
if (File.Exists("Platform.settings"))
{
    using var settings = JsonDocument.Parse(File.ReadAllText("Platform.settings"));
    foreach (JsonProperty section in settings.RootElement.EnumerateObject().Where(e => e.Value.ValueKind == JsonValueKind.Object))
    {
        foreach (JsonProperty property in section.Value.EnumerateObject())
        {
            if (property.NameEquals("DataSource")) dataSource = property.Value.GetString();
            if (property.NameEquals("InitialCatalog")) initialCatalog = property.Value.GetString();
        }
    }
}

Console.WriteLine($"Flow Platform stand-in started: args=[{string.Join(' ', args)}] DataSource={dataSource} InitialCatalog={initialCatalog}");
Console.ReadLine();
return 0;
