/*
 * Describes a data source item using short Json.NET names; the parent folder, plugin and interface
 * list are left out of JSON and XML, so after deserialization they are null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Flow.Plugin.DataSource;

	[Serializable]
	public class Item : INamespaceObject
	{
		[JsonProperty(PropertyName = "id")]
		public int ItemID { get; set; }

		[JsonIgnore]
		[XmlIgnore]
		public Folder ParentFolder { get; set; }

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
		
		[JsonProperty(PropertyName = "i")]
		public string ImageKey { get; set; }

		[JsonIgnore]
		[XmlIgnore]
		public IDataSourcePlugin DataSourcePlugin { get; set; }

		/// <summary>
		/// Reflects over the plugin's runtime type to list its interfaces, giving null when no
		/// plugin is set.
		/// </summary>
		[JsonIgnore]
		[XmlIgnore]
		public Type[] ImplementedInterfaces => DataSourcePlugin?.GetType().GetInterfaces();
	}
