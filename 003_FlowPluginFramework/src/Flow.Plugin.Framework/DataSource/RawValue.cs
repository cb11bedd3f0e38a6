/*
 * A timestamped raw value holding a number or a string and an OPC quality, mapped to MessagePack
 * keys 0 to 3 and to short JSON names.
 */
using System;
using System.ComponentModel;
using MessagePack;
using Newtonsoft.Json;

namespace Flow.Plugin.DataSource
{
	[Serializable]
   [MessagePackObject]
   public class RawValue
	{
		/// <summary>
		/// Individual value interpolated depending on the time. 
		/// </summary>
		[Key(0)]
		[JsonProperty(PropertyName = "t")]
		public DateTime TimeStamp { get; set; }

		[Key(1)]
		[JsonProperty(PropertyName = "v")]
		public double? Value { get; set; }

		[Key(2)]
		[JsonProperty(PropertyName = "sv")]
		public string StringValue { get; set; }
		
		/// <summary>
		/// The field initializer sets 192; DefaultValue only describes it, so both must change
		/// together.
		/// </summary>
		[Key(3)]
		[JsonProperty(PropertyName = "q")]
		[DefaultValue(192)]
		public int OPCQuality
		{
			get { return opcQuality; }
			set { opcQuality = value; }
		}
		private int opcQuality = 192;
	}
}
