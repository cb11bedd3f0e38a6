/*
 * An exception carrying two caller-set flags, SetBadValue and CreateValueException, with binary
 * serialization support that writes and restores both flags alongside the base exception data.
 */
using System;
using System.Runtime.Serialization;

namespace Flow.Plugin.DataSource
{
	[Serializable]
	public class MeasureValueException : Exception
	{
		public bool SetBadValue { get; set; }
		public bool CreateValueException { get; set; }

		public MeasureValueException(string message, bool setBadValue, bool createValueException) : base(message)
		{
			SetBadValue = setBadValue;
			CreateValueException = createValueException;
		}

		#region Serialization
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
		protected MeasureValueException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			SetBadValue = info.GetBoolean("SetBadValue");
			CreateValueException = info.GetBoolean("CreateValueException");
		}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// A null info throws before anything is written; the flags go in ahead of the base
			// data.
			if (info == null)
				throw new ArgumentNullException("info");

			info.AddValue("SetBadValue", SetBadValue);
			info.AddValue("CreateValueException", CreateValueException);

			base.GetObjectData(info, context);
		}
		#endregion
	}
}
