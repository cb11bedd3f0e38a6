/*
 * A consumer file with a name and image key that owns a mutable set of columns; Dispose does
 * nothing.
 */
using System.Collections.Generic;

namespace Flow.Plugin.Consumer
{
	public class File : INamespaceObject
	{
		public string Name { get; set; }

		public string ImageKey { get; set; }

		public HashSet<Column> Columns => _columns;

		public void Dispose()
      {
      }

      private HashSet<Column> _columns = new HashSet<Column>();
   }
}
