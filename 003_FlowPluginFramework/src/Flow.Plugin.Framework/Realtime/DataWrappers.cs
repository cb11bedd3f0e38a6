/*
 * Maps realtime values and namespace folders to compact JSON names through Newtonsoft attributes,
 * so payloads use keys such as t, v, sv and q.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace Flow.Plugin.Realtime
{
    #region RawValue

    public class RawValue
    {
        [JsonProperty(PropertyName = "t")]
        public DateTime TimeStamp { get; set; }

        [JsonProperty(PropertyName = "v")]
        public Nullable<double> Value { get; set; }

        [JsonProperty(PropertyName = "sv")]
        public string StringValue { get; set; }

        /// <summary>
        /// The field starts at 192 and [DefaultValue(192)] names the same number; if the serializer
        /// is set to ignore default values, q is left out whenever it equals 192, and this
        /// initialiser restores it on read.
        /// </summary>
        private int opcQuality = 192;
        [JsonProperty(PropertyName = "q")]
        [DefaultValue(192)]
        public int OPCQuality
        {
            get { return opcQuality; }
            set { opcQuality = value; }
        }

    }

    #endregion

    #region Folder

    public class Folder : INamespaceObject
    {
        #region Properties

        [JsonProperty(PropertyName = "id")]
        public int FolderID { get; set; }

        /// <summary>
        /// Kept out of JSON; only ParentFolderID is written, so after reading this link is null
        /// until a caller resolves it from the ID.
        /// </summary>
        [JsonIgnore]
        public Folder ParentFolder { get; set; }

        [JsonProperty(PropertyName = "n")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "d")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "pfid")]
        public Nullable<int> ParentFolderID { get; set; }

        /// <summary>
        /// Items has no setter, so Newtonsoft fills this existing set on read instead of replacing
        /// it, and duplicates are dropped according to Item's equality.
        /// </summary>
        private HashSet<Item> _items = new HashSet<Item>();
        [JsonProperty(PropertyName = "i")]
        public HashSet<Item> Items
        {
            get { return _items; }
        }

        #endregion

    }

    #endregion
}
