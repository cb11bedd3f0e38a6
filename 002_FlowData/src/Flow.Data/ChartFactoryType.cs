/*
 * Four chart kinds numbered 1 to 4, each tagged through attributes with a description string and
 * an image key.
 */
namespace Flow.Data
{
	public enum ChartFactoryType
	{
		[EnumDescription("Form"), EnumImageKey("Form")]
		Form = 1,

		[EnumDescription("Time Chart"), EnumImageKey("Calendar")]
		TimeBased = 2,

		[EnumDescription("Event Chart"), EnumImageKey("Event")]
		EventBased = 3,

		[EnumDescription("Component"), EnumImageKey("Label")]
		Component = 4
	}
}
