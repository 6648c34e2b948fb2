// Stand-in for the server program's credential and security libraries: credentials, securable
// operations, and the localizer that reads display texts from Metadata.xml in the application's folder
// (<metadata><text id="...">...</text></metadata>).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace TrackIt.Core.Credential
{
    /// <summary>The credentials of a caller.</summary>
    public class SecurityCredentials
    {
    }
}

namespace TrackIt.Core.Security
{
    public enum SecurableDataPermission
    {
        Select,
        Insert,
        Update,
        Delete
    }

    public enum SecurableOperationPermission
    {
        AllowImpersonation
    }

    /// <summary>An operation that can be granted on a security domain.</summary>
    public class SecurableOperation
    {
        public SecurableOperation(string domain, string name, string description, SecurableOperationPermission permission)
        {
            Domain = domain;
            Name = name;
            Description = description;
            Permission = permission;
        }

        public string Domain { get; private set; }

        public string Name { get; private set; }

        public string Description { get; private set; }

        public SecurableOperationPermission Permission { get; private set; }
    }

    /// <summary>Gives the display text of a metadata id.</summary>
    public class MetadataLocalizer
    {
        public string this[int metadataId]
        {
            get
            {
                XDocument document = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Metadata.xml"));
                return document.Root.Elements("text").Where(t => (int)t.Attribute("id") == metadataId).Select(t => t.Value).FirstOrDefault();
            }
        }
    }

    /// <summary>A component's securable operations.</summary>
    public class ComponentSecurableOperations : IEnumerable<SecurableOperation>
    {
        private readonly List<SecurableOperation> _operations = new List<SecurableOperation>();

        protected static MetadataLocalizer Localizer { get; } = new MetadataLocalizer();

        protected static SecurableOperation CreateOperation(string domain, string name, string description, SecurableOperationPermission permission)
        {
            return new SecurableOperation(domain, name, description, permission);
        }

        protected void AddOperation(SecurableOperation operation)
        {
            _operations.Add(operation);
        }

        public IEnumerator<SecurableOperation> GetEnumerator()
        {
            return _operations.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
