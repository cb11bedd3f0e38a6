/*
 * Models a connection row and builds service URIs for its data source. GetPlatformSpecificUri
 * keeps the path and query of a caller-supplied instance URI. It replaces the scheme, host and
 * port with those of the linked platform, or of that platform's parent when it has one.
 * GetDataSourceServiceUri appends the data-source segment for this ConnectionID, and
 * GetDataSourceServiceJobsUri builds on that result. Both helpers therefore depend on Platform and
 * Platform.Parent being loaded before they are called.
 */
using System;
using System.Collections.Generic;
using Flow.Data;

namespace Flow.Data
{
    #region Connection
    
    public class Connection
    {
        /// <summary>
        /// UriBuilder throws UriFormatException when instanceUri cannot be parsed. With no
        /// Platform, the parsed URI comes back unchanged apart from the normalisation AbsoluteUri
        /// applies.
        /// </summary>
        private string GetPlatformSpecificUri(string instanceUri)
        {
            //break instance Uri into parts
            var builder = new UriBuilder(instanceUri);

            if (Platform != null)
            {
                // A parent platform's host takes precedence over this platform's own host. In both
                // branches, whether the instance URI uses HTTPS and its port are passed to
                // GetHostBaseUri along with the chosen host.
                if(Platform.Parent != null)
                {
                    //use parent host name to replace instance
                    var uri = Flow.Data.Platform.GetHostBaseUri(builder.Scheme.Equals(Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase), Platform.Parent.Host, builder.Port);
                    // All three parts are copied from the returned base, so the result's scheme
                    // and port may differ from the instance URI's.
                    builder.Scheme = uri.Scheme;
                    builder.Host = uri.Host;
                    builder.Port = uri.Port;
                }
                else
                {
                    //use platform host name to replace instance
                    var uri = Flow.Data.Platform.GetHostBaseUri(builder.Scheme.Equals(Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase), Platform.Host, builder.Port);
                    builder.Scheme = uri.Scheme;
                    builder.Host = uri.Host;
                    builder.Port = uri.Port;
                }
            }
            
            //return updated instance Uri
            return builder.Uri.AbsoluteUri;
        }
        public string GetDataSourceServiceUri(string instanceUri)
        {
            // This is plain concatenation, so the platform URI must end in '/'. Example: an
            // instance path of /api/ with ConnectionID 7 gives .../api/dataSources/7/, while a
            // path of /api would give .../apidataSources/7/.
            return $"{GetPlatformSpecificUri(instanceUri)}dataSources/{ConnectionID}/";
        }

        public string GetDataSourceServiceJobsUri(string instanceUri)
        {
            // Reuses the trailing slash from GetDataSourceServiceUri, giving
            // .../dataSources/7/jobs for ConnectionID 7.
            var uri = GetDataSourceServiceUri(instanceUri);

            return uri + "jobs";
        }

        #region Properties
        
        public int ConnectionID { get; set; }
        public int ConnectionTypeID { get; set; }
        public string Name { get; set; }
        public string? Description { get; set; }
        public int DisplayOrder { get; set; }
        public string? Label { get; set; }
        /// <summary>
        /// When the Platform reference is not loaded, the URI helpers leave the instance host
        /// unchanged even if PlatformID is set.
        /// </summary>
        public int? PlatformID { get; set; }
        public int? TemplateServerID { get; set; }
        public int? DerivationID { get; set; }
        public DateTime? Released { get; set; }
        public DateTime Modified { get; set; }
        public DateTime? Deleted { get; set; }
        public int Version { get; set; }
        public int? TemplateID { get; set; }
        public string? Locks { get; set; }
        public bool Active { get; set; }

        #endregion
        #region References

        public virtual ConnectionType? ConnectionType { get; set; }
        public virtual Platform? Platform { get; set; }
        public virtual TemplateServer? TemplateServer { get; set; }
        /// <summary>
        /// Collections start as empty lists, so a new Connection can take children without null
        /// checks.
        /// </summary>
        public virtual ICollection<ConnectionProperty> ConnectionProperties { get; set; } = new List<ConnectionProperty>();
        public virtual ICollection<EnumerationConnection> EnumerationConnections { get; set; } = new List<EnumerationConnection>();
        public virtual ICollection<EnumerationGroupConnection> EnumerationGroupConnections { get; set; } = new List<EnumerationGroupConnection>();
        public virtual ICollection<EventAttributeSegmentConnection> EventAttributeSegmentConnections { get; set; } = new List<EventAttributeSegmentConnection>();
        public virtual ICollection<EventTriggerConnection> EventTriggerConnections { get; set; } = new List<EventTriggerConnection>();
        public virtual ICollection<LogConnection> LogConnections { get; set; } = new List<LogConnection>();
        public virtual ICollection<MeasureConnection> MeasureConnections { get; set; } = new List<MeasureConnection>();
        public virtual ICollection<NamespaceFolder> NamespaceFolders { get; set; } = new List<NamespaceFolder>();
        public virtual ICollection<NamespaceItem> NamespaceItems { get; set; } = new List<NamespaceItem>();
        #endregion
    }
    #endregion
}
