/*
 * Base for data source plugins that leaves connecting and disconnecting to subclasses and stores a
 * time zone and a connection limit for them.
 */
using System;
using System.ComponentModel;
using Flow.Plugin.Framework;
using Flow.Plugin.Integration;

namespace Flow.Plugin.DataSource;

public abstract class DataSourcePluginBase : IDataSourcePlugin, IIntegration
   {
      public abstract void Connect();
      public abstract void Disconnect();

      /// <summary>
      /// Until this is called, subclasses see TimeZoneInfo.Local; this is the only setter.
      /// </summary>
      public void SetTimeZoneInfo(TimeZoneInfo timeZoneInfo)
      {
         _timeZoneInfo = timeZoneInfo;
      }

      protected TimeZoneInfo TimeZoneInfo => _timeZoneInfo;

      /// <summary>
      /// Hidden from property grids; DefaultValue only describes the 20 that the field initializer
      /// actually sets, so both must change together.
      /// </summary>
      [Browsable(false)]
      [DisplayName("Maximum Concurrent Connections")]
      [DataSourcePropertyTarget(DataSourceTarget.DataSource)]
      [DefaultValue(20)]
      public virtual int MaxConcurrentConnections
      {
         get => _maxConcurrentConnections;
         set => _maxConcurrentConnections = value;
      }
      private int _maxConcurrentConnections = 20;
      private TimeZoneInfo _timeZoneInfo = TimeZoneInfo.Local;

   }
