using System;
using TrackIt.Core.BOM;
using TrackIt.Utility.Filter;
using TrackIt.Framework.Component;
using TrackIt.Core.Credential;

namespace TrackIt.Business.Cache
{
    /// <summary>Represents the methods or actions that may be performed by the Cache component</summary>
    public interface ICacheSecureDelegator : IDisposable
    {
        #region Component API methods

        /// <summary>Gets information about the instance that implements the API.</summary>
        /// <returns>The instance information.</returns>
        InstanceInformation GetInstanceInformation();

        #endregion

        #region Data related methods

        /// <summary>Gets the entities.</summary>
        /// <param name="credentials">The security credentials for internal service to service call only</param>
        /// <param name="entityType">Entity type</param>
        /// <returns>The entities collections</returns>
        IBOMCollection GetEntities(SecurityCredentials credentials, CachedEntityType entityType);

        /// <summary>Gets the entities.</summary>
        /// <param name="credentials">The security credentials for internal service to service call only</param>
        /// <param name="entityType">Entity type</param>
        /// <param name="securityCredentials">security credentials.</param>
        /// <returns>The entities collections</returns>
        IBOMCollection GetEntities(SecurityCredentials credentials, CachedEntityType entityType, SecurityCredentials securityCredentials);

        /// <summary>Gets the entities.</summary>
        /// <param name="credentials">The security credentials for internal service to service call only</param>
        /// <param name="entityType">Entity type</param>
        /// <param name="securityCredentials">security credentials.</param>
        /// <param name="searchParameters">search parameters</param>
        /// <returns>The entities collections</returns>
        IBOMCollection GetEntities(SecurityCredentials credentials, CachedEntityType entityType, SecurityCredentials securityCredentials, FilterParameterCollection searchParameters);

        /// <summary>Gets the entities.</summary>
        /// <param name="credentials">The security credentials for internal service to service call only</param>
        /// <param name="entityType">Entity type</param>
        /// <param name="securityCredentials">security credentials.</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="totalEntityCount">total record set count</param>
        /// <returns>The entities collections</returns>
        IBOMCollection GetEntities(SecurityCredentials credentials, CachedEntityType entityType, SecurityCredentials securityCredentials, int pageSize, int pageNumber, out int totalEntityCount);

        /// <summary>Gets the entities.</summary>
        /// <param name="credentials">The security credentials for internal service to service call only</param>
        /// <param name="entityType">Entity type</param>
        /// <param name="securityCredentials">security credentials.</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="searchParameters">search parameters</param>
        /// <param name="totalEntityCount">total record set count</param>
        /// <returns>The entities collections</returns>
        IBOMCollection GetEntities(SecurityCredentials credentials, CachedEntityType entityType, SecurityCredentials securityCredentials, int pageSize, int pageNumber, FilterParameterCollection searchParameters, out int totalEntityCount);

        /// <summary>Clean-up services cache.</summary>
        /// <param name="credentials">The security credentials for internal service to service call only</param>
        void Cleanup(SecurityCredentials credentials);

        /// <summary>
        /// Check to verify that cache culture name and database are the same or reload the cache with the correct culture data
        /// </summary>
        /// <param name="credentials">The security credentials for internal service to service call only</param>
        void VerifyCacheLanguageSettings(SecurityCredentials credentials, string cultureName);

        /// <summary>Sets flag to refresh cache</summary>
        /// <param name="credentials">The security credentials for internal service to service call only</param>
        /// <param name="entityType">Entity type</param>
        /// <param name="refreshFlagValue">Value attribute for refresh cache flag</param>
        void SetRefreshCacheFlag(SecurityCredentials credentials, CachedEntityType entityType, bool refreshFlagValue);

        #endregion

        #region Component API lifecycle methods

        /// <summary>Performs the initialization of the instance</summary>
        /// <param name="initData">Initialization data used by the different versions of this method</param>
        /// <exception cref="CacheException">Thrown if the component cannot be initialized successfully</exception>
        void OnInit(Object initData);

        /// <summary>Re-initializes the component object.  This might be called when the configuration changes for example</summary>
        /// <param name="initData">The initialization data.</param>
        /// <exception cref="CacheException">Thrown if the component cannot be re-initialized successfully</exception>
        void OnReinit(Object initData);

        /// <summary>Destroys the component object</summary>
        /// <exception cref="CacheException">Thrown if the component cannot be destroyed successfully</exception>
        void OnDispose();

        /// <summary>Called after the component is registered and right before any of its API methods are invoked</summary>
        /// <exception cref="CacheException">Thrown if there are any post-instantiation issues (i.e. problems notifying that this instance is available).</exception>
        void OnRegister();

        /// <summary>Called after the component is unregistered and right after the last call of its API methods</summary>
        /// <exception cref="CacheException">Thrown if there are any problems with resources management, for example.</exception>
        void OnRelease();

        #endregion
    }
}
