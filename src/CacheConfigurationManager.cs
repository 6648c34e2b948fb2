using TrackIt.Core.Configuration;

namespace TrackIt.Business.Cache
{
    /// <summary>
    /// Handles configuration for the Cache
    /// </summary>
    public class CacheConfigurationManager
    {
        /// <summary>
        /// Created on first access of DeploymentSpec and reused for the life of this manager.
        /// </summary>
        private ComponentDeploymentSpec _componentDeploymentSpec = null;
        private OtherCacheConfiguration _otherCacheConfiguration = null;

        /// <summary>
        /// The general configuration section
        /// </summary>
        /// <value>The general configuration section</value>
        public GeneralConfiguration General
        {
            // A new GeneralConfiguration is built on every read, so each access reloads the values
            // from configuration and values assigned through its setters are not kept between
            // reads.
            get
            {
                return new GeneralConfiguration();
            }
        }

        /// <summary>
        /// Creates the configuration manager
        /// </summary> 
        internal CacheConfigurationManager()
        {
            //Nothing to do here
        }

        /// <summary>
        /// The deployment configuration for this component.
        /// </summary>
        public virtual ComponentDeploymentSpec DeploymentSpec
        {
            get
            {
                // Built once on first access; later reads return the same instance.
                if (_componentDeploymentSpec == null)
                {
                    _componentDeploymentSpec = new ComponentDeploymentSpec("TrackIt.Business.Cache");
                }

                return _componentDeploymentSpec;
            }
        }

        /// <summary>
        /// The OtherConfiguration property set up specifically for this class.
        /// </summary>
        public virtual OtherCacheConfiguration OtherConfiguration
        {
            // Built once on first access; later reads return the same instance.
            get
            {
                if (_otherCacheConfiguration == null)
                {
                    _otherCacheConfiguration = new OtherCacheConfiguration();
                }

                return _otherCacheConfiguration;
            }
        }

        /// <summary>
        /// Saves the configuration.
        /// </summary>
        /// <param name="componentRootSection">root section.</param>
        public void SaveConfiguration(ConfigurationSection componentRootSection)
        {
            // Saves under the same component name that DeploymentSpec and OtherCacheConfiguration
            // are built with, so the three refer to the same section.
            RampComponentConfiguration.SaveComponentConfiguration("TrackIt.Business.Cache", componentRootSection);
        }
    }
}
