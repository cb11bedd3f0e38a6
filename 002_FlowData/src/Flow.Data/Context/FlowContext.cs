using System;
using System.Collections.Generic;
using Flow.Data.Entities;
using Flow.Data.Entities.Analytics;
using Flow.Data.Entities.Cloud;
using Flow.Data.Entities.Collector;
using Flow.Data.Entities.Devices;
using Flow.Data.Entities.Errors;
using Flow.Data.Entities.Errors.Analytics;
using Flow.Data.Entities.Errors.Cloud;
using Flow.Data.Entities.Errors.Collector;
using Flow.Data.Entities.Errors.Scan;
using Flow.Data.Entities.Errors.Settings;
using Flow.Data.Entities.Errors.Tasks;
using Flow.Data.Entities.Governance;
using Flow.Data.Entities.Scan;
using Flow.Data.Entities.Settings;
using Flow.Data.Entities.Tasks;
using Flow.Data.Extensions;
using Flow.Plugin.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace Flow.Data;

public partial class FlowContext : DbContext
{
    private static Dictionary<int, (int Digits, Type Type)> _limitTypes = new();
}
