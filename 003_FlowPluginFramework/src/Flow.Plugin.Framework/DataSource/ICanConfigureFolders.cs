/*
 * Data source capability for editing the folder tree: creating folders and items under a parent,
 * renaming or moving them, setting item properties and deleting them.
 */
namespace Flow.Plugin.DataSource
{
    public interface ICanConfigureFolders : IDataSourcePlugin, Flow.Plugin.Integration.IIntegration
    {
        Folder CreateFolder(Folder parent, string name);

        Item CreateItem(Folder parent, string name);

        /// <summary>
        /// Overloaded on the second argument: a string gives the new name, a Folder the new parent;
        /// UpdateItem follows the same pattern.
        /// </summary>
        void UpdateFolder(Folder folder, string name);

        void UpdateFolder(Folder folder, Folder parent);

        void UpdateItem(Item item, string name);

        void UpdateItem(Item item, Folder parent);

        /// <summary>
        /// Properties arrive as an array of key/value string pairs, so keys may repeat; the
        /// interface does not say how repeats are handled.
        /// </summary>
        void UpdateItem(Item item, KeyValuePair<string, string>[] properties);

        void DeleteFolder(Folder folder);

        void DeleteItem(Item item);
    }
}
