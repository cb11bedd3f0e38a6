/*
 * Unpacks a package of folders and files, given as bytes, into a directory that is deleted and
 * recreated first. The bytes are read as an XML-serialized FlowPackage. If the serializer rejects
 * them, they are read instead as a zip archive whose first entry ending in .flowPkg holds that
 * XML. Folders are written before the package's top-level files, each folder recursively through a
 * local function. Every output path goes through CombineWithinDirectory, so no entry name can
 * place a file outside the target directory.
 */
using Flow.Data;
using Flow.Logging;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Serialization;
using File = Flow.Data.File;

namespace Flow
{
    internal static class ByteArrayExtensions
    {
        /// <summary>
        /// Ten attempts with a one-second pause after each failed one give a locked folder roughly
        /// nine seconds to be released before the delete gives up.
        /// </summary>
        private const int DeleteDirectoryAttempts = 10;

        // Delete the modules folder with a retry loop. A plugin's Windows Host process (launched by a previous Bootstrap run from inside this directory) can
        // still be dying/loading a file when the next run tries to reset the folder. Retrying the delete for a while lets the folder be reset once the file is released.
        private static void DeleteDirectoryWithRetry(string directory)
        {
            for (int attempt = 1; attempt <= DeleteDirectoryAttempts; attempt++)
            {
                try
                {
                    Directory.Delete(directory, true);
                    return;
                }
                catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException)
                {
                    // On the last attempt the original exception is rethrown after logging, so
                    // Unpack fails before creating or writing anything. Exception types other than
                    // these two are not caught and leave on the first attempt.
                    if (attempt == DeleteDirectoryAttempts)
                    {
                        Logger.LogWarning($"{nameof(ByteArrayExtensions)}.{nameof(Unpack)}: Could not delete '{directory}' after {attempt} attempts - a file in it is still held open by another process (typically a plugin Windows Host process that has not exited yet).\r\n{exception}");
                        throw;
                    }

                    Logger.LogDebug($"{nameof(ByteArrayExtensions)}.{nameof(Unpack)}: Delete of '{directory}' failed on attempt {attempt} of {DeleteDirectoryAttempts}, retrying: {exception.Message}");
                    System.Threading.Thread.Sleep(1000);
                }
            }
        }

        // Combine a package entry name with the directory it is unpacked into, making sure the result does not lead outside that directory.
        private static string CombineWithinDirectory(string directory, string name)
        {
            // Both paths are normalized first so that '..' segments and rooted names are resolved
            // before comparing. For example, directory C:\mods with name ..\x resolves to C:\x and
            // fails the check, while sub\a.dll resolves to C:\mods\sub\a.dll and passes.
            var basePath = Path.GetFullPath(directory);
            var fullPath = Path.GetFullPath(Path.Combine(basePath, name));
            // The prefix ends in a separator so that a sibling such as C:\mods2 does not pass as
            // lying inside C:\mods. An empty name resolves to the directory itself and is accepted
            // by the equality test.
            var prefix = Path.EndsInDirectorySeparator(basePath) ? basePath : basePath + Path.DirectorySeparatorChar;

            if (!string.Equals(fullPath, basePath, StringComparison.Ordinal) && !fullPath.StartsWith(prefix, StringComparison.Ordinal))
                throw new InvalidDataException($"The package entry '{name}' points outside of '{directory}'");

            // The path is built from the directory as given; the normalized form served only for
            // the check.
            return Path.Combine(directory, name);
        }

        public static void Unpack(this byte[] packageBinary, string directory)
        {
            Logger.LogDebug($"{nameof(ByteArrayExtensions)}.{nameof(Unpack)}: Called with {nameof(directory)}={directory}");

            Logger.LogDebug($"{nameof(ByteArrayExtensions)}.{nameof(Unpack)}: Check if the '{directory}' directory exists");
            // The target is wiped before the package is read, so its previous contents are gone
            // even if the package turns out to be unreadable.
            if (Directory.Exists(directory))
            {
                Logger.LogDebug($"{nameof(ByteArrayExtensions)}.{nameof(Unpack)}: Delete the '{directory}' directory");
                DeleteDirectoryWithRetry(directory);
            }

            Logger.LogDebug($"{nameof(ByteArrayExtensions)}.{nameof(Unpack)}: Create the '{directory}' directory");
            Directory.CreateDirectory(directory);

            // The same MemoryStream serves both attempts: the zip fallback below reads it after
            // the XML attempt has failed.
            Logger.LogDebug($"{nameof(ByteArrayExtensions)}.{nameof(Unpack)}: Load package into memory stream");
            using MemoryStream memoryStream = new MemoryStream(packageBinary);

            Logger.LogDebug($"{nameof(ByteArrayExtensions)}.{nameof(Unpack)}: Create xml serializer instance for FlowPackage");
            XmlSerializer serializer = new XmlSerializer(typeof(FlowPackage));

            // Deserialize the memory stream into a FlowPackage
            try
            {
                Logger.LogDebug($"{nameof(ByteArrayExtensions)}.{nameof(Unpack)}: Try to deserialize the memory stream using the xml serializer");
                // XmlSerializer reports input it cannot read, such as zip bytes, as
                // InvalidOperationException, and that is what sends control to the zip fallback.
                var package = serializer.Deserialize(memoryStream) as FlowPackage;
                Logger.LogDebug($"{nameof(ByteArrayExtensions)}.{nameof(Unpack)}: Successfully deserialized the memory stream using the xml serializer");

                // A missing Folders list is skipped; Files is enumerated without such a check.
                if (package.Folders != null)
                {
                    Logger.LogDebug($"{nameof(ByteArrayExtensions)}.{nameof(Unpack)}: Unpack sub folders to '{directory}'");
                    foreach (Folder folder in package.Folders)
                        UnpackFolders(directory, folder);
                }

                Logger.LogDebug($"{nameof(ByteArrayExtensions)}.{nameof(Unpack)}: Write files to '{directory}'");
                foreach (File file in package.Files)
                {
                    Logger.LogDebug($"{nameof(ByteArrayExtensions)}.{nameof(Unpack)}: Write file '{file.Name}' to '{directory}'");
                    System.IO.File.WriteAllBytes(CombineWithinDirectory(directory, file.Name), file.Content);
                }
            }
            catch (InvalidOperationException)
            {
                // Unzip the memory stream, deserialize the first flowPkg entry and place its files inside their respective folders
                try
                {
                    Logger.LogDebug($"{nameof(ByteArrayExtensions)}.{nameof(Unpack)}: Unzip the memory stream");
                    using ZipArchive archive = new ZipArchive(memoryStream, ZipArchiveMode.Read);

                    Logger.LogDebug($"{nameof(ByteArrayExtensions)}.{nameof(Unpack)}: Find the first entry in the zip file that ends with '.flowPkg'");
                    // Names are compared case-insensitively, only the first match is used, and
                    // other entries are ignored. When none matches, entry is null, and the Open
                    // call below throws into the catch that wraps the error.
                    var entry = archive.Entries.FirstOrDefault(e => e.FullName.EndsWith(".flowPkg", StringComparison.InvariantCultureIgnoreCase));

                    Logger.LogDebug($"{nameof(ByteArrayExtensions)}.{nameof(Unpack)}: Open the '{entry?.FullName}' zip entry");
                    using Stream stream = entry.Open();

                    Logger.LogDebug($"{nameof(ByteArrayExtensions)}.{nameof(Unpack)}: Deserialize the zip entry stream using the xml serializer");
                    FlowPackage package = serializer.Deserialize(stream) as FlowPackage;
                    Logger.LogDebug($"{nameof(ByteArrayExtensions)}.{nameof(Unpack)}: Successfully deserialized the zip entry stream using the xml serializer");

                    if (package.Folders != null)
                    {
                        Logger.LogDebug($"{nameof(ByteArrayExtensions)}.{nameof(Unpack)}: Unpack sub folders to '{directory}'");
                        foreach (Folder folder in package.Folders)
                            UnpackFolders(directory, folder);
                    }

                    Logger.LogDebug($"{nameof(ByteArrayExtensions)}.{nameof(Unpack)}: Write files to '{directory}'");
                    foreach (File file in package.Files)
                    {
                        Logger.LogDebug($"{nameof(ByteArrayExtensions)}.{nameof(Unpack)}: Write file '{file.Name}' to '{directory}'");
                        System.IO.File.WriteAllBytes(CombineWithinDirectory(directory, file.Name), file.Content);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the fallback, including an entry name that leads outside the
                    // directory, becomes a plain Exception whose message carries the full inner
                    // exception text.
                    throw new Exception($"An error occured while trying to unpack the modules.\r\n\r\n{ex}");
                }
            }

            // Path is rebound to the folder's own directory, so its subfolders and files are
            // resolved against it. Each level is checked against its parent, which keeps the whole
            // tree inside the target. Null folders and null Folders or Files lists are skipped,
            // and subfolders are created before this folder's files are written.
            void UnpackFolders(string path, Folder folder)
            {
                if (folder != null)
                {
                    path = CombineWithinDirectory(path, folder.Name);

                    Logger.LogDebug($"{nameof(ByteArrayExtensions)}.{nameof(Unpack)}: Create the '{path}' directory");
                    Directory.CreateDirectory(path);

                    if (folder.Folders != null)
                        foreach (Folder subFolder in folder.Folders)
                            UnpackFolders(path, subFolder);

                    if (folder.Files != null)
                    {
                        Logger.LogDebug($"{nameof(ByteArrayExtensions)}.{nameof(Unpack)}: Write files to '{path}'");
                        foreach (File file in folder.Files)
                        {
                            Logger.LogDebug($"{nameof(ByteArrayExtensions)}.{nameof(Unpack)}: Write file '{file.Name}' to '{path}'");
                            System.IO.File.WriteAllBytes(CombineWithinDirectory(path, file.Name), file.Content);
                        }

                    }
                }
            }
        }
    }
}
