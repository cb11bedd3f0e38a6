using Flow.Data.Models;
using Newtonsoft.Json;

namespace Flow.Data.Models;

/// <summary>
/// Pairs one entity's source ID with its destination ID for a given entity type. Either ID may be
/// null.
/// </summary>
public class TemplateServerMigration
{
	/// <summary>
	/// Template Server DB Migration Table:[TemplateServerMigrationEntityType]
	/// </summary>
	[JsonProperty("etid")]
	public TemplateServerMigrationEntityType MigrationEntityType { get; set; }

	/// <summary>
	/// Id of the entity in the source database
	/// </summary>
	[JsonProperty("oid")]
	public int? OriginalId { get; set; }

	/// <summary>
	/// Id of the entity in the destination database
	/// </summary>
	[JsonProperty("mid")]
	public int? MigratedId { get; set; }
}
