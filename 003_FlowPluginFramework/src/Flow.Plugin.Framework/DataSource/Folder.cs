/*
 * A data source folder node using short Json.NET names; ParentFolder is skipped in JSON, leaving
 * ParentFolderID to carry the link, and Items is a get-only set created with the folder.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Flow.Plugin.DataSource
{
   public class Folder : INamespaceObject
	{
		[JsonProperty(PropertyName = "id")]
		public int FolderID { get; set; }

		[JsonIgnore]
		public Folder ParentFolder { get; set; }

		[JsonProperty(PropertyName = "n")]
		public string Name { get; set; }
		
		[JsonProperty(PropertyName = "d")]
		public string Description { get; set; }

		[JsonProperty(PropertyName = "pfid")]
		public int? ParentFolderID { get; set; }

      [JsonProperty(PropertyName ="i")]
		public HashSet<Item> Items { get { return _items; } }

		private HashSet<Item> _items = new();
	}
}
