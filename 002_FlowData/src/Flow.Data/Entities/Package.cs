/*
 * Holds a stored package whose PackageBinary is either a raw XML FlowPackage or a zip archive
 * containing an entry whose name ends in ".flowPkg". Both Unpack and GetFlowPackage try to read
 * the bytes as XML first and fall back to the zip form. Unpack rebuilds the package's folder tree
 * under a target directory, writing each file's Content bytes. GetFlowPackage only returns the
 * deserialized object and touches no files.
 */
using Flow.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Serialization;

#nullable disable
namespace Flow.Data
{

    /// <summary>
    /// The collection properties start as empty lists on a new instance, so they can be enumerated
    /// before anything is added.
    /// </summary>
    public class Package
    {
        /// <summary>
        /// Generates files and directories from a package file
        /// </summary>
        public void Unpack(string Directory)
        {
            // Recursive function to unpack all directories and files in a package
            void UnpackFolders(string path, Folder folder)
            {
                // A null entry in a Folders list is skipped, so it produces no directory and no
                // files.
                if (folder != null)
                {
                    // The path grows by one folder name at each level of recursion. For example,
                    // root "C:\out" with folder "a" containing folder "b" gives "C:\out\a", then
                    // "C:\out\a\b".
                    path = System.IO.Path.Combine(path, folder.Name);

                    Logger.LogDebug($"{nameof(Package)}.{nameof(Unpack)}: Create the '{path}' directory");
                    // The directory must exist before WriteAllBytes writes into it.
                    // CreateDirectory does nothing if the directory already exists.
                    System.IO.Directory.CreateDirectory(path);

                    // Create all sub folders
                    if (folder.Folders != null)
                    {
                        // Subfolders are handled depth-first, before this folder's own files are
                        // written.
                        foreach (var f in folder.Folders)
                        {
                            UnpackFolders(path, f);
                        }
                    }

                    // Write all files
                    if (folder.Files != null)
                    {
                        Logger.LogDebug($"{nameof(Package)}.{nameof(Unpack)}: Write files to '{path}'");
                        foreach (var f in folder.Files)
                        {
                            var fName = System.IO.Path.Combine(path, f.Name);
                            Logger.LogDebug($"{nameof(Package)}.{nameof(Unpack)}: Write file '{f.Name}' to '{path}'");
                            // WriteAllBytes replaces any existing file with the same name, so a
                            // later duplicate name wins.
                            System.IO.File.WriteAllBytes(fName, f.Content);
                        }
                    }
                }
            }

            // Function starts here
            Logger.LogDebug($"{nameof(Package)}.{nameof(Unpack)}: Called with {nameof(PackageID)}={PackageID}, {nameof(Directory)}={Directory}");

            Logger.LogDebug($"{nameof(Package)}.{nameof(Unpack)}: Check if the '{Directory}' directory exists");
            // The target is deleted recursively before unpacking, so the result holds only the
            // package's content and anything previously under Directory is lost.
            if (System.IO.Directory.Exists(Directory))
            {
                Logger.LogDebug($"{nameof(Package)}.{nameof(Unpack)}: Delete the '{Directory}' directory");
                System.IO.Directory.Delete(Directory, true);
            }

            Logger.LogDebug($"{nameof(Package)}.{nameof(Unpack)}: Create the '{Directory}' directory");
            System.IO.Directory.CreateDirectory(Directory);

            // Load the package into a memory stream
            Logger.LogDebug($"{nameof(Package)}.Unpack: Load package into memory stream");
            // The same memory stream feeds the XML attempt and, if that fails, the zip attempt. A
            // null PackageBinary makes the MemoryStream constructor throw here, outside both try
            // blocks, so that error is not logged.
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(this.PackageBinary))
            {
                // Create a FlowPackage XML deserializer
                Logger.LogDebug($"{nameof(Package)}.Unpack: Create xml serializer instance for {nameof(FlowPackage)}");
                // This serializer instance is reused by the zip fallback for the inner .flowPkg
                // entry.
                XmlSerializer serializer = new XmlSerializer(typeof(FlowPackage));

                // Unpack as flow package
                try
                {
                    Logger.LogDebug($"{nameof(Package)}.Unpack: Try to deserialize the memory stream using the xml serializer");
                    // First attempt: treat the whole binary as FlowPackage XML. XmlSerializer
                    // reports unreadable input as InvalidOperationException, which sends control
                    // to the zip branch.
                    var package = serializer.Deserialize(ms) as FlowPackage;
                    Logger.LogDebug($"{nameof(Package)}.Unpack: Successfully deserialized the memory stream using the xml serializer");

                    // Create all sub folders
                    if (package.Folders != null)
                    {
                        Logger.LogDebug($"{nameof(Package)}.{nameof(Unpack)}: Unpack sub folders to '{Directory}'");
                        foreach (var folder in package.Folders)
                        {
                            // Folders are recreated before the root-level files are written.
                            UnpackFolders(Directory, folder);
                        }
                    }

                    // Write all root files
                    Logger.LogDebug($"{nameof(Package)}.{nameof(Unpack)}: Write files to '{Directory}'");
                    if (package.Files != null)
                    {
                        foreach (var f in package.Files)
                        {
                            var fName = System.IO.Path.Combine(Directory, f.Name);
                            Logger.LogDebug($"{nameof(Package)}.{nameof(Unpack)}: Write file '{f.Name}' to '{Directory}'");
                            // Root-level files go directly into Directory, not into any subfolder.
                            System.IO.File.WriteAllBytes(fName, f.Content);
                        }
                    }
                }

                // Unzip compressed package
                catch (InvalidOperationException)
                {
                    // Reached only for InvalidOperationException from the XML attempt. Any other
                    // exception type there propagates without the zip fallback and without the
                    // error log below.
                    try
                    {
                        Logger.LogDebug($"{nameof(Package)}.Unpack: Unzip the memory stream");
                        // The archive is opened read-only over the same stream. ZipArchive locates
                        // its entries by seeking, so the position left by the failed XML read does
                        // not matter.
                        using (var zip = new ZipArchive(ms, ZipArchiveMode.Read))
                        {
                            // Find the first entry that has a flowPkg file extension
                            Logger.LogDebug($"{nameof(Package)}.Unpack: Find the first entry in the zip file that ends with '.flowPkg'");
                            // Only the first entry in archive order with a case-insensitive
                            // ".flowPkg" ending is used, so "a.FLOWPKG" also matches. All other
                            // entries are ignored.
                            var flowPkgEntry = zip.Entries.FirstOrDefault(e => e.FullName.EndsWith(".flowPkg", StringComparison.InvariantCultureIgnoreCase));

                            // Unpack as flow package
                            Logger.LogDebug($"{nameof(Package)}.{nameof(Unpack)}: Open the '{flowPkgEntry?.FullName}' zip entry");
                            // If no entry matched, flowPkgEntry is null and calling Open throws.
                            // That error is handled by the catch below like any other failure in
                            // this branch.
                            using (var pkgStream = flowPkgEntry.Open())
                            {
                                Logger.LogDebug($"{nameof(Package)}.Unpack: Deserialize the zip entry stream using the xml serializer");
                                // The zip path repeats the same folder-then-files layout as the
                                // plain XML path.
                                FlowPackage package = serializer.Deserialize(pkgStream) as FlowPackage;
                                Logger.LogDebug($"{nameof(Package)}.Unpack: Successfully deserialized the zip entry stream using the xml serializer");

                                // Create all sub folders
                                if (package.Folders != null)
                                {
                                    Logger.LogDebug($"{nameof(Package)}.{nameof(Unpack)}: Unpack sub folders to '{Directory}'");
                                    foreach (var folder in package.Folders)
                                    {
                                        UnpackFolders(Directory, folder);
                                    }
                                }

                                // Write all root files
                                Logger.LogDebug($"{nameof(Package)}.{nameof(Unpack)}: Write files to '{Directory}'");
                                if (package.Files != null)
                                {
                                    foreach (var f in package.Files)
                                    {
                                        var fName = System.IO.Path.Combine(Directory, f.Name);
                                        Logger.LogDebug($"{nameof(Package)}.{nameof(Unpack)}: Write file '{f.Name}' to '{Directory}'");
                                        System.IO.File.WriteAllBytes(fName, f.Content);
                                    }
                                }
                            }
                        }
                    }
                    catch (System.Exception e)
                    {
                        // Every failure in the zip branch is logged with its full text, then
                        // rethrown with "throw;" so the caller receives the original exception and
                        // stack trace.
                        Logger.LogError("An error occured while trying to unpack the modules.\r\n\r\n" + e.ToString());
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the package binary and returns the FlowPackage serialized from the XML file.
        /// </summary>
        public FlowPackage GetFlowPackage()
        {
            // Uses the same XML-then-zip detection as Unpack but only returns the object, without
            // writing anything to disk.
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(this.PackageBinary))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(FlowPackage));
                FlowPackage package = null;

                // Unpack as flow package
                try
                {
                    package = serializer.Deserialize(ms) as FlowPackage;
                }

                // Unzip compressed package
                catch
                {
                    // Unlike Unpack, the bare catch above sends every exception from the XML
                    // attempt to the zip fallback, not only InvalidOperationException.
                    try
                    {
                        using (var zip = new ZipArchive(ms, ZipArchiveMode.Read))
                        {
                            // Find the first entry that has a flowPkg file extension
                            var flowPkgEntry = zip.Entries.FirstOrDefault(e => e.FullName.EndsWith(".flowPkg", StringComparison.InvariantCultureIgnoreCase));

                            // Unpack as flow package
                            using (var pkgStream = flowPkgEntry.Open())
                            {
                                package = serializer.Deserialize(pkgStream) as FlowPackage;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // The failure is rethrown as a plain Exception whose message embeds the
                        // inner exception's text. The original is not attached as InnerException.
                        throw new Exception("An error occured while trying to unpack the modules.\r\n\r\n" + e.ToString());
                    }

                }

                // Null is returned if the deserialized object is not a FlowPackage, because the
                // "as" cast yields null.
                return package;
            }

        }

        public int PackageID { get; set; }

        public string Name { get; set; }

        public string Version { get; set; }

        /// <summary>
        /// Raw bytes read by Unpack and GetFlowPackage, in either plain XML or zip form.
        /// </summary>
        public byte[] PackageBinary { get; set; }

        public int DisplayOrder { get; set; }

        public string Label { get; set; }

        /// <summary>
        /// Each of these navigation collections defaults to an empty list rather than null.
        /// </summary>
        public virtual ICollection<ChartType> ChartTypes { get; set; } = new List<ChartType>();

        public virtual ICollection<ConnectionType> ConnectionTypes { get; set; } = new List<ConnectionType>();

        public virtual ICollection<ConsumerType> ConsumerTypes { get; set; } = new List<ConsumerType>();

        public virtual ICollection<EngineType> EngineTypes { get; set; } = new List<EngineType>();

        public virtual ICollection<FunctionLibrary> FunctionLibraries { get; set; } = new List<FunctionLibrary>();

        public virtual ICollection<IntegrationEngineType> IntegrationEngineTypes { get; set; } = new List<IntegrationEngineType>();

        public virtual ICollection<LimitType> LimitTypes { get; set; } = new List<LimitType>();

        public virtual ICollection<MessageEngineType> MessageEngineTypes { get; set; } = new List<MessageEngineType>();

        public virtual ICollection<NotificationServerType> NotificationServerTypes { get; set; } = new List<NotificationServerType>();

        public virtual ICollection<PlatformType> PlatformTypes { get; set; } = new List<PlatformType>();

        public virtual ICollection<ServerType> ServerTypes { get; set; } = new List<ServerType>();
    }
}
