/*
 * A data source column linked to its plugin; the plugin is left out of JSON, and the interface
 * list out of both JSON and XML.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Flow.Plugin.DataSource
{
   public class Column : INamespaceObject
	{
		public string Name { get; set; }
		public string DataType { get; set; }
		public string ImageKey { get; set; }

		[JsonIgnore]
		public IDataSourcePlugin DataSourcePlugin { get; set; }

		/// <summary>
		/// Lists the interfaces of the plugin's runtime type, or null when no plugin is set.
		/// </summary>
		[JsonIgnore]
		[XmlIgnore]
		public Type[] ImplementedInterfaces => DataSourcePlugin?.GetType().GetInterfaces();
	}
}
