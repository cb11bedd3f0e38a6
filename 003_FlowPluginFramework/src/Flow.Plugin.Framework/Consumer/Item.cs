/*
 * Describes a consumer item in a folder and item hierarchy with a string map of plugin-specific
 * properties, using short Json.NET names to keep payloads small.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Flow.Plugin.Consumer
{
   [Serializable]
	public class Item : INamespaceObject
	{
		[JsonProperty(PropertyName = "id")]
		public int ItemID { get; set; }

		/// <summary>
		/// ParentFolder, Parent and ConsumerPlugin are left out of JSON, so a deserialized item has
		/// them null; only ParentID links back to a parent item, and nothing serialized names the
		/// folder.
		/// </summary>
		[JsonIgnore]
		public Folder ParentFolder { get; set; }

		[JsonIgnore]
		public Item Parent { get; set; }

		[JsonProperty(PropertyName = "r")]
		public string Reference { get; set; }

		[JsonProperty(PropertyName = "n")]
		public string Name { get; set; }

		[JsonProperty(PropertyName = "d")]
		public string Description { get; set; }

		[JsonProperty(PropertyName = "u")]
		public string UOM { get; set; }

		[JsonProperty(PropertyName = "f")]
		public string Format { get; set; }

		[JsonProperty(PropertyName = "im")]
		public string ImageKey { get; set; }

		[JsonProperty(PropertyName = "pid")]
		public int? ParentID { get; set; }

		/// <summary>
		/// Starts empty rather than null.
		/// </summary>
		[JsonProperty(PropertyName = "cpp")]
		public Dictionary<string, string> ConsumerPluginProperties { get; set; } = new Dictionary<string, string>();

		[JsonIgnore]
		public IConsumerPlugin ConsumerPlugin { get; set; }
		
		public void Dispose()
		  {
		  }
   }
}
