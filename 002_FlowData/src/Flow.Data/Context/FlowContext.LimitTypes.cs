/*
 * Declares a static map, shared by every FlowContext in the process, from an int key to a package
 * ID and a loaded Type.
 */
using System;
using System.Collections.Generic;
using Flow.Data.Extensions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace Flow.Data;

public partial class FlowContext : DbContext
{
    private static Dictionary<int, (int PackageID, Type Type)> _limitTypes = new();
}
