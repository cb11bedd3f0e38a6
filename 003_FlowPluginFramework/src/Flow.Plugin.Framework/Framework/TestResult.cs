namespace Flow.Plugin.Framework
{
	/// <summary>
	/// Warnings and Errors have no default, so either may be null instead of empty.
	/// </summary>
	public class TestResult
	{
		/// <summary>
		/// Was the test successfully completed
		/// </summary>
		public bool Success { get; set; }
		/// <summary>
		/// A message describing the result
		/// </summary>
		public string Message { get; set; }
		/// <summary>
		/// Warning messages raised by the plugin implementing IPluginConfigValidator
		/// </summary>
		public string[] Warnings { get; set; }
		/// <summary>
		/// Error messages raised by the plugin implementing IPluginConfigValidator
		/// </summary>
		public string[] Errors { get; set; }
	}
}
