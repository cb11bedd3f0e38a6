/*
 * A data source file with a name and image key that owns a mutable set of its columns.
 */
using System.Collections.Generic;

namespace Flow.Plugin.DataSource
{
   public class File : INamespaceObject
	{
		public string Name { get; set; }
		public string ImageKey { get; set; }

		public HashSet<Column> Columns => _columns;

		private HashSet<Column> _columns = new();
   }
}
