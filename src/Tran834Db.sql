-- The 834 database: 16 tables, each with an int identity key and the key of its parent row.
create table [Interchange] ([InterKey] int IDENTITY(1,1) PRIMARY KEY, [FileName] nvarchar(260),
  [SenderQualifier] nvarchar(2), [SenderId] nvarchar(15), [ReceiverQualifier] nvarchar(2), [ReceiverId] nvarchar(15),
  [InterchangeDate] nvarchar(6), [InterchangeTime] nvarchar(4), [ControlNumber] nvarchar(9), [UsageIndicator] nvarchar(1));
create table [FuncGroup] ([GroupKey] int IDENTITY(1,1) PRIMARY KEY, [InterKey] int,
  [FunctionalIdCode] nvarchar(2), [SenderCode] nvarchar(15), [ReceiverCode] nvarchar(15), [GroupDate] nvarchar(8),
  [GroupTime] nvarchar(8), [ControlNumber] nvarchar(9), [Version] nvarchar(12));
create table [834X220_Header] ([HeaderKey] int IDENTITY(1,1) PRIMARY KEY, [GroupKey] int,
  [ControlNumber] nvarchar(9), [ImplementationConvention] nvarchar(35), [PurposeCode] nvarchar(2),
  [ReferenceId] nvarchar(50), [FileDate] nvarchar(8), [FileTime] nvarchar(8), [ActionCode] nvarchar(2),
  [MasterPolicyNumber] nvarchar(50), [QuantityQualifier] nvarchar(2), [Quantity] nvarchar(15),
  [SponsorName] nvarchar(60), [SponsorId] nvarchar(80), [PayerName] nvarchar(60), [PayerId] nvarchar(80),
  [BrokerName] nvarchar(60), [BrokerId] nvarchar(80));
create table [834X220_FileEffectiveDates] ([FileEffectiveDatesKey] int IDENTITY(1,1) PRIMARY KEY, [HeaderKey] int,
  [DateQualifier] nvarchar(3), [DateFormat] nvarchar(3), [EffectiveDate] nvarchar(35));
create table [834X220_MemberDetail] ([DetailKey] int IDENTITY(1,1) PRIMARY KEY, [HeaderKey] int,
  [SubscriberIndicator] nvarchar(1), [RelationshipCode] nvarchar(2), [MaintenanceTypeCode] nvarchar(3),
  [MaintenanceReasonCode] nvarchar(3), [BenefitStatusCode] nvarchar(1), [EmploymentStatusCode] nvarchar(2),
  [StudentStatusCode] nvarchar(1), [HandicapIndicator] nvarchar(1), [DeathDate] nvarchar(35),
  [SubscriberId] nvarchar(50), [GroupPolicyNumber] nvarchar(50), [EntityIdCode] nvarchar(3), [LastName] nvarchar(60),
  [FirstName] nvarchar(35), [MiddleName] nvarchar(25), [IdQualifier] nvarchar(2), [MemberId] nvarchar(80),
  [CommunicationQualifier] nvarchar(2), [CommunicationNumber] nvarchar(256), [Address1] nvarchar(55),
  [Address2] nvarchar(55), [City] nvarchar(30), [State] nvarchar(2), [Zip] nvarchar(15), [BirthDate] nvarchar(35),
  [Gender] nvarchar(1), [MaritalStatus] nvarchar(1));
create table [834X220_MemberSupplementId] ([MemberSupplementKey] int IDENTITY(1,1) PRIMARY KEY, [DetailKey] int,
  [RefQualifier] nvarchar(3), [RefId] nvarchar(50));
create table [834X220_MemberLevelDates] ([MemberLevelDatesKey] int IDENTITY(1,1) PRIMARY KEY, [DetailKey] int,
  [DateQualifier] nvarchar(3), [DateFormat] nvarchar(3), [MemberDate] nvarchar(35));
create table [834X220_MemberEmployerSchool] ([MemberEmployerSchoolKey] int IDENTITY(1,1) PRIMARY KEY, [DetailKey] int,
  [EntityIdCode] nvarchar(3), [Name] nvarchar(60), [IdQualifier] nvarchar(2), [Id] nvarchar(80),
  [CommunicationQualifier] nvarchar(2), [CommunicationNumber] nvarchar(256), [Address1] nvarchar(55),
  [Address2] nvarchar(55), [City] nvarchar(30), [State] nvarchar(2), [Zip] nvarchar(15));
create table [834X220_MemberCustodialResponsiblePerson] ([MemberCustodialResponsibleKey] int IDENTITY(1,1) PRIMARY KEY,
  [DetailKey] int, [EntityIdCode] nvarchar(3), [Name] nvarchar(60), [FirstName] nvarchar(35), [IdQualifier] nvarchar(2),
  [Id] nvarchar(80), [CommunicationQualifier] nvarchar(2), [CommunicationNumber] nvarchar(256),
  [Address1] nvarchar(55), [Address2] nvarchar(55), [City] nvarchar(30), [State] nvarchar(2), [Zip] nvarchar(15));
create table [834X220_DisabilityInfo] ([DisabilityInfoKey] int IDENTITY(1,1) PRIMARY KEY, [DetailKey] int,
  [DisabilityTypeCode] nvarchar(1), [DiagnosisCodeQualifier] nvarchar(2), [DiagnosisCode] nvarchar(30),
  [BeginDate] nvarchar(35), [EndDate] nvarchar(35));
create table [834X220_HealthCoverage] ([HealthCoverageKey] int IDENTITY(1,1) PRIMARY KEY, [DetailKey] int,
  [MaintenanceTypeCode] nvarchar(3), [InsuranceLineCode] nvarchar(3), [PlanCoverageDescription] nvarchar(50),
  [CoverageLevelCode] nvarchar(3), [BeginDate] nvarchar(35), [EndDate] nvarchar(35), [AmountQualifier] nvarchar(3),
  [Amount] nvarchar(18), [RefQualifier] nvarchar(3), [RefId] nvarchar(50));
create table [834X220_IdCard] ([IdCardKey] int IDENTITY(1,1) PRIMARY KEY, [HealthCoverageKey] int,
  [PlanCoverageDescription] nvarchar(50), [CardType] nvarchar(1), [Quantity] nvarchar(15), [ActionCode] nvarchar(2));
create table [834X220_ProviderInfo] ([ProviderInfoKey] int IDENTITY(1,1) PRIMARY KEY, [HealthCoverageKey] int,
  [AssignedNumber] nvarchar(6), [EntityIdCode] nvarchar(3), [Name] nvarchar(60), [FirstName] nvarchar(35),
  [IdQualifier] nvarchar(2), [Id] nvarchar(80), [RelationshipCode] nvarchar(2), [Address1] nvarchar(55),
  [Address2] nvarchar(55), [City] nvarchar(30), [State] nvarchar(2), [Zip] nvarchar(15),
  [CommunicationQualifier] nvarchar(2), [CommunicationNumber] nvarchar(256), [ChangeDate] nvarchar(8),
  [ChangeReasonCode] nvarchar(3));
create table [834X220_CoordinationBenefits] ([CoordinationBenefitsKey] int IDENTITY(1,1) PRIMARY KEY,
  [HealthCoverageKey] int, [PayerResponsibilityCode] nvarchar(1), [PolicyNumber] nvarchar(50),
  [CoordinationBenefitsCode] nvarchar(1), [ServiceTypeCode] nvarchar(2), [RefQualifier] nvarchar(3),
  [RefId] nvarchar(50), [BeginDate] nvarchar(35), [EndDate] nvarchar(35));
create table [834X220_COB_RelatedEntity] ([COB_RelatedEntityKey] int IDENTITY(1,1) PRIMARY KEY,
  [CoordinationBenefitsKey] int, [EntityIdCode] nvarchar(3), [Name] nvarchar(60), [IdQualifier] nvarchar(2),
  [Id] nvarchar(80), [Address1] nvarchar(55), [Address2] nvarchar(55), [City] nvarchar(30), [State] nvarchar(2),
  [Zip] nvarchar(15), [CommunicationQualifier] nvarchar(2), [CommunicationNumber] nvarchar(256));
create table [834X220_MemberReportingCategories] ([MemberReportingCategoriesKey] int IDENTITY(1,1) PRIMARY KEY,
  [DetailKey] int, [EntityIdCode] nvarchar(3), [CategoryName] nvarchar(60), [RefQualifier] nvarchar(3),
  [RefId] nvarchar(50), [EffectiveDate] nvarchar(35));
