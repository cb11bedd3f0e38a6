/*
 * A named, typed column in a consumer file, carrying an image key and the consumer plugin it
 * belongs to.
 */
namespace Flow.Plugin.Consumer
{
	public class Column : INamespaceObject
	{
		public string Name { get; set; }
		public string DataType { get; set; }
      public string ImageKey { get; set; }

      public IConsumerPlugin ConsumerPlugin { get; set; }

		public void Dispose()
      {
      }
   }
}
