/*
 * A data source catalog with ID, name and description that owns a mutable set of its files.
 */
using System.Collections.Generic;

namespace Flow.Plugin.DataSource
{
   public class Catalog : INamespaceObject
	  {
		public int CatalogID { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }

		public HashSet<File> Files => _files;
		private HashSet<File> _files = new();
	  }
}
