/*
 * A type row grouping dashboard panels under a Package, with a name, description, label and
 * display order.
 */
using System.Collections.Generic;

namespace Flow.Data
{
    public class DashboardPanelType
    {
        public DashboardPanelType()
        {
            // Created empty, so the set is never null on a newly built instance.
            DashboardPanels = new HashSet<DashboardPanel>();
        }

        public int DashboardPanelTypeID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int PackageID { get; set; }
        public int DisplayOrder { get; set; }
        public string Label { get; set; }

        public Package Package { get; set; }

        public ICollection<DashboardPanel> DashboardPanels { get; set; }
    }
}
