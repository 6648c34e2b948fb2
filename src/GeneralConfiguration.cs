using TrackIt.Core.Configuration;
using TrackIt.Utility.Common;
using TrackIt.Utility.Common.Logging;

namespace TrackIt.Business.Cache
{
    /// <summary>
    /// General configuration for Cache
    /// </summary>
    public class GeneralConfiguration : ConfigurationDataHandler
    {
        /// <summary>
        /// These initial values are replaced in the constructor by LoadInformation; they only
        /// matter if a caller reads a field before loading finishes.
        /// </summary>
        private int _dataRefreshRateInMinutes = CacheConstants.DataRefreshRateInMinutesDefault;
        private int _dataSynchronizationRateInMinutes = CacheConstants.DataSynchronizationRateInMinutesDefault;
        private bool _enableDataSynchronization = true;
        private int _percentSynchronizationThreshhold = CacheConstants.PercentSynchronizationThreshholdDefault;
        private int _minimumCountToApplySynchronizationThreshhold = CacheConstants.MinimumCountToApplySynchronizationThreshholdDefault;

        /// <summary>
        /// The service data refresh rate in minutes
        /// </summary>
        public int DataRefreshRateInMinutes
        {
            get { return _dataRefreshRateInMinutes; }
            set { _dataRefreshRateInMinutes = value; }
        }

        /// <summary>
        /// The service data synchronization rate in minutes
        /// </summary>
        public int DataSynchronizationRateInMinutes
        {
            get { return _dataSynchronizationRateInMinutes; }
            set { _dataSynchronizationRateInMinutes = value; }
        }

        /// <summary>
        /// Whether data synchronization is to occur.  To disable data synchronization at the Web server
        /// level, set this value to false.
        /// </summary>
        public bool EnableDataSynchronization
        {
            get { return _enableDataSynchronization; }
            set { _enableDataSynchronization = value; }
        }

        /// <summary>
        /// The percent threshhold that controls synch versus the need to refresh the entire cache.  If the
        /// result of a synch operation has a cache record count that is less than or equal to this
        /// percent threshhold, then the cache is refresh.
        /// </summary>
        public int PercentSynchronizationThreshhold
        {
            get { return _percentSynchronizationThreshhold; }
            set { _percentSynchronizationThreshhold = value; }
        }

        /// <summary>
        /// The minimum total count of retrieved database rows whereby we are to apply the 
        /// %synchronization threshhold.
        /// </summary>
        public int MinimumCountToApplySynchronizationThreshhold
        {
            get { return _minimumCountToApplySynchronizationThreshhold; }
            set { _minimumCountToApplySynchronizationThreshhold = value; }
        }

        /// <summary>
        /// Values are read once here; a GeneralConfiguration never sees configuration changes made
        /// after it was built.
        /// </summary>
        internal GeneralConfiguration()
            : base(typeof(Cache).Namespace)
        {
            LoadInformation();
        }

        private void LoadInformation()
        {
            //Data refresh rate in minutes
            _dataRefreshRateInMinutes = GetIntValue(CacheConstants.DataRefreshRateInMinutesParameterName, CacheConstants.DataRefreshRateInMinutesDefault);

            _dataSynchronizationRateInMinutes = GetIntValue(CacheConstants.DataSynchronizationRateInMinutesParameterName, CacheConstants.DataSynchronizationRateInMinutesDefault);

            //By default we are going to be lenient and enable the service cache synchronization if any version of the configuration
            //file setting does not exist.  This can occur if the ramp.config file has never been updated for this component.

            _enableDataSynchronization = GetBooleanValue(CacheConstants.EnableDataSynchronizationParameterName, true);

            // The threshold is used as a whole percent, for example 20 meaning 20 percent; it is
            // not checked against a 0 to 100 range here.
            _percentSynchronizationThreshhold = GetIntValue(CacheConstants.PercentSynchronizationThreshholdParameterName, CacheConstants.PercentSynchronizationThreshholdDefault);

            _minimumCountToApplySynchronizationThreshhold = GetIntValue(CacheConstants.MinimumCountToApplySynchronizationThreshholdParameterName, CacheConstants.MinimumCountToApplySynchronizationThreshholdDefault);
        }

        /// <summary>
        /// The derived method to actually perform the save operation.
        /// </summary>
        /// <param name="latestComponentRootSection">The latest component root section.</param>
        protected override void SaveChangesCore(ConfigurationSection latestComponentRootSection)
        {
            latestComponentRootSection.GetStringParameter(CacheConstants.DataRefreshRateInMinutesParameterName).Value = _dataRefreshRateInMinutes.ToString();
            latestComponentRootSection.GetStringParameter(CacheConstants.DataSynchronizationRateInMinutesParameterName).Value = _dataSynchronizationRateInMinutes.ToString();
            latestComponentRootSection.GetStringParameter(CacheConstants.EnableDataSynchronizationParameterName).Value = _enableDataSynchronization.ToString();
            latestComponentRootSection.GetStringParameter(CacheConstants.PercentSynchronizationThreshholdParameterName).Value = _percentSynchronizationThreshhold.ToString();
            latestComponentRootSection.GetStringParameter(CacheConstants.MinimumCountToApplySynchronizationThreshholdParameterName).Value = _minimumCountToApplySynchronizationThreshhold.ToString();
        }

        /// <summary>
        /// Gets the default values.
        /// </summary>
        /// <returns></returns>
        public override ConfigurationDataHandler GetDefaultValues()
        {
            GeneralConfiguration defaults = new GeneralConfiguration();
            defaults._dataRefreshRateInMinutes = CacheConstants.DataRefreshRateInMinutesDefault;
            defaults._dataSynchronizationRateInMinutes = CacheConstants.DataSynchronizationRateInMinutesDefault;
            defaults._enableDataSynchronization = true;
            defaults._percentSynchronizationThreshhold = CacheConstants.PercentSynchronizationThreshholdDefault;
            defaults._minimumCountToApplySynchronizationThreshhold = CacheConstants.MinimumCountToApplySynchronizationThreshholdDefault;
            return defaults;
        }

        /// <summary>
        /// Returns defaultValue when the parameter is absent or its text is not an int. For
        /// example, "abc" gives defaultValue and "15" gives 15. Out-of-range values such as
        /// negatives are passed through unchanged.
        /// </summary>
        private int GetIntValue(string parameterName, int defaultValue)
        {
            int value = defaultValue;

            StringConfigurationParameter configParameter = Cache.Configuration.GetStringParameter(parameterName);

            if (configParameter != null)
            {
                // TryParse sets value to 0 when it fails, so the default has to be restored on the
                // next line; otherwise a bad entry would silently become 0.
                if (!int.TryParse(configParameter.Value, out value))
                {
                    value = defaultValue;

                    if (Log.IsDebugLoggingEnabled)
                    {
                        Log.Debug("Error getting {0} from configuration file.  Setting to default value {1}", parameterName, defaultValue);
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Same rules as GetIntValue. bool.TryParse accepts only "true" or "false", in any letter
        /// case, so entries such as "1" or "yes" fall back to defaultValue.
        /// </summary>
        private bool GetBooleanValue(string parameterName, bool defaultValue)
        {
            bool value = defaultValue;

            StringConfigurationParameter configParameter = Cache.Configuration.GetStringParameter(parameterName);

            if (configParameter != null)
            {
                // TryParse sets value to false when it fails, so the default is restored after it.
                if (!bool.TryParse(configParameter.Value, out value))
                {
                    value = defaultValue;

                    if (Log.IsDebugLoggingEnabled)
                    {
                        Log.Debug("Error getting {0} from configuration file.  Setting to default value {1}", parameterName, defaultValue);
                    }
                }
            }

            return value;
        }
    }
}
