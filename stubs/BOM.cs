// Stand-in for the server program's business object model: the entity classes and typed collections
// that the cache's catalogue names, each with an id, a name and the property that its list is sorted by.
using System.Collections;
using System.Collections.Generic;

namespace TrackIt.Core.BOM
{
    /// <summary>A collection of business objects.</summary>
    public interface IBOMCollection : IList
    {
    }

    /// <summary>A typed collection of business objects, filled from an untyped list.</summary>
    public class BOMCollection<T> : List<T>, IBOMCollection
    {
        public BOMCollection(IList entities)
        {
            foreach (T entity in entities)
            {
                Add(entity);
            }
        }
    }

    /// <summary>Base of the stand-in entities.</summary>
    public abstract class BusinessEntity
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}

namespace TrackIt.Core.BOM.Administration
{
    public class DepartmentInfo : BusinessEntity { }
    public class DepartmentNumberInfo : BusinessEntity { public string Number { get; set; } }
    public class LocationInfo : BusinessEntity { }
    public class VendorInfo : BusinessEntity { }
    public class NetworkInfo : BusinessEntity { }
    public class TechnicianInfo : BusinessEntity { }
    public class PriorityInfo : BusinessEntity { }
    public class UserLookup1Info : BusinessEntity { public string Value { get; set; } }
    public class UserLookup2Info : BusinessEntity { public string Value { get; set; } }
    public class UserLookup3Info : BusinessEntity { public string Value { get; set; } }
    public class UserLookup4Info : BusinessEntity { public string Value { get; set; } }
    public class UserLookup5Info : BusinessEntity { public string Value { get; set; } }
    public class UserLookup6Info : BusinessEntity { public string Value { get; set; } }
    public class UserLookup7Info : BusinessEntity { public string Value { get; set; } }
    public class UserLookup8Info : BusinessEntity { public string Value { get; set; } }
    public class LicenseTypeInfo : BusinessEntity { }

    public class DepartmentInfoCollection : BOMCollection<DepartmentInfo> { public DepartmentInfoCollection(IList entities) : base(entities) { } }
    public class DepartmentNumberInfoCollection : BOMCollection<DepartmentNumberInfo> { public DepartmentNumberInfoCollection(IList entities) : base(entities) { } }
    public class LocationInfoCollection : BOMCollection<LocationInfo> { public LocationInfoCollection(IList entities) : base(entities) { } }
    public class VendorInfoCollection : BOMCollection<VendorInfo> { public VendorInfoCollection(IList entities) : base(entities) { } }
    public class NetworkInfoCollection : BOMCollection<NetworkInfo> { public NetworkInfoCollection(IList entities) : base(entities) { } }
    public class TechnicianInfoCollection : BOMCollection<TechnicianInfo> { public TechnicianInfoCollection(IList entities) : base(entities) { } }
    public class PriorityInfoCollection : BOMCollection<PriorityInfo> { public PriorityInfoCollection(IList entities) : base(entities) { } }
    public class UserLookup1InfoCollection : BOMCollection<UserLookup1Info> { public UserLookup1InfoCollection(IList entities) : base(entities) { } }
    public class UserLookup2InfoCollection : BOMCollection<UserLookup2Info> { public UserLookup2InfoCollection(IList entities) : base(entities) { } }
    public class UserLookup3InfoCollection : BOMCollection<UserLookup3Info> { public UserLookup3InfoCollection(IList entities) : base(entities) { } }
    public class UserLookup4InfoCollection : BOMCollection<UserLookup4Info> { public UserLookup4InfoCollection(IList entities) : base(entities) { } }
    public class UserLookup5InfoCollection : BOMCollection<UserLookup5Info> { public UserLookup5InfoCollection(IList entities) : base(entities) { } }
    public class UserLookup6InfoCollection : BOMCollection<UserLookup6Info> { public UserLookup6InfoCollection(IList entities) : base(entities) { } }
    public class UserLookup7InfoCollection : BOMCollection<UserLookup7Info> { public UserLookup7InfoCollection(IList entities) : base(entities) { } }
    public class UserLookup8InfoCollection : BOMCollection<UserLookup8Info> { public UserLookup8InfoCollection(IList entities) : base(entities) { } }
    public class LicenseTypeInfoCollection : BOMCollection<LicenseTypeInfo> { public LicenseTypeInfoCollection(IList entities) : base(entities) { } }
}

namespace TrackIt.Core.BOM.HelpDesk
{
    /// <summary>A work order type; a parent type has no parent, a sub type a parent type, a category a sub type.</summary>
    public class WorkOrderTypeInfo : BusinessEntity { public int? ParentId { get; set; } }
    public class WorkOrderType : BusinessEntity { }
    public class WorkOrderStatusInfo : BusinessEntity { public string LocalizedName { get; set; } }
    public class ServiceLevelAgreement : BusinessEntity { }
    public class IncidentTemplateInfo : BusinessEntity { }
    public class WorkOrderNoteCategory : BusinessEntity { public string Description { get; set; } }
    public class IssueDescriptionWorkOrderNoteCategory : WorkOrderNoteCategory { }
    public class TechnicianWorkOrderNoteCategory : WorkOrderNoteCategory { }
    public class ResolutionWorkOrderNoteCategory : WorkOrderNoteCategory { }
    public class EmailMonitorAddressInfo : BusinessEntity { }
    public class SolutionInfo : BusinessEntity { public string Summary { get; set; } }
    public class KnowledgeBaseType : BusinessEntity { }

    public class WorkOrderTypeInfoCollection : BOMCollection<WorkOrderTypeInfo> { public WorkOrderTypeInfoCollection(IList entities) : base(entities) { } }
    public class WorkOrderTypeCollection : BOMCollection<WorkOrderType> { public WorkOrderTypeCollection(IList entities) : base(entities) { } }
    public class WorkOrderStatusInfoCollection : BOMCollection<WorkOrderStatusInfo> { public WorkOrderStatusInfoCollection(IList entities) : base(entities) { } }
    public class ServiceLevelAgreementCollection : BOMCollection<ServiceLevelAgreement> { public ServiceLevelAgreementCollection(IList entities) : base(entities) { } }
    public class IncidentTemplateInfoCollection : BOMCollection<IncidentTemplateInfo> { public IncidentTemplateInfoCollection(IList entities) : base(entities) { } }
    public class IssueDescriptionWorkOrderNoteCategoryCollection : BOMCollection<IssueDescriptionWorkOrderNoteCategory> { public IssueDescriptionWorkOrderNoteCategoryCollection(IList entities) : base(entities) { } }
    public class TechnicianWorkOrderNoteCategoryCollection : BOMCollection<TechnicianWorkOrderNoteCategory> { public TechnicianWorkOrderNoteCategoryCollection(IList entities) : base(entities) { } }
    public class ResolutionWorkOrderNoteCategoryCollection : BOMCollection<ResolutionWorkOrderNoteCategory> { public ResolutionWorkOrderNoteCategoryCollection(IList entities) : base(entities) { } }
    public class EmailMonitorAddressInfoCollection : BOMCollection<EmailMonitorAddressInfo> { public EmailMonitorAddressInfoCollection(IList entities) : base(entities) { } }
    public class SolutionInfoCollection : BOMCollection<SolutionInfo> { public SolutionInfoCollection(IList entities) : base(entities) { } }
    public class KnowledgeBaseTypeCollection : BOMCollection<KnowledgeBaseType> { public KnowledgeBaseTypeCollection(IList entities) : base(entities) { } }
}

namespace TrackIt.Core.BOM.ChangeManagement
{
    public class ChangeManagementPolicy : BusinessEntity { }
    public class ApprovalWorkflowInfo : BusinessEntity { }

    public class ChangeManagementPolicyCollection : BOMCollection<ChangeManagementPolicy> { public ChangeManagementPolicyCollection(IList entities) : base(entities) { } }
    public class ApprovalWorkflowInfoCollection : BOMCollection<ApprovalWorkflowInfo> { public ApprovalWorkflowInfoCollection(IList entities) : base(entities) { } }
}

namespace TrackIt.Core.BOM.Inventory
{
    public class AssetTypeInfo : BusinessEntity { }
    /// <summary>An asset type; a root type has no parent.</summary>
    public class AssetType : BusinessEntity { public int? ParentId { get; set; } }
    public class ProductTypeInfo : BusinessEntity { }

    public class AssetTypeInfoCollection : BOMCollection<AssetTypeInfo> { public AssetTypeInfoCollection(IList entities) : base(entities) { } }
    public class AssetTypeCollection : BOMCollection<AssetType> { public AssetTypeCollection(IList entities) : base(entities) { } }
    public class ProductTypeInfoCollection : BOMCollection<ProductTypeInfo> { public ProductTypeInfoCollection(IList entities) : base(entities) { } }
}

namespace TrackIt.Core.BOM.SoftwareLicensing
{
    public class PublisherInfo : BusinessEntity { }
    public class SoftwareLicenseSourceTypeInfo : BusinessEntity { }
    public class SoftwareLicenseTypeInfo : BusinessEntity { }

    public class PublisherInfoCollection : BOMCollection<PublisherInfo> { public PublisherInfoCollection(IList entities) : base(entities) { } }
    public class SoftwareLicenseSourceTypeInfoCollection : BOMCollection<SoftwareLicenseSourceTypeInfo> { public SoftwareLicenseSourceTypeInfoCollection(IList entities) : base(entities) { } }
    public class SoftwareLicenseTypeInfoCollection : BOMCollection<SoftwareLicenseTypeInfo> { public SoftwareLicenseTypeInfoCollection(IList entities) : base(entities) { } }
}
