using System;

namespace Flow.Plugin.Framework
{
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
	public class DisplayOrderAttribute : Attribute
	{
		private int? display;
		public int? DisplayOrder { get { return display; } }

		public DisplayOrderAttribute(int displayOrder)
		{
			display = displayOrder;
		}
	}    
}
