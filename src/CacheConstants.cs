namespace TrackIt.Business.Cache
{
    /// <summary>
    /// Defines data cache constants.
    /// </summary>
    public static class CacheConstants
    {
        /// <summary>
        /// Default number of minutes to wait before refreshing the data in the cache.
        /// </summary>
        public static readonly int DataRefreshRateInMinutesDefault = 30;

        /// <summary>
        /// Default number of minutes to wait before synchronizing the data store and the data cache.
        /// </summary>
        public static readonly int DataSynchronizationRateInMinutesDefault = 1;

        /// <summary>
        /// Default percent that synchronization is required over the entity count before the data is refreshed as a whole
        /// instead of being updated.
        /// </summary>
        public static readonly int PercentSynchronizationThreshholdDefault = 80;

        /// <summary>
        /// Default minimum total entities to apply threshhold percentage.
        /// </summary>
        public static readonly int MinimumCountToApplySynchronizationThreshholdDefault = 1000;

        /// <summary>
        /// Component parameter name of DataRefreshRateInMinutes.
        /// </summary>
        public static readonly string DataRefreshRateInMinutesParameterName = "DataRefreshRateInMinutes";

        /// <summary>
        /// Component parameter name of DataSynchronizationRateInMinutes.
        /// </summary>
        public static readonly string DataSynchronizationRateInMinutesParameterName = "DataSynchronizationRateInMinutes";

        /// <summary>
        /// Component parameter name of EnableDataSynchronization.
        /// </summary>
        public static readonly string EnableDataSynchronizationParameterName = "EnableDataSynchronization";

        /// <summary>
        /// Component parameter name of PercentSynchronizationThreshhold.
        /// </summary>
        public static readonly string PercentSynchronizationThreshholdParameterName = "PercentSynchronizationThreshhold";

        /// <summary>
        /// Component parameter name of MinimumCountToApplySynchronizationThreshhold.
        /// </summary>
        public static readonly string MinimumCountToApplySynchronizationThreshholdParameterName = "MinimumCountToApplySynchronizationThreshhold";
    }
}
