// Stands in for System.Management's ManagementBaseObject, ManagementObject, InvokeMethodOptions and
// ManagementException: an object is its property values; the classes answered here (see
// ManagementObjectSearcher.cs) have none of the methods the program calls.
using System;
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementException : SystemException
    {
        internal ManagementException(string message) : base(message) { }
    }

    public class InvokeMethodOptions
    {
    }

    public class ManagementBaseObject : IDisposable
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get => properties[propertyName];
            set => properties[propertyName] = value;
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        public ManagementBaseObject GetMethodParameters(string methodName) =>
            throw new ManagementException("Method not found: " + methodName);

        public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, InvokeMethodOptions options) =>
            throw new ManagementException("Method not found: " + methodName);
    }
}
