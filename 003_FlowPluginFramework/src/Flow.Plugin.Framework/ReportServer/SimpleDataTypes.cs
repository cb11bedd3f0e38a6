/*
 * In-memory tree of report-server content: folders hold child folders and reports, while reports,
 * dashboards and dashboard loops point back to a parent folder and name their report server and
 * template by ID and name. Constructors set identity fields once and create empty collections for
 * callers to fill. Nothing here adds a child to its parent's collection, so that must be done
 * apart from passing ParentFolder. DefaultReportServer and DefaultReportServerTemplate are mutable
 * descriptions that pair a name with an IReportServerPlugin instance.
 */
using System.Collections.Generic;

namespace Flow.Plugin.ReportServer
{
    /// <summary>
    /// Folders and Reports use default reference equality, since neither Folder nor Report
    /// overrides Equals: adding the same object twice keeps one entry, while two separate objects
    /// with the same ID both stay.
    /// </summary>
    public class Folder
    {
        public Folder(int FolderID, string Name, Folder ParentFolder)
        {
            this.FolderID = FolderID;
            this.Name = Name;
            this.ParentFolder = ParentFolder;
            this.Folders = new HashSet<Folder>();
            this.Reports = new HashSet<Report>();
        }

        public int FolderID { get; private set; }
        public string Name { get; private set; }
        public Folder ParentFolder { get; private set; }
        public HashSet<Folder> Folders { get; private set; }
        public HashSet<Report> Reports { get; private set; }
    }

    public class Report
    {
        /// <summary>
        /// Links starts empty and has a private setter, so callers add entries to this dictionary
        /// rather than replace it; Add with an existing key throws.
        /// </summary>
        public Report(int ReportID, string Name, string Description, int ReportServerID, string ReportServer, int ReportServerTemplateID, string ReportServerTemplate, Folder ParentFolder)
        {
            this.ReportID = ReportID;
            this.Name = Name;
            this.Description = Description;
            this.ParentFolder = ParentFolder;
            this.ReportServerID = ReportServerID;
            this.ReportServer = ReportServer;
            this.ReportServerTemplateID = ReportServerTemplateID;
            this.ReportServerTemplate = ReportServerTemplate;
            Links = new Dictionary<string, string>();
        }

        public int ReportID { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }
        public Folder ParentFolder { get; private set; }
        public int ReportServerID { get; private set; }
        public string ReportServer { get; private set; }
        public int ReportServerTemplateID { get; private set; }
        public string ReportServerTemplate { get; private set; }
        public Dictionary<string, string> Links { get; private set; }
    }

    public class Dashboard
    {
        /// <summary>
        /// Same shape as Report, with DashboardID in place of ReportID.
        /// </summary>
        public Dashboard(int DashboardID, string Name, string Description, int ReportServerID, string ReportServer, int ReportServerTemplateID, string ReportServerTemplate, Folder ParentFolder)
        {
            this.DashboardID = DashboardID;
            this.Name = Name;
            this.Description = Description;
            this.ParentFolder = ParentFolder;
            this.ReportServerID = ReportServerID;
            this.ReportServer = ReportServer;
            this.ReportServerTemplateID = ReportServerTemplateID;
            this.ReportServerTemplate = ReportServerTemplate;
            Links = new Dictionary<string, string>();
        }

        public int DashboardID { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }
        public Folder ParentFolder { get; private set; }
        public int ReportServerID { get; private set; }
        public string ReportServer { get; private set; }
        public int ReportServerTemplateID { get; private set; }
        public string ReportServerTemplate { get; private set; }
        public Dictionary<string, string> Links { get; private set; }
    }

    public class DashboardLoop
    {
        /// <summary>
        /// Unlike Report and Dashboard, a loop takes no description.
        /// </summary>
        public DashboardLoop(int DashboardLoopID, string Name, int ReportServerID, string ReportServer, int ReportServerTemplateID, string ReportServerTemplate, Folder ParentFolder)
        {
            this.DashboardLoopID = DashboardLoopID;
            this.Name = Name;
            this.ParentFolder = ParentFolder;
            this.ReportServerID = ReportServerID;
            this.ReportServer = ReportServer;
            this.ReportServerTemplateID = ReportServerTemplateID;
            this.ReportServerTemplate = ReportServerTemplate;
            Links = new Dictionary<string, string>();
        }

        public int DashboardLoopID { get; private set; }
        public string Name { get; private set; }
        public Folder ParentFolder { get; private set; }
        public int ReportServerID { get; private set; }
        public string ReportServer { get; private set; }
        public int ReportServerTemplateID { get; private set; }
        public string ReportServerTemplate { get; private set; }
        public Dictionary<string, string> Links { get; private set; }
    }

    public class DefaultReportServer
    {
        /// <summary>
        /// Only the template list is created here; Name, Description and Instance stay null until
        /// set.
        /// </summary>
        public DefaultReportServer()
        {
            DefaultReportServerTemplates = new List<DefaultReportServerTemplate>();
        }
        public string Name { get; set; }
        public string Description { get; set; }
        public IReportServerPlugin Instance { get; set; }
        public List<DefaultReportServerTemplate> DefaultReportServerTemplates { get; private set; }
    }

    /// <summary>
    /// Each template carries its own Instance reference, which may differ from the owning
    /// DefaultReportServer's Instance; nothing here ties the two together.
    /// </summary>
    public class DefaultReportServerTemplate
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public TimeBasedDefinitionType TimeBasedDefinitionType { get; set; }
        public EventBasedDefinitionType EventBasedDefinitionType { get; set; }
        public DashboardDefinitionType DashboardDefinitionType { get; set; }
        public IReportServerPlugin Instance { get; set; }
    }
}
