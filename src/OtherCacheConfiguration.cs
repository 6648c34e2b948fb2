using TrackIt.Core.Configuration;

namespace TrackIt.Business.Cache
{
    /// <summary>
    /// Other Configuration for Cache
    /// </summary>
    public class OtherCacheConfiguration : OtherComponentConfiguration
    {
        /// <summary>
        /// Creates the attachment configuration
        /// </summary>
        /// <exception cref="ConfigurationException">Thrown if there is a configuration read error.</exception>
        internal OtherCacheConfiguration() : base("TrackIt.Business.Cache") { }
    }
}
