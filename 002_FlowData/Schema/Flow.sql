-- Flow instance database: the tables that the Bootstrap and Flow.Data read and write.
-- Each table is named after its entity class, with every column that FlowContext maps for it.

CREATE TABLE [SystemProperty] (
    [SystemPropertyID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PropertyTypeID] int NOT NULL,
    [DataType] nvarchar(max) NULL,
    [Name] nvarchar(max) NULL,
    [Label] nvarchar(max) NULL,
    [Value] nvarchar(max) NULL,
    [Readonly] bit NOT NULL
);

CREATE TABLE [Package] (
    [PackageID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(max) NULL,
    [Version] nvarchar(max) NULL,
    [PackageBinary] varbinary(max) NULL,
    [DisplayOrder] int NOT NULL,
    [Label] nvarchar(max) NULL
);

CREATE TABLE [PlatformType] (
    [PlatformTypeID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(max) NULL,
    [Description] nvarchar(max) NULL,
    [PackageID] int NOT NULL,
    [DisplayOrder] int NOT NULL,
    [Label] nvarchar(max) NULL
);

CREATE TABLE [Platform] (
    [PlatformID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PlatformTypeID] int NOT NULL,
    [Host] nvarchar(max) NULL,
    [Description] nvarchar(max) NULL,
    [DisplayOrder] int NOT NULL,
    [Status] int NOT NULL,
    [Active] bit NOT NULL,
    [Remote] bit NOT NULL,
    [ParentID] int NULL
);

CREATE TABLE [LimitType] (
    [LimitTypeID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(max) NULL,
    [Description] nvarchar(max) NULL,
    [PackageID] int NOT NULL,
    [DisplayOrder] int NOT NULL,
    [Label] nvarchar(max) NULL
);

CREATE TABLE [Limit] (
    [LimitID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(max) NULL,
    [ChartColorHigh] nvarchar(max) NULL,
    [ChartColorLow] nvarchar(max) NULL,
    [ChartColorTarget] nvarchar(max) NULL,
    [LimitTypeID] int NOT NULL,
    [TextForeColorHigh] nvarchar(max) NULL,
    [TextForeColorLow] nvarchar(max) NULL,
    [TextForeColorTarget] nvarchar(max) NULL,
    [TextBackColorHigh] nvarchar(max) NULL,
    [TextBackColorLow] nvarchar(max) NULL,
    [TextBackColorTarget] nvarchar(max) NULL,
    [Label] nvarchar(max) NULL,
    [Replicated] bit NOT NULL
);

CREATE TABLE [TimeScheme] (
    [TimeSchemeID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(max) NULL,
    [Description] nvarchar(max) NULL,
    [MinuteInterval] int NOT NULL,
    [MinuteOffset] int NOT NULL,
    [HourOffset] int NOT NULL,
    [DayOffset] int NOT NULL,
    [MonthOffset] int NOT NULL,
    [Manual] bit NOT NULL,
    [DisplayOrder] int NOT NULL,
    [EngineID] int NULL,
    [Label] nvarchar(max) NULL,
    [Freeze] datetime2 NOT NULL
);

CREATE TABLE [TimePeriod] (
    [TimePeriodID] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IntervalTypeID] int NOT NULL,
    [PeriodStart] datetime2 NOT NULL,
    [PeriodEnd] datetime2 NOT NULL
);

CREATE TABLE [TimePeriodTimeScheme] (
    [TimePeriodTimeSchemeID] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TimeSchemeID] int NOT NULL,
    [TimePeriodID] bigint NOT NULL,
    [TimeSchemeInterval] int NULL,
    [TimeSchemeHour] int NULL,
    [TimeSchemeShiftID] int NULL,
    [TimeSchemeDayOfWeek] int NULL,
    [TimeSchemeDayOfMonth] int NULL,
    [TimeSchemeDayOfYear] int NULL,
    [TimeSchemeWeek] int NULL,
    [TimeSchemeMonth] int NULL,
    [TimeSchemeQuarter] int NULL,
    [TimeSchemeYear] int NULL
);

CREATE TABLE [ShiftScheme] (
    [ShiftSchemeID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TimeSchemeID] int NOT NULL,
    [DateTime] datetime2 NOT NULL
);

CREATE TABLE [ShiftSchemeInterval] (
    [ShiftSchemeIntervalID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ShiftSchemeID] int NOT NULL,
    [ShiftID] int NOT NULL,
    [IntervalStart] int NOT NULL,
    [IntervalCount] int NOT NULL
);

CREATE TABLE [Username] (
    [UsernameID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(max) NULL,
    [TypeID] int NOT NULL
);

CREATE TABLE [UsernameProperty] (
    [UsernamePropertyID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UsernameID] int NOT NULL,
    [PropertyTypeID] int NOT NULL,
    [DataType] nvarchar(max) NULL,
    [Name] nvarchar(max) NULL,
    [Label] nvarchar(max) NULL,
    [Value] nvarchar(max) NULL,
    [Readonly] bit NOT NULL,
    [DisplayOrder] int NOT NULL
);

CREATE TABLE [Group] (
    [GroupID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(max) NULL,
    [Description] nvarchar(max) NULL,
    [Label] nvarchar(max) NULL
);

CREATE TABLE [GroupsUsername] (
    [GroupsUsernameID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [GroupID] int NOT NULL,
    [UsernameID] int NOT NULL
);

CREATE TABLE [ReportFolder] (
    [ReportFolderID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(max) NULL,
    [ParentID] int NULL,
    [DisplayOrder] int NOT NULL,
    [Label] nvarchar(max) NULL
);

CREATE TABLE [ReportFolderGroup] (
    [ReportFolderGroupID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [GroupID] int NOT NULL,
    [ReportFolderID] int NOT NULL
);

CREATE TABLE [FormFolder] (
    [FormFolderID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(max) NULL,
    [ParentID] int NULL,
    [DisplayOrder] int NOT NULL,
    [Label] nvarchar(max) NULL,
    [MigratedID] int NULL
);

CREATE TABLE [FormFolderGroup] (
    [FormFolderGroupID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [GroupID] int NOT NULL,
    [FormFolderID] int NOT NULL
);
