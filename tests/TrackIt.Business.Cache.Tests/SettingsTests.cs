/*
 * Exercises the cache settings through the raw Configuration section, the typed
 * ConfigurationManager.General object and the defaults, writing through one and reading back
 * through another. The base class restores the settings file, deletes the remote file and resets
 * the factory after each test, so every test starts from the shipped values.
 */
using TrackIt.Core.Configuration;
using Xunit;

namespace TrackIt.Business.Cache.Tests
{
    public class SettingsTests : TestSettings
    {
        [Fact]
        public void SavedValueIsReadBackByConfigurationAndGeneral()
        {
            // The value is stored as text, and General parses that same text, so "15" reads back
            // as the int 15.
            SaveParameter(CacheConstants.DataRefreshRateInMinutesParameterName, "15");

            Assert.Equal("15", Cache.Configuration.GetStringParameter(CacheConstants.DataRefreshRateInMinutesParameterName).Value);
            Assert.Equal(15, Cache.ConfigurationManager.General.DataRefreshRateInMinutes);
        }

        [Fact]
        public void GeneralSavesEditedValuesAndGivesTheDefaults()
        {
            SaveParameter(CacheConstants.PercentSynchronizationThreshholdParameterName, "75");
            GeneralConfiguration edited = Cache.ConfigurationManager.General;
            // Edits to this object are persisted by SaveChanges, and a fresh General is read below
            // to show they reached storage.
            edited.DataRefreshRateInMinutes = 15;
            edited.EnableDataSynchronization = false;
            edited.SaveChanges();

            GeneralConfiguration general = Cache.ConfigurationManager.General;
            Assert.Equal(15, general.DataRefreshRateInMinutes);
            Assert.False(general.EnableDataSynchronization);
            // The threshold saved before the edit must still read "75" after SaveChanges writes
            // the other values.
            Assert.Equal("75", Cache.Configuration.GetStringParameter(CacheConstants.PercentSynchronizationThreshholdParameterName).Value);

            // GetDefaultValues returns a wider type, hence the cast; the defaults are the
            // CacheConstants values, with synchronization enabled.
            GeneralConfiguration defaults = (GeneralConfiguration)general.GetDefaultValues();
            Assert.Equal(CacheConstants.DataRefreshRateInMinutesDefault, defaults.DataRefreshRateInMinutes);
            Assert.True(defaults.EnableDataSynchronization);
            Assert.Equal(CacheConstants.PercentSynchronizationThreshholdDefault, defaults.PercentSynchronizationThreshhold);
        }

        [Fact]
        public void BadTextFallsBackToTheDefault()
        {
            ConfigurationSection section = Cache.Configuration;
            // General is expected to give the default threshold for "abc" and enabled for "yes",
            // the same as the default.
            section.GetStringParameter(CacheConstants.PercentSynchronizationThreshholdParameterName).Value = "abc";
            section.GetStringParameter(CacheConstants.EnableDataSynchronizationParameterName).Value = "yes";
            Cache.ConfigurationManager.SaveConfiguration(section);

            GeneralConfiguration general = Cache.ConfigurationManager.General;
            Assert.Equal(CacheConstants.PercentSynchronizationThreshholdDefault, general.PercentSynchronizationThreshhold);
            Assert.True(general.EnableDataSynchronization);
        }

        [Fact]
        public void RemoteConfigurationIsEmptyUntilSaved()
        {
            // Before the first remote save the lookup yields null rather than a parameter.
            Assert.Null(Cache.RemoteConfiguration.GetStringParameter(CacheConstants.DataRefreshRateInMinutesParameterName));

            ConfigurationSection section = Cache.Configuration;
            section.GetStringParameter(CacheConstants.DataRefreshRateInMinutesParameterName).Value = "45";
            Cache.SaveRemoteConfiguration(section);

            Assert.Equal("45", Cache.RemoteConfiguration.GetStringParameter(CacheConstants.DataRefreshRateInMinutesParameterName).Value);
            // The remote save must leave the local section at its shipped value of 30.
            Assert.Equal("30", Cache.Configuration.GetStringParameter(CacheConstants.DataRefreshRateInMinutesParameterName).Value);
        }

        [Fact]
        public void ConfigurationDefaultHoldsTheConstants()
        {
            ConfigurationSection defaults = Cache.ConfigurationDefault;

            // Default values are held as text, so the numeric constants are compared in their
            // ToString form.
            Assert.Equal(CacheConstants.DataRefreshRateInMinutesDefault.ToString(), defaults.GetStringParameter(CacheConstants.DataRefreshRateInMinutesParameterName).Value);
            Assert.Equal(CacheConstants.MinimumCountToApplySynchronizationThreshholdDefault.ToString(), defaults.GetStringParameter(CacheConstants.MinimumCountToApplySynchronizationThreshholdParameterName).Value);
        }

        [Fact]
        public void DeploymentSpecNamesTheImplementation()
        {
            // The implementation is named in "Type,Assembly" form, with the full type name first.
            Assert.Equal("TrackIt.Business.Cache.CacheImplementation,TrackIt.Business.Cache", Cache.ConfigurationManager.DeploymentSpec.ImplementationClass);
        }
    }
}
