using System;
using System.IO;
using System.Reflection;
using TrackIt.Core.Configuration;
using Xunit;

// The tests share the settings files, the data store stand-in and the process-wide cache store.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TrackIt.Business.Cache.Tests
{
    /// <summary>
    /// Keeps RampServer.exe.config as it was and removes ComponentManifest.config when the test ends.
    /// </summary>
    public abstract class TestSettings : IDisposable
    {
        protected static readonly string LocalFile = Path.Combine(AppContext.BaseDirectory, "RampServer.exe.config");
        private static readonly string RemoteFile = Path.Combine(AppContext.BaseDirectory, "ComponentManifest.config");
        private readonly string _localText = File.ReadAllText(LocalFile);

        /// <summary>Saves one parameter of the component's section.</summary>
        protected static void SaveParameter(string name, string value)
        {
            ConfigurationSection section = Cache.Configuration;
            section.GetStringParameter(name).Value = value;
            Cache.SaveConfiguration(section);
        }

        /// <summary>Replaces text in the settings file, then makes the factory read the deployment again.</summary>
        protected static void EditDeployment(string oldText, string newText)
        {
            File.WriteAllText(LocalFile, File.ReadAllText(LocalFile).Replace(oldText, newText));
            ResetFactory();
        }

        private static void ResetFactory()
        {
            foreach (string field in new[] { "_isInitialized", "_observerClassType", "_observer" })
            {
                typeof(CacheFactory).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            }
        }

        public virtual void Dispose()
        {
            File.WriteAllText(LocalFile, _localText);
            File.Delete(RemoteFile);
            ResetFactory();
        }
    }
}
