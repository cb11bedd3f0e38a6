using Microsoft.EntityFrameworkCore;

namespace Flow.Data
{
    public partial class FlowContext : DbContext
    {
    }
}
