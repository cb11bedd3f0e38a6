/*
 * Holds a consumer catalog's ID, name and description and a mutable set of its files, which are
 * compared by reference; Dispose does nothing.
 */
using System.Collections.Generic;

namespace Flow.Plugin.Consumer
{
	public class Catalog : INamespaceObject
	{
		public int CatalogID { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }

		public HashSet<File> Files => _files;

		public void Dispose()
      {
      }

      private HashSet<File> _files = new HashSet<File>();
   }
}
