namespace TrackIt.Business.Cache
{
    /// <summary>
    /// The class that CacheFactory loads: the intercepting wrapper, delegating to CacheImplementation.
    /// </summary>
    public class CacheWrapped : CacheInterceptor
    {
        /// <summary>
        /// Creates the wrapper with a new implementation as its secure delegator.
        /// </summary>
        public CacheWrapped()
        {
            SecureDelegator = new CacheImplementation();
        }
    }
}
