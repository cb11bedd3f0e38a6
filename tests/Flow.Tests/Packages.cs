using System.IO.Compression;
using System.Xml.Serialization;
using Flow.Data;

namespace Flow.Tests;

// Package binaries as Flow stores them: a FlowPackage XML, or a zip holding a .flowPkg entry
public static class Packages
{
    /// <summary>
    /// File names read from the test output folder by Platform().
    /// </summary>
    public static readonly string[] PlatformFiles = { "Flow Platform.dll", "Flow Platform.runtimeconfig.json" };

    public static byte[] FlowPackage(params (string Name, byte[] Content)[] files)
    {
        // Name, version and component type are fixed; only the file list varies between tests.
        var package = new FlowPackage { Name = "Test", Version = "1", ComponentType = ComponentType.Platform, Files = files.Select(f => new Data.File { Name = f.Name, Content = f.Content }).ToArray() };
        using var stream = new MemoryStream();
        new XmlSerializer(typeof(FlowPackage)).Serialize(stream, package);
        return stream.ToArray();
    }

    public static byte[] Zip(byte[] flowPackage, string entryName = "package.flowPkg")
    {
        using var stream = new MemoryStream();
        // The archive must be disposed before ToArray, since the zip's central directory is only
        // written on dispose. Hence the inner using block.
        using (var zip = new ZipArchive(stream, ZipArchiveMode.Create))
        using (var entry = zip.CreateEntry(entryName).Open())
            entry.Write(flowPackage);
        return stream.ToArray();
    }

    // The FlowPlatform stand-in's build output, which the test project references
    public static byte[] Platform() =>
        FlowPackage(PlatformFiles.Select(f => (f, System.IO.File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, f)))).ToArray());
}
