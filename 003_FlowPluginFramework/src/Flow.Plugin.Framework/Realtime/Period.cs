/*
 * Exposes the DataSource Period type under the Realtime namespace without adding any members.
 */
using System;
using Flow.Plugin.DataSource;

namespace Flow.Plugin.Realtime;

[Serializable]
public class Period : Flow.Plugin.DataSource.Period
{
}
