// Stand-in for the server program's business services and for the database they read: each factory
// gives its service, whose methods return the rows of one entity type that the DataStore holds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TrackIt.Core.BOM.Administration;
using TrackIt.Core.BOM.ChangeManagement;
using TrackIt.Core.BOM.HelpDesk;
using TrackIt.Core.BOM.Inventory;
using TrackIt.Core.BOM.SoftwareLicensing;
using TrackIt.Core.Credential;
using TrackIt.Stubs;

namespace TrackIt.Stubs
{
    /// <summary>Stand-in for the database: the stored entities, found by their type.</summary>
    public static class DataStore
    {
        private static readonly object _lock = new object();
        private static readonly List<object> _entities = new List<object>();

        public static void Add(object entity)
        {
            lock (_lock)
            {
                _entities.Add(entity);
            }
        }

        public static void Clear()
        {
            lock (_lock)
            {
                _entities.Clear();
            }
        }

        /// <summary>The stored entities of exactly this type, in the order they were added.</summary>
        public static IList GetEntities(Type entityType)
        {
            lock (_lock)
            {
                return _entities.Where(e => e.GetType() == entityType).ToList();
            }
        }
    }
}

namespace TrackIt.Business.Administration
{
    public static class AdministrationFactory
    {
        public static AdministrationService GetInstance(SecurityCredentials credentials)
        {
            return new AdministrationService();
        }
    }

    public class AdministrationService
    {
        public DepartmentInfoCollection GetAllDepartmentInfos() { return new DepartmentInfoCollection(DataStore.GetEntities(typeof(DepartmentInfo))); }
        public DepartmentNumberInfoCollection GetAllDepartmentNumberInfos() { return new DepartmentNumberInfoCollection(DataStore.GetEntities(typeof(DepartmentNumberInfo))); }
        public LocationInfoCollection GetAllLocationInfos() { return new LocationInfoCollection(DataStore.GetEntities(typeof(LocationInfo))); }
        public VendorInfoCollection GetAllVendorInfos() { return new VendorInfoCollection(DataStore.GetEntities(typeof(VendorInfo))); }
        public NetworkInfoCollection GetAllNetworkInfos() { return new NetworkInfoCollection(DataStore.GetEntities(typeof(NetworkInfo))); }
        public TechnicianInfoCollection GetAllTechnicianInfos() { return new TechnicianInfoCollection(DataStore.GetEntities(typeof(TechnicianInfo))); }
        public PriorityInfoCollection GetAllPriorityInfos() { return new PriorityInfoCollection(DataStore.GetEntities(typeof(PriorityInfo))); }
        public UserLookup1InfoCollection GetAllUserLookup1Infos() { return new UserLookup1InfoCollection(DataStore.GetEntities(typeof(UserLookup1Info))); }
        public UserLookup2InfoCollection GetAllUserLookup2Infos() { return new UserLookup2InfoCollection(DataStore.GetEntities(typeof(UserLookup2Info))); }
        public UserLookup3InfoCollection GetAllUserLookup3Infos() { return new UserLookup3InfoCollection(DataStore.GetEntities(typeof(UserLookup3Info))); }
        public UserLookup4InfoCollection GetAllUserLookup4Infos() { return new UserLookup4InfoCollection(DataStore.GetEntities(typeof(UserLookup4Info))); }
        public UserLookup5InfoCollection GetAllUserLookup5Infos() { return new UserLookup5InfoCollection(DataStore.GetEntities(typeof(UserLookup5Info))); }
        public UserLookup6InfoCollection GetAllUserLookup6Infos() { return new UserLookup6InfoCollection(DataStore.GetEntities(typeof(UserLookup6Info))); }
        public UserLookup7InfoCollection GetAllUserLookup7Infos() { return new UserLookup7InfoCollection(DataStore.GetEntities(typeof(UserLookup7Info))); }
        public UserLookup8InfoCollection GetAllUserLookup8Infos() { return new UserLookup8InfoCollection(DataStore.GetEntities(typeof(UserLookup8Info))); }
        public LicenseTypeInfoCollection GetAllLicenseTypeInfos() { return new LicenseTypeInfoCollection(DataStore.GetEntities(typeof(LicenseTypeInfo))); }
    }
}

namespace TrackIt.Business.HelpDesk
{
    public static class HelpDeskFactory
    {
        public static HelpDeskService GetInstance(SecurityCredentials credentials)
        {
            return new HelpDeskService();
        }
    }

    public class HelpDeskService
    {
        public WorkOrderTypeInfoCollection GetAllWorkOrderTypeInfos() { return new WorkOrderTypeInfoCollection(DataStore.GetEntities(typeof(WorkOrderTypeInfo))); }
        public WorkOrderTypeCollection GetAllWorkOrderTypes() { return new WorkOrderTypeCollection(DataStore.GetEntities(typeof(WorkOrderType))); }
        public WorkOrderTypeInfoCollection GetAllParentWorkOrderTypeInfos() { return WorkOrderTypeInfosAtLevel(0); }
        public WorkOrderTypeInfoCollection GetAllWorkOrderSubTypeInfos() { return WorkOrderTypeInfosAtLevel(1); }
        public WorkOrderTypeInfoCollection GetAllWorkOrderCategoryInfos() { return WorkOrderTypeInfosAtLevel(2); }
        public WorkOrderStatusInfoCollection GetAllWorkOrderStatusInfos() { return new WorkOrderStatusInfoCollection(DataStore.GetEntities(typeof(WorkOrderStatusInfo))); }
        public ServiceLevelAgreementCollection GetAllServiceLevelAgreements() { return new ServiceLevelAgreementCollection(DataStore.GetEntities(typeof(ServiceLevelAgreement))); }
        public IncidentTemplateInfoCollection GetAllIncidentTemplateInfos() { return new IncidentTemplateInfoCollection(DataStore.GetEntities(typeof(IncidentTemplateInfo))); }
        public IssueDescriptionWorkOrderNoteCategoryCollection GetIssueDescriptionNoteCategories() { return new IssueDescriptionWorkOrderNoteCategoryCollection(DataStore.GetEntities(typeof(IssueDescriptionWorkOrderNoteCategory))); }
        public TechnicianWorkOrderNoteCategoryCollection GetTechnicianNoteCategories() { return new TechnicianWorkOrderNoteCategoryCollection(DataStore.GetEntities(typeof(TechnicianWorkOrderNoteCategory))); }
        public ResolutionWorkOrderNoteCategoryCollection GetResolutionNoteCategories() { return new ResolutionWorkOrderNoteCategoryCollection(DataStore.GetEntities(typeof(ResolutionWorkOrderNoteCategory))); }
        public EmailMonitorAddressInfoCollection GetAllEmailMonitorAddressInfos() { return new EmailMonitorAddressInfoCollection(DataStore.GetEntities(typeof(EmailMonitorAddressInfo))); }
        public SolutionInfoCollection GetAllSolutionInfos() { return new SolutionInfoCollection(DataStore.GetEntities(typeof(SolutionInfo))); }
        public KnowledgeBaseTypeCollection GetAllKnowledgeBaseTypes() { return new KnowledgeBaseTypeCollection(DataStore.GetEntities(typeof(KnowledgeBaseType))); }

        /// <summary>
        /// The work order types this many parents below a parent type: 0 the parent types, 1 the sub types,
        /// 2 the categories. A parent id that names no stored type fails, as a broken reference would.
        /// </summary>
        private static WorkOrderTypeInfoCollection WorkOrderTypeInfosAtLevel(int level)
        {
            List<WorkOrderTypeInfo> all = DataStore.GetEntities(typeof(WorkOrderTypeInfo)).Cast<WorkOrderTypeInfo>().ToList();
            return new WorkOrderTypeInfoCollection(all.Where(t => Level(all, t) == level).ToList());
        }

        private static int Level(List<WorkOrderTypeInfo> all, WorkOrderTypeInfo type)
        {
            return type.ParentId == null ? 0 : 1 + Level(all, all.Single(p => p.Id == type.ParentId));
        }
    }
}

namespace TrackIt.Business.ChangeManagement
{
    public static class ChangeManagementFactory
    {
        public static ChangeManagementService GetInstance(SecurityCredentials credentials)
        {
            return new ChangeManagementService();
        }
    }

    public class ChangeManagementService
    {
        public ChangeManagementPolicyCollection GetAllChangeManagementPolicies() { return new ChangeManagementPolicyCollection(DataStore.GetEntities(typeof(ChangeManagementPolicy))); }
        public ApprovalWorkflowInfoCollection GetAllApprovalWorkflowInfos() { return new ApprovalWorkflowInfoCollection(DataStore.GetEntities(typeof(ApprovalWorkflowInfo))); }
    }
}

namespace TrackIt.Business.Inventory
{
    public static class InventoryFactory
    {
        public static InventoryService GetInstance(SecurityCredentials credentials)
        {
            return new InventoryService();
        }
    }

    public class InventoryService
    {
        public AssetTypeInfoCollection GetAllAssetTypeInfos() { return new AssetTypeInfoCollection(DataStore.GetEntities(typeof(AssetTypeInfo))); }
        public AssetTypeCollection GetAllAssetTypes() { return new AssetTypeCollection(DataStore.GetEntities(typeof(AssetType))); }
        public AssetTypeCollection GetRootAssetTypes() { return new AssetTypeCollection(DataStore.GetEntities(typeof(AssetType)).Cast<AssetType>().Where(t => t.ParentId == null).ToList()); }
        public ProductTypeInfoCollection GetAllProductTypeInfos() { return new ProductTypeInfoCollection(DataStore.GetEntities(typeof(ProductTypeInfo))); }
    }
}

namespace TrackIt.Business.SoftwareLicensing
{
    public static class SoftwareLicensingFactory
    {
        public static SoftwareLicensingService GetInstance(SecurityCredentials credentials)
        {
            return new SoftwareLicensingService();
        }
    }

    public class SoftwareLicensingService
    {
        public PublisherInfoCollection GetAllPublisherInfos() { return new PublisherInfoCollection(DataStore.GetEntities(typeof(PublisherInfo))); }
        public SoftwareLicenseSourceTypeInfoCollection GetAllSoftwareLicenseSourceTypeInfos() { return new SoftwareLicenseSourceTypeInfoCollection(DataStore.GetEntities(typeof(SoftwareLicenseSourceTypeInfo))); }
        public SoftwareLicenseTypeInfoCollection GetAllSoftwareLicenseTypeInfos() { return new SoftwareLicenseTypeInfoCollection(DataStore.GetEntities(typeof(SoftwareLicenseTypeInfo))); }
    }
}
