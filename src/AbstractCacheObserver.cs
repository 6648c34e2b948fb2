using TrackIt.Utility.Filter;
using TrackIt.Core.Credential;

namespace TrackIt.Business.Cache
{
    /// <summary>To implement when defining a cache Observer</summary>
    public abstract class AbstractCacheObserver
    {
        /// <summary>
        /// Pre GetEntities
        /// </summary>
        /// <param name="entityType">operation's entity type.</param>
        public abstract void PreGetEntities(CachedEntityType entityType);

        /// <summary>
        /// Post GetEntities
        /// </summary>
        /// <param name="entityType">operation's entity type.</param>
        public abstract void PostGetEntities(CachedEntityType entityType);

        /// <summary>
        /// Pre GetEntities
        /// </summary>
        /// <param name="entityType">operation's entity type.</param>
        /// <param name="securityCredentials">security credentials.</param>
        public abstract void PreGetEntities(CachedEntityType entityType, SecurityCredentials securityCredentials);

        /// <summary>
        /// Post GetEntities
        /// </summary>
        /// <param name="entityType">operation's entity type.</param>
        /// <param name="securityCredentials">security credentials.</param>
        public abstract void PostGetEntities(CachedEntityType entityType, SecurityCredentials securityCredentials);

        /// <summary>
        /// Pre GetEntities
        /// </summary>
        /// <param name="entityType">operation's entity type.</param>
        /// <param name="securityCredentials">security credentials.</param>
        /// <param name="searchParameters">search parameters</param>
        public abstract void PreGetEntities(CachedEntityType entityType, SecurityCredentials securityCredentials, FilterParameterCollection searchParameters);

        /// <summary>
        /// Post GetEntities
        /// </summary>
        /// <param name="entityType">operation's entity type.</param>
        /// <param name="securityCredentials">security credentials.</param>
        /// <param name="searchParameters">search parameters</param>
        public abstract void PostGetEntities(CachedEntityType entityType, SecurityCredentials securityCredentials, FilterParameterCollection searchParameters);

        /// <summary>
        /// Pre GetEntities
        /// </summary>
        /// <param name="entityType">operation's entity type.</param>
        /// <param name="securityCredentials">security credentials.</param>
        /// <param name="totalEntityCount">out parameter that return the total record set count</param>
        public abstract void PreGetEntities(CachedEntityType entityType, SecurityCredentials securityCredentials, int pageSize, int pageNumber, out int totalEntityCount);

        /// <summary>
        /// Post GetEntities
        /// </summary>
        /// <param name="entityType">operation's entity type.</param>
        /// <param name="securityCredentials">security credentials.</param>
        /// <param name="totalEntityCount">out parameter that returns the total record set count</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="pageNumber">The page number.</param>
        public abstract void PostGetEntities(CachedEntityType entityType, SecurityCredentials securityCredentials, int pageSize, int pageNumber, out int totalEntityCount);

        /// <summary>
        /// Pre GetEntities
        /// </summary>
        /// <param name="entityType">operation's entity type.</param>
        /// <param name="securityCredentials">security credentials.</param>
        /// <param name="searchParameters">search parameters</param>
        /// <param name="totalEntityCount">out parameter that return the total record set count</param>
        public abstract void PreGetEntities(CachedEntityType entityType, SecurityCredentials securityCredentials, int pageSize, int pageNumber, FilterParameterCollection searchParameters, out int totalEntityCount);

        /// <summary>
        /// Post GetEntities
        /// </summary>
        /// <param name="entityType">operation's entity type.</param>
        /// <param name="securityCredentials">security credentials.</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="searchParameters">search parameters</param>
        /// <param name="totalEntityCount">out parameter that returns the total record set count</param>
        public abstract void PostGetEntities(CachedEntityType entityType, SecurityCredentials securityCredentials, int pageSize, int pageNumber, FilterParameterCollection searchParameters, out int totalEntityCount);



        /// <summary>
        /// Pre SetRefreshCacheFlag
        /// </summary>
        /// <param name="entityType">operation's entity type.</param>
        /// <param name="refreshFlagValue">Flag value</param>
        public abstract void PreSetRefreshCacheFlag(CachedEntityType entityType, bool refreshFlagValue);

        /// <summary>
        /// Post SetRefreshCacheFlag
        /// </summary>
        /// <param name="entityType">operation's entity type.</param>
        /// <param name="refreshFlagValue">Flag value</param>
        public abstract void PostSetRefreshCacheFlag(CachedEntityType entityType, bool refreshFlagValue);


        /// <summary>
        /// Pre Cleanup
        /// </summary>
        public abstract void PreCleanup();

        /// <summary>
        /// Post Cleanup
        /// </summary>
        public abstract void PostCleanup();

        /// <summary>
        /// Pre VerifyCacheLanguageSettings
        /// </summary>
        /// <param name="cultureName"></param>
        public abstract void PreVerifyCacheLanguageSettings(string cultureName);

        /// <summary>
        /// Post VerifyCacheLanguageSettings
        /// </summary>
        /// <param name="cultureName"></param>
        public abstract void PostVerifyCacheLanguageSettings(string cultureName);

    }
}
