using System.Diagnostics;
using TrackIt.Core.BOM;
using TrackIt.Core.Configuration;
using TrackIt.Core.Credential;
using TrackIt.Framework.Component;
using TrackIt.Utility.CodeGeneration;
using TrackIt.Utility.Common.Logging;
using TrackIt.Utility.Filter;

namespace TrackIt.Business.Cache
{
    /// <summary>
    /// Base class of the data cache component, which provides cached business entities and the component's
    /// configuration settings.
    /// </summary>
    [ComponentName("Cache")]
    [ComponentType(ComponentType.Component)]
    public abstract class Cache: IComponent
    {
        #region Static data and behavior

        /// <summary>
        /// Each of these three fields is created on first use and then reused for the life of the
        /// process.
        /// </summary>
        static LoggingCategory _serviceLoggingCategory;
        static CacheConfigurationManager _configurationManager;
        static ConfigurationSection _componentConfigurationDefault;

        /// <summary>
        /// Trace level diagnostics messages will be logged to this category.
        /// </summary>
        public static LoggingCategory ServiceLoggingCategory
        {
            [DebuggerNonUserCode]
            get
            {
                // The category is built on the first read only, so later reads return the same
                // instance.
                if (_serviceLoggingCategory == null)
                {
                    _serviceLoggingCategory = new LoggingCategory("Cache");
                }

                return _serviceLoggingCategory;
            }
        }

        /// <summary>
        /// The component configuration manager.
        /// </summary>
        public static CacheConfigurationManager ConfigurationManager
        {
            [DebuggerNonUserCode]
            get
            {
                // The manager is built on the first read only, so every caller shares one
                // instance.
                if (_configurationManager == null)
                {
                    _configurationManager = new CacheConfigurationManager();
                }

                return _configurationManager;
            }
        }

        /// <summary>
        /// The configuration settings, taken from the RampServer.exe.config file.
        /// </summary>
        public static ConfigurationSection Configuration
        {
            [DebuggerNonUserCode]
            get
            {
                // This section is not stored in a field, so each read goes back to the config
                // file. Changes saved through SaveConfiguration show up on the next read.
                return RampComponentConfiguration.GetComponentConfiguration("TrackIt.Business.Cache");
            }
        }

        /// <summary>
        /// The configuration settings, taken from the ComponentManifest database.
        /// </summary>
        public static ConfigurationSection RemoteConfiguration
        {
            [DebuggerNonUserCode]
            get
            {
                // This section is not stored in a field, so each read fetches the remote
                // configuration again.
                return RampComponentConfiguration.GetComponentRemoteConfiguration("TrackIt.Business.Cache");
            }
        }

        /// <summary>
        /// The configuration settings, taken from the ConfigurationDefaults directory in the RampServer program files directory.
        /// </summary>
        public static ConfigurationSection ConfigurationDefault
        {
            [DebuggerNonUserCode]
            get
            {
                // The defaults are loaded once and kept for the life of the process. Changes to
                // the defaults directory after the first read are not seen until restart.
                if (_componentConfigurationDefault == null)
                {
                    _componentConfigurationDefault = RampComponentConfiguration.GetComponentConfigurationDefault("TrackIt.Business.Cache");
                }

                return _componentConfigurationDefault;
            }
        }

        /// <summary>
        /// Saves the specified configuration section as this component's configuration settings, by writing to the RampServer.exe.config file.
        /// </summary>
        /// <param name="componentConfiguration">Configuration section to be saved as this component's new configuration settings.</param>
        public static void SaveConfiguration(ConfigurationSection componentConfiguration)
        {
            // The key passed here must match the key used by the Configuration getter, or saved
            // settings will not be read back.
            RampComponentConfiguration.SaveComponentConfiguration("TrackIt.Business.Cache", componentConfiguration);
        }

        /// <summary>
        /// Saves the specified configuration section as this component's configuration settings, by writing to the component manifest database.
        /// </summary>
        /// <param name="componentConfiguration">Configuration section to be saved as this component's new configuration settings.</param>
        public static void SaveRemoteConfiguration(ConfigurationSection componentConfiguration)
        {
            // The key must match the one used by RemoteConfiguration so that saved settings are
            // read back.
            RampComponentConfiguration.SaveComponentRemoteConfiguration("TrackIt.Business.Cache", componentConfiguration);
        }
        #endregion

        #region Instance data and behavior

        /// <summary>
        /// Retrieves the item objects for the specified type item from the cache.
        /// </summary>
        /// <param name="entityType">The cached type of the entities to retrieve from the cache.</param>
        /// <returns>A business object collection containing the cached item objects.</returns>
        [ComponentMethodType(ComponentMethodType.Visible)]
        public abstract IBOMCollection GetEntities(CachedEntityType entityType);

        /// <summary>
        /// Retrieves the item objects for the specified type item from the cache.
        /// </summary>
        /// <param name="entityType">The cached type of the entities to retrieve from the cache.</param>
        /// <param name="securityCredentials">Credentials used to authenticate the retrieval of secured entities.  For cached
        /// entities that support secured access, the entities returned will be those that are accessible to the authenticated user.
        /// If null, any entities that support secured access will not be returned, and only unsecured entities will be returned.</param>
        /// <returns>A business object collection containing the cached item objects.</returns>
        [ComponentMethodType(ComponentMethodType.Visible)]
        public abstract IBOMCollection GetEntities(CachedEntityType entityType, SecurityCredentials securityCredentials);

        /// <summary>
        /// Retrieves the item objects for the specified type item from the cache.
        /// </summary>
        /// <param name="entityType">The cached type of the entities to retrieve from the cache.</param>
        /// <param name="securityCredentials">Credentials used to authenticate the retrieval of secured entities.  For cached
        /// entities that support secured access, the entities returned will be those that are accessible to the authenticated user.
        /// If null, any entities that support secured access will not be returned, and only unsecured entities will be returned.</param>
        /// <param name="searchParameters">Filter parameters to be applied when selecting the item objects.  If null, all
        /// of the cached objects of the requested type will be returned.</param>
        /// <returns>A business object collection containing the cached item objects.</returns>
        [ComponentMethodType(ComponentMethodType.Visible)]
        public abstract IBOMCollection GetEntities(CachedEntityType entityType, SecurityCredentials securityCredentials,
            FilterParameterCollection searchParameters);

        /// <summary>
        /// Retrieves the item objects for the specified type item from the cache.
        /// </summary>
        /// <param name="entityType">The cached type of the entities to retrieve from the cache.</param>
        /// <param name="securityCredentials">Credentials used to authenticate the retrieval of secured entities.  For cached
        /// entities that support secured access, the entities returned will be those that are accessible to the authenticated user.
        /// If null, any entities that support secured access will not be returned, and only unsecured entities will be returned.</param>
        /// <param name="pageSize">Number of item objects to retrieve from the cache.</param>
        /// <param name="pageNumber">Specifies which page of item objects to be retrieved from the cache (assumes a page-size of the pageSize parameter).</param>
        /// <param name="totalEntityCount">Returns the total count of item objects of the specified type in the cache.</param>
        /// <returns>A business object collection containing the cached item objects.</returns>
        [ComponentMethodType(ComponentMethodType.Visible)]
        public abstract IBOMCollection GetEntities(CachedEntityType entityType, SecurityCredentials securityCredentials,
            int pageSize, int pageNumber, out int totalEntityCount);

        /// <summary>
        /// Retrieves the item objects for the specified type item from the cache.
        /// </summary>
        /// <param name="entityType">The cached type of the entities to retrieve from the cache.</param>
        /// <param name="securityCredentials">Credentials used to authenticate the retrieval of secured entities.  For cached
        /// entities that support secured access, the entities returned will be those that are accessible to the authenticated user.
        /// If null, any entities that support secured access will not be returned, and only unsecured entities will be returned.</param>
        /// <param name="pageSize">Number of item objects to retrieve from the cache.</param>
        /// <param name="pageNumber">Specifies which page of item objects to be retrieved from the cache (assumes a page-size of the pageSize parameter).</param>
        /// <param name="searchParameters">Filter parameters to be applied when selecting the item objects.  If null, all
        /// of the cached objects of the requested type will be returned.</param>
        /// <param name="totalEntityCount">Returns the total count of item objects of the specified type in the cache.</param>
        /// <returns>A business object collection containing the cached item objects.</returns>
        [ComponentMethodType(ComponentMethodType.Visible)]
        public abstract IBOMCollection GetEntities(CachedEntityType entityType, SecurityCredentials securityCredentials,
            int pageSize, int pageNumber, FilterParameterCollection searchParameters, out int totalEntityCount);

        /// <summary>
        /// Flags the specified cached data to be refreshed the next time it is accessed.
        /// </summary>
        /// <param name="entityType">The cached type of the entities to be refreshed.</param>
        /// <param name="refreshFlagValue">Value indicating whether or not the specified data is flagged to be refreshed. </param>
        [ComponentMethodType(ComponentMethodType.Visible)]
        public abstract void SetRefreshCacheFlag(CachedEntityType entityType, bool refreshFlagValue);

        /// <summary>
        /// Removes the unsecured data from the cache, so the cache does not become stale.
        /// </summary>
        [ComponentMethodType(ComponentMethodType.Visible)]
        public abstract void Cleanup();

        /// <summary>
        /// Verifies that the cache language settings have not changed.
        /// </summary>
        /// <param name="cultureName">The name of the culture to verify against the cache language settings.</param>
        [ComponentMethodType(ComponentMethodType.Visible)]
        public abstract void VerifyCacheLanguageSettings(string cultureName);

        #endregion

        #region IComponent Implementation
        /// <summary>
        /// This method is called by the component manager to notify the component that it is being discarded from use, and cleanup
        /// operations should proceed.  Generally, this method should be used to cleanup unmanaged resources only.  Cleanup of managed
        /// resources is typically performed in the Dispose() method.
        /// </summary>
        public abstract void OnDispose();

        /// <summary>
        /// This method is called by the component manager to initialize a newly activated component.
        /// </summary>
        /// <param name="initData">Optional initialization data to be supplied to the component.  Can be null if no initialization data is applicable.</param>
        public abstract void OnInit(object initData);

        /// <summary>
        /// This method is called by the component manager to notify the component that it is being reinitialized, because the component was already
        /// activated and in use when it was reinitialized.
        /// </summary>
        /// <param name="initData">Optional initialization data to be supplied to the component.  Can be null if no initialization data is applicable.</param>
        public abstract void OnReinit(object initData);

        /// <summary>
        /// This method is called by the component manager when a component is first registered in the component registry.
        /// It provides the component an opportunity to initialize anything it will need to be remembered across activations, 
        /// generally stored, in the form of a memento, in its Configuration object.
        /// </summary>
        public abstract void OnRegister();

        /// <summary>
        /// This method is called by the component manager to render the component dormant for the purpose of
        /// conserving resources.  At the completion of the OnRelease() method, the component is no longer
        /// in use, and its Dispose() method will later be called to perform garbage collection cleanup of resources
        /// being held by the component.
        /// </summary>
        public abstract void OnRelease();

        /// <summary>
        /// Allows the component to describe itself to the watchdog component.
        /// </summary>
        /// <returns>Information describing the instance of the component.</returns>
        public abstract InstanceInformation GetInstanceInformation();

        /// <summary>
        /// This method is called by the component manager to notify a component that it is about to be discarded and its
        /// managed resources should be disposed.  Do not send to other remoting boundaries, because the server will throw an exception.
        /// To perform cleanup of unmanaged resources only, use the OnDispose() method.
        /// </summary>
        public abstract void Dispose();
        #endregion

        /// <summary>
        /// Observer of status activities.
        /// </summary>
        public abstract AbstractCacheObserver Observer{get; set;}

        /// <summary>
        /// The host server for which to retrieve cache entities.
        /// </summary>
        public abstract string Host{get; set;}

        /// <summary>
        /// The port on the host server on which to communicate.
        /// </summary>
        public abstract int Port{get; set;}
    }
}
