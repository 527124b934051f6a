-- =====================================================================================
-- GrassPlantInfo: database schema and seed data (one T-SQL script for SQL Server).
--
-- Load it into an EMPTY database named GrassPlantInfo (connection string GrassDBconnstr).
-- Statement groups are separated by lines consisting of GO.
--
-- Creates every table that the SQL in 007_GrassPlantInfoDAL names (plus the bulk-import
-- tables of the Excel import: T_SamplePlot, T_GrassQuadrat, T_BushQuadrat), with the
-- columns spelled as the entities (002) and, where no entity has them, as the SQL spells them.
--
-- Seed (nothing else: screens add plants, projects, samples, statistics...):
--   * login  admin / 123456   (T_UserInfo.UserID 1, Status 1; the password is stored as the
--     program's Encryption makes it: AES-CBC/PKCS7, key "GrassPlantInfo.Admin.AESKey.2026",
--     IV "GrassPlantInfoIV", Base64 -> T1Y7im2YRUtzluy3Ho9OEQ==)
--   * role 超级管理员 (RoleID 1) and its link to admin (R_User_Roles)
--   * the menu / permission tree in T_Function (root, one group per area, every page),
--     all bound to role 1 in R_Roles_Function
--   * ControlButton rows (role 1, every button shown) for the screens that read them
--   * dictionary types 1..3 (T_DictionaryType) and a few entries each (T_Dictionary)
--   * control areas (ControlArea and T_ControlArea): a province with three counties
-- =====================================================================================

-- ------------------------------------------------------------------ users and rights

CREATE TABLE [T_UserInfo] (
    [UserID] INT IDENTITY(1,1) PRIMARY KEY,
    [UserName] NVARCHAR(50) NULL,
    [LoginName] NVARCHAR(50) NOT NULL,
    [Password] NVARCHAR(200) NULL,
    [LoginTime] DATETIME NULL,
    [Status] INT NOT NULL DEFAULT 0,
    [CreateTime] DATETIME NULL DEFAULT GETDATE(),
    [UpdateTime] DATETIME NULL DEFAULT GETDATE(),
    [IsDelete] BIT NOT NULL DEFAULT 0,
    [bak] NVARCHAR(500) NULL,
    [Operator] NVARCHAR(50) NULL,
    [ControlId] NVARCHAR(2000) NULL
)
GO

CREATE TABLE [T_Roles] (
    [RoleID] INT IDENTITY(1,1) PRIMARY KEY,
    [RoleName] NVARCHAR(50) NULL,
    [CreateTime] DATETIME NULL DEFAULT GETDATE(),
    [UpdateTime] DATETIME NULL DEFAULT GETDATE(),
    [IsDelete] BIT NOT NULL DEFAULT 0,
    [bak] NVARCHAR(500) NULL,
    [Operator] NVARCHAR(50) NULL
)
GO

CREATE TABLE [R_User_Roles] (
    [UserRoleRelationID] INT IDENTITY(1,1) PRIMARY KEY,
    [UserID] INT NOT NULL,
    [RoleID] INT NOT NULL,
    [CreateTime] DATETIME NULL DEFAULT GETDATE(),
    [UpdateTime] DATETIME NULL DEFAULT GETDATE(),
    [IsDelete] BIT NOT NULL DEFAULT 0,
    [bak] NVARCHAR(500) NULL,
    [Operator] NVARCHAR(50) NULL
)
GO

-- Menu and permission tree. ParentID 0 = the root (FunctionID 1); MemCode is the parent's code
-- plus a six-digit suffix (100001 + sibling index), as FunctionService.Add builds it.
-- Operator holds a T_UserInfo.UserID (FunctionDAL.GetList joins it to T_UserInfo).
CREATE TABLE [T_Function] (
    [FunctionID] INT IDENTITY(1,1) PRIMARY KEY,
    [FunctionName] NVARCHAR(100) NULL,
    [ControllersName] NVARCHAR(100) NULL DEFAULT '',
    [ActionName] NVARCHAR(100) NULL DEFAULT '',
    [ParentID] INT NOT NULL DEFAULT 0,
    [OrderBy] INT NULL DEFAULT 0,
    [CreateTime] DATETIME NULL DEFAULT GETDATE(),
    [UpdateTime] DATETIME NULL DEFAULT GETDATE(),
    [Operator] INT NULL,
    [IsDelete] BIT NOT NULL DEFAULT 0,
    [MemCode] NVARCHAR(200) NULL,
    [IsValid] BIT NOT NULL DEFAULT 1,
    [FunctionLevel] INT NOT NULL DEFAULT 0
)
GO

CREATE TABLE [R_Roles_Function] (
    [RoleFunctionID] INT IDENTITY(1,1) PRIMARY KEY,
    [RoleID] INT NOT NULL,
    [FunctionID] INT NOT NULL,
    [CreateTime] DATETIME NULL DEFAULT GETDATE(),
    [UpdateTime] DATETIME NULL DEFAULT GETDATE(),
    [Operator] NVARCHAR(50) NULL
)
GO

-- Which buttons a role sees on a page: PageId = T_Function.FunctionID of the page.
CREATE TABLE [ControlButton] (
    [ControlButtonID] INT IDENTITY(1,1) PRIMARY KEY,
    [PageId] INT NOT NULL,
    [RoleId] INT NOT NULL,
    [AddDisplay] BIT NOT NULL DEFAULT 0,
    [DelDisplay] BIT NOT NULL DEFAULT 0,
    [EditDisplay] BIT NOT NULL DEFAULT 0,
    [ImportDisplay] BIT NOT NULL DEFAULT 0,
    [ExportDisplay] BIT NOT NULL DEFAULT 0,
    [SetDisplay] BIT NOT NULL DEFAULT 0
)
GO

-- Control (management) areas read by the user-area screen (ControlAreaDAL.GetAllControlArea).
-- ParentId 0 = top level. T_UserInfo.ControlId holds a comma-separated list of these Ids.
CREATE TABLE [ControlArea] (
    [Id] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(100) NULL,
    [ParentId] INT NOT NULL DEFAULT 0,
    [IsDelete] BIT NOT NULL DEFAULT 0
)
GO

-- Control areas as the rest of ControlAreaDAL names them (key ControlAreaID; Del(dto) filters
-- on a column id, hence [Id]). Operator holds a T_UserInfo.UserID (GetList joins it).
CREATE TABLE [T_ControlArea] (
    [ControlAreaID] INT IDENTITY(1,1) PRIMARY KEY,
    [Id] INT NULL,
    [Name] NVARCHAR(100) NULL,
    [ActionName] NVARCHAR(100) NULL DEFAULT '',
    [ParentID] INT NOT NULL DEFAULT 0,
    [OrderBy] INT NULL DEFAULT 0,
    [CreateTime] DATETIME NULL DEFAULT GETDATE(),
    [UpdateTime] DATETIME NULL DEFAULT GETDATE(),
    [Operator] INT NULL,
    [IsDelete] BIT NOT NULL DEFAULT 0,
    [MemCode] NVARCHAR(200) NULL,
    [IsValid] BIT NOT NULL DEFAULT 1,
    [ControlAreaLevel] INT NOT NULL DEFAULT 0
)
GO

-- ------------------------------------------------------------------ dictionaries

CREATE TABLE [T_DictionaryType] (
    [TypeId] INT IDENTITY(1,1) PRIMARY KEY,
    [TypeName] NVARCHAR(100) NULL
)
GO

CREATE TABLE [T_EnumType] (
    [Id] INT IDENTITY(1,1) PRIMARY KEY,
    [EnumName] NVARCHAR(100) NULL,
    [Description] NVARCHAR(500) NULL,
    [EnableLevel] BIT NOT NULL DEFAULT 0,
    [EnableGroup] BIT NOT NULL DEFAULT 0
)
GO

-- Dictionary entries. TypeId = T_DictionaryType.TypeId (1 草地类型, 2 草地等级, 3 草地退化类型).
-- Pid -1 = top-level entry of its type; children carry their parent's Id; IsLeafNode marks
-- the entries that statistics rows (T_PrairieType.EnumId...) point to.
-- Must not have columns EnumId, Area, Description or CountyId (joined unqualified with
-- T_PrairieType / T_QualityGrade in BaseSQL.SQLPart1).
CREATE TABLE [T_Dictionary] (
    [Id] INT IDENTITY(1,1) PRIMARY KEY,
    [TypeId] INT NOT NULL,
    [Name] NVARCHAR(100) NULL,
    [Value] NVARCHAR(100) NULL,
    [IntValue] INT NULL,
    [FloatValue] FLOAT NULL,
    [GroupId] INT NULL,
    [Sort] INT NOT NULL DEFAULT 0,
    [Pid] INT NULL DEFAULT -1,
    [IsLeafNode] BIT NOT NULL DEFAULT 0
)
GO

-- ------------------------------------------------------------------ projects

CREATE TABLE [T_Project] (
    [Id] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(200) NULL,
    [Yearly] INT NULL,
    [Xian] NVARCHAR(100) NULL,
    [Xiang] NVARCHAR(100) NULL,
    [Cun] NVARCHAR(100) NULL,
    [Area] NVARCHAR(100) NULL
)
GO

-- ------------------------------------------------------------------ biohazards (目 / 科 / 属)

CREATE TABLE [Order] (
    [OrderId] INT IDENTITY(1,1) PRIMARY KEY,
    [OrderName] NVARCHAR(100) NULL,
    [CreateTime] DATETIME NULL DEFAULT GETDATE(),
    [UpdateTime] DATETIME NULL DEFAULT GETDATE(),
    [IsDelete] BIT NOT NULL DEFAULT 0
)
GO

CREATE TABLE [Family] (
    [FamilyId] INT IDENTITY(1,1) PRIMARY KEY,
    [FamilyName] NVARCHAR(100) NULL,
    [OrderId] INT NULL,
    [CreateTime] DATETIME NULL DEFAULT GETDATE(),
    [UpdateTime] DATETIME NULL DEFAULT GETDATE(),
    [IsDelete] BIT NOT NULL DEFAULT 0
)
GO

CREATE TABLE [Genus] (
    [GenusId] INT IDENTITY(1,1) PRIMARY KEY,
    [GenusName] NVARCHAR(100) NULL,
    [OrderId] INT NULL,
    [FamilyId] INT NULL,
    [CreateTime] DATETIME NULL DEFAULT GETDATE(),
    [UpdateTime] DATETIME NULL DEFAULT GETDATE(),
    [IsDelete] BIT NOT NULL DEFAULT 0
)
GO

-- OrderId / FamilyId / GenusId join to [Order].OrderId, Family.FamilyId, Genus.GenusId.
CREATE TABLE [Biohazard] (
    [BioId] INT IDENTITY(1,1) PRIMARY KEY,
    [OrderId] INT NULL,
    [FamilyId] INT NULL,
    [GenusId] INT NULL,
    [BioName] NVARCHAR(100) NULL,
    [BioAlias] NVARCHAR(200) NULL,
    [BioLatinName] NVARCHAR(200) NULL,
    [Feature] NVARCHAR(MAX) NULL,
    [Habit] NVARCHAR(MAX) NULL,
    [Distribution] NVARCHAR(MAX) NULL,
    [DistributionMap] NVARCHAR(500) NULL,
    [FeaturePic] NVARCHAR(500) NULL,
    [CreateTime] DATETIME NULL DEFAULT GETDATE(),
    [UpdateTime] DATETIME NULL DEFAULT GETDATE(),
    [IsDelete] BIT NOT NULL DEFAULT 0
)
GO

-- Pictures of plants (Type 1), biohazards (Type 2) and base information (Type 100 / 200);
-- ObjID is the owning row's key.
CREATE TABLE [T_Image] (
    [ImgID] INT IDENTITY(1,1) PRIMARY KEY,
    [ObjID] INT NOT NULL,
    [CreateTime] DATETIME NULL DEFAULT GETDATE(),
    [Type] INT NOT NULL,
    [IsDelete] BIT NOT NULL DEFAULT 0,
    [Operator] NVARCHAR(50) NULL,
    [ImgPath] NVARCHAR(500) NULL,
    [IsMain] BIT NOT NULL DEFAULT 0,
    [ImgName] NVARCHAR(200) NULL
)
GO

-- ------------------------------------------------------------------ vegetation (科 / 属 / 植物)

CREATE TABLE [T_PlantFamily] (
    [FamilyID] INT IDENTITY(1,1) PRIMARY KEY,
    [FamilyName] NVARCHAR(100) NULL,
    [FamilyFremdnessName] NVARCHAR(200) NULL,
    [FamilyFeature] NVARCHAR(MAX) NULL,
    [CreateTime] DATETIME NULL DEFAULT GETDATE(),
    [UpdateTime] DATETIME NULL DEFAULT GETDATE(),
    [IsDelete] BIT NOT NULL DEFAULT 0,
    [bak] NVARCHAR(500) NULL,
    [Operator] NVARCHAR(50) NULL
)
GO

CREATE TABLE [T_PlantGenera] (
    [GeneraID] INT IDENTITY(1,1) PRIMARY KEY,
    [FamilyID] INT NOT NULL,
    [GeneraName] NVARCHAR(100) NULL,
    [GeneraFremdnessName] NVARCHAR(200) NULL,
    [GeneraFeature] NVARCHAR(MAX) NULL,
    [CreateTime] DATETIME NULL DEFAULT GETDATE(),
    [UpdateTime] DATETIME NULL DEFAULT GETDATE(),
    [IsDelete] BIT NOT NULL DEFAULT 0,
    [bak] NVARCHAR(500) NULL,
    [Operator] NVARCHAR(50) NULL
)
GO

CREATE TABLE [T_Plant] (
    [PlantID] INT IDENTITY(1,1) PRIMARY KEY,
    [GeneraID] INT NULL,
    [PlantName] NVARCHAR(100) NULL,
    [PlantFremdnessName] NVARCHAR(200) NULL,
    [PlantOtherName] NVARCHAR(200) NULL,
    [PlantFeature] NVARCHAR(MAX) NULL,
    [Distribution] NVARCHAR(MAX) NULL,
    [FeedValue] NVARCHAR(MAX) NULL,
    [CreateTime] DATETIME NULL DEFAULT GETDATE(),
    [UpdateTime] DATETIME NULL DEFAULT GETDATE(),
    [IsDelete] BIT NOT NULL DEFAULT 0,
    [bak] NVARCHAR(500) NULL,
    [Operator] NVARCHAR(50) NULL
)
GO

-- ------------------------------------------------------------------ soil (土纲 / 土类 / 亚类 / 样地)

CREATE TABLE [T_SoilOrder] (
    [SoilOrderID] INT IDENTITY(1,1) PRIMARY KEY,
    [SoilOrderCode] NVARCHAR(50) NULL,
    [SoilOrderName] NVARCHAR(100) NULL,
    [CreateTime] DATETIME NULL DEFAULT GETDATE(),
    [UpdateTime] DATETIME NULL DEFAULT GETDATE(),
    [IsDelete] BIT NOT NULL DEFAULT 0,
    [bak] NVARCHAR(500) NULL,
    [Operator] NVARCHAR(50) NULL
)
GO

CREATE TABLE [T_SoilGroup] (
    [SoilGroupID] INT IDENTITY(1,1) PRIMARY KEY,
    [SoilOrderID] INT NOT NULL,
    [SoilGroupCode] NVARCHAR(50) NULL,
    [SoilGroupName] NVARCHAR(100) NULL,
    [CreateTime] DATETIME NULL DEFAULT GETDATE(),
    [UpdateTime] DATETIME NULL DEFAULT GETDATE(),
    [IsDelete] BIT NOT NULL DEFAULT 0,
    [bak] NVARCHAR(500) NULL,
    [Operator] NVARCHAR(50) NULL
)
GO

CREATE TABLE [T_SoilSubGroup] (
    [SoilSubGroupID] INT IDENTITY(1,1) PRIMARY KEY,
    [SoilGroupID] INT NULL,
    [SoilSubGroupCode] NVARCHAR(50) NULL,
    [SoilCode] NVARCHAR(50) NULL,
    [SoilSubGroupName] NVARCHAR(100) NULL,
    [CreateTime] DATETIME NULL DEFAULT GETDATE(),
    [UpdateTime] DATETIME NULL DEFAULT GETDATE(),
    [IsDelete] BIT NOT NULL DEFAULT 0,
    [bak] NVARCHAR(500) NULL,
    [Operator] NVARCHAR(50) NULL
)
GO

-- Soil sample sites; filled by the Excel import (SqlBulkCopy maps columns by position, so the
-- column order is the entity's).
CREATE TABLE [SoilSample] (
    [Id] NVARCHAR(50) NULL,
    [SamplePlotName] NVARCHAR(100) NULL,
    [Longitude] DECIMAL(18,6) NULL,
    [Latitude] DECIMAL(18,6) NULL,
    [Altitude] DECIMAL(18,6) NULL,
    [Year] NVARCHAR(10) NULL,
    [Soc20] DECIMAL(18,6) NULL,
    [Soc40] DECIMAL(18,6) NULL,
    [Ph20] DECIMAL(18,6) NULL,
    [Ph40] DECIMAL(18,6) NULL,
    [An20] DECIMAL(18,6) NULL,
    [An40] DECIMAL(18,6) NULL,
    [Ap20] DECIMAL(18,6) NULL,
    [Ap40] DECIMAL(18,6) NULL,
    [Ak20] DECIMAL(18,6) NULL,
    [Ak40] DECIMAL(18,6) NULL,
    [Moisture] DECIMAL(18,6) NULL,
    [Moisture40] DECIMAL(18,6) NULL
)
GO

-- ------------------------------------------------------------------ base data (samples)

CREATE TABLE [T_ModelData] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [SamplePlotName] NVARCHAR(100) NULL,
    [Longitude] DECIMAL(18,6) NULL,
    [Latitude] DECIMAL(18,6) NULL,
    [Altitude] DECIMAL(18,6) NULL,
    [TotalGrassFreshWeight] DECIMAL(18,6) NULL,
    [TotalGrassDryWeight] DECIMAL(18,6) NULL,
    [EdibleGrassFreshWeight] DECIMAL(18,6) NULL,
    [EdibleGrassDryWeight] DECIMAL(18,6) NULL,
    [NonEdibleGrassAmout] DECIMAL(18,6) NULL,
    [PlantAmout] DECIMAL(18,6) NULL,
    [BushAverageHeight] DECIMAL(18,6) NULL,
    [AverageHeight] DECIMAL(18,6) NULL,
    [CoverageFraction] DECIMAL(18,6) NULL,
    [SamplePlotArea] DECIMAL(18,6) NULL,
    [SamplePlotID] NVARCHAR(50) NULL,
    [Year] NVARCHAR(10) NULL
)
GO

CREATE TABLE [T_GrassSample] (
    [Id] INT IDENTITY(1,1) PRIMARY KEY,
    [SamplePlotName] NVARCHAR(100) NULL,
    [EdibleGrassFreshWeight] DECIMAL(18,6) NULL,
    [EdibleGrassDryWeight] DECIMAL(18,6) NULL,
    [TotalGrassFreshWeight] DECIMAL(18,6) NULL,
    [TotalGrassDryWeight] DECIMAL(18,6) NULL,
    [NonEdibleGrassAmout] DECIMAL(18,6) NULL,
    [PlantAmout] DECIMAL(18,6) NULL,
    [AverageHeight] DECIMAL(18,6) NULL,
    [CoverageFraction] DECIMAL(18,6) NULL,
    [SamplePlotArea] DECIMAL(18,6) NULL,
    [Longitude] DECIMAL(18,6) NULL,
    [Latitude] DECIMAL(18,6) NULL,
    [Altitude] DECIMAL(18,6) NULL,
    [SamplePlotID] NVARCHAR(50) NULL,
    [Year] NVARCHAR(10) NULL
)
GO

CREATE TABLE [T_BushSample] (
    [Id] INT IDENTITY(1,1) PRIMARY KEY,
    [SamplePlotName] NVARCHAR(100) NULL,
    [TotalGrassFreshWeight] DECIMAL(18,6) NULL,
    [TotalGrassDryWeight] DECIMAL(18,6) NULL,
    [GrassFreshWeight] DECIMAL(18,6) NULL,
    [GrassDryWeight] DECIMAL(18,6) NULL,
    [AverageGrassFreshWeight] DECIMAL(18,6) NULL,
    [AverageGrassDryWeight] DECIMAL(18,6) NULL,
    [EdibleGrassFreshWeight] DECIMAL(18,6) NULL,
    [EdibleGrassDryWeight] DECIMAL(18,6) NULL,
    [BushGrassAmount] DECIMAL(18,6) NULL,
    [BushAverageHeight] DECIMAL(18,6) NULL,
    [AverageHeight] DECIMAL(18,6) NULL,
    [CoverageFraction] DECIMAL(18,6) NULL,
    [CoverageArea] DECIMAL(18,6) NULL,
    [Longitude] DECIMAL(18,6) NULL,
    [Latitude] DECIMAL(18,6) NULL,
    [Altitude] DECIMAL(18,6) NULL,
    [SamplePlotID] NVARCHAR(50) NULL,
    [Year] NVARCHAR(10) NULL
)
GO

-- Sample plots; filled by the Excel import (column order = entity order, SqlBulkCopy maps
-- by position). Read by ModelDataDAL (SamplePlotID, Number).
CREATE TABLE [T_SamplePlot] (
    [InvestigationTime] DATETIME NULL,
    [Investigationtor] NVARCHAR(50) NULL,
    [SamplePlotID] NVARCHAR(50) NULL,
    [Year] DECIMAL(18,6) NULL,
    [Province] DECIMAL(18,6) NULL,
    [County] DECIMAL(18,6) NULL,
    [Township] NVARCHAR(100) NULL,
    [GrasslandType] NVARCHAR(100) NULL,
    [GrasslandStyle] NVARCHAR(100) NULL,
    [LandPhotoNumber] NVARCHAR(100) NULL,
    [BackUpProTime] NVARCHAR(100) NULL,
    [BushAndBigPlant] NVARCHAR(200) NULL,
    [LandFeatures] NVARCHAR(200) NULL,
    [Slope] NVARCHAR(100) NULL,
    [SlopePosition] NVARCHAR(100) NULL,
    [SoilTtexture] NVARCHAR(100) NULL,
    [LitterFall] NVARCHAR(100) NULL,
    [Sand] NVARCHAR(100) NULL,
    [Surfaceerosion] NVARCHAR(100) NULL,
    [ErosionCause] NVARCHAR(100) NULL,
    [Salinealkalispot] NVARCHAR(100) NULL,
    [BareAreapercent] NVARCHAR(100) NULL,
    [SeasonalWater] NVARCHAR(100) NULL,
    [AvgRain] DECIMAL(18,6) NULL,
    [UseWay] NVARCHAR(100) NULL,
    [Usestatus] NVARCHAR(100) NULL,
    [ComprehensiveEvaluation] NVARCHAR(500) NULL,
    [SampleType] NVARCHAR(50) NULL,
    [Number] NVARCHAR(50) NULL
)
GO

-- Herb quadrats of a sample plot; Excel import only (entity T_GrassQuadrat, column order kept).
CREATE TABLE [T_GrassQuadrat] (
    [SamplePlotID] NVARCHAR(50) NULL,
    [Year] DECIMAL(18,6) NULL,
    [QuadratNo] NVARCHAR(50) NULL,
    [QuadratArea] DECIMAL(18,6) NULL,
    [Longitude] DECIMAL(18,6) NULL,
    [Latitude] DECIMAL(18,6) NULL,
    [Altitude] DECIMAL(18,6) NULL,
    [Lookdown] NVARCHAR(100) NULL,
    [CoverageFraction] DECIMAL(18,6) NULL,
    [AverageHeight] DECIMAL(18,6) NULL,
    [PlantAmout] DECIMAL(18,6) NULL,
    [MainPlant] NVARCHAR(500) NULL,
    [NonEdibleGrassAmout] DECIMAL(18,6) NULL,
    [NonEdibleGrass] NVARCHAR(500) NULL,
    [TotalGrassFreshWeight] DECIMAL(18,6) NULL,
    [TotalGrassDryWeight] DECIMAL(18,6) NULL,
    [EdibleGrassFreshWeight] DECIMAL(18,6) NULL,
    [EdibleGrassDryWeight] DECIMAL(18,6) NULL,
    [Remark] NVARCHAR(500) NULL,
    [InvestigationTime] DATETIME NULL,
    [Investigationtor] NVARCHAR(50) NULL,
    [GrassQuadratNo] NVARCHAR(50) NULL,
    [LitterCondition] NVARCHAR(200) NULL
)
GO

-- Bush quadrats of a sample plot; Excel import only (entity T_BushQuadrat, column order kept).
CREATE TABLE [T_BushQuadrat] (
    [SamplePlotID] NVARCHAR(50) NULL,
    [Year] DECIMAL(18,6) NULL,
    [QuadratNo] NVARCHAR(50) NULL,
    [PhotoNO1] NVARCHAR(100) NULL,
    [PhotoNO] NVARCHAR(100) NULL,
    [Longitude] DECIMAL(18,6) NULL,
    [Latitude] DECIMAL(18,6) NULL,
    [Altitude] DECIMAL(18,6) NULL,
    [PlantAndSmallBushTypeCount] DECIMAL(18,6) NULL,
    [PlantAndSmallBushName] NVARCHAR(500) NULL,
    [AverageHeight] DECIMAL(18,6) NULL,
    [AvgGrassFreshWeight] DECIMAL(18,6) NULL,
    [AvgGrassDryWeight] DECIMAL(18,6) NULL,
    [AvgEdibleGrassFreshWeight] DECIMAL(18,6) NULL,
    [AvgEdibleGrassDryWeight] DECIMAL(18,6) NULL,
    [BushAndBigPlant] NVARCHAR(500) NULL,
    [TotalCoverageArea] DECIMAL(18,6) NULL,
    [GrassFreshWeight] DECIMAL(18,6) NULL,
    [GrassDryWeight] DECIMAL(18,6) NULL,
    [BushAverageHeight] DECIMAL(18,6) NULL,
    [TotalConverage] DECIMAL(18,6) NULL,
    [TotalGrassFreshWeight] DECIMAL(18,6) NULL,
    [TotalGrassDryWeight] DECIMAL(18,6) NULL,
    [InvestigationTime] DATETIME NULL,
    [BushAndBigPlantTypeCount] DECIMAL(18,6) NULL,
    [Investigationtor] NVARCHAR(50) NULL,
    [BushQuadratNo] NVARCHAR(50) NULL,
    [LitterCondition] NVARCHAR(200) NULL
)
GO

-- Base information shown with pictures (Type = EnumBaseInfo: 100 common, 200 eco-governance;
-- pictures in T_Image with ObjID = BaseID and the same Type).
CREATE TABLE [T_BaseInfo] (
    [BaseID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(100) NULL,
    [Title] NVARCHAR(200) NULL,
    [Value] NVARCHAR(MAX) NULL,
    [Type] INT NULL,
    [CreateTime] DATETIME NULL DEFAULT GETDATE(),
    [Bak1] NVARCHAR(500) NULL
)
GO

-- ------------------------------------------------------------------ grassland statistics (per county)

CREATE TABLE [T_GrassCountyStatistics] (
    [StatisticsId] INT IDENTITY(1,1) PRIMARY KEY,
    [TotalArea] FLOAT NULL,
    [StateOwnedArea] FLOAT NULL,
    [CollectiveArea] FLOAT NULL,
    [VegetationCoverage] FLOAT NULL,
    [ContractArea] FLOAT NULL,
    [ContractStateArea] FLOAT NULL,
    [ContractCollectiveArea] FLOAT NULL,
    [ImmovableArea] FLOAT NULL,
    [NaturalArea] FLOAT NULL,
    [StateRanchArea] FLOAT NULL,
    [ReformedArea] FLOAT NULL,
    [ToCollectiveArea] FLOAT NULL,
    [NoticedArea] FLOAT NULL,
    [CompleteNotNoticeArea] FLOAT NULL,
    [EcologicalRedLineArea] FLOAT NULL,
    [VariousProtectedArea] FLOAT NULL,
    [ProhibitedZoneArea] FLOAT NULL,
    [RestrictedDevelopArea] FLOAT NULL,
    [KeyDevelopArea] FLOAT NULL,
    [optimizeDevelopArea] FLOAT NULL,
    [LivestockHerdsNumber] INT NULL,
    [CreateUser] INT NULL,
    [CreateDate] DATETIME NULL DEFAULT GETDATE(),
    [LastModifyUser] INT NULL,
    [LastModifyDate] DATETIME NULL,
    [Version] INT NULL DEFAULT 0,
    [OverloadLittle] FLOAT NULL,
    [OverloadMiddle] FLOAT NULL,
    [OverloadGreat] FLOAT NULL
)
GO

-- The four detail tables below: CountyId = T_GrassCountyStatistics.StatisticsId,
-- EnumId = T_Dictionary.Id. None may have a Pid or Name column (joined with T_Dictionary).
CREATE TABLE [T_PrairieType] (
    [Id] INT IDENTITY(1,1) PRIMARY KEY,
    [EnumId] INT NOT NULL,
    [Area] FLOAT NULL,
    [Description] NVARCHAR(500) NULL,
    [CountyId] INT NOT NULL
)
GO

CREATE TABLE [T_QualityGrade] (
    [Id] INT IDENTITY(1,1) PRIMARY KEY,
    [EnumId] INT NOT NULL,
    [Area] FLOAT NULL,
    [Description] NVARCHAR(500) NULL,
    [CountyId] INT NOT NULL
)
GO

CREATE TABLE [T_PrairieDegradation] (
    [Id] INT IDENTITY(1,1) PRIMARY KEY,
    [EnumId] INT NOT NULL,
    [MildArea] FLOAT NULL,
    [ModerateArea] FLOAT NULL,
    [SevereArea] FLOAT NULL,
    [CountyId] INT NOT NULL
)
GO

CREATE TABLE [T_OverloadCityList] (
    [Id] INT IDENTITY(1,1) PRIMARY KEY,
    [Type] INT NOT NULL DEFAULT 0,
    [CityName] NVARCHAR(100) NULL,
    [CountyId] INT NOT NULL
)
GO

CREATE TABLE [T_OverloadRateList] (
    [Id] INT IDENTITY(1,1) PRIMARY KEY,
    [EnumId] INT NOT NULL,
    [CountyName] NVARCHAR(100) NULL,
    [Area] FLOAT NULL,
    [Description] NVARCHAR(500) NULL,
    [CountyId] INT NOT NULL
)
GO

-- ------------------------------------------------------------------ map (GIS) statistics

CREATE TABLE [T_GIS_MonitorSite] (
    [Id] INT IDENTITY(1,1) PRIMARY KEY,
    [County] NVARCHAR(50) NULL,
    [Number] INT NULL,
    [City] NVARCHAR(50) NULL,
    [Year] INT NULL
)
GO

CREATE TABLE [T_GIS_ProjectArea] (
    [Id] INT IDENTITY(1,1) PRIMARY KEY,
    [Type] NVARCHAR(100) NULL,
    [Area] FLOAT NULL,
    [County] NVARCHAR(50) NULL,
    [City] NVARCHAR(50) NULL,
    [Year] INT NULL
)
GO

CREATE TABLE [T_GIS_RangeLandType] (
    [Id] INT IDENTITY(1,1) PRIMARY KEY,
    [RangeLandType] NVARCHAR(100) NULL,
    [Area] FLOAT NULL,
    [Ratio] FLOAT NULL,
    [Year] INT NULL
)
GO

-- ClassifyType values the statistics query pivots on: 轻度沙化, 中度沙化, 重度沙化, 未沙化,
-- 硒砂瓜地, 林地, 撂荒耕地, 耕地, 水体, 建设用地. The SQL filters and groups on IsRangeLand
-- (the entity spells it IsRangLand).
CREATE TABLE [T_GIS_SandificationArea] (
    [Id] INT IDENTITY(1,1) PRIMARY KEY,
    [ClassifyType] NVARCHAR(50) NULL,
    [Area] DECIMAL(18,6) NULL,
    [Ratio] DECIMAL(18,6) NULL,
    [Year] INT NULL,
    [IsRangeLand] NVARCHAR(10) NULL
)
GO

CREATE TABLE [T_GIS_SandificationChange] (
    [Id] INT IDENTITY(1,1) PRIMARY KEY,
    [YearInterval] NVARCHAR(50) NULL,
    [ChangeTrend] NVARCHAR(50) NULL,
    [Area] DECIMAL(18,6) NULL
)
GO

CREATE TABLE [T_GIS_SoilType] (
    [Id] INT IDENTITY(1,1) PRIMARY KEY,
    [SoilType] NVARCHAR(100) NULL,
    [Area] FLOAT NULL,
    [Ratio] FLOAT NULL,
    [Year] INT NULL
)
GO

-- =====================================================================================
-- SEED
-- =====================================================================================

-- The administrator: admin / 123456 (UserID 1). Login (UserDAL.GetSingle) needs Status = 1;
-- the lists need IsDelete = 0. ControlId: all four control areas below.
INSERT INTO [T_UserInfo] ([UserName], [LoginName], [Password], [LoginTime], [Status], [CreateTime], [UpdateTime], [IsDelete], [bak], [Operator], [ControlId])
VALUES (N'系统管理员', N'admin', N'T1Y7im2YRUtzluy3Ho9OEQ==', NULL, 1, GETDATE(), GETDATE(), 0, NULL, N'1', N'1,2,3,4');
GO

-- The role (RoleID 1) and admin's link to it.
INSERT INTO [T_Roles] ([RoleName], [CreateTime], [UpdateTime], [IsDelete], [bak], [Operator])
VALUES (N'超级管理员', GETDATE(), GETDATE(), 0, NULL, N'1');
GO

INSERT INTO [R_User_Roles] ([UserID], [RoleID], [CreateTime], [UpdateTime], [IsDelete], [bak], [Operator])
VALUES (1, 1, GETDATE(), GETDATE(), 0, NULL, N'1');
GO

-- Menu / permission tree (FunctionID = insertion order, listed in each comment).
--   level 1: the root (FunctionID 1, ParentID 0; FunctionService.Add hangs new top-level
--            entries under FunctionID 1)
--   level 2: one menu group per area (no controller/action: '' - never NULL, AccountFilter
--            calls ActionName.ToLower() on every row of the role)
--   level 3: the menu entries: the list/index pages, callable without parameters
--   level 4: pages reached from a level-3 page (edit/detail pages that need eo/ID), children
--            of that page; not menu entries. T_Function has no visible-in-menu flag
--            (IsValid means 'has business permission'), so a menu shows levels 2 and 3.
-- ControllersName / ActionName as the controllers spell them (AccountFilter compares them
-- case-insensitively with the route).
-- FunctionID 1: 系统菜单
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'系统菜单', N'', N'', 0, 0, 1, 0, N'100001', 1, 1);
-- FunctionID 2:   用户管理
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'用户管理', N'', N'', 1, 1, 1, 0, N'100001100001', 1, 2);
-- FunctionID 3:     用户列表  (User/UserIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'用户列表', N'User', N'UserIndex', 2, 1, 1, 0, N'100001100001100001', 1, 3);
-- FunctionID 4:       用户编辑  (User/UserOpIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'用户编辑', N'User', N'UserOpIndex', 3, 1, 1, 0, N'100001100001100001100001', 1, 4);
-- FunctionID 5:       用户管理区域  (User/UserSetIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'用户管理区域', N'User', N'UserSetIndex', 3, 2, 1, 0, N'100001100001100001100002', 1, 4);
-- FunctionID 6:     角色管理  (User/RoleIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'角色管理', N'User', N'RoleIndex', 2, 2, 1, 0, N'100001100001100002', 1, 3);
-- FunctionID 7:       角色编辑  (User/RoleOpIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'角色编辑', N'User', N'RoleOpIndex', 6, 1, 1, 0, N'100001100001100002100001', 1, 4);
-- FunctionID 8:       角色权限  (User/RoleBindFunction)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'角色权限', N'User', N'RoleBindFunction', 6, 2, 1, 0, N'100001100001100002100002', 1, 4);
-- FunctionID 9:     菜单管理  (Function/FunctionIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'菜单管理', N'Function', N'FunctionIndex', 2, 3, 1, 0, N'100001100001100003', 1, 3);
-- FunctionID 10:     功能管理  (User/FunctionIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'功能管理', N'User', N'FunctionIndex', 2, 4, 1, 0, N'100001100001100004', 1, 3);
-- FunctionID 11:     修改密码  (User/UpdatePwd)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'修改密码', N'User', N'UpdatePwd', 2, 5, 1, 0, N'100001100001100005', 1, 3);
-- FunctionID 12:   字典/项目
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'字典/项目', N'', N'', 1, 2, 1, 0, N'100001100002', 1, 2);
-- FunctionID 13:     字典管理  (Dictionary/Index)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'字典管理', N'Dictionary', N'Index', 12, 1, 1, 0, N'100001100002100001', 1, 3);
-- FunctionID 14:     项目管理  (Project/Index)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'项目管理', N'Project', N'Index', 12, 2, 1, 0, N'100001100002100002', 1, 3);
-- FunctionID 15:       项目编辑  (Project/OpProject)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'项目编辑', N'Project', N'OpProject', 14, 1, 1, 0, N'100001100002100002100001', 1, 4);
-- FunctionID 16:   有害生物
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'有害生物', N'', N'', 1, 3, 1, 0, N'100001100003', 1, 2);
-- FunctionID 17:     目管理  (Biohazard/OrderIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'目管理', N'Biohazard', N'OrderIndex', 16, 1, 1, 0, N'100001100003100001', 1, 3);
-- FunctionID 18:       目编辑  (Biohazard/OrderDetailIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'目编辑', N'Biohazard', N'OrderDetailIndex', 17, 1, 1, 0, N'100001100003100001100001', 1, 4);
-- FunctionID 19:     科管理  (Biohazard/FamilyIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'科管理', N'Biohazard', N'FamilyIndex', 16, 2, 1, 0, N'100001100003100002', 1, 3);
-- FunctionID 20:       科编辑  (Biohazard/FamilyDetailIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'科编辑', N'Biohazard', N'FamilyDetailIndex', 19, 1, 1, 0, N'100001100003100002100001', 1, 4);
-- FunctionID 21:     属管理  (Biohazard/GenusIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'属管理', N'Biohazard', N'GenusIndex', 16, 3, 1, 0, N'100001100003100003', 1, 3);
-- FunctionID 22:       属编辑  (Biohazard/GenusDetailIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'属编辑', N'Biohazard', N'GenusDetailIndex', 21, 1, 1, 0, N'100001100003100003100001', 1, 4);
-- FunctionID 23:     有害生物管理  (Biohazard/BiohazardIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'有害生物管理', N'Biohazard', N'BiohazardIndex', 16, 4, 1, 0, N'100001100003100004', 1, 3);
-- FunctionID 24:       有害生物编辑  (Biohazard/BioDetailIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'有害生物编辑', N'Biohazard', N'BioDetailIndex', 23, 1, 1, 0, N'100001100003100004100001', 1, 4);
-- FunctionID 25:   土壤
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'土壤', N'', N'', 1, 4, 1, 0, N'100001100004', 1, 2);
-- FunctionID 26:     土纲管理  (Soil/SoilOrderIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'土纲管理', N'Soil', N'SoilOrderIndex', 25, 1, 1, 0, N'100001100004100001', 1, 3);
-- FunctionID 27:       土纲编辑  (Soil/SoilOrderDetailIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'土纲编辑', N'Soil', N'SoilOrderDetailIndex', 26, 1, 1, 0, N'100001100004100001100001', 1, 4);
-- FunctionID 28:     土类管理  (Soil/SoilGroupIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'土类管理', N'Soil', N'SoilGroupIndex', 25, 2, 1, 0, N'100001100004100002', 1, 3);
-- FunctionID 29:       土类编辑  (Soil/SoilGroupDetailIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'土类编辑', N'Soil', N'SoilGroupDetailIndex', 28, 1, 1, 0, N'100001100004100002100001', 1, 4);
-- FunctionID 30:     亚类管理  (Soil/SoilSubGroupIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'亚类管理', N'Soil', N'SoilSubGroupIndex', 25, 3, 1, 0, N'100001100004100003', 1, 3);
-- FunctionID 31:       亚类编辑  (Soil/SoilSubGroupDetailIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'亚类编辑', N'Soil', N'SoilSubGroupDetailIndex', 30, 1, 1, 0, N'100001100004100003100001', 1, 4);
-- FunctionID 32:     土壤样地  (Soil/SoilSampleIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'土壤样地', N'Soil', N'SoilSampleIndex', 25, 4, 1, 0, N'100001100004100004', 1, 3);
-- FunctionID 33:   植被
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'植被', N'', N'', 1, 5, 1, 0, N'100001100005', 1, 2);
-- FunctionID 34:     植物科管理  (Vegetation/PlantFamilyIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'植物科管理', N'Vegetation', N'PlantFamilyIndex', 33, 1, 1, 0, N'100001100005100001', 1, 3);
-- FunctionID 35:       植物科编辑  (Vegetation/PlantFamilyDetailIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'植物科编辑', N'Vegetation', N'PlantFamilyDetailIndex', 34, 1, 1, 0, N'100001100005100001100001', 1, 4);
-- FunctionID 36:     植物属管理  (Vegetation/PlantGeneraIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'植物属管理', N'Vegetation', N'PlantGeneraIndex', 33, 2, 1, 0, N'100001100005100002', 1, 3);
-- FunctionID 37:       植物属编辑  (Vegetation/PlantGeneraDetailIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'植物属编辑', N'Vegetation', N'PlantGeneraDetailIndex', 36, 1, 1, 0, N'100001100005100002100001', 1, 4);
-- FunctionID 38:     植物管理  (Vegetation/PlantIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'植物管理', N'Vegetation', N'PlantIndex', 33, 3, 1, 0, N'100001100005100003', 1, 3);
-- FunctionID 39:       植物编辑  (Vegetation/PlantDetailIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'植物编辑', N'Vegetation', N'PlantDetailIndex', 38, 1, 1, 0, N'100001100005100003100001', 1, 4);
-- FunctionID 40:   草地统计
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'草地统计', N'', N'', 1, 6, 1, 0, N'100001100006', 1, 2);
-- FunctionID 41:     县级草地统计  (Grass/Index)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'县级草地统计', N'Grass', N'Index', 40, 1, 1, 0, N'100001100006100001', 1, 3);
-- FunctionID 42:       草地统计详情  (Grass/Details)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'草地统计详情', N'Grass', N'Details', 41, 1, 1, 0, N'100001100006100001100001', 1, 4);
-- FunctionID 43:       草地统计新建  (Grass/Create)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'草地统计新建', N'Grass', N'Create', 41, 2, 1, 0, N'100001100006100001100002', 1, 4);
-- FunctionID 44:       草地统计添加  (Grass/Add)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'草地统计添加', N'Grass', N'Add', 41, 3, 1, 0, N'100001100006100001100003', 1, 4);
-- FunctionID 45:       草地退化类型  (Grass/degen)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'草地退化类型', N'Grass', N'degen', 41, 4, 1, 0, N'100001100006100001100004', 1, 4);
-- FunctionID 46:       草地统计编辑  (Grass/Edit)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'草地统计编辑', N'Grass', N'Edit', 41, 5, 1, 0, N'100001100006100001100005', 1, 4);
-- FunctionID 47:   基础数据
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'基础数据', N'', N'', 1, 7, 1, 0, N'100001100007', 1, 2);
-- FunctionID 48:     建模数据  (BaseDataManage/ModelIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'建模数据', N'BaseDataManage', N'ModelIndex', 47, 1, 1, 0, N'100001100007100001', 1, 3);
-- FunctionID 49:       建模数据编辑  (BaseDataManage/BaseDataManageIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'建模数据编辑', N'BaseDataManage', N'BaseDataManageIndex', 48, 1, 1, 0, N'100001100007100001100001', 1, 4);
-- FunctionID 50:     草本样方  (BaseDataManage/GrassSampleIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'草本样方', N'BaseDataManage', N'GrassSampleIndex', 47, 2, 1, 0, N'100001100007100002', 1, 3);
-- FunctionID 51:       草本样方编辑  (BaseDataManage/GrassSampleManageIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'草本样方编辑', N'BaseDataManage', N'GrassSampleManageIndex', 50, 1, 1, 0, N'100001100007100002100001', 1, 4);
-- FunctionID 52:     灌木样方  (BaseDataManage/BushSampleIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'灌木样方', N'BaseDataManage', N'BushSampleIndex', 47, 3, 1, 0, N'100001100007100003', 1, 3);
-- FunctionID 53:       灌木样方编辑  (BaseDataManage/BushSampleManageIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'灌木样方编辑', N'BaseDataManage', N'BushSampleManageIndex', 52, 1, 1, 0, N'100001100007100003100001', 1, 4);
-- FunctionID 54:   地图
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'地图', N'', N'', 1, 8, 1, 0, N'100001100008', 1, 2);
-- FunctionID 55:     沙化  (BaseDataManage/SandificationIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'沙化', N'BaseDataManage', N'SandificationIndex', 54, 1, 1, 0, N'100001100008100001', 1, 3);
-- FunctionID 56:     草场建设工程  (BaseDataManage/RangeLandProjectIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'草场建设工程', N'BaseDataManage', N'RangeLandProjectIndex', 54, 2, 1, 0, N'100001100008100002', 1, 3);
-- FunctionID 57:     样地数据  (BaseDataManage/MonitorSiteIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'样地数据', N'BaseDataManage', N'MonitorSiteIndex', 54, 3, 1, 0, N'100001100008100003', 1, 3);
-- FunctionID 58:       样地详情  (BaseDataManage/GetSamplotDetail)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'样地详情', N'BaseDataManage', N'GetSamplotDetail', 57, 1, 1, 0, N'100001100008100003100001', 1, 4);
-- FunctionID 59:     草场类型  (BaseDataManage/RangeLandTypeIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'草场类型', N'BaseDataManage', N'RangeLandTypeIndex', 54, 4, 1, 0, N'100001100008100004', 1, 3);
-- FunctionID 60:     鼠虫害  (BaseDataManage/RatsVerminIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'鼠虫害', N'BaseDataManage', N'RatsVerminIndex', 54, 5, 1, 0, N'100001100008100005', 1, 3);
-- FunctionID 61:     覆盖度模型  (BaseDataManage/CoverModelIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'覆盖度模型', N'BaseDataManage', N'CoverModelIndex', 54, 6, 1, 0, N'100001100008100006', 1, 3);
-- FunctionID 62:     干草产量  (BaseDataManage/HayYieldIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'干草产量', N'BaseDataManage', N'HayYieldIndex', 54, 7, 1, 0, N'100001100008100007', 1, 3);
-- FunctionID 63:     草产量等级  (BaseDataManage/GrassOutput)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'草产量等级', N'BaseDataManage', N'GrassOutput', 54, 8, 1, 0, N'100001100008100008', 1, 3);
-- FunctionID 64:     土壤类型  (BaseDataManage/SoilTypeIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'土壤类型', N'BaseDataManage', N'SoilTypeIndex', 54, 9, 1, 0, N'100001100008100009', 1, 3);
-- FunctionID 65:     土壤监测样地  (BaseDataManage/SoilMonitorSiteIndex)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'土壤监测样地', N'BaseDataManage', N'SoilMonitorSiteIndex', 54, 10, 1, 0, N'100001100008100010', 1, 3);
-- FunctionID 66:       土壤样地详情  (BaseDataManage/GetSoilSiteDetail)
INSERT INTO [T_Function] ([FunctionName], [ControllersName], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [FunctionLevel])
VALUES (N'土壤样地详情', N'BaseDataManage', N'GetSoilSiteDetail', 65, 1, 1, 0, N'100001100008100010100001', 1, 4);
GO

-- Every function (1..66) bound to role 1.
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 1, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 2, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 3, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 4, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 5, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 6, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 7, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 8, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 9, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 10, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 11, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 12, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 13, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 14, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 15, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 16, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 17, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 18, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 19, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 20, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 21, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 22, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 23, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 24, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 25, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 26, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 27, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 28, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 29, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 30, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 31, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 32, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 33, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 34, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 35, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 36, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 37, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 38, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 39, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 40, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 41, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 42, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 43, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 44, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 45, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 46, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 47, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 48, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 49, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 50, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 51, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 52, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 53, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 54, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 55, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 56, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 57, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 58, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 59, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 60, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 61, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 62, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 63, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 64, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 65, GETDATE(), GETDATE(), N'1');
INSERT INTO [R_Roles_Function] ([RoleID], [FunctionID], [CreateTime], [UpdateTime], [Operator]) VALUES (1, 66, GETDATE(), GETDATE(), N'1');
GO

-- Buttons for the screens that call ControlButtonService.GetButtonDisplay(Request.Path, ...):
-- one row per page for role 1 (PageId = the page's FunctionID), every button shown.
-- BaseDataManage/ModelIndex
INSERT INTO [ControlButton] ([PageId], [RoleId], [AddDisplay], [DelDisplay], [EditDisplay], [ImportDisplay], [ExportDisplay], [SetDisplay])
VALUES (48, 1, 1, 1, 1, 1, 1, 1);
-- BaseDataManage/GrassSampleIndex
INSERT INTO [ControlButton] ([PageId], [RoleId], [AddDisplay], [DelDisplay], [EditDisplay], [ImportDisplay], [ExportDisplay], [SetDisplay])
VALUES (50, 1, 1, 1, 1, 1, 1, 1);
-- BaseDataManage/BushSampleIndex
INSERT INTO [ControlButton] ([PageId], [RoleId], [AddDisplay], [DelDisplay], [EditDisplay], [ImportDisplay], [ExportDisplay], [SetDisplay])
VALUES (52, 1, 1, 1, 1, 1, 1, 1);
-- Biohazard/OrderIndex
INSERT INTO [ControlButton] ([PageId], [RoleId], [AddDisplay], [DelDisplay], [EditDisplay], [ImportDisplay], [ExportDisplay], [SetDisplay])
VALUES (17, 1, 1, 1, 1, 1, 1, 1);
-- Biohazard/FamilyIndex
INSERT INTO [ControlButton] ([PageId], [RoleId], [AddDisplay], [DelDisplay], [EditDisplay], [ImportDisplay], [ExportDisplay], [SetDisplay])
VALUES (19, 1, 1, 1, 1, 1, 1, 1);
-- Biohazard/GenusIndex
INSERT INTO [ControlButton] ([PageId], [RoleId], [AddDisplay], [DelDisplay], [EditDisplay], [ImportDisplay], [ExportDisplay], [SetDisplay])
VALUES (21, 1, 1, 1, 1, 1, 1, 1);
-- Biohazard/BiohazardIndex
INSERT INTO [ControlButton] ([PageId], [RoleId], [AddDisplay], [DelDisplay], [EditDisplay], [ImportDisplay], [ExportDisplay], [SetDisplay])
VALUES (23, 1, 1, 1, 1, 1, 1, 1);
-- Project/Index
INSERT INTO [ControlButton] ([PageId], [RoleId], [AddDisplay], [DelDisplay], [EditDisplay], [ImportDisplay], [ExportDisplay], [SetDisplay])
VALUES (14, 1, 1, 1, 1, 1, 1, 1);
-- Vegetation/PlantFamilyIndex
INSERT INTO [ControlButton] ([PageId], [RoleId], [AddDisplay], [DelDisplay], [EditDisplay], [ImportDisplay], [ExportDisplay], [SetDisplay])
VALUES (34, 1, 1, 1, 1, 1, 1, 1);
-- Vegetation/PlantGeneraIndex
INSERT INTO [ControlButton] ([PageId], [RoleId], [AddDisplay], [DelDisplay], [EditDisplay], [ImportDisplay], [ExportDisplay], [SetDisplay])
VALUES (36, 1, 1, 1, 1, 1, 1, 1);
-- Vegetation/PlantIndex
INSERT INTO [ControlButton] ([PageId], [RoleId], [AddDisplay], [DelDisplay], [EditDisplay], [ImportDisplay], [ExportDisplay], [SetDisplay])
VALUES (38, 1, 1, 1, 1, 1, 1, 1);
GO

-- Dictionary types (TypeId = GrassStatistics DictionaryKey): 1 PrairieType, 2 QualityGrade,
-- 3 PrairieDegradation. Read by Dictionary/Index (GetTypes).
INSERT INTO [T_DictionaryType] ([TypeName]) VALUES (N'草地类型');
INSERT INTO [T_DictionaryType] ([TypeName]) VALUES (N'草地等级');
INSERT INTO [T_DictionaryType] ([TypeName]) VALUES (N'草地退化类型');
GO

-- Dictionary entries (Id = insertion order).
--   TypeId 1 草地类型: a tree. Top level (Pid -1: Grass/DictionaryForTreeLoad starts at Id -1)
--     = 草地类 (Id 1, 2); their children (Pid = parent Id) = 草地型, leaves (IsLeafNode 1) that
--     T_PrairieType.EnumId points to.
--   TypeId 2 草地等级 and 3 草地退化类型: flat lists, every entry top level (Pid -1) and a leaf;
--     T_QualityGrade.EnumId / T_PrairieDegradation.EnumId point to them.
--   Pid is never NULL: Grass/DictionaryList etc. read d.Pid.Value when a pid is given.
-- Id 1
INSERT INTO [T_Dictionary] ([TypeId], [Name], [Value], [IntValue], [FloatValue], [GroupId], [Sort], [Pid], [IsLeafNode])
VALUES (1, N'温性草原类', N'1', 1, NULL, NULL, 1, -1, 0);
-- Id 2
INSERT INTO [T_Dictionary] ([TypeId], [Name], [Value], [IntValue], [FloatValue], [GroupId], [Sort], [Pid], [IsLeafNode])
VALUES (1, N'温性荒漠草原类', N'2', 2, NULL, NULL, 2, -1, 0);
-- Id 3
INSERT INTO [T_Dictionary] ([TypeId], [Name], [Value], [IntValue], [FloatValue], [GroupId], [Sort], [Pid], [IsLeafNode])
VALUES (1, N'长芒草型', N'1', 1, NULL, NULL, 1, 1, 1);
-- Id 4
INSERT INTO [T_Dictionary] ([TypeId], [Name], [Value], [IntValue], [FloatValue], [GroupId], [Sort], [Pid], [IsLeafNode])
VALUES (1, N'百里香型', N'2', 2, NULL, NULL, 2, 1, 1);
-- Id 5
INSERT INTO [T_Dictionary] ([TypeId], [Name], [Value], [IntValue], [FloatValue], [GroupId], [Sort], [Pid], [IsLeafNode])
VALUES (1, N'短花针茅型', N'3', 3, NULL, NULL, 3, 2, 1);
-- Id 6
INSERT INTO [T_Dictionary] ([TypeId], [Name], [Value], [IntValue], [FloatValue], [GroupId], [Sort], [Pid], [IsLeafNode])
VALUES (1, N'猫头刺型', N'4', 4, NULL, NULL, 4, 2, 1);
-- Id 7
INSERT INTO [T_Dictionary] ([TypeId], [Name], [Value], [IntValue], [FloatValue], [GroupId], [Sort], [Pid], [IsLeafNode])
VALUES (2, N'一等', N'1', 1, NULL, NULL, 1, -1, 1);
-- Id 8
INSERT INTO [T_Dictionary] ([TypeId], [Name], [Value], [IntValue], [FloatValue], [GroupId], [Sort], [Pid], [IsLeafNode])
VALUES (2, N'二等', N'2', 2, NULL, NULL, 2, -1, 1);
-- Id 9
INSERT INTO [T_Dictionary] ([TypeId], [Name], [Value], [IntValue], [FloatValue], [GroupId], [Sort], [Pid], [IsLeafNode])
VALUES (2, N'三等', N'3', 3, NULL, NULL, 3, -1, 1);
-- Id 10
INSERT INTO [T_Dictionary] ([TypeId], [Name], [Value], [IntValue], [FloatValue], [GroupId], [Sort], [Pid], [IsLeafNode])
VALUES (2, N'四等', N'4', 4, NULL, NULL, 4, -1, 1);
-- Id 11
INSERT INTO [T_Dictionary] ([TypeId], [Name], [Value], [IntValue], [FloatValue], [GroupId], [Sort], [Pid], [IsLeafNode])
VALUES (2, N'五等', N'5', 5, NULL, NULL, 5, -1, 1);
-- Id 12
INSERT INTO [T_Dictionary] ([TypeId], [Name], [Value], [IntValue], [FloatValue], [GroupId], [Sort], [Pid], [IsLeafNode])
VALUES (3, N'退化', N'1', 1, NULL, NULL, 1, -1, 1);
-- Id 13
INSERT INTO [T_Dictionary] ([TypeId], [Name], [Value], [IntValue], [FloatValue], [GroupId], [Sort], [Pid], [IsLeafNode])
VALUES (3, N'沙化', N'2', 2, NULL, NULL, 2, -1, 1);
-- Id 14
INSERT INTO [T_Dictionary] ([TypeId], [Name], [Value], [IntValue], [FloatValue], [GroupId], [Sort], [Pid], [IsLeafNode])
VALUES (3, N'盐渍化', N'3', 3, NULL, NULL, 3, -1, 1);
GO

-- Control areas for the user-area screen (User/UserSetIndex -> GetControlAreaList reads table
-- ControlArea: Id, Name, ParentId). A province (Id 1, top level) with three counties.
INSERT INTO [ControlArea] ([Name], [ParentId], [IsDelete]) VALUES (N'宁夏回族自治区', 0, 0);
INSERT INTO [ControlArea] ([Name], [ParentId], [IsDelete]) VALUES (N'盐池县', 1, 0);
INSERT INTO [ControlArea] ([Name], [ParentId], [IsDelete]) VALUES (N'海原县', 1, 0);
INSERT INTO [ControlArea] ([Name], [ParentId], [IsDelete]) VALUES (N'同心县', 1, 0);
GO

-- The same areas in T_ControlArea (the table the rest of ControlAreaDAL names), ControlAreaID
-- = Id = 1..4; MemCode / level built like T_Function's.
INSERT INTO [T_ControlArea] ([Id], [Name], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [ControlAreaLevel])
VALUES (1, N'宁夏回族自治区', N'', 0, 0, 1, 0, N'100001', 1, 1);
INSERT INTO [T_ControlArea] ([Id], [Name], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [ControlAreaLevel])
VALUES (2, N'盐池县', N'', 1, 1, 1, 0, N'100001100001', 1, 2);
INSERT INTO [T_ControlArea] ([Id], [Name], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [ControlAreaLevel])
VALUES (3, N'海原县', N'', 1, 2, 1, 0, N'100001100002', 1, 2);
INSERT INTO [T_ControlArea] ([Id], [Name], [ActionName], [ParentID], [OrderBy], [Operator], [IsDelete], [MemCode], [IsValid], [ControlAreaLevel])
VALUES (4, N'同心县', N'', 1, 3, 1, 0, N'100001100003', 1, 2);
GO
