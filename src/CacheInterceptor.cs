using System;
using TrackIt.Core.BOM;
using TrackIt.Framework.Component;
using TrackIt.Core.Credential;
using TrackIt.Utility.Common;
using TrackIt.Utility.Common.Logging;
using TrackIt.Utility.Filter;

using TrackIt.Business.Administration;
using TrackIt.Business.ChangeManagement;
using TrackIt.Business.HelpDesk;
using TrackIt.Business.Inventory;
using TrackIt.Business.SoftwareLicensing;

namespace TrackIt.Business.Cache
{
    /// <summary>
    /// Intercepting implementation for the Cache interface.
    /// </summary>
    public class CacheInterceptor : Cache       //<-- helps with overridable methods
    {
        #region Private members

        /// <summary>
        /// Set by OnInit. It is passed as the first argument of every delegated call, separately
        /// from any credentials the caller supplies.
        /// </summary>
        private SecurityCredentials _credentials = null;
        /// <summary>
        /// Must be assigned through SecureDelegator before any data method is called; those methods
        /// dereference it without checking for null.
        /// </summary>
        private ICacheSecureDelegator _secureDelegator = null;
        private AbstractCacheObserver _observer = null;

        /// <summary>
        /// Static, so these flags are shared by all interceptors. One instance's success can
        /// re-enable warnings that another instance had turned off.
        /// </summary>
        private static bool _logOnReleaseError = true;
        private static bool _logOnDisposeError = true;

        #endregion


        #region Properties

        /// <summary>
        /// Should be used internally only.  (This is for consumer test methods for custom
        /// methods that use reflection.)
        /// </summary>
        public ICacheSecureDelegator SecureDelegator
        {
            get { return _secureDelegator; }
            set { _secureDelegator = value; }
        }

        #region Public properties implementations

        /// <summary>
        /// Gets or sets the host.
        /// </summary>
        /// <value>The host.</value>
        public override string Host
        {
            // Fixed value. The setter ignores its input, so host and port overrides passed to the
            // factory have no effect on this type.
            get { return "N/A"; }
            set {}
        }

        /// <summary>
        /// Gets or sets the port.
        /// </summary>
        /// <value>The port.</value>
        public override int Port
        {
            // Fixed value. The setter ignores its input.
            get { return -1; }
            set { }
        }

        #endregion

        #endregion


        #region Public methods

        #region Data related methods implementation

        /// <summary>
        /// Gets the entities.
        /// </summary>
        /// <param name="entityType">Type of the entity to search and retrieve</param>
        /// <returns>The entities collection</returns>
        /// <exception cref="CacheException">Thrown if there is a problem getting the entities.</exception>
        public override IBOMCollection GetEntities(CachedEntityType entityType)
        {
            // The stored internal credentials are passed in, not caller-supplied ones.
            if (_observer != null)
            {
                _observer.PreGetEntities(entityType);
            }

            IBOMCollection entityList = _secureDelegator.GetEntities(_credentials, entityType);

            if (_observer != null)
            {
                _observer.PostGetEntities(entityType);
            }

            return entityList;
        }

        /// <summary>
        /// Gets the entities.
        /// </summary>
        /// <param name="entityType">Type of the entity to search and retrieve</param>
        /// <param name="securityCredentials">security credentials.</param>
        /// <returns>The entities collection</returns>
        /// <exception cref="CacheException">Thrown if there is a problem getting the entities.</exception>
        public override IBOMCollection GetEntities(CachedEntityType entityType, SecurityCredentials securityCredentials)
        {
            // Both credential sets are forwarded: the stored internal ones first, then the
            // caller's.
            if (_observer != null)
            {
                _observer.PreGetEntities(entityType, securityCredentials);
            }

            IBOMCollection entityList = _secureDelegator.GetEntities(_credentials, entityType, securityCredentials);

            if (_observer != null)
            {
                _observer.PostGetEntities(entityType, securityCredentials);
            }

            return entityList;
        }

        /// <summary>
        /// Gets the entities.
        /// </summary>
        /// <param name="entityType">Type of the entity to search and retrieve</param>
        /// <param name="securityCredentials">security credentials.</param>
        /// <param name="searchParameters">search parameters</param>
        /// <returns>The entities collection</returns>
        /// <exception cref="CacheException">Thrown if there is a problem getting the entities.</exception>
        public override IBOMCollection GetEntities(CachedEntityType entityType, SecurityCredentials securityCredentials, FilterParameterCollection searchParameters)
        {
            if (_observer != null)
            {
                _observer.PreGetEntities(entityType, securityCredentials, searchParameters);
            }

            IBOMCollection entityList = _secureDelegator.GetEntities(_credentials, entityType, securityCredentials, searchParameters);

            if (_observer != null)
            {
                _observer.PostGetEntities(entityType, securityCredentials, searchParameters);
            }

            return entityList;
        }

        /// <summary>
        /// Gets the entities.
        /// </summary>
        /// <param name="entityType">Type of the entity to search and retrieve</param>
        /// <param name="securityCredentials">security credentials.</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="totalEntityCount">out parameter that return the total record set count</param>
        /// <returns>
        /// The entities collection
        /// </returns>
        /// <exception cref="CacheException">Thrown if there is a problem getting the entities.</exception>
        public override IBOMCollection GetEntities(CachedEntityType entityType, SecurityCredentials securityCredentials, int pageSize, int pageNumber, out int totalEntityCount)
        {
            // totalEntityCount is assigned only by the delegate; the observer's count is not kept.
            int observerEntityCount;
            if (_observer != null)
            {
                _observer.PreGetEntities(entityType, securityCredentials, pageSize, pageNumber, out observerEntityCount);
            }

            IBOMCollection entityList = _secureDelegator.GetEntities(_credentials, entityType, securityCredentials, pageSize, pageNumber, out totalEntityCount);

            if (_observer != null)
            {
                _observer.PostGetEntities(entityType, securityCredentials, pageSize, pageNumber, out observerEntityCount);
            }

            return entityList;
        }

        /// <summary>
        /// Gets the entities.
        /// </summary>
        /// <param name="entityType">Type of the entity to search and retrieve</param>
        /// <param name="securityCredentials">security credentials.</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="searchParameters">search parameters</param>
        /// <param name="totalEntityCount">out parameter that return the total record set count</param>
        /// <returns>
        /// The entities collection
        /// </returns>
        /// <exception cref="CacheException">Thrown if there is a problem getting the entities.</exception>
        public override IBOMCollection GetEntities(CachedEntityType entityType, SecurityCredentials securityCredentials, int pageSize, int pageNumber, FilterParameterCollection searchParameters, out int totalEntityCount)
        {
            int observerEntityCount;
            if (_observer != null)
            {
                _observer.PreGetEntities(entityType, securityCredentials, pageSize, pageNumber, searchParameters, out observerEntityCount);
            }

            IBOMCollection entityList = _secureDelegator.GetEntities(_credentials, entityType, securityCredentials, pageSize, pageNumber, searchParameters, out totalEntityCount);

            if (_observer != null)
            {
                _observer.PostGetEntities(entityType, securityCredentials, pageSize, pageNumber, searchParameters, out observerEntityCount);
            }

            return entityList;
        }


        /// <summary>
        /// Setting refresh cache flag
        /// </summary>
        /// <param name="entityType">Entity type</param>
        /// <param name="refreshFlagValue">Flag value</param>
        /// <exception cref="CacheException">Thrown if there is a problem when setting the refresh flag.</exception>
        public override void SetRefreshCacheFlag(CachedEntityType entityType, bool refreshFlagValue)
        {
            // The delegate decides what the flag means for the cache.
            if (_observer != null)
            {
                _observer.PreSetRefreshCacheFlag(entityType, refreshFlagValue);
            }

            _secureDelegator.SetRefreshCacheFlag(_credentials, entityType, refreshFlagValue);

            if (_observer != null)
            {
                _observer.PostSetRefreshCacheFlag(entityType, refreshFlagValue);
            }
        }

        /// <summary>
        /// Clean-up services cache.
        /// </summary>
        /// <exception cref="CacheException">Thrown if there is a problem when cleaning the cache.</exception>
        public override void Cleanup()
        {
            if (_observer != null)
            {
                _observer.PreCleanup();
            }

            _secureDelegator.Cleanup(_credentials);

            if (_observer != null)
            {
                _observer.PostCleanup();
            }
        }

        /// <summary>
        /// Check to verify that cache culture name and database are the same or reload the cache with the correct culture data
        /// </summary>
        public override void VerifyCacheLanguageSettings(string cultureName) 
        {
            // cultureName is forwarded as given; null or empty values are not checked here.
            if (_observer != null)
            {
                _observer.PreVerifyCacheLanguageSettings(cultureName);
            }

            _secureDelegator.VerifyCacheLanguageSettings(_credentials, cultureName);

            if (_observer != null)
            {
                _observer.PostVerifyCacheLanguageSettings(cultureName);
            }
        }

        #endregion

        #region Component API implementation

        #region Life cycle methods implementation

        /// <summary>Performs the initialization of the instance</summary>
        /// <param name="initData">The SecurityCredentials object for internal call only this service</param>
        /// <returns>N/A</returns>
        public override void OnInit(object initData)
        {
            // Throws InvalidCastException if initData is not a SecurityCredentials. Null is
            // accepted and stored.
            _credentials = (SecurityCredentials)initData;
        }

        /// <summary>Re-initializes the component object.  This might be called when the configuration changes for example</summary>
        /// <param name="initData">The initialization data.</param>
        /// <returns>N/A</returns>
        public override void OnReinit(object initData)
        {
            // Skipped quietly when no delegate has been assigned, unlike the data methods.
            if (_secureDelegator != null)
            {
                _secureDelegator.OnReinit(initData);
            }
        }

        /// <summary>Destroys the component object</summary>
        /// <returns>N/A</returns>
        public override void OnDispose()
        {
            // Shares Dispose's behavior, including clearing the delegate, credentials and
            // observer.
            Dispose();
        }

        /// <summary>Called after the component is registered and right before any of its API methods are invoked</summary>
        /// <returns>N/A</returns>
        public override void OnRegister()
        {
            if (_secureDelegator != null)
            {
                _secureDelegator.OnRegister();
            }
        }

        /// <summary>Called after the component is unregistered and right after the last call of its API methods</summary>
        /// <returns>N/A</returns>
        public override void OnRelease()
        {
            // Unlike Dispose, this does not check for null. With no delegate assigned, the
            // resulting exception is caught and logged like any other release failure.
            try
            {
                // A failure is only logged, never rethrown, so release always completes for the
                // caller.
                _secureDelegator.OnRelease();

                //This warning should appear once, when it occurs; after that, no logging should be done
                _logOnReleaseError = true;
            }
            catch (Exception ex)
            {
                // Only the first failure after a success is logged, so repeated failures do not
                // fill the log.
                if (_logOnReleaseError)
                {
                    Log.Warn(ServiceLoggingCategory, "Problems releasing Secure Delegator. Details: " + ex.Message);
                    _logOnReleaseError = false;   //<-- don't want to log repetitevely
                }
            }
        }

        #endregion

        #region data members related methods
        /// <summary>Destroys the component instance</summary>
        /// <returns>N/A</returns>
        /// <exception cref="CacheException">Thrown if the component cannot be destroyed successfully</exception>
        public override void Dispose()
        {
            try
            {
                //It is possible that old applications would keep a reference to this class
                //and if they do, after some time of inactivity the garbage collector may "dispose" their object.  
                //We cannot afford to break their existing handles...they should have a way to know when they are actually using
                //an object which is classified as unmanaged.
                if (_secureDelegator != null)
                {
                    // Errors are logged once and swallowed, so Dispose does not throw despite the
                    // documented exception.
                    _secureDelegator.OnDispose();

                    //This warning should appear once, when it occurs; after that, no logging should be done
                    _logOnDisposeError = true;
                }
            }
            catch (Exception ex)
            {
                if (_logOnDisposeError)
                {
                    Log.Warn(ServiceLoggingCategory, "Problems disposing Secure Delegator. Details: " + ex.Message);
                    _logOnDisposeError = false;   //<-- don't want to log redundant information
                }
            }
            finally
            {
                // Always cleared, even when disposing the delegate fails. A second Dispose skips
                // the delegate, and later data calls need a new delegate assigned first.
                _secureDelegator = null;
                _credentials = null;
                _observer = null;
            }
        }

        /// <summary>Gets information about the instance that implements the API.</summary>
        /// <returns>The instance information.</returns>
        /// <exception cref="CacheException">Thrown if there are problems getting the implementing object information.</exception>
        public override InstanceInformation GetInstanceInformation()
        {
            // Throws if no delegate is assigned or after Dispose has cleared it.
            return _secureDelegator.GetInstanceInformation();
        }

        /// <summary>
        /// Gets or sets the observer.
        /// </summary>
        /// <value>The observer.</value>
        public override AbstractCacheObserver Observer
        {
            get { return _observer; }
            set { _observer = value; }
        }

        #endregion

        #endregion

        #endregion

    }

}
