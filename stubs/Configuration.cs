// Stand-in for the server program's configuration library. Component sections are read on every call
// from RampServer.exe.config in the application's folder and written back there; the remote sections
// of the ComponentManifest database are kept in ComponentManifest.config beside it; defaults come from
// ConfigurationDefaults/<component>.config. Each file holds <configuration><components> with one
// <component name="..."> element a component, whose <parameter name="..." value="..."/> children
// are its settings.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using TrackIt.Framework.ErrorHandling;

namespace TrackIt.Core.Configuration
{
    /// <summary>One component's configuration element.</summary>
    public class ConfigurationSection
    {
        internal ConfigurationSection(XElement element)
        {
            Element = element;
        }

        internal XElement Element { get; private set; }

        /// <summary>The named parameter, or null when the section has none.</summary>
        public StringConfigurationParameter GetStringParameter(string name)
        {
            XElement parameter = Element.Elements("parameter").FirstOrDefault(p => (string)p.Attribute("name") == name);
            return parameter == null ? null : new StringConfigurationParameter(parameter);
        }
    }

    /// <summary>A text parameter; setting its value changes the section it came from.</summary>
    public class StringConfigurationParameter
    {
        private readonly XElement _element;

        internal StringConfigurationParameter(XElement element)
        {
            _element = element;
        }

        public string Name
        {
            get { return (string)_element.Attribute("name"); }
        }

        public string Value
        {
            get { return (string)_element.Attribute("value"); }
            set { _element.SetAttributeValue("value", value); }
        }
    }

    /// <summary>Reads and saves the components' configuration files.</summary>
    public static class RampComponentConfiguration
    {
        private static string LocalFile
        {
            get { return Path.Combine(AppContext.BaseDirectory, "RampServer.exe.config"); }
        }

        private static string RemoteFile
        {
            get { return Path.Combine(AppContext.BaseDirectory, "ComponentManifest.config"); }
        }

        public static ConfigurationSection GetComponentConfiguration(string componentName)
        {
            return Read(LocalFile, componentName);
        }

        public static ConfigurationSection GetComponentRemoteConfiguration(string componentName)
        {
            return Read(RemoteFile, componentName);
        }

        public static ConfigurationSection GetComponentConfigurationDefault(string componentName)
        {
            return Read(Path.Combine(AppContext.BaseDirectory, "ConfigurationDefaults", componentName + ".config"), componentName);
        }

        public static void SaveComponentConfiguration(string componentName, ConfigurationSection section)
        {
            Write(LocalFile, componentName, section);
        }

        public static void SaveComponentRemoteConfiguration(string componentName, ConfigurationSection section)
        {
            Write(RemoteFile, componentName, section);
        }

        /// <summary>The component's section of the file; an absent file or element gives an empty section.</summary>
        private static ConfigurationSection Read(string path, string componentName)
        {
            XElement element = File.Exists(path) ? Find(XDocument.Load(path), componentName) : null;
            return new ConfigurationSection(element ?? new XElement("component", new XAttribute("name", componentName)));
        }

        private static void Write(string path, string componentName, ConfigurationSection section)
        {
            XDocument document = File.Exists(path) ? XDocument.Load(path) : new XDocument(new XElement("configuration", new XElement("components")));
            XElement old = Find(document, componentName);
            if (old != null)
            {
                old.Remove();
            }

            XElement element = new XElement(section.Element);
            element.SetAttributeValue("name", componentName);
            document.Root.Element("components").Add(element);
            document.Save(path);
        }

        private static XElement Find(XDocument document, string componentName)
        {
            return document.Root.Elements("components").Elements("component").FirstOrDefault(c => (string)c.Attribute("name") == componentName);
        }
    }

    /// <summary>Where a component's implementation and observer are, read from its element on each access.</summary>
    public class ComponentDeploymentSpec
    {
        private readonly string _componentName;

        public ComponentDeploymentSpec(string componentName)
        {
            _componentName = componentName;
        }

        public string ImplementationClass
        {
            get { return ReadAttribute("implementationClass"); }
        }

        public string ObserverClass
        {
            get { return ReadAttribute("observerClass"); }
        }

        private string ReadAttribute(string name)
        {
            return (string)RampComponentConfiguration.GetComponentConfiguration(_componentName).Element.Attribute(name);
        }
    }

    /// <summary>Base of a component's other configuration.</summary>
    public class OtherComponentConfiguration
    {
        protected OtherComponentConfiguration(string componentName)
        {
        }
    }

    /// <summary>Base of a component's typed configuration values.</summary>
    public abstract class ConfigurationDataHandler
    {
        private readonly string _componentName;

        protected ConfigurationDataHandler(string componentName)
        {
            _componentName = componentName;
        }

        protected abstract void SaveChangesCore(ConfigurationSection latestComponentRootSection);

        public abstract ConfigurationDataHandler GetDefaultValues();

        /// <summary>Writes the handler's values into the component's latest section and saves it.</summary>
        public void SaveChanges()
        {
            ConfigurationSection section = RampComponentConfiguration.GetComponentConfiguration(_componentName);
            SaveChangesCore(section);
            RampComponentConfiguration.SaveComponentConfiguration(_componentName, section);
        }
    }

    public class ConfigurationErrorCode : ErrorCode
    {
        public static readonly ConfigurationErrorCode ConfigurationBoostrapError = new ConfigurationErrorCode("ConfigurationBoostrapError", "The component's configuration could not be loaded.");

        public ConfigurationErrorCode(string name, string text)
            : base(name, text)
        {
        }
    }

    public class ConfigurationException : BaseException
    {
        public ConfigurationException(ErrorCode code, params object[] parameters)
            : base(code, parameters)
        {
        }
    }
}
