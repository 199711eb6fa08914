-- Schema of the CYTELIO database (SQL Server, case-insensitive default collation).

-- A. Tables the program reads or writes

CREATE TABLE BOM_Main (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BOMCode nvarchar(100) NULL,
    BOMName nvarchar(100) NULL,
    CreateDate datetime NOT NULL DEFAULT (GETDATE()),
    CreateUser nvarchar(100) NULL,
    Memo nvarchar(500) NULL,
    State nvarchar(50) NULL,
    UpdateDate datetime NULL,
    UpdateUser nvarchar(100) NULL,
    Version nvarchar(50) NULL,
    ProductCode nvarchar(100) NULL,
    ProductName nvarchar(100) NULL
);

CREATE TABLE Cell_Grade_Info (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ProductCode nvarchar(100) NULL,
    ProductName nvarchar(100) NULL,
    ModelCode nvarchar(100) NULL,
    ModelName nvarchar(100) NULL,
    grade nvarchar(50) NULL,
    voltage_min float NULL,
    voltage_max float NULL,
    resistance_min float NULL,
    resistance_max float NULL,
    resistance_offset float NULL,
    voltage_offset float NULL,
    TempMin float NULL,
    TempMax float NULL,
    TempDValueMin float NULL,
    TempDValueMax float NULL,
    VoltDValueMin float NULL,
    VoltDValueMax float NULL,
    ThicknessMax float NULL,
    ThicknessMin float NULL,
    kMax float NULL,
    kMin float NULL,
    type nvarchar(50) NULL,
    state int NULL,
    adduser nvarchar(100) NULL,
    addtime datetime NULL,
    updateuser nvarchar(100) NULL,
    updatetime datetime NULL,
    remark nvarchar(500) NULL
);

CREATE TABLE CellStackingDetailed (
    id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BarCode nvarchar(100) NULL,
    CreationTime datetime NULL,
    DistinguishCell nvarchar(100) NULL,
    ModuleBarCode nvarchar(100) NULL,
    Types nvarchar(50) NULL
);

CREATE TABLE CellStackingInfo (
    id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BarCodeCount int NULL,
    BatchCode nvarchar(100) NULL,
    CreationTime datetime NULL,
    Length float NULL,
    ModelCode nvarchar(100) NULL,
    ModelName nvarchar(100) NULL,
    ModuleBarCode nvarchar(100) NULL,
    Pressure float NULL,
    ProcessCode nvarchar(100) NULL,
    ProcessName nvarchar(100) NULL,
    ProductCode nvarchar(100) NULL,
    Production_Code nvarchar(100) NULL,
    ProductName nvarchar(100) NULL,
    Types nvarchar(50) NULL,
    UserID nvarchar(50) NULL,
    UserName nvarchar(100) NULL
);

-- columns are read by position: 0 id, 1 code, 2 describe, 3 type; only Type is named by the code
CREATE TABLE Code_info (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Code nvarchar(100) NULL,
    Describe nvarchar(500) NULL,
    Type int NULL
);

CREATE TABLE Composition_Code_Info (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Code nvarchar(100) NULL,
    Describe nvarchar(500) NULL,
    CodeName nvarchar(100) NULL,
    SnCount int NULL,
    DateTimeY nvarchar(50) NULL,
    DateTimeM nvarchar(50) NULL,
    DateTimeD nvarchar(50) NULL
);

-- key inferred
CREATE TABLE device_cate (
    id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cate_code nvarchar(100) NULL,
    cate_name nvarchar(100) NULL
);

CREATE TABLE Device_Main (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Device_Code nvarchar(100) NULL,
    Device_Name nvarchar(100) NULL
);

CREATE TABLE Device_Plan_Result (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PlanCode nvarchar(100) NULL,
    PlanName nvarchar(100) NULL,
    PlanExecutor nvarchar(100) NULL,
    Result nvarchar(50) NULL,
    ResultMemo nvarchar(500) NULL,
    ModifyTime datetime NULL
);

CREATE TABLE Device_Plan_Result_Detail (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ResultId int NOT NULL DEFAULT (0),
    Device_Code nvarchar(100) NULL,
    Sn int NOT NULL DEFAULT (0),
    StepType nvarchar(50) NULL,
    SopContent nvarchar(max) NULL,
    SopRemark nvarchar(500) NULL,
    SopDetailResult nvarchar(50) NULL,
    SopResultRemark nvarchar(500) NULL,
    Images nvarchar(max) NULL
);

CREATE TABLE FACTORY_LINE_INFO (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    FCODE_NAME nvarchar(100) NULL,
    FCODE_NO nvarchar(50) NULL,
    LINE_NAME nvarchar(100) NULL,
    LINE_NO nvarchar(50) NULL,
    MEMO nvarchar(500) NULL,
    WS_ID nvarchar(50) NULL,
    WS_NAME nvarchar(100) NULL,
    WS_NO nvarchar(50) NULL
);

CREATE TABLE GlobalLanguageText (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    LangCode nvarchar(50) NULL,
    LangKey nvarchar(500) NULL,
    LangText nvarchar(max) NULL
);

CREATE TABLE InspecStandardType (
    ISTypeId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CreatedBy nvarchar(100) NULL,
    CreatedDate datetime NULL,
    ISTypeName nvarchar(100) NULL,
    ModifiedBy nvarchar(100) NULL,
    ModifiedDate datetime NULL,
    Remarks nvarchar(500) NULL
);

CREATE TABLE OcvInfo (
    id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BarCode nvarchar(100) NULL,
    BatchCode nvarchar(100) NULL,
    Capacity nvarchar(100) NULL,
    CreationTime datetime NULL,
    DeviceNo nvarchar(50) NULL,
    Gear nvarchar(50) NULL,
    GearTips nvarchar(500) NULL,
    InitialTime nvarchar(100) NULL,
    Internal float NULL,
    InternalMax float NULL,
    InternalMin float NULL,
    IRValue float NULL,
    isMes nvarchar(50) NULL,
    KValue float NULL,
    KValueMax float NULL,
    KValueMin float NULL,
    ModelCode nvarchar(100) NULL,
    ModelName nvarchar(100) NULL,
    MohmMax float NULL,
    MohmMin float NULL,
    Passageway nvarchar(100) NULL,
    Polarity nvarchar(50) NULL,
    ProcessCode nvarchar(100) NULL,
    ProcessName nvarchar(100) NULL,
    ProductCode nvarchar(100) NULL,
    Production_Code nvarchar(100) NULL,
    ProductName nvarchar(100) NULL,
    Thickness float NULL,
    ThicknessMax float NULL,
    ThicknessMin float NULL,
    Types nvarchar(50) NULL,
    UserID nvarchar(50) NULL,
    UserName nvarchar(100) NULL,
    Voltage float NULL,
    VoltageMax float NULL,
    VoltageMin float NULL
);

CREATE TABLE OriginalCell (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CellCode nvarchar(100) NULL,
    BatchCode nvarchar(100) NULL,
    Supplier nvarchar(100) NULL,
    WarehousingDateTime datetime NULL,
    InitialTime datetime NULL,
    OCVTestTime datetime NULL,
    CapacityTestTime datetime NULL,
    ThicknessTestTime datetime NULL,
    Voltage float NULL,
    Resistance float NULL,
    Capacity float NULL,
    Thickness float NULL
);

CREATE TABLE pack_grade_Info (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CAPACITY nvarchar(100) NULL,
    CELL_QTY int NULL,
    ED_CAPACITY float NULL,
    ED_RES float NULL,
    ED_VOL float NULL,
    EXP_DATE nvarchar(100) NULL,
    MODELCODE nvarchar(100) NULL,
    MODELNAME nvarchar(100) NULL,
    ProductCode nvarchar(100) NULL,
    ProductName nvarchar(100) NULL
);

CREATE TABLE process (
    id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Process_Code nvarchar(100) NULL,
    process_name nvarchar(100) NULL,
    MEMO nvarchar(500) NULL
);

CREATE TABLE Process_list (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    name nvarchar(100) NULL,
    process_id int NULL,
    rules nvarchar(200) NULL,
    sort int NULL,
    value nvarchar(200) NULL
);

CREATE TABLE Product_Info (
    id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CreateTime datetime NULL,
    NetWt float NULL,
    NetWtUnit nvarchar(50) NULL,
    PackageSpecification nvarchar(100) NULL,
    ProductCatagoryID int NULL,
    ProductCatagoryName nvarchar(100) NULL,
    ProductCode nvarchar(100) NULL,
    ProductName nvarchar(100) NULL,
    ProductState nvarchar(50) NULL,
    ProductTypeName nvarchar(100) NULL,
    ProductTypes nvarchar(50) NULL,
    Remarks nvarchar(500) NULL,
    Specification nvarchar(100) NULL,
    Unit nvarchar(50) NULL,
    UserID nvarchar(50) NULL,
    UserName nvarchar(100) NULL,
    ValidDate datetime NULL
);

CREATE TABLE product_Info_set_list (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CodeType nvarchar(50) NULL,
    Product_Info_id int NULL,
    ProductCode nvarchar(100) NULL,
    Types int NULL,
    value nvarchar(200) NULL,
    WorkmanshipCode nvarchar(100) NULL,
    sort int NULL,
    Length nvarchar(100) NULL,
    IsCheck int NULL,
    IsRepeat int NULL,
    Version int NULL
);

CREATE TABLE ProductCatagory (
    CatagoryId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CatagoryCode nvarchar(100) NULL,
    CatagoryName nvarchar(100) NULL,
    PMType nvarchar(50) NULL
);

-- ProductionPlan_Code, WorkmanshipCode, Production_Time inferred from the station screen labels
CREATE TABLE Production_Info (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Production_Code nvarchar(100) NULL,
    ProductionPlan_Code nvarchar(100) NULL,
    BatchCode nvarchar(100) NULL,
    ProductCode nvarchar(100) NULL,
    ProductName nvarchar(100) NULL,
    modelcode nvarchar(100) NULL,
    modelname nvarchar(100) NULL,
    WorkmanshipCode nvarchar(100) NULL,
    WorkmanshipName nvarchar(100) NULL,
    Production_Qty int NULL,
    Production_Time datetime NULL,
    Production_state int NOT NULL DEFAULT (0),
    state int NOT NULL DEFAULT (0),
    Line_No nvarchar(50) NULL
);

CREATE TABLE ProductionPlan_Info (
    id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ProductionPlan_Code nvarchar(100) NULL,
    ProductionPlan_Qty int NULL,
    Production_Qty int NULL,
    ProdFinish_Qty int NULL,
    ProductCode nvarchar(100) NULL,
    ProductName nvarchar(100) NULL,
    addtime datetime NULL,
    adduser nvarchar(100) NULL,
    BOMCode nvarchar(100) NULL,
    BOMId int NULL,
    BOMName nvarchar(100) NULL,
    BOMVersion nvarchar(50) NULL,
    BatchCode nvarchar(100) NULL,
    capacity_max float NULL,
    capacity_min float NULL,
    modelcode nvarchar(100) NULL,
    modelname nvarchar(100) NULL,
    PlanFinish_Time datetime NULL,
    PlanStart_Time datetime NULL,
    PlanUnit nvarchar(50) NULL,
    remark nvarchar(500) NULL,
    resistance_max float NULL,
    resistance_min float NULL,
    state nvarchar(50) NULL,
    updatetime datetime NULL,
    updateuser nvarchar(100) NULL,
    voltage_max float NULL,
    voltage_min float NULL
);

CREATE TABLE QualityInspectionStandardDetailInfo (
    DetailID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IndexReq nvarchar(500) NULL,
    InsDevice nvarchar(100) NULL,
    ISCode nvarchar(100) NULL,
    ISItemType int NOT NULL DEFAULT (0),
    ItemName nvarchar(100) NULL,
    MaxValue decimal(18,4) NOT NULL DEFAULT (0),
    MinValue decimal(18,4) NOT NULL DEFAULT (0),
    SNO int NOT NULL DEFAULT (0)
);

CREATE TABLE QualityInspectionStandardInfo (
    ISCode nvarchar(100) NOT NULL PRIMARY KEY,
    CreatedBy nvarchar(100) NULL,
    CreatedDate datetime NOT NULL DEFAULT (GETDATE()),
    ExecutiveStandard nvarchar(500) NULL,
    ISName nvarchar(100) NULL,
    ISTypeId int NOT NULL DEFAULT (0),
    ModifiedBy nvarchar(100) NULL,
    ModifiedDate datetime NULL,
    Remark nvarchar(500) NULL,
    Status nvarchar(50) NULL
);

CREATE TABLE QualityTestDetailed (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BachNo nvarchar(50) NULL,
    InspectionQty decimal(18,4) NULL,
    ISNmae nvarchar(100) NULL,
    ISTypeId nvarchar(50) NULL,
    PMID nvarchar(50) NULL,
    PMName nvarchar(100) NULL,
    PMNo nvarchar(50) NULL,
    PMType nvarchar(50) NULL,
    ProductNumber decimal(18,4) NULL,
    QualityID nvarchar(50) NULL,
    QualityState nvarchar(50) NULL,
    Remarks nvarchar(500) NULL,
    StyleNo nvarchar(50) NULL,
    UnitName nvarchar(100) NULL
);

CREATE TABLE QualityTestDetailedInfo (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IndexReq nvarchar(500) NULL,
    InsDevice nvarchar(100) NULL,
    ISItemType int NULL,
    ItemName nvarchar(100) NULL,
    MaxValue decimal(18,4) NULL,
    MinValue decimal(18,4) NULL,
    OrderCode nvarchar(100) NULL,
    QualityDateTime datetime NULL,
    QualityDetailedID nvarchar(50) NULL,
    QualityID nvarchar(50) NULL,
    QualityResult nvarchar(50) NULL,
    QualityValue nvarchar(200) NULL,
    ReferenceValue nvarchar(200) NULL,
    SNO int NULL
);

CREATE TABLE QualityTestingInfo (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DeviceName nvarchar(100) NULL,
    DeviceNo nvarchar(50) NULL,
    DeviceTypeId nvarchar(50) NULL,
    ExamineRemarks nvarchar(500) NULL,
    FormulaID nvarchar(50) NULL,
    IsCharging float NULL,
    ISCode nvarchar(100) NULL,
    ISName nvarchar(100) NULL,
    IsPmTypes nvarchar(50) NULL,
    OrderCode nvarchar(100) NULL,
    PanCode nvarchar(100) NULL,
    QCType nvarchar(50) NULL,
    QualityApplyDate datetime NULL,
    QualityApplyPersonnel nvarchar(100) NULL,
    QualityApprovalDate datetime NULL,
    QualityApprovalPersonnel nvarchar(100) NULL,
    QualityApprovalState nvarchar(50) NULL,
    QualityDate datetime NULL,
    QualityID nvarchar(50) NULL,
    QualityMode nvarchar(100) NULL,
    QualityName nvarchar(100) NULL,
    QualityPersonnel nvarchar(100) NULL,
    QualityRemarks nvarchar(500) NULL,
    QualityState nvarchar(50) NULL,
    QualityType nvarchar(50) NULL,
    QualityTypeID float NULL,
    Remarks nvarchar(500) NULL,
    Staus nvarchar(50) NULL,
    TaskCode nvarchar(100) NULL,
    Types float NULL,
    Bussiness_Id int NULL
);

-- only QualityID is named by the code
CREATE TABLE QualityUnqualifiedHaInfo (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    QualityID nvarchar(50) NULL
);

-- columns are read by position: 0 ID, 2 Number (int)
CREATE TABLE Serial_Number_Info (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CreateTime nvarchar(20) NULL,
    Number int NOT NULL DEFAULT (0),
    Code nvarchar(100) NULL,
    CodeName nvarchar(100) NULL
);

CREATE TABLE sop_file_main (
    id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    factory_code nvarchar(50) NULL,
    file_type nvarchar(20) NULL,
    file_name nvarchar(200) NULL,
    file_id nvarchar(50) NULL,
    is_del bit NOT NULL DEFAULT (0),
    ImageUrl nvarchar(500) NULL,
    ftpUrl nvarchar(500) NULL,
    PathNmae nvarchar(500) NULL,
    staff nvarchar(100) NULL,
    GroupId nvarchar(50) NULL
);

CREATE TABLE SOP_PC_Info (
    id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Workshop_ID int NULL,
    Workshop nvarchar(100) NULL,
    Line_NO nvarchar(50) NULL,
    station_ID int NULL,
    PC_Code nvarchar(50) NULL,
    IP nvarchar(50) NULL,
    stat nvarchar(10) NULL
);

CREATE TABLE STATION (
    id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Line_NO nvarchar(50) NULL,
    PROCESS_ID int NULL,
    dt_post_time int NULL
);

CREATE TABLE SYS_DIC (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    GroupId nvarchar(50) NULL,
    Name nvarchar(100) NULL,
    Value nvarchar(200) NULL,
    Sort int NOT NULL DEFAULT (0)
);

CREATE TABLE Workflow (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WorkflowCode nvarchar(100) NULL,
    WorkflowName nvarchar(100) NULL,
    WorkflowStatus bit NOT NULL DEFAULT (0),
    CreateUserId nvarchar(50) NULL,
    CreateUserName nvarchar(100) NULL,
    CreateDateTime datetime NULL,
    UpdateUserId nvarchar(50) NULL,
    UpdateUserName nvarchar(100) NULL,
    UpdateDateTime datetime NULL
);

CREATE TABLE Workflow_Approval (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WorkflowCode nvarchar(100) NULL,
    BillCode nvarchar(100) NULL,
    ApproverId nvarchar(50) NULL,
    DepartmentId int NULL,
    NodeNumber int NULL,
    ApproveResult nvarchar(100) NULL,
    ApproveRemark nvarchar(500) NULL,
    RejectTimes int NOT NULL DEFAULT (0),
    ApproveTime datetime NULL,
    IsApproved bit NOT NULL DEFAULT (0),
    Approver nvarchar(100) NULL,
    Department nvarchar(100) NULL,
    WorkflowName nvarchar(100) NULL,
    ApproveResultOptionsCode nvarchar(100) NULL,
    ApproveResultOptionsName nvarchar(100) NULL,
    IsReject bit NOT NULL DEFAULT (0)
);

CREATE TABLE Workflow_Function (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    FunctionCode nvarchar(100) NULL,
    FunctionName nvarchar(100) NULL,
    WorkflowCode nvarchar(100) NULL,
    WorkflowName nvarchar(100) NULL,
    CreateUserId nvarchar(50) NULL,
    CreateUserName nvarchar(100) NULL,
    CreateDateTime datetime NULL
);

CREATE TABLE Workflow_Node (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WorkflowCode nvarchar(100) NULL,
    WorkflowName nvarchar(100) NULL,
    NodeNumber int NULL,
    NodeName nvarchar(100) NULL,
    ApproverId nvarchar(50) NULL,
    DepartmentId int NULL,
    Approver nvarchar(100) NULL,
    Department nvarchar(100) NULL,
    ApproveResultOptionsCode nvarchar(100) NULL,
    ApproveResultOptionsName nvarchar(100) NULL
);

-- one row per option of a TypeCode; key inferred
CREATE TABLE Workflow_Type (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    TypeCode nvarchar(100) NULL,
    ItemName nvarchar(100) NULL,
    IsReject bit NOT NULL DEFAULT (0)
);

CREATE TABLE WORKSHOP (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DT_POST_TIME int NULL,
    FACTORY_CODE nvarchar(100) NULL,
    IS_USE nvarchar(10) NULL,
    SEQUENCE int NULL,
    STAFF nvarchar(100) NULL,
    WORKSHOP nvarchar(100) NULL
);

CREATE TABLE XPar (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Types nvarchar(50) NULL,
    DaysTime nvarchar(20) NULL,
    NumBerValue int NOT NULL DEFAULT (0),
    CreationTime datetime NOT NULL DEFAULT (GETDATE())
);

-- B. Entity tables that nothing reads or writes yet

CREATE TABLE APIWeldingInfo (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Amplitude decimal(18,4) NOT NULL DEFAULT (0),
    BarCode nvarchar(100) NULL,
    BatchCode nvarchar(100) NULL,
    CellCount int NOT NULL DEFAULT (0),
    CreationTime datetime NOT NULL DEFAULT (GETDATE()),
    Defocus decimal(18,4) NOT NULL DEFAULT (0),
    LeftHeight1 float NULL,
    LeftHeight2 float NULL,
    Middle decimal(18,4) NOT NULL DEFAULT (0),
    ModelCode nvarchar(100) NULL,
    ModelName nvarchar(100) NULL,
    Polarity nvarchar(50) NULL,
    Power decimal(18,4) NOT NULL DEFAULT (0),
    PowerMax decimal(18,4) NOT NULL DEFAULT (0),
    PowerMin decimal(18,4) NOT NULL DEFAULT (0),
    ProcessCode nvarchar(100) NULL,
    ProcessName nvarchar(100) NULL,
    ProductCode nvarchar(100) NULL,
    Production_Code nvarchar(100) NULL,
    ProductName nvarchar(100) NULL,
    Rate decimal(18,4) NOT NULL DEFAULT (0),
    RateMax decimal(18,4) NOT NULL DEFAULT (0),
    RateMin decimal(18,4) NOT NULL DEFAULT (0),
    ResultMsg nvarchar(500) NULL,
    ResultTips nvarchar(500) NULL,
    RightHeight1 float NULL,
    RightHeight2 float NULL,
    sn int NOT NULL DEFAULT (0),
    Types nvarchar(50) NULL
);

CREATE TABLE BOM_Detail (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BOMCode nvarchar(100) NULL,
    BOMId int NOT NULL DEFAULT (0),
    BOMName nvarchar(100) NULL,
    ProductCode nvarchar(100) NULL,
    ProductName nvarchar(100) NULL,
    Qty decimal(18,4) NULL,
    Unit nvarchar(50) NULL,
    PackageSpecification nvarchar(100) NULL,
    ChidrenBomId int NULL
);

CREATE TABLE BracketInfo (
    id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Production_Code nvarchar(100) NULL,
    BatchCode nvarchar(100) NULL,
    ProductCode nvarchar(100) NULL,
    ProductName nvarchar(100) NULL,
    ModelCode nvarchar(100) NULL,
    ModelName nvarchar(100) NULL,
    Sn nvarchar(50) NULL,
    BracketCode nvarchar(100) NULL,
    BarCode nvarchar(100) NULL,
    Types nvarchar(50) NULL,
    Result nvarchar(50) NULL,
    CreationTime datetime NOT NULL DEFAULT (GETDATE()),
    Process nvarchar(100) NULL,
    adduser nvarchar(100) NULL,
    addtime datetime NOT NULL DEFAULT (GETDATE()),
    updateuser nvarchar(100) NULL,
    updatetime datetime NOT NULL DEFAULT (GETDATE())
);

CREATE TABLE CCD_Test_Info (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BatchCode nvarchar(100) NULL,
    BayPoleWeldingPoints nvarchar(100) NULL,
    CreationTime datetime NULL,
    ImgUrl nvarchar(500) NULL,
    ModelCode nvarchar(100) NULL,
    ModelName nvarchar(100) NULL,
    ModuleCode nvarchar(100) NULL,
    ProcessCode nvarchar(100) NULL,
    ProcessName nvarchar(100) NULL,
    ProductCode nvarchar(100) NULL,
    Production_Code nvarchar(100) NULL,
    ProductName nvarchar(100) NULL,
    Result nvarchar(50) NULL,
    ResultInfo nvarchar(500) NULL,
    ResultType nvarchar(50) NULL,
    WeldingArea nvarchar(100) NULL,
    WeldingCollapseDiameter nvarchar(100) NULL,
    WeldingGap nvarchar(100) NULL,
    WeldingHoleDiameter nvarchar(100) NULL,
    WeldingOffset nvarchar(100) NULL,
    WeldingReinforcement nvarchar(100) NULL,
    WeldingWidth nvarchar(100) NULL
);

CREATE TABLE Device_Property (
    id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CATE_CODE nvarchar(100) NULL,
    CATE_ID int NULL,
    CATE_NAME nvarchar(100) NULL,
    PROPERTY_NAME nvarchar(100) NULL
);

CREATE TABLE Device_Servicing_Plan (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CreateDateTime datetime NULL,
    CreateUserCode nvarchar(100) NULL,
    CreateUserName nvarchar(100) NULL,
    PlanCode nvarchar(100) NULL,
    PlanExecutor nvarchar(100) NULL,
    PlanExecutorCode nvarchar(100) NULL,
    PlanName nvarchar(100) NULL,
    PlanTime datetime NULL,
    Status nvarchar(50) NULL,
    UpdateDateTime datetime NULL,
    UpdateUserCode nvarchar(100) NULL,
    UpdateUserName nvarchar(100) NULL
);

CREATE TABLE Device_Servicing_Plan_Detail (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DeviceCode nvarchar(100) NULL,
    DeviceName nvarchar(100) NULL,
    Period nvarchar(50) NULL,
    PlanCode nvarchar(100) NULL,
    SopCode nvarchar(100) NULL,
    SopName nvarchar(100) NULL,
    Version nvarchar(50) NULL
);

CREATE TABLE Device_Servicing_Plan_Do_Detail (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Accepter nvarchar(100) NULL,
    AccepterCode nvarchar(100) NULL,
    AcceptRemark nvarchar(500) NULL,
    AcceptTime datetime NULL,
    AccessoryCode nvarchar(100) NULL,
    AccessoryName nvarchar(100) NULL,
    DeviceCode nvarchar(100) NULL,
    DeviceName nvarchar(100) NULL,
    ExecutionRemark nvarchar(500) NULL,
    ExecutionResult nvarchar(50) NULL,
    ExecutionTime datetime NULL,
    ExecutionTimeModified datetime NULL,
    Executor nvarchar(100) NULL,
    ExecutorCode nvarchar(100) NULL,
    ExecutorCodeModified nvarchar(100) NULL,
    ExecutorModified nvarchar(100) NULL,
    Items nvarchar(500) NULL,
    PlanCode nvarchar(100) NULL
);

CREATE TABLE Device_Servicing_Sop (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CreateDateTime datetime NOT NULL DEFAULT (GETDATE()),
    CreateUserCode nvarchar(100) NULL,
    CreateUserName nvarchar(100) NULL,
    DeviceCode nvarchar(100) NULL,
    DeviceName nvarchar(100) NULL,
    EndDate datetime NULL,
    Period nvarchar(50) NULL,
    SopCode nvarchar(100) NULL,
    SopName nvarchar(100) NULL,
    StartDate datetime NULL,
    Status nvarchar(50) NULL,
    UpdateDateTime datetime NULL,
    UpdateUserCode nvarchar(100) NULL,
    UpdateUserName nvarchar(100) NULL,
    Version nvarchar(50) NULL
);

CREATE TABLE Device_Servicing_Sop_Detail (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AccessoryCode nvarchar(100) NULL,
    AccessoryName nvarchar(100) NULL,
    DeviceCode nvarchar(100) NULL,
    DeviceName nvarchar(100) NULL,
    Items nvarchar(500) NULL,
    Remark nvarchar(500) NULL,
    SopCode nvarchar(100) NULL,
    ZBID int NOT NULL DEFAULT (0)
);

CREATE TABLE Device_Sop (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CreateDateTime datetime NOT NULL DEFAULT (GETDATE()),
    CreateUserCode nvarchar(100) NULL,
    CreateUserName nvarchar(100) NULL,
    SopCode nvarchar(100) NULL,
    SopName nvarchar(100) NULL,
    Status nvarchar(50) NULL,
    UpdateDateTime datetime NULL,
    UpdateUserCode nvarchar(100) NULL,
    UpdateUserName nvarchar(100) NULL,
    Version nvarchar(50) NULL,
    SopType nvarchar(50) NULL
);

CREATE TABLE Device_Sop_Detail (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Sn int NOT NULL DEFAULT (0),
    StepType nvarchar(50) NULL,
    SopCode nvarchar(100) NULL,
    SopContent nvarchar(max) NULL,
    SopId int NOT NULL DEFAULT (0),
    SopRemark nvarchar(500) NULL
);

CREATE TABLE DynamicEsopSetProcessBinding (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CreateTime datetime NOT NULL DEFAULT (GETDATE()),
    DynamicEsopSetId int NOT NULL DEFAULT (0),
    ProcessId int NOT NULL DEFAULT (0),
    ProductCode nvarchar(100) NULL
);

CREATE TABLE ModuleOcvTest (
    id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BatchCode nvarchar(100) NULL,
    VirtuallyCode nvarchar(100) NULL,
    CreationTime datetime NOT NULL DEFAULT (GETDATE()),
    Gear nvarchar(50) NULL,
    GearTips nvarchar(500) NULL,
    ModelCode nvarchar(100) NULL,
    ModelName nvarchar(100) NULL,
    MuduleCode nvarchar(100) NULL,
    ProductCode nvarchar(100) NULL,
    Production_Code nvarchar(100) NULL,
    ProductName nvarchar(100) NULL,
    TempMax float NOT NULL DEFAULT (0),
    TempMin float NOT NULL DEFAULT (0),
    TempDValueMax float NOT NULL DEFAULT (0),
    TempDValueMin float NOT NULL DEFAULT (0),
    VoltDValueMax float NOT NULL DEFAULT (0),
    VoltDValueMin float NOT NULL DEFAULT (0),
    Types nvarchar(50) NULL,
    UserID nvarchar(50) NULL,
    UserName nvarchar(100) NULL,
    VoltageMax float NOT NULL DEFAULT (0),
    VoltageMin float NOT NULL DEFAULT (0)
);

CREATE TABLE ModuleOcvTestDetail (
    id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BarCode nvarchar(100) NULL,
    VirtuallyCode nvarchar(100) NULL,
    CreationTime datetime NOT NULL DEFAULT (GETDATE()),
    Gear nvarchar(50) NULL,
    GearTips nvarchar(500) NULL,
    MuduleCode nvarchar(100) NULL,
    Sn int NOT NULL DEFAULT (0),
    TempValue1 float NOT NULL DEFAULT (0),
    TempValue10 float NOT NULL DEFAULT (0),
    TempValue11 float NOT NULL DEFAULT (0),
    TempValue12 float NOT NULL DEFAULT (0),
    TempValue13 float NOT NULL DEFAULT (0),
    TempValue14 float NOT NULL DEFAULT (0),
    TempValue15 float NOT NULL DEFAULT (0),
    TempValue16 float NOT NULL DEFAULT (0),
    TempValue17 float NOT NULL DEFAULT (0),
    TempValue18 float NOT NULL DEFAULT (0),
    TempValue19 float NOT NULL DEFAULT (0),
    TempValue2 float NOT NULL DEFAULT (0),
    TempValue20 float NOT NULL DEFAULT (0),
    TempValue21 float NOT NULL DEFAULT (0),
    TempValue22 float NOT NULL DEFAULT (0),
    TempValue23 float NOT NULL DEFAULT (0),
    TempValue24 float NOT NULL DEFAULT (0),
    TempValue25 float NOT NULL DEFAULT (0),
    TempValue26 float NOT NULL DEFAULT (0),
    TempValue27 float NOT NULL DEFAULT (0),
    TempValue28 float NOT NULL DEFAULT (0),
    TempValue29 float NOT NULL DEFAULT (0),
    TempValue3 float NOT NULL DEFAULT (0),
    TempValue30 float NOT NULL DEFAULT (0),
    TempValue4 float NOT NULL DEFAULT (0),
    TempValue5 float NOT NULL DEFAULT (0),
    TempValue6 float NOT NULL DEFAULT (0),
    TempValue7 float NOT NULL DEFAULT (0),
    TempValue8 float NOT NULL DEFAULT (0),
    TempValue9 float NOT NULL DEFAULT (0),
    Types nvarchar(50) NULL,
    Voltage1 float NOT NULL DEFAULT (0),
    Voltage10 float NOT NULL DEFAULT (0),
    Voltage11 float NOT NULL DEFAULT (0),
    Voltage12 float NOT NULL DEFAULT (0),
    Voltage13 float NOT NULL DEFAULT (0),
    Voltage14 float NOT NULL DEFAULT (0),
    Voltage15 float NOT NULL DEFAULT (0),
    Voltage16 float NOT NULL DEFAULT (0),
    Voltage17 float NOT NULL DEFAULT (0),
    Voltage18 float NOT NULL DEFAULT (0),
    Voltage19 float NOT NULL DEFAULT (0),
    Voltage2 float NOT NULL DEFAULT (0),
    Voltage20 float NOT NULL DEFAULT (0),
    Voltage21 float NOT NULL DEFAULT (0),
    Voltage22 float NOT NULL DEFAULT (0),
    Voltage23 float NOT NULL DEFAULT (0),
    Voltage24 float NOT NULL DEFAULT (0),
    Voltage25 float NOT NULL DEFAULT (0),
    Voltage26 float NOT NULL DEFAULT (0),
    Voltage27 float NOT NULL DEFAULT (0),
    Voltage28 float NOT NULL DEFAULT (0),
    Voltage29 float NOT NULL DEFAULT (0),
    Voltage3 float NOT NULL DEFAULT (0),
    Voltage30 float NOT NULL DEFAULT (0),
    Voltage31 float NOT NULL DEFAULT (0),
    Voltage32 float NOT NULL DEFAULT (0),
    Voltage33 float NOT NULL DEFAULT (0),
    Voltage34 float NOT NULL DEFAULT (0),
    Voltage35 float NOT NULL DEFAULT (0),
    Voltage36 float NOT NULL DEFAULT (0),
    Voltage37 float NOT NULL DEFAULT (0),
    Voltage38 float NOT NULL DEFAULT (0),
    Voltage39 float NOT NULL DEFAULT (0),
    Voltage4 float NOT NULL DEFAULT (0),
    Voltage40 float NOT NULL DEFAULT (0),
    Voltage41 float NOT NULL DEFAULT (0),
    Voltage42 float NOT NULL DEFAULT (0),
    Voltage43 float NOT NULL DEFAULT (0),
    Voltage44 float NOT NULL DEFAULT (0),
    Voltage45 float NOT NULL DEFAULT (0),
    Voltage46 float NOT NULL DEFAULT (0),
    Voltage47 float NOT NULL DEFAULT (0),
    Voltage48 float NOT NULL DEFAULT (0),
    Voltage49 float NOT NULL DEFAULT (0),
    Voltage5 float NOT NULL DEFAULT (0),
    Voltage50 float NOT NULL DEFAULT (0),
    Voltage51 float NOT NULL DEFAULT (0),
    Voltage52 float NOT NULL DEFAULT (0),
    Voltage53 float NOT NULL DEFAULT (0),
    Voltage54 float NOT NULL DEFAULT (0),
    Voltage55 float NOT NULL DEFAULT (0),
    Voltage56 float NOT NULL DEFAULT (0),
    Voltage57 float NOT NULL DEFAULT (0),
    Voltage58 float NOT NULL DEFAULT (0),
    Voltage59 float NOT NULL DEFAULT (0),
    Voltage6 float NOT NULL DEFAULT (0),
    Voltage60 float NOT NULL DEFAULT (0),
    Voltage7 float NOT NULL DEFAULT (0),
    Voltage8 float NOT NULL DEFAULT (0),
    Voltage9 float NOT NULL DEFAULT (0)
);

CREATE TABLE MuduleOcvRTest (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BarCode nvarchar(100) NULL,
    BatchCode nvarchar(100) NULL,
    CreationTime datetime NULL,
    Gear nvarchar(50) NULL,
    GearTips nvarchar(500) NULL,
    ModelCode nvarchar(100) NULL,
    MuduleCode nvarchar(100) NULL,
    ProductCode nvarchar(100) NULL,
    Production_Code nvarchar(100) NULL,
    Res1 float NULL,
    Res10 float NULL,
    Res11 float NULL,
    Res12 float NULL,
    Res13 float NULL,
    Res14 float NULL,
    Res15 float NULL,
    Res16 float NULL,
    Res17 float NULL,
    Res18 float NULL,
    Res19 float NULL,
    Res2 float NULL,
    Res20 float NULL,
    Res21 float NULL,
    Res22 float NULL,
    Res23 float NULL,
    Res24 float NULL,
    Res25 float NULL,
    Res26 float NULL,
    Res3 float NULL,
    Res4 float NULL,
    Res5 float NULL,
    Res6 float NULL,
    Res7 float NULL,
    Res8 float NULL,
    Res9 float NULL,
    ResMax float NULL,
    ResMin float NULL,
    ResOffSet float NULL,
    Result1 nvarchar(100) NULL,
    Result10 nvarchar(100) NULL,
    Result11 nvarchar(100) NULL,
    Result12 nvarchar(100) NULL,
    Result13 nvarchar(100) NULL,
    Result14 nvarchar(100) NULL,
    Result15 nvarchar(100) NULL,
    Result16 nvarchar(100) NULL,
    Result17 nvarchar(100) NULL,
    Result18 nvarchar(100) NULL,
    Result19 nvarchar(100) NULL,
    Result2 nvarchar(100) NULL,
    Result20 nvarchar(100) NULL,
    Result21 nvarchar(100) NULL,
    Result22 nvarchar(100) NULL,
    Result23 nvarchar(100) NULL,
    Result24 nvarchar(100) NULL,
    Result25 nvarchar(100) NULL,
    Result26 nvarchar(100) NULL,
    Result3 nvarchar(100) NULL,
    Result4 nvarchar(100) NULL,
    Result5 nvarchar(100) NULL,
    Result6 nvarchar(100) NULL,
    Result7 nvarchar(100) NULL,
    Result8 nvarchar(100) NULL,
    Result9 nvarchar(100) NULL,
    TotalRes float NULL,
    TotalResMax float NULL,
    TotalResMin float NULL,
    TotalResOffSet float NULL,
    TotalVol float NULL,
    TotalVolMax float NULL,
    TotalVolMin float NULL,
    TotalVolOffSet float NULL,
    Vol1 float NULL,
    Vol10 float NULL,
    Vol11 float NULL,
    Vol12 float NULL,
    Vol13 float NULL,
    Vol14 float NULL,
    Vol15 float NULL,
    Vol16 float NULL,
    Vol17 float NULL,
    Vol18 float NULL,
    Vol19 float NULL,
    Vol2 float NULL,
    Vol20 float NULL,
    Vol21 float NULL,
    Vol22 float NULL,
    Vol23 float NULL,
    Vol24 float NULL,
    Vol25 float NULL,
    Vol26 float NULL,
    Vol3 float NULL,
    Vol4 float NULL,
    Vol5 float NULL,
    Vol6 float NULL,
    Vol7 float NULL,
    Vol8 float NULL,
    Vol9 float NULL,
    VolDValue float NULL,
    VolDValueMax float NULL,
    VolDValueMin float NULL,
    VolMax float NULL,
    VolMin float NULL,
    VolOffSet float NULL
);

CREATE TABLE MuduleWithsPressTest (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BarCode nvarchar(100) NULL,
    BatchCode nvarchar(100) NULL,
    CreationTime datetime NULL,
    DCWTestTime decimal(18,4) NULL,
    DCWVolMax decimal(18,4) NULL,
    DCWVolMin decimal(18,4) NULL,
    DCWVolOffset decimal(18,4) NULL,
    DCWVolUpTime decimal(18,4) NULL,
    Gear nvarchar(50) NULL,
    GearTips nvarchar(500) NULL,
    IRMax decimal(18,4) NULL,
    IRMin decimal(18,4) NULL,
    IRTestTime decimal(18,4) NULL,
    IRVolMax decimal(18,4) NULL,
    IRVolMin decimal(18,4) NULL,
    IRVolOffSet decimal(18,4) NULL,
    IRVolUpTime decimal(18,4) NULL,
    LCMax decimal(18,4) NULL,
    LCMin decimal(18,4) NULL,
    ModelCode nvarchar(100) NULL,
    MuduleCode nvarchar(100) NULL,
    NegativeDCWVol decimal(18,4) NULL,
    NegativeIR decimal(18,4) NULL,
    NegativeIRVol decimal(18,4) NULL,
    NegativeLC decimal(18,4) NULL,
    PositiveDCWVol decimal(18,4) NULL,
    PositiveIR decimal(18,4) NULL,
    PositiveIRVol decimal(18,4) NULL,
    PositiveLC decimal(18,4) NULL,
    ProductCode nvarchar(100) NULL,
    Production_Code nvarchar(100) NULL
);

CREATE TABLE NGCodeInfo (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Bak nvarchar(500) NULL,
    Code nvarchar(100) NULL,
    MsgTips nvarchar(500) NULL,
    Name nvarchar(100) NULL
);

CREATE TABLE PLCDevice_Address (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SOP_PC_Detail_ID int NOT NULL DEFAULT (0),
    DeviceName nvarchar(100) NULL,
    Address nvarchar(100) NULL,
    TypeCode nvarchar(100) NULL,
    TypeName nvarchar(100) NULL,
    Value int NOT NULL DEFAULT (0),
    ValueType int NOT NULL DEFAULT (0),
    Remarks nvarchar(500) NULL
);

CREATE TABLE Product_Inventory (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ProductCode nvarchar(100) NULL,
    ProductName nvarchar(100) NULL,
    Qty decimal(18,4) NOT NULL DEFAULT (0),
    QtyLock decimal(18,4) NULL,
    Specification nvarchar(100) NULL,
    Unit nvarchar(50) NULL,
    WhBCode nvarchar(100) NULL,
    WhBName nvarchar(100) NULL,
    WhCode nvarchar(100) NULL,
    WhName nvarchar(100) NULL
);

CREATE TABLE Production_Feeding (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BOMCode nvarchar(100) NULL,
    BOMName nvarchar(100) NULL,
    BOMVersion nvarchar(50) NULL,
    CreateTime datetime NULL,
    CreateUser nvarchar(100) NULL,
    FeedingCode nvarchar(100) NULL,
    FeedingState nvarchar(50) NULL,
    FeedingTime datetime NULL,
    Production_Code nvarchar(100) NULL,
    Production_Qty decimal(18,4) NULL,
    ProductionPlan_Code nvarchar(100) NULL,
    Remark nvarchar(500) NULL,
    State nvarchar(50) NULL
);

CREATE TABLE Production_Feeding_Detail (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BatchNo nvarchar(50) NULL,
    FeedingCode nvarchar(100) NULL,
    FeedingUser nvarchar(100) NULL,
    Floor nvarchar(50) NULL,
    MainId int NOT NULL DEFAULT (0),
    NeedQty decimal(18,4) NULL,
    ProductCode nvarchar(100) NULL,
    ProductName nvarchar(100) NULL,
    Qty decimal(18,4) NULL,
    StoreMaterialId int NULL,
    Unit nvarchar(50) NULL,
    WhBCode nvarchar(100) NULL,
    WhBName nvarchar(100) NULL,
    WhCode nvarchar(100) NULL,
    WhName nvarchar(100) NULL
);

CREATE TABLE Production_MR_Detail (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    MainId int NOT NULL DEFAULT (0),
    Floor nvarchar(50) NULL,
    MRCode nvarchar(100) NULL,
    MRUser nvarchar(100) NULL,
    NeedQty decimal(18,4) NULL,
    ProductCode nvarchar(100) NULL,
    ProductName nvarchar(100) NULL,
    Qty decimal(18,4) NULL,
    Unit nvarchar(50) NULL,
    WhBCode nvarchar(100) NULL,
    WhBName nvarchar(100) NULL,
    WhCode nvarchar(100) NULL,
    WhName nvarchar(100) NULL,
    StoreMaterialId int NULL,
    BatchNo nvarchar(50) NULL
);

CREATE TABLE Production_MR_Main (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BOMCode nvarchar(100) NULL,
    BOMName nvarchar(100) NULL,
    BOMVersion nvarchar(50) NULL,
    CreateTime datetime NULL,
    CreateUser nvarchar(100) NULL,
    MRCode nvarchar(100) NULL,
    MRTime datetime NULL,
    Production_Code nvarchar(100) NULL,
    Production_Qty decimal(18,4) NULL,
    ProductionPlan_Code nvarchar(100) NULL,
    Remark nvarchar(500) NULL,
    State nvarchar(50) NULL,
    MRState nvarchar(50) NULL
);

CREATE TABLE Production_Return (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BOMCode nvarchar(100) NULL,
    BOMName nvarchar(100) NULL,
    BOMVersion nvarchar(50) NULL,
    CreateTime datetime NULL,
    CreateUser nvarchar(100) NULL,
    ISCode nvarchar(100) NULL,
    ISName nvarchar(100) NULL,
    Production_Code nvarchar(100) NULL,
    Production_Qty decimal(18,4) NULL,
    ProductionPlan_Code nvarchar(100) NULL,
    QualityType nvarchar(50) NULL,
    Remark nvarchar(500) NULL,
    ReturnCode nvarchar(100) NULL,
    ReturnTime datetime NULL,
    State nvarchar(50) NULL
);

CREATE TABLE Production_Return_Detail (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    MainId int NOT NULL DEFAULT (0),
    ProductCode nvarchar(100) NULL,
    ProductName nvarchar(100) NULL,
    Qty decimal(18,4) NULL,
    ReturnCode nvarchar(100) NULL,
    ReturnUser nvarchar(100) NULL,
    Unit nvarchar(50) NULL
);

CREATE TABLE StoreMaterialInfo (
    StoreMaterialID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BarCode nvarchar(100) NULL,
    CheckCode nvarchar(100) NULL,
    CreatedBy nvarchar(100) NULL,
    CreatedDate datetime NOT NULL DEFAULT (GETDATE()),
    CustCode nvarchar(100) NULL,
    CustName nvarchar(100) NULL,
    EffectiveDate datetime NOT NULL DEFAULT (GETDATE()),
    ModifiedBy nvarchar(100) NULL,
    ModifiedDate datetime NOT NULL DEFAULT (GETDATE()),
    PlaceID nvarchar(50) NULL,
    PlaceName nvarchar(100) NULL,
    PMBatchNo nvarchar(50) NULL,
    PMID nvarchar(50) NULL,
    PMName nvarchar(100) NULL,
    PMNo nvarchar(50) NULL,
    PMNum decimal(18,4) NOT NULL DEFAULT (0),
    PMSName nvarchar(100) NULL,
    ProduceDate datetime NOT NULL DEFAULT (GETDATE()),
    QualityID nvarchar(50) NULL,
    Remarks nvarchar(500) NULL,
    State int NOT NULL DEFAULT (0),
    StyleNo nvarchar(50) NULL,
    UnitCode nvarchar(100) NULL,
    UnitId nvarchar(50) NULL,
    UnitName nvarchar(100) NULL,
    WarehousingNum decimal(18,4) NOT NULL DEFAULT (0),
    WareID nvarchar(50) NULL,
    WareName nvarchar(100) NULL,
    QtyLock decimal(18,4) NULL
);

CREATE TABLE Workmanship (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CreateTime datetime NULL,
    CreateUserID nvarchar(50) NULL,
    CreateUserName nvarchar(100) NULL,
    ProductCode nvarchar(100) NULL,
    ProductID int NULL,
    ProductName nvarchar(100) NULL,
    State nvarchar(50) NULL,
    UpdateTime datetime NULL,
    UpdateUserID nvarchar(50) NULL,
    UpdateUserName nvarchar(100) NULL,
    Version int NULL,
    WorkmanshipCode nvarchar(100) NULL,
    WorkmanshipName nvarchar(100) NULL
);

CREATE TABLE Workmanship_Process_StandardDetailInfo (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CodeType nvarchar(50) NULL,
    MaxValue float NULL,
    MinValue float NULL,
    Name nvarchar(100) NULL,
    ProcessID int NOT NULL DEFAULT (0),
    TextValue nvarchar(200) NULL,
    Type int NOT NULL DEFAULT (0),
    Version int NOT NULL DEFAULT (0),
    WorkmanshipCode nvarchar(100) NULL
);

-- D. Tables the code needs but does not show

-- rules of serial_number (Base_Code_frm): ResetType 1 NotZero, 2 Day, 3 Month, 4 Year; DataFormat like PO<YYYY><dd><XXXX>
CREATE TABLE RUL_Sequence (
    id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SeqCode nvarchar(50) NULL,
    Length int NULL,
    DataFormat nvarchar(200) NULL,
    ResetType int NOT NULL DEFAULT (1),
    NowSeqValue int NOT NULL DEFAULT (1),
    InitValue int NOT NULL DEFAULT (1),
    DateMax datetime NULL,
    ISRUNNING bit NOT NULL DEFAULT (1),
    EditTime datetime NULL,
    Memo nvarchar(500) NULL
);

-- ESOP ports of a PC: m_id = SOP_PC_Info.id, port_type EsopPortType, device_type ModelType or the tester, address or COM port, port or baud rate
CREATE TABLE SOP_PC_Detail (
    id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    m_id int NULL,
    port_type int NULL,
    device_type int NULL,
    device_name nvarchar(50) NULL,
    address nvarchar(100) NULL,
    port nvarchar(20) NULL
);

-- login accounts; Password is the lowercase MD5 hex of the UTF-8 password (GenericHelp.md5)
CREATE TABLE SYS_ADMIN (
    id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Account nvarchar(50) NULL,
    Password nvarchar(64) NULL,
    Real_Name nvarchar(50) NULL,
    SNO nvarchar(50) NULL,
    DEP_ID int NULL,
    DEP_NAME nvarchar(100) NULL,
    CATE_ID int NULL,
    State int NOT NULL DEFAULT (1)
);

-- licence store of Sys.Common.Password (MesLicence reads the newest KeyValue, UpdateEmpowerActivation adds one)
CREATE TABLE SYS_EMPOWER (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    KeyValue nvarchar(500) NULL,
    CreateTime datetime NULL
);

GO

-- admin / 123456: Password = GenericHelp.md5("123456") = e10adc3949ba59abbe56e057f20f883e
INSERT INTO SYS_ADMIN (Account, Password, Real_Name, SNO, DEP_NAME) VALUES (N'admin', N'e10adc3949ba59abbe56e057f20f883e', N'管理员', N'0001', N'生产部');
