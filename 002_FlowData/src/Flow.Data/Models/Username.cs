/*
 * Carries a user name as JSON and converts it into a new Flow.Data.Username entity with one
 * UsernameProperty per incoming property.
 */
namespace Flow.Data.Models
{
    public class Username
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public int UsernameID { get; set; }

        [Newtonsoft.Json.JsonProperty("n")]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("tid")]
        public int TypeID { get; set; }

        [Newtonsoft.Json.JsonProperty("p")]
        public Property[] Properties { get; set; }

        /// <summary>
        /// UsernameID is not copied to the new entity. Each property row points back to dbObject
        /// and is added to its UsernameProperties, which must already be non-null. A null
        /// Properties array gives an entity with no rows.
        /// </summary>
        public Flow.Data.Username CreateDBObject()
		{
            var dbObject = new Flow.Data.Username();
			dbObject.Name = this.Name;
			dbObject.TypeID = this.TypeID;

			if(this.Properties != null)
			{
				foreach(var property in this.Properties)
				{
					var usernameProperty = new UsernameProperty();
					usernameProperty.Username = dbObject;
					usernameProperty.PropertyTypeID = property.PropertyTypeID;
					usernameProperty.DataType = property.DataType;
					usernameProperty.Name = property.Name;
					usernameProperty.Label = property.Label;
					usernameProperty.Value = property.Value;
					usernameProperty.Readonly = property.Readonly;
					usernameProperty.DisplayOrder = property.DisplayOrder;
					dbObject.UsernameProperties.Add(usernameProperty);
				}
			}

			return dbObject;
		}
    }
}
