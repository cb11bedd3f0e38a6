using Flow.Data.Models;
using Newtonsoft.Json;

namespace Flow.Data.Models;

/// <summary>
/// Hierarchial group for organizing schemes
/// </summary>
public class Folder
{
	/// <summary>
	/// LD_FolderID:folderID0216
	/// </summary>
	[JsonProperty("id")]
	public int FolderID { get; set; }

	/// <summary>
	/// LD_ParentID:ParI000019
	/// </summary>
	[JsonProperty("pid")]
	public int? ParentID { get; set; }

	/// <summary>
	/// LD_FolderName:folderN0217
	/// </summary>
	[JsonProperty("n")]
	public string Name { get; set; }

	/// <summary>
	/// LD_FolderDisplayOrder:foldDOrder0218
	/// </summary>
	[JsonProperty("do")]
	public int DisplayOrder { get; set; }
}
