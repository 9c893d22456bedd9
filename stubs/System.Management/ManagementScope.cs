// Stands in for System.Management's ManagementScope, ConnectionOptions and
// ManagementNamedValueCollection: only root\cimv2 exists on this machine, as on a Windows machine
// without SQL Server, so connecting to any other namespace fails with "Invalid namespace".
using System;
using System.Collections.Specialized;

namespace System.Management
{
    public class ManagementNamedValueCollection : NameObjectCollectionBase
    {
        public void Add(string name, object value) => BaseAdd(name, value);
    }

    public class ConnectionOptions
    {
        public ManagementNamedValueCollection Context { get; } = new ManagementNamedValueCollection();
    }

    public class ManagementScope
    {
        private readonly string path;

        internal ManagementScope() : this(@"\\.\root\cimv2", new ConnectionOptions()) { }

        public ManagementScope(string path, ConnectionOptions options)
        {
            this.path = path;
        }

        public void Connect()
        {
            // "\\server\namespace" or "namespace"; the server is always this machine.
            string name = path.StartsWith(@"\\") ? path.Substring(path.IndexOf('\\', 2) + 1) : path;
            if (!string.Equals(name, @"root\cimv2", StringComparison.OrdinalIgnoreCase))
                throw new ManagementException("Invalid namespace");
        }
    }
}
