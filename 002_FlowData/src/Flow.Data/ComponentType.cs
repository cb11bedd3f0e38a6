/*
 * Ten component kinds numbered 1 to 10; zero is left unnamed.
 */
namespace Flow.Data
{
	public enum ComponentType
	{
		Platform = 1,

		Engine = 2,

		Server = 3,

		MessageEngine = 4,

		BuiltInFunctions = 5,

		Limits = 6,

		DataSource = 7,

		NotificationServer = 8,

		IntegrationEngine = 9,

		Consumer = 10
	}
}
