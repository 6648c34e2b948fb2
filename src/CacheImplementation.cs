using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using TrackIt.Core.BOM;
using TrackIt.Core.Credential;
using TrackIt.Framework.Component;
using TrackIt.Utility.Common.Logging;
using TrackIt.Utility.Filter;

namespace TrackIt.Business.Cache
{
    /// <summary>
    /// Implementation of the Cache component: keeps the lists of cached entities in one store that
    /// every instance of the process shares, and loads each list from its data service.
    /// </summary>
    public class CacheImplementation : ICacheSecureDelegator
    {
        #region Private members

        /// <summary>
        /// One loaded list of entities, sorted, and the time it was loaded.
        /// </summary>
        private class CachedList
        {
            public List<object> Entities;
            public DateTime LoadTime;
        }

        /// <summary>
        /// The store, the refresh flags and the recorded culture are static, so every instance the
        /// factory makes shares them. They are only used under _storeLock.
        /// </summary>
        private static readonly object _storeLock = new object();
        private static readonly Dictionary<string, CachedList> _store = new Dictionary<string, CachedList>();
        private static readonly HashSet<string> _refreshFlags = new HashSet<string>();
        private static string _cultureName = null;

        /// <summary>
        /// Read when the instance is created and again in OnReinit.
        /// </summary>
        private int _dataRefreshRateInMinutes;

        #endregion

        /// <summary>
        /// Creates the implementation and reads its settings.
        /// </summary>
        public CacheImplementation()
        {
            LoadSettings();
        }

        #region Data related methods

        /// <summary>Gets the entities.</summary>
        /// <param name="credentials">The security credentials for internal service to service call only</param>
        /// <param name="entityType">Entity type</param>
        /// <returns>The entities collections</returns>
        public IBOMCollection GetEntities(SecurityCredentials credentials, CachedEntityType entityType)
        {
            return entityType.CreateTypedCollection(SelectEntities(credentials, entityType, null));
        }

        /// <summary>Gets the entities. No cached entity type is secured, so every entity is returned whatever the security credentials.</summary>
        /// <param name="credentials">The security credentials for internal service to service call only</param>
        /// <param name="entityType">Entity type</param>
        /// <param name="securityCredentials">security credentials.</param>
        /// <returns>The entities collections</returns>
        public IBOMCollection GetEntities(SecurityCredentials credentials, CachedEntityType entityType, SecurityCredentials securityCredentials)
        {
            return entityType.CreateTypedCollection(SelectEntities(credentials, entityType, null));
        }

        /// <summary>Gets the entities that match the search parameters.</summary>
        /// <param name="credentials">The security credentials for internal service to service call only</param>
        /// <param name="entityType">Entity type</param>
        /// <param name="securityCredentials">security credentials.</param>
        /// <param name="searchParameters">search parameters; null selects every entity.</param>
        /// <returns>The entities collections</returns>
        public IBOMCollection GetEntities(SecurityCredentials credentials, CachedEntityType entityType, SecurityCredentials securityCredentials, FilterParameterCollection searchParameters)
        {
            return entityType.CreateTypedCollection(SelectEntities(credentials, entityType, searchParameters));
        }

        /// <summary>Gets one page of the entities.</summary>
        /// <param name="credentials">The security credentials for internal service to service call only</param>
        /// <param name="entityType">Entity type</param>
        /// <param name="securityCredentials">security credentials.</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="pageNumber">The page number, counted from 1.</param>
        /// <param name="totalEntityCount">total record set count</param>
        /// <returns>The entities collections</returns>
        public IBOMCollection GetEntities(SecurityCredentials credentials, CachedEntityType entityType, SecurityCredentials securityCredentials, int pageSize, int pageNumber, out int totalEntityCount)
        {
            return GetEntities(credentials, entityType, securityCredentials, pageSize, pageNumber, null, out totalEntityCount);
        }

        /// <summary>Gets one page of the entities that match the search parameters.</summary>
        /// <param name="credentials">The security credentials for internal service to service call only</param>
        /// <param name="entityType">Entity type</param>
        /// <param name="securityCredentials">security credentials.</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="pageNumber">The page number, counted from 1. A page past the end is empty.</param>
        /// <param name="searchParameters">search parameters; null selects every entity.</param>
        /// <param name="totalEntityCount">the count of the entities that match, over all pages</param>
        /// <returns>The entities collections</returns>
        public IBOMCollection GetEntities(SecurityCredentials credentials, CachedEntityType entityType, SecurityCredentials securityCredentials, int pageSize, int pageNumber, FilterParameterCollection searchParameters, out int totalEntityCount)
        {
            List<object> selected = SelectEntities(credentials, entityType, searchParameters);
            totalEntityCount = selected.Count;

            return entityType.CreateTypedCollection(selected.Skip((pageNumber - 1) * pageSize).Take(pageSize).ToList());
        }

        /// <summary>Clean-up services cache: removes every loaded list, all of them unsecured.</summary>
        /// <param name="credentials">The security credentials for internal service to service call only</param>
        public void Cleanup(SecurityCredentials credentials)
        {
            lock (_storeLock)
            {
                _store.Clear();
            }
        }

        /// <summary>
        /// Records the culture on the first call; a later call with another culture name (letter case
        /// aside) empties the store, so that every list is loaded again in that culture.
        /// </summary>
        /// <param name="credentials">The security credentials for internal service to service call only</param>
        /// <param name="cultureName">The name of the culture to verify against the cache language settings.</param>
        public void VerifyCacheLanguageSettings(SecurityCredentials credentials, string cultureName)
        {
            lock (_storeLock)
            {
                if (_cultureName != null && !string.Equals(_cultureName, cultureName, StringComparison.OrdinalIgnoreCase))
                {
                    _store.Clear();
                }

                _cultureName = cultureName;
            }
        }

        /// <summary>Sets flag to refresh cache: while it is set, the next read of the type loads it again.</summary>
        /// <param name="credentials">The security credentials for internal service to service call only</param>
        /// <param name="entityType">Entity type</param>
        /// <param name="refreshFlagValue">Value attribute for refresh cache flag</param>
        public void SetRefreshCacheFlag(SecurityCredentials credentials, CachedEntityType entityType, bool refreshFlagValue)
        {
            lock (_storeLock)
            {
                if (refreshFlagValue)
                {
                    _refreshFlags.Add(entityType.CacheKey);
                }
                else
                {
                    _refreshFlags.Remove(entityType.CacheKey);
                }
            }
        }

        #endregion

        #region Component API methods

        /// <summary>Gets information about the instance that implements the API.</summary>
        /// <returns>The instance information.</returns>
        public InstanceInformation GetInstanceInformation()
        {
            ComponentNameAttribute componentName = (ComponentNameAttribute)Attribute.GetCustomAttribute(typeof(Cache), typeof(ComponentNameAttribute));

            return new InstanceInformation(componentName.Name, Environment.MachineName, Environment.ProcessId);
        }

        /// <summary>Nothing to initialize: the settings are read when the instance is created.</summary>
        /// <param name="initData">Initialization data used by the different versions of this method</param>
        public void OnInit(object initData)
        {
        }

        /// <summary>Reads the settings again.</summary>
        /// <param name="initData">The initialization data.</param>
        public void OnReinit(object initData)
        {
            LoadSettings();
        }

        /// <summary>Nothing to free: the store is shared by the process.</summary>
        public void OnDispose()
        {
        }

        /// <summary>Nothing to do: the store is shared by the process.</summary>
        public void OnRegister()
        {
        }

        /// <summary>Nothing to release: the store is shared by the process.</summary>
        public void OnRelease()
        {
        }

        /// <summary>Nothing to free: the store is shared by the process.</summary>
        public void Dispose()
        {
        }

        #endregion

        #region Private methods

        private void LoadSettings()
        {
            _dataRefreshRateInMinutes = Cache.ConfigurationManager.General.DataRefreshRateInMinutes;
        }

        /// <summary>
        /// The cached entities of the type that match the search parameters, in a new list. The list
        /// is loaded first when it is absent, flagged for refresh, or as old as the refresh rate.
        /// </summary>
        private List<object> SelectEntities(SecurityCredentials credentials, CachedEntityType entityType, FilterParameterCollection searchParameters)
        {
            lock (_storeLock)
            {
                CachedList cachedList;
                if (!_store.TryGetValue(entityType.CacheKey, out cachedList)
                    || _refreshFlags.Contains(entityType.CacheKey)
                    || cachedList.LoadTime.AddMinutes(_dataRefreshRateInMinutes) <= DateTime.UtcNow)
                {
                    cachedList = new CachedList { Entities = LoadEntities(credentials, entityType), LoadTime = DateTime.UtcNow };
                    _store[entityType.CacheKey] = cachedList;
                    _refreshFlags.Remove(entityType.CacheKey);
                }

                return cachedList.Entities.Where(e => searchParameters == null || searchParameters.Matches(e)).ToList();
            }
        }

        /// <summary>
        /// Loads the entities through the type's service factory and service method, and sorts them
        /// (a stable sort) when the type names a sort property.
        /// </summary>
        /// <exception cref="CacheException">Thrown, wrapping the cause, if the data service fails.</exception>
        private static List<object> LoadEntities(SecurityCredentials credentials, CachedEntityType entityType)
        {
            try
            {
                object service = entityType.ServiceFactoryType.GetMethod("GetInstance", new Type[] { typeof(SecurityCredentials) }).Invoke(null, new object[] { credentials });
                List<object> entities = ((IList)service.GetType().GetMethod(entityType.ServiceMethodName).Invoke(service, null)).Cast<object>().ToList();

                if (entityType.SortPropertyName == null)
                {
                    return entities;
                }

                PropertyInfo sortProperty = entityType.EntityType.GetProperty(entityType.SortPropertyName);
                return (entityType.SortDirection == ListSortDirection.Descending
                    ? entities.OrderByDescending(e => sortProperty.GetValue(e))
                    : entities.OrderBy(e => sortProperty.GetValue(e))).ToList();
            }
            catch (Exception ex)
            {
                Exception cause = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                Log.Error(Cache.ServiceLoggingCategory, cause);
                throw new CacheException(cause);
            }
        }

        #endregion
    }
}
