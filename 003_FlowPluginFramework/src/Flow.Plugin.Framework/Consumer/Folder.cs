/*
 * Defines a consumer folder node and a subtype that also points to a typed object by ID, using
 * short Json.NET property names to keep payloads small.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Flow.Plugin.Consumer
{
	public class Folder : INamespaceObject
	{
		[JsonProperty(PropertyName = "id")]
		public int FolderID { get; set; }

		/// <summary>
		/// Left out of JSON, so after deserialization this is null and only ParentFolderID carries
		/// the parent.
		/// </summary>
		[JsonIgnore]
		public Folder ParentFolder { get; set; }

      [JsonProperty(PropertyName = "n")]
      public string Name { get; set; }

		[JsonProperty(PropertyName = "d")]
		public string Description { get; set; }

		[JsonProperty(PropertyName = "pfid")]
		public int? ParentFolderID { get; set; }

		public void Dispose()
      {
      }

      /// <summary>
      /// Get-only and created with the folder, so it is never null.
      /// </summary>
      [JsonProperty(PropertyName = "i")]
		public HashSet<Item> Items { get; } = new HashSet<Item>();
   }

	public class FolderObject : Folder
   {
		[JsonProperty(PropertyName = "ot")]
		public Type Type { get; set; }

		[JsonProperty(PropertyName = "oid")]
		public int ObjectID { get; set; }
   }
}
