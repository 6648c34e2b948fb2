using TrackIt.Core.Security;

namespace TrackIt.Business.Cache
{
    /// <summary>
    /// A collection of securable operations to represent cache component add, delete, update, and
    /// view actions during secured access to a instance of this component.
    /// </summary>
    public class CacheSecurableOperations: ComponentSecurableOperations
    {
        /// <summary>
        /// The constant, and the readonly ids below it, must stay above the operation fields.
        /// Static readonly fields initialize in textual order, and the operations read these
        /// values.
        /// </summary>
        protected const string SecurityDomain = "Cache";

        /// <summary>
        /// These ids are looked up through Localizer to get each operation's display text.
        /// </summary>
        private static readonly int MetadataIDAddCache = 3654;
        private static readonly int MetadataIDDeleteCache = 3656;
        private static readonly int MetadataIDModifyCache = 3655;
        private static readonly int MetadataIDViewCache = 3657;

        /// <summary>
        /// A securable operation object that represents a view action for this component.
        /// </summary>
        public static readonly SecurableOperation ViewCache = CreateOperation(
            SecurityDomain,
            SecurableDataPermission.Select.ToString(),
            Localizer[MetadataIDViewCache],
            SecurableOperationPermission.AllowImpersonation);

        /// <summary>
        /// A securable operation object that represents an add action for this component.
        /// </summary>
        public static readonly SecurableOperation AddCache = CreateOperation(
            SecurityDomain,
            SecurableDataPermission.Insert.ToString(),
            Localizer[MetadataIDAddCache],
            SecurableOperationPermission.AllowImpersonation);

        /// <summary>
        /// A securable operation object that represents an modify action for this component.
        /// </summary>
        public static readonly SecurableOperation ModifyCache = CreateOperation(
            SecurityDomain,
            SecurableDataPermission.Update.ToString(),
            Localizer[MetadataIDModifyCache],
            SecurableOperationPermission.AllowImpersonation);

        /// <summary>
        /// A securable operation object that represents a delete action for this component.
        /// </summary>
        public static readonly SecurableOperation DeleteCache = CreateOperation(
            SecurityDomain,
            SecurableDataPermission.Delete.ToString(),
            Localizer[MetadataIDDeleteCache],
            SecurableOperationPermission.AllowImpersonation);

        /// <summary>
        /// This field must stay after the four operation fields. The constructor adds them, and any
        /// of them not yet initialized would be added as null.
        /// </summary>
        private static CacheSecurableOperations _instance = new CacheSecurableOperations();

        /// <summary>
        /// Protected constructor to construct the collection of secure operations and add them to the base class.
        /// </summary>
        protected CacheSecurableOperations()
        {
            // The order of addition is Add, View, Modify, Delete, which differs from the order of
            // declaration.
            base.AddOperation(AddCache);
            base.AddOperation(ViewCache);
            base.AddOperation(ModifyCache);
            base.AddOperation(DeleteCache);
        }

        /// <summary>
        /// Static singleton member.
        /// </summary>
        public static CacheSecurableOperations Instance
        {
            // The single instance is created during type initialization, so it is ready on the
            // first read of this property.
            get { return _instance; }
        }
    }
}
