using System;
using System.Diagnostics;
using TrackIt.Framework.Component;
using TrackIt.Framework.ErrorHandling;
using TrackIt.Core.Configuration;
using TrackIt.Core.Credential;
using TrackIt.Utility.Common;
using TrackIt.Utility.Common.Logging;

namespace TrackIt.Business.Cache
{
    /// <summary>
    /// Cache factory
    /// </summary>
    public static class CacheFactory
    {
        /// <summary>
        /// Object used for thread synchronization for initialization.
        /// </summary>
        private static object FactoryInitializationLock = new object();

        /// <summary>Signifies if we have done our work of initialization</summary>
        private static bool _isInitialized = false;
        /// <summary>
        /// These fields are filled once under FactoryInitializationLock and are only read after
        /// that.
        /// </summary>
        private static string _wrapperImplementationClass = null;
        private static Type _wrapperImplementationClassType = null;
        /// <summary>
        /// One observer instance is shared by every cache instance this factory creates.
        /// </summary>
        private static AbstractCacheObserver _observer = null;
        private static string _observerClass = null;
        private static Type _observerClassType = null;

        /// <summary>
        /// Gets or sets the observer.
        /// </summary>
        /// <value>The observer.</value>
        private static AbstractCacheObserver Observer
        {
            get { return _observer; }
            set { _observer = value; }
        }

        private static void InitializeDeploymentInformation()
        {
            _wrapperImplementationClass = Cache.ConfigurationManager.DeploymentSpec.ImplementationClass;
            _observerClass = Cache.ConfigurationManager.DeploymentSpec.ObserverClass;
        }

        /// <summary>
        /// Gets information about the instance that implements the service API.
        /// </summary>
        /// <returns>The instance information.</returns>
        /// <exception cref="CacheException">Thrown if there are problems getting the instance.</exception>
        public static InstanceInformation GetInstanceInformation()
        {
            // Builds a full instance with null credentials just to report its information.
            return GetInstance(null).GetInstanceInformation();
        }

        /// <summary>
        /// Obtains the service instance to use: intercepting or wrapped implementation.
        /// </summary>
        /// <param name="credentials">The security credentials</param>
        /// <returns>The Cache instance.</returns>
        /// <exception cref="CacheException">Thrown if there are problems getting the instance.</exception>
        public static Cache GetInstance(SecurityCredentials credentials)
        {
            // Port 0 and a null host mean the implementation keeps its own host and port.
            return GetInstance(ComponentInstanceType.Intercepting, credentials, null, 0);
        }

        /// <summary>
        /// Obtains the service instance to use: intercepting or wrapped implementation.
        /// </summary>
        /// <param name="credentials">The security credentials</param>
        /// <param name="host">The host</param>
        /// <param name="port">The port number</param>
        /// <returns>The Cache instance.</returns>
        /// <exception cref="CacheException">Thrown if there are problems getting the instance.</exception>
        public static Cache GetInstance(SecurityCredentials credentials, string host, int port)
        {
            return GetInstance(ComponentInstanceType.Intercepting, credentials, host, port);
        }

        /// <summary>
        /// Gets the service instance for the current application's deployment specification.
        /// </summary>
        /// <param name="requestedInstanceType">Specifies if we want an instance that has full API support (intercepting) or one that only meets the minimum requirements (wrapped)</param>
        /// <param name="credentials">The security credentials.</param>
        /// <param name="host">The host.</param>
        /// <param name="port">The port number.</param>
        /// <returns>The Cache instance.</returns>
        /// <exception cref="CacheException">Thrown if there are problems getting the instance.</exception>
        private static Cache GetInstance(ComponentInstanceType requestedInstanceType, SecurityCredentials credentials, string host, int port)
        {
            Cache computedCacheInstance = null;

            try
            {
                //Performs component level initialization:
                //In this case, we need to find out the information about the implementation but within thread safe synchronization
                if (!_isInitialized)
                {
                    // Double-checked initialization: the outer test avoids taking the lock on
                    // every call, and the inner test stops a second thread from repeating the work
                    // after waiting on the lock.
                    lock (FactoryInitializationLock)
                    {
                        if (!_isInitialized)
                        {
                            InitializeDeploymentInformation();

                            // If any check in this block throws, _isInitialized stays false, so
                            // the next call runs the whole initialization again.
                            if (ValueUtility.IsEmptyOrNullString(_wrapperImplementationClass))
                            {
                                throw new ConfigurationException(ConfigurationErrorCode.ConfigurationBoostrapError, "Implementation class not specified in configuration.");
                            }

                            string wrappedClassSuffix = ComponentInstanceType.Wrapped.ToString();

                            string timerLogCategory = Cache.ServiceLoggingCategory;
                            Stopwatch watch = Log.TraceIn(timerLogCategory);

                            // The configured value must be "Namespace.Class,Assembly". A value
                            // with no comma or no dot makes the next line throw, and that error is
                            // wrapped in a CacheException below.
                            string[] componentAndAssembly = _wrapperImplementationClass.Split(new char[] { ',' });
                            // The class name is replaced by "Cache" plus "Wrapped" in the same
                            // namespace. For example, "A.B.Foo,Asm" becomes
                            // "A.B.CacheWrapped,Asm".
                            string wrapperTypeName = componentAndAssembly[0].Substring(0, componentAndAssembly[0].LastIndexOf(".")) + ".Cache" + wrappedClassSuffix + "," + componentAndAssembly[1];

                            _wrapperImplementationClassType = Type.GetType(wrapperTypeName);

                            if (_wrapperImplementationClassType == null)
                            {
                                throw new ConfigurationException(ConfigurationErrorCode.ConfigurationBoostrapError, "Cannot load type: " + wrapperTypeName);
                            }

                            //Observer: it is optional
                            if (ValueUtility.IsNotEmptyOrNullString(_observerClass))
                            {
                                // Type.GetType returns null instead of throwing when the type
                                // cannot be found, so null is checked explicitly.
                                _observerClassType = Type.GetType(_observerClass);

                                if (_observerClassType == null)
                                {
                                    throw new ConfigurationException(ConfigurationErrorCode.ConfigurationBoostrapError, "Cannot load type: " + _observerClass);
                                }
                            }

                            Log.TraceOut(timerLogCategory, watch);
                            // Set last so that other threads only pass the outer test once both
                            // types have been resolved.
                            _isInitialized = true;
                        }
                    }
                }

                //Now that we know how to create the instance, we proceed to do it
                if (_wrapperImplementationClassType != null)
                {
                    computedCacheInstance = (Cache)Activator.CreateInstance(_wrapperImplementationClassType);

                    //Override values only if we received new ones.
                    if (ValueUtility.IsNotEmptyOrNullString(host))
                    { computedCacheInstance.Host = host; }
                    // Only positive ports override the implementation's default; 0 or a negative
                    // value keeps it.
                    if (port > 0)
                    { computedCacheInstance.Port = port; }

                    //Initialize the implementation
                    computedCacheInstance.OnInit(credentials);
                    
                    //Observer: we load it here because we might have overriden the information via the code.
                    if (_observerClassType != null)
                    {
                        //the observer is a singletion
                        lock (FactoryInitializationLock)
                        {
                            if (Observer == null)
                            {
                                // Created on the first call that gets here and then reused. The
                                // lock stops callers that arrive together from each making one.
                                Observer = (AbstractCacheObserver)Activator.CreateInstance(_observerClassType);
                            }
                        }

                        //Now we can pass it to the cache instance
                        computedCacheInstance.Observer = Observer;
                    }
                }
            }
            catch (BaseException)
            {
                // rethrow the warning exception
                throw;
            }
            catch (Exception ex)
            {
                // Exceptions deriving from BaseException are rethrown unchanged above; any other
                // exception is logged here and wrapped.
                Log.Error(Cache.ServiceLoggingCategory, ex);
                throw new CacheException(ex, ErrorCode.ComponentInitializationError);
            }

            return computedCacheInstance;
        }
    }
}
