using System;
using System.Collections;
using System.Collections.Generic;
using TrackIt.Business.Administration;
using TrackIt.Business.ChangeManagement;
using TrackIt.Business.HelpDesk;
using TrackIt.Business.Inventory;
using TrackIt.Business.SoftwareLicensing;
using TrackIt.Core.BOM;
using TrackIt.Core.BOM.Administration;
using TrackIt.Core.BOM.ChangeManagement;
using TrackIt.Core.BOM.HelpDesk;
using TrackIt.Core.BOM.Inventory;
using TrackIt.Core.BOM.SoftwareLicensing;
using System.ComponentModel;

namespace TrackIt.Business.Cache
{
    /// <summary>
    /// Identifies a type of cachable entity. Static instances of this class can be used to tell the data cache
    /// which object types should be cached in addition to the data in the data store.
    /// </summary>
    public sealed class CachedEntityType
    {
        /// <summary>
        /// Discriminator of the cached root asset types.
        /// </summary>
        public const string RootAssetTypeDiscriminator = "Root";

        /// <summary>
        /// Discriminator of the cached parent work order types.
        /// </summary>
        public const string ParentWorkOrderTypeDiscriminator = "ParentType";

        /// <summary>
        /// Discriminator of the cached work order sub types.
        /// </summary>
        public const string WorkOrderSubTypeDiscriminator = "SubType";

        /// <summary>
        /// Discriminator of the cached work order categories.
        /// </summary>
        public const string WorkOrderCategoryDiscriminator = "Category";

        /// <summary>
        /// Discriminator of cached entity types that contain all of the entities.
        /// </summary>
        public const string AllDiscriminator = "All";

        /// <summary>
        /// Each instance describes one cached list: what it loads, how it loads it, how it is
        /// sorted, and under which key it is stored. All values are fixed when the static fields
        /// are built.
        /// </summary>
        private Type _entityType;
        private Type _synchronizationQueryType;
        private string _discriminator;
        /// <summary>
        /// This defaults to true, so only the constructor overloads that take isSynchronizable can
        /// turn incremental synchronization off.
        /// </summary>
        private bool _isSynchronizable = true;

        private string _cacheKey;

        private Type _serviceFactoryType;
        private string _serviceMethodName;

        private string _sortPropertyName;
        /// <summary>
        /// When no sort is given this stays at the enum default, Ascending. SortPropertyName then
        /// stays null.
        /// </summary>
        private ListSortDirection _sortDirection;

        private string _primaryTableName;

        private Type _typedCollectionType;

        /// <summary>
        /// The list is filled in the textual order of the static instance fields below, because
        /// each one adds itself while the type initializer runs.
        /// </summary>
        private static List<CachedEntityType> _allCachedEntityTypes;

        /// <summary>
        /// The type of business entity that is cached by this type. This class will be used to load the entities from the data store.
        /// </summary>
        public Type EntityType
        {
            get
            {
                return _entityType;
            }
            private set
            {
                _entityType = value;
            }
        }

        /// <summary>
        /// The type of business entity that is used to query the database for synchronization. This class will be used
        /// to get the total count of entities for in the datastore as well as the entity id field.
        /// </summary>
        public Type SynchronizationQueryType
        {
            get
            {
                if (_synchronizationQueryType == null)
                {
                    // Without a separate query type, synchronization counts and ids are read from
                    // the cached entity type itself. The note-category entries pass a shared query
                    // type instead.
                    return EntityType;
                }

                return _synchronizationQueryType;
            }
            private set
            {
                _synchronizationQueryType = value;
            }
        }

        /// <summary>
        /// A discriminator value which uniquely denotes this cached entity type from other cached entity types.
        /// A discriminator value is useful for TrackIt partitioned services which have a subcomponent service
        /// reference for a given real service entity interface.
        /// </summary>
        public string Discriminator
        {
            get { return _discriminator; }
            private set { _discriminator = value; }
        }

        /// <summary>
        /// Can the data be incrementally synchronized?
        /// </summary>
        public bool IsSynchronizable
        {
            // This has a public setter, so the value chosen at construction can still be changed
            // later on the shared static instance.
            get { return _isSynchronizable; }
            set { _isSynchronizable = value; }
        }

        /// <summary>
        /// The cache key under which this type of cachable entity is stored.
        /// </summary>
        public string CacheKey
        {
            get 
            {
                // The key is computed on first read and then frozen. A Discriminator set
                // afterwards would not change it, so object initializers such as the one on
                // AllTechnicianInfoEntityType must run before any read.
                if (_cacheKey == null)
                {
                    // If the full name has no period, LastIndexOf returns -1 and the whole name is
                    // used.
                    int lastPeriodIndex = EntityType.FullName.LastIndexOf('.');
                    string typeName = EntityType.FullName.Substring(lastPeriodIndex + 1);
                    // For example, TrackIt.Core.BOM.Administration.TechnicianInfo with
                    // discriminator All gives "TechnicianInfoAll". With a null discriminator the
                    // key is just "TechnicianInfo". The discriminator is what keeps entries that
                    // share an EntityType under distinct keys.
                    _cacheKey = typeName + (Discriminator ?? string.Empty);
                }

                return _cacheKey;
            }
        }

        /// <summary>
        /// The type of the service factory used to load data from the data store.
        /// </summary>
        public Type ServiceFactoryType
        {
            get
            {
                return _serviceFactoryType;
            }
            set
            {
                _serviceFactoryType = value;
            }
        }

        /// <summary>
        /// The name of the method to get the cached entities from the data store.
        /// </summary>
        public string ServiceMethodName
        {
            get { return _serviceMethodName; }
            set { _serviceMethodName = value; }
        }

        /// <summary>
        /// The name of the fixed field on which, the objects returned by the service method, should be sorted after retrieval.
        /// </summary>
        public string SortPropertyName
        {
            get { return _sortPropertyName; }
            set { _sortPropertyName = value; }
        }

        /// <summary>
        /// The sort direction of the fixed field on which, the objects returned by the service method, are sorted after retrieval.
        /// </summary>
        public ListSortDirection SortDirection
        {
            get { return _sortDirection; }
            set { _sortDirection = value; }
        }

        /// <summary>
        /// The name of the database table whose modification time indicates the relative age of entries of this cachable entity type,
        /// so this name can be used to conserve during caching by forcing refreshes of a type of cachable entity only when
        /// the corresponding table has actually been modified.
        /// </summary>
        public string PrimaryTableName
        {
            // Several entries share a table name. For example, all the work order type entries use
            // TASKTYPE and the three note categories use TASKNOTECATEGORY, so one table change
            // concerns every entry tied to that table.
            get { return _primaryTableName; }
            set { _primaryTableName = value; }
        }

        /// <summary>
        /// The type of the typed collection of business objects of the type specified in the EntityType property 
        /// </summary>
        private Type TypedCollectionType
        {
            get { return _typedCollectionType; }
            set { _typedCollectionType = value; }
        }

        /// <summary>
        /// A collection that contains all of the CachedEntityType objects for all of the cachable entity types.
        /// </summary>
        public static List<CachedEntityType> AllCachedEntityTypes
        {
            get
            {
                // The list is created lazily because the first static instance field reads this
                // property from inside its constructor, during type initialization.
                if (_allCachedEntityTypes == null)
                {
                    _allCachedEntityTypes = new List<CachedEntityType>();

                    // The parameterless constructor does not register itself, so this call leaves
                    // the list empty. The list is filled only by the static fields' constructors.
                    new CachedEntityType();
                }

                return _allCachedEntityTypes;
            }
            private set
            {
                _allCachedEntityTypes = value;
            }
        }

        //********************************************************************************************
        // Private constructors - generally should not be used outside of this class...
        //********************************************************************************************
        private CachedEntityType() { }
        

        /// <summary>
        /// Every other constructor chains down to this one, so each instance is added to
        /// AllCachedEntityTypes exactly once. It is added before any derived overload sets
        /// Discriminator, IsSynchronizable, the sort settings, or the synchronization query type.
        /// </summary>
        private CachedEntityType(
            Type entityType,
            Type serviceFactoryType,
            string serviceMethodName,
            Type collectionType,
            string primaryTableName)
        {
            this.EntityType = entityType;
            this.ServiceFactoryType = serviceFactoryType;
            this.ServiceMethodName = serviceMethodName;
            this.PrimaryTableName = primaryTableName;
            this.TypedCollectionType = collectionType;

            // Registration happens at construction time. A new static instance field is therefore
            // picked up automatically, in its declaration position.
            AllCachedEntityTypes.Add(this);
        }

        private CachedEntityType(
            Type entityType,
            Type serviceFactoryType,
            string serviceMethodName,
            Type collectionType,
            string primaryTableName,
            bool isSynchronizable)
            : this(entityType, serviceFactoryType, serviceMethodName, collectionType, primaryTableName)
        {
            this.IsSynchronizable = isSynchronizable;
        }

        /// <summary>
        /// This overload takes as many arguments as the one above, which ends with isSynchronizable:
        /// here a string discriminator comes second. Overload resolution picks between them by the
        /// type of the second argument.
        /// </summary>
        private CachedEntityType(
            Type entityType,
            string discriminator,
            Type serviceFactoryType,
            string serviceMethodName,
            Type collectionType,
            string primaryTableName)
            : this(entityType, serviceFactoryType, serviceMethodName, collectionType, primaryTableName)
        {
            this.Discriminator = discriminator;
        }

        private CachedEntityType(
            Type entityType,
            string discriminator,
            Type serviceFactoryType,
            string serviceMethodName,
            Type collectionType,
            string primaryTableName,
            bool isSynchronizable)
            : this(entityType, discriminator, serviceFactoryType, serviceMethodName, collectionType, primaryTableName)
        {
            this.IsSynchronizable = isSynchronizable;
        }

        private CachedEntityType(
            Type entityType,
            Type serviceFactoryType,
            string serviceMethodName,
            Type collectionType,
            string sortPropertyName,
            ListSortDirection sortDirection,
            string primaryTableName)
            : this(entityType, serviceFactoryType, serviceMethodName, collectionType, primaryTableName)
        {
            this.SortPropertyName = sortPropertyName;
            this.SortDirection = sortDirection;
        }

        private CachedEntityType(
            Type entityType,
            Type serviceFactoryType,
            string serviceMethodName,
            Type collectionType,
            string sortPropertyName,
            ListSortDirection sortDirection,
            string primaryTableName,
            bool isSynchronizable)
            : this(entityType, serviceFactoryType, serviceMethodName, collectionType, sortPropertyName, sortDirection, primaryTableName)
        {
            this.IsSynchronizable = isSynchronizable;
        }

        /// <summary>
        /// Passing a Type as the last argument selects this overload instead of the
        /// isSynchronizable one. IsSynchronizable then stays at its default of true.
        /// </summary>
        private CachedEntityType(
            Type entityType,
            Type serviceFactoryType,
            string serviceMethodName,
            Type collectionType,
            string sortPropertyName,
            ListSortDirection sortDirection,
            string primaryTableName,
            Type synchronizationQueryType)
            : this(entityType, serviceFactoryType, serviceMethodName, collectionType, sortPropertyName, sortDirection, primaryTableName)
        {
            this.SynchronizationQueryType = synchronizationQueryType;
        }

        //********************************************************************************************
        // Public members
        //********************************************************************************************
        /// <summary>
        /// Creates a typed collection object for the cachable entity type.
        /// </summary>
        /// <param name="untypedCollection">An IList of business entities of the type specified by the EntityType property.</param>
        /// <returns>A typed business object collection of the business entities specified.</returns>
        public IBOMCollection CreateTypedCollection(IList untypedCollection)
        {
            // TypedCollectionType must have a public constructor that accepts the IList. Otherwise
            // Activator throws MissingMethodException, and the cast throws if the created object
            // is not an IBOMCollection.
            return (IBOMCollection)Activator.CreateInstance(TypedCollectionType, new object[] { untypedCollection });
        }

        //********************************************************************************************
        // Static members
        //********************************************************************************************
        private static readonly Type AdministrationServiceFactoryType = typeof(AdministrationFactory);
        /// <summary>
        /// Static fields initialize in textual order. These factory type fields must stay above the
        /// instance fields that use them, or those instances would capture null.
        /// </summary>
        private static readonly Type HelpDeskServiceFactoryType = typeof(HelpDeskFactory);
        private static readonly Type ChangeManagementServiceFactoryType = typeof(ChangeManagementFactory);
        private static readonly Type InventoryServiceFactoryType = typeof(InventoryFactory);
        public static readonly Type SoftwareLicensingServiceFactoryType = typeof(SoftwareLicensingFactory);

        /// <summary>
        /// A static cached entity type object for the business entity type DepartmentInfo.
        /// </summary>
        public static CachedEntityType DepartmentInfoEntityType = new CachedEntityType(
            typeof(DepartmentInfo),
            AdministrationServiceFactoryType,
            "GetAllDepartmentInfos",
            typeof(DepartmentInfoCollection),
            "Name",
            ListSortDirection.Ascending,
            "DEPT");

        /// <summary>
        /// A static cached entity type object for the business entity type DepartmentNumberInfo.
        /// </summary>
        public static CachedEntityType DepartmentNumberInfoEntityType = new CachedEntityType(
            typeof(DepartmentNumberInfo),
            AdministrationServiceFactoryType,
            "GetAllDepartmentNumberInfos",
            typeof(DepartmentNumberInfoCollection),
            "Number",
            ListSortDirection.Ascending,
            "USERLOOKUP3");

        /// <summary>
        /// A static cached entity type object for the business entity type LocationInfo.
        /// </summary>
        public static CachedEntityType LocationInfoEntityType = new CachedEntityType(
            typeof(LocationInfo),
            AdministrationServiceFactoryType,
            "GetAllLocationInfos",
            typeof(LocationInfoCollection),
            "Name",
            ListSortDirection.Ascending,
            "LOCATION");

        /// <summary>
        /// A static cached entity type object for the business entity type VendorInfo.
        /// </summary>
        public static CachedEntityType VendorInfoEntityType = new CachedEntityType(
            typeof(VendorInfo),
            AdministrationServiceFactoryType,
            "GetAllVendorInfos",
            typeof(VendorInfoCollection),
            "Name",
            ListSortDirection.Ascending,
            "VENDOR");

        /// <summary>
        /// A static cached entity type object for the business entity type NetworkInfo.
        /// </summary>
        public static CachedEntityType NetworkInfoEntityType = new CachedEntityType(
            typeof(NetworkInfo),
            AdministrationServiceFactoryType,
            "GetAllNetworkInfos",
            typeof(NetworkInfoCollection),
            "NETWORK");

        /// <summary>
        /// A static cached entity type object for the business entity type TechnicianInfo.
        /// </summary>
        public static CachedEntityType TechnicianInfoEntityType = new CachedEntityType(
            typeof(TechnicianInfo),
            AdministrationServiceFactoryType,
            "GetAllTechnicianInfos",
            typeof(TechnicianInfoCollection),
            "Name",
            ListSortDirection.Ascending,
            "STAF",
            false);

        /// <summary>
        /// A static cached entity type object for the business entity type TechnicianInfo with a discriminator of 'All'.
        /// </summary>
        public static CachedEntityType AllTechnicianInfoEntityType = new CachedEntityType(
            typeof(TechnicianInfo),
            AdministrationServiceFactoryType,
            "GetAllTechnicianInfos",
            typeof(TechnicianInfoCollection),
            "Name",
            ListSortDirection.Ascending,
            "vAllTechnicians",
            false) {Discriminator = AllDiscriminator };

        /// <summary>
        /// A static cached entity type object for the business entity type PriorityInfo.
        /// </summary>
        public static CachedEntityType PriorityInfoEntityType = new CachedEntityType(
            typeof(PriorityInfo),
            AdministrationServiceFactoryType,
            "GetAllPriorityInfos",
            typeof(PriorityInfoCollection),
            "Name",
            ListSortDirection.Ascending,
            "PRIORITY");

        /// <summary>
        /// A static cached entity type object for the business entity type UserLookup1Info.
        /// </summary>
        public static CachedEntityType UserLookup1InfoEntityType = new CachedEntityType(
            typeof(UserLookup1Info),
            AdministrationServiceFactoryType,
            "GetAllUserLookup1Infos",
            typeof(UserLookup1InfoCollection),
            "Value",
            ListSortDirection.Ascending,
            "USERLOOKUP1");

        /// <summary>
        /// A static cached entity type object for the business entity type UserLookup2Info.
        /// </summary>
        public static CachedEntityType UserLookup2InfoEntityType = new CachedEntityType(
            typeof(UserLookup2Info),
            AdministrationServiceFactoryType,
            "GetAllUserLookup2Infos",
            typeof(UserLookup2InfoCollection),
            "Value",
            ListSortDirection.Ascending,
            "USERLOOKUP2");

        /// <summary>
        /// A static cached entity type object for the business entity type UserLookup3Info.
        /// </summary>
        public static CachedEntityType UserLookup3InfoEntityType = new CachedEntityType(
            typeof(UserLookup3Info),
            AdministrationServiceFactoryType,
            "GetAllUserLookup3Infos",
            typeof(UserLookup3InfoCollection),
            "Value",
            ListSortDirection.Ascending,
            "TASKLOOKUP3");

        /// <summary>
        /// A static cached entity type object for the business entity type UserLookup4Info.
        /// </summary>
        public static CachedEntityType UserLookup4InfoEntityType = new CachedEntityType(
            typeof(UserLookup4Info),
            AdministrationServiceFactoryType,
            "GetAllUserLookup4Infos",
            typeof(UserLookup4InfoCollection),
            "Value",
            ListSortDirection.Ascending,
            "TASKLOOKUP4");

        /// <summary>
        /// A static cached entity type object for the business entity type UserLookup5Info.
        /// </summary>
        public static CachedEntityType UserLookup5InfoEntityType = new CachedEntityType(
            typeof(UserLookup5Info),
            AdministrationServiceFactoryType,
            "GetAllUserLookup5Infos",
            typeof(UserLookup5InfoCollection),
            "Value",
            ListSortDirection.Ascending,
            "TASKLOOKUP5");

        /// <summary>
        /// A static cached entity type object for the business entity type UserLookup6Info.
        /// </summary>
        public static CachedEntityType UserLookup6InfoEntityType = new CachedEntityType(
            typeof(UserLookup6Info),
            AdministrationServiceFactoryType,
            "GetAllUserLookup6Infos",
            typeof(UserLookup6InfoCollection),
            "Value",
            ListSortDirection.Ascending,
            "TASKLOOKUP6");

        /// <summary>
        /// A static cached entity type object for the business entity type UserLookup7Info.
        /// </summary>
        public static CachedEntityType UserLookup7InfoEntityType = new CachedEntityType(
            typeof(UserLookup7Info),
            AdministrationServiceFactoryType,
            "GetAllUserLookup7Infos",
            typeof(UserLookup7InfoCollection),
            "Value",
            ListSortDirection.Ascending,
            "TASKLOOKUP7");

        /// <summary>
        /// A static cached entity type object for the business entity type UserLookup8Info.
        /// </summary>
        public static CachedEntityType UserLookup8InfoEntityType = new CachedEntityType(
            typeof(UserLookup8Info),
            AdministrationServiceFactoryType,
            "GetAllUserLookup8Infos",
            typeof(UserLookup8InfoCollection),
            "Value",
            ListSortDirection.Ascending,
            "TASKLOOKUP8");

        /// <summary>
        /// This entry uses the overload without a sort, so it keeps SortDirection at Ascending with
        /// a null SortPropertyName, and it turns synchronization off.
        /// </summary>
        public static CachedEntityType LicenseTypeInfoEntityType = new CachedEntityType(
            typeof (LicenseTypeInfo),
            AdministrationServiceFactoryType,
            "GetAllLicenseTypeInfos",
            typeof (LicenseTypeInfoCollection),
            "STAF_LICENSE_TYPE",
            false);

        //**************************** Util Entities
        /// <summary>
        /// A static cached entity type object for the business entity type WorkOrderTypeInfo.
        /// </summary>
        public static CachedEntityType WorkOrderTypeInfoEntityType = new CachedEntityType(
            typeof(WorkOrderTypeInfo),
            HelpDeskServiceFactoryType,
            "GetAllWorkOrderTypeInfos",
            typeof(WorkOrderTypeInfoCollection),
            "TASKTYPE");

        /// <summary>
        /// A static cached entity type object for the business entity type WorkOrderType.
        /// </summary>
        public static CachedEntityType WorkOrderTypeEntityType = new CachedEntityType(
            typeof (WorkOrderType),
            HelpDeskServiceFactoryType,
            "GetAllWorkOrderTypes",
            typeof (WorkOrderTypeCollection),
            "Name",
            ListSortDirection.Ascending,
            "TASKTYPE",
            false);

        /// <summary>
        /// A static cached entity type object for the business entity type WorkOrderTypeInfo with a discriminator of 'ParentType'.
        /// </summary>
        public static CachedEntityType WorkOrderTypeInfoParentEntityType = new CachedEntityType(
            typeof(WorkOrderTypeInfo),
            CachedEntityType.ParentWorkOrderTypeDiscriminator,
            HelpDeskServiceFactoryType,
            "GetAllParentWorkOrderTypeInfos",
            typeof(WorkOrderTypeInfoCollection),
            "TASKTYPE",
            false);

        /// <summary>
        /// A static cached entity type object for the business entity type WorkOrderTypeInfo with a discriminator of 'SubType'.
        /// </summary>
        public static CachedEntityType WorkOrderTypeInfoSubTypeEntityType = new CachedEntityType(
            typeof(WorkOrderTypeInfo),
            CachedEntityType.WorkOrderSubTypeDiscriminator,
            HelpDeskServiceFactoryType,
            "GetAllWorkOrderSubTypeInfos",
            typeof(WorkOrderTypeInfoCollection),
            "TASKTYPE",
            false);

        /// <summary>
        /// A static cached entity type object for the business entity type WorkOrderTypeInfo with a discriminator of 'Category'.
        /// </summary>
        public static CachedEntityType WorkOrderTypeInfoCategoryEntityType = new CachedEntityType(
            typeof(WorkOrderTypeInfo),
            CachedEntityType.WorkOrderCategoryDiscriminator,
            HelpDeskServiceFactoryType,
            "GetAllWorkOrderCategoryInfos",
            typeof(WorkOrderTypeInfoCollection),
            "TASKTYPE",
            false);

        /// <summary>
        /// A static cached entity type object for the business entity type WorkOrderStatusInfo.
        /// </summary>
        public static CachedEntityType WorkOrderStatusInfoEntityType = new CachedEntityType(
            typeof(WorkOrderStatusInfo),
            HelpDeskServiceFactoryType,
            "GetAllWorkOrderStatusInfos",
            typeof(WorkOrderStatusInfoCollection),
            "LocalizedName",
            ListSortDirection.Ascending,
            "WORKORDERSTATUS",
            false);

        /// <summary>
        /// A static cached entity type object for the business entity type ServiceLevelAgreement.
        /// </summary>
        public static CachedEntityType ServiceLevelAgreementEntityType = new CachedEntityType(
            typeof(ServiceLevelAgreement),
            HelpDeskServiceFactoryType,
            "GetAllServiceLevelAgreements",
            typeof(ServiceLevelAgreementCollection),
            "SLADEF",
            false);

        /// <summary>
        /// A static cached entity type object for the business entity type IncidentTemplateInfo.
        /// </summary>
        public static CachedEntityType IncidentTemplateInfoEntityType = new CachedEntityType(
            typeof(IncidentTemplateInfo),
            HelpDeskServiceFactoryType,
            "GetAllIncidentTemplateInfos",
            typeof(IncidentTemplateInfoCollection),
            "TASKS",
            false);

        /// <summary>
        /// A static cached entity type object for the business entity type IssueDescriptionWorkOrderNoteCategory.
        /// </summary>
        public static CachedEntityType IssueDescriptionWorkOrderNoteCategoryEntityType = new CachedEntityType(
            typeof(IssueDescriptionWorkOrderNoteCategory),
            HelpDeskServiceFactoryType,
            "GetIssueDescriptionNoteCategories",
            typeof(IssueDescriptionWorkOrderNoteCategoryCollection),
            "Description",
            ListSortDirection.Ascending,
            "TASKNOTECATEGORY",
            typeof(WorkOrderNoteCategory));

        /// <summary>
        /// A static cached entity type object for the business entity type TechnicianWorkOrderNoteCategory.
        /// </summary>
        public static CachedEntityType TechnicianWorkOrderNoteCategoryEntityType = new CachedEntityType(
            typeof(TechnicianWorkOrderNoteCategory),
            HelpDeskServiceFactoryType,
            "GetTechnicianNoteCategories",
            typeof(TechnicianWorkOrderNoteCategoryCollection),
            "Description",
            ListSortDirection.Ascending,
            "TASKNOTECATEGORY",
            typeof(WorkOrderNoteCategory));

        /// <summary>
        /// A static cached entity type object for the business entity type ResolutionWorkOrderNoteCategory.
        /// </summary>
        public static CachedEntityType ResolutionWorkOrderNoteCategoryEntityType = new CachedEntityType(
            typeof(ResolutionWorkOrderNoteCategory),
            HelpDeskServiceFactoryType,
            "GetResolutionNoteCategories",
            typeof(ResolutionWorkOrderNoteCategoryCollection),
            "Description",
            ListSortDirection.Ascending,
            "TASKNOTECATEGORY",
            typeof(WorkOrderNoteCategory));

        /// <summary>
        /// A static cached entity type object for the business entity type EmailMonitorAddressInfo.
        /// </summary>
        public static CachedEntityType EmailMonitorAddressInfoEntityType = new CachedEntityType(
            typeof(EmailMonitorAddressInfo),
            HelpDeskServiceFactoryType,
            "GetAllEmailMonitorAddressInfos",
            typeof(EmailMonitorAddressInfoCollection),
            "Name",
            ListSortDirection.Ascending,
            "EMAILMONITORADDRESS",
            false);

        /// <summary>
        /// A static cached entity type object for the business entity type SolutionInfo.
        /// </summary>
        public static CachedEntityType SolutionInfoEntityType = new CachedEntityType(
            typeof(SolutionInfo),
            HelpDeskServiceFactoryType,
            "GetAllSolutionInfos",
            typeof(SolutionInfoCollection),
            "Summary",
            ListSortDirection.Ascending,
            "SOLUTION");

        /// <summary>
        /// A static cached entity type object for the business entity type KnowledgeBaseType.
        /// </summary>
        public static CachedEntityType KnowledgeBaseTypeEntityType = new CachedEntityType(
            typeof(KnowledgeBaseType),
            HelpDeskServiceFactoryType,
            "GetAllKnowledgeBaseTypes",
            typeof(KnowledgeBaseTypeCollection),
            "Name",
            ListSortDirection.Ascending,
            "KBTYPES",
            false);

        /// <summary>
        /// A static cached entity type object for the business entity type ChangeManagementPolicy.
        /// </summary>
        public static CachedEntityType ChangeManagementPolicyEntityType = new CachedEntityType(
            typeof(ChangeManagementPolicy),
            ChangeManagementServiceFactoryType,
            "GetAllChangeManagementPolicies",
            typeof(ChangeManagementPolicyCollection),
            "POLICYCOMPONENT",
            false);

        /// <summary>
        /// A static cached entity type object for the business entity type ApprovalWorkflowInfo.
        /// </summary>
        public static CachedEntityType ApprovalWorkflowInfoEntityType = new CachedEntityType(
            typeof(ApprovalWorkflowInfo),
            ChangeManagementServiceFactoryType,
            "GetAllApprovalWorkflowInfos",
            typeof(ApprovalWorkflowInfoCollection),
            "WORKFLOWTYPE",
            false);

        /// <summary>
        /// A static cached entity type object for the business entity type AssetTypeInfo.
        /// </summary>
        public static CachedEntityType AssetTypeInfoEntityType = new CachedEntityType(
            typeof(AssetTypeInfo),
            InventoryServiceFactoryType,
            "GetAllAssetTypeInfos",
            typeof(AssetTypeInfoCollection),
            "IN_ASSETTYPE",
            false);


        /// <summary>
        /// A static cached entity type object for the business entity type AssetType.
        /// </summary>
        public static CachedEntityType AssetTypeEntityType = new CachedEntityType(
            typeof(AssetType),
            InventoryServiceFactoryType,
            "GetAllAssetTypes",
            typeof(AssetTypeCollection),
            "IN_ASSETTYPE",
            false);

        /// <summary>
        /// A static cached entity type object for the business entity type AssetType with a discriminator of 'Root'.
        /// </summary>
        public static CachedEntityType AssetRootTypeEntityType = new CachedEntityType(
            typeof(AssetType),
            RootAssetTypeDiscriminator,
            InventoryServiceFactoryType,
            "GetRootAssetTypes",
            typeof(AssetTypeCollection),
            "IN_ASSETTYPE",
            false);

        /// <summary>
        /// A static cached entity type object for the business entity type ProductTypeInfo.
        /// </summary>
        public static CachedEntityType ProductTypeInfoEntityType = new CachedEntityType(
            typeof(ProductTypeInfo),
            InventoryServiceFactoryType,
            "GetAllProductTypeInfos",
            typeof(ProductTypeInfoCollection),
            "PRODTYPE");

        /// <summary>
        /// A static cached entity type object for the business entity type PublisherInfo.
        /// </summary>
        public static CachedEntityType PublisherInfoEntityType = new CachedEntityType(
            typeof(PublisherInfo),
            SoftwareLicensingServiceFactoryType,
            "GetAllPublisherInfos",
            typeof(PublisherInfoCollection),
            "Name",
            ListSortDirection.Ascending,
            "SL_PUBLISHER");

        /// <summary>
        /// A static cached entity type object for the business entity type SoftwareLicenseSourceTypeInfo.
        /// </summary>
        public static CachedEntityType SoftwareLicenseSourceTypeInfoEntityType = new CachedEntityType(
            typeof(SoftwareLicenseSourceTypeInfo),
            SoftwareLicensingServiceFactoryType,
            "GetAllSoftwareLicenseSourceTypeInfos",
            typeof(SoftwareLicenseSourceTypeInfoCollection),
            "SL_LICENSESOURCETYPE");

        /// <summary>
        /// A static cached entity type object for the business entity type SoftwareLicenseTypeInfo.
        /// </summary>
        public static CachedEntityType SoftwareLicenseTypeInfoEntityType = new CachedEntityType(
            typeof(SoftwareLicenseTypeInfo),
            SoftwareLicensingServiceFactoryType,
            "GetAllSoftwareLicenseTypeInfos",
            typeof(SoftwareLicenseTypeInfoCollection),
            "SL_LICENSETYPE");
    }
}
