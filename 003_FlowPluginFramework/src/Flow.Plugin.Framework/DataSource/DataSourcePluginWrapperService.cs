/*
 * Holds the data source plugin passed to the constructor and exposes it read-only.
 */
namespace Flow.Plugin.DataSource;

public class DataSourcePluginWrapperService
      {
         public IDataSourcePlugin DataSourcePluginWrapper { get; private set; }
         public DataSourcePluginWrapperService(IDataSourcePlugin plugin)
         {
            DataSourcePluginWrapper = plugin;
         }
      }
