// Stands in for System.Management's ObjectQuery, ManagementObjectSearcher and
// ManagementObjectCollection: queries are answered from this machine. Win32_Processor gives one
// object per physical processor in /proc/cpuinfo; Win32_Share gives none (no Windows shares here);
// any other class is unknown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    /// <summary>
    /// Processor objects carry only ProcessorId, unlike WMI's Win32_Processor, which fills many
    /// properties; reading any other property here throws KeyNotFoundException from the property
    /// dictionary rather than WMI's ManagementException.
    /// </summary>
    public class ObjectQuery
    {
        public ObjectQuery(string query)
        {
            QueryString = query;
        }

        public string QueryString { get; }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator() => objects.GetEnumerator();

        public void Dispose()
        {
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        // CPUID leaf 1 EDX bits, by the names Linux gives them in "flags" (null: reserved bit).
        private static readonly string[] Leaf1EdxFlags =
        {
            "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", null, "sep",
            "mtrr", "pge", "mca", "cmov", "pat", "pse36", "pn", "clflush", null, "dts",
            "acpi", "mmx", "fxsr", "sse", "sse2", "ss", "ht", "tm", "ia64", "pbe"
        };

        private readonly ManagementScope scope;
        private readonly ObjectQuery query;

        public ManagementObjectSearcher(string queryString)
            : this(new ManagementScope(), new ObjectQuery(queryString)) { }

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this.scope = scope;
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            scope.Connect();
            // Only the class name after FROM is read: any property list or WHERE clause is
            // ignored, so every processor object is returned, unlike WMI, which applies the WHERE
            // filter.
            string className = Regex.Match(query.QueryString, @"\bFROM\s+(\w+)", RegexOptions.IgnoreCase).Groups[1].Value;
            switch (className.ToLowerInvariant())
            {
                case "win32_processor":
                    return new ManagementObjectCollection(Processors());
                case "win32_share":
                    return new ManagementObjectCollection(new List<ManagementObject>());
                default:
                    throw new ManagementException("Invalid class");
            }
        }

        public void Dispose()
        {
        }

        private static List<ManagementObject> Processors()
        {
            var processors = new List<ManagementObject>();
            var physicalIds = new HashSet<string>();
            foreach (string block in File.ReadAllText("/proc/cpuinfo").Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                var fields = new Dictionary<string, string>();
                foreach (string line in block.Split('\n'))
                {
                    int i = line.IndexOf(':');
                    if (i > 0)
                        fields[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
                }
                // A block per logical processor; the first one of each physical processor counts.
                fields.TryGetValue("physical id", out string physicalId);
                if (!fields.ContainsKey("processor") || !physicalIds.Add(physicalId ?? ""))
                    continue;

                var processor = new ManagementObject();
                processor["ProcessorId"] = ProcessorId(fields);
                processors.Add(processor);
            }
            return processors;
        }

        // Windows makes ProcessorId from CPUID leaf 1: EDX (feature flags), then EAX (stepping,
        // model, family and their extended parts), each as 8 hex digits.
        private static string ProcessorId(Dictionary<string, string> fields)
        {
            var flags = new HashSet<string>(fields["flags"].Split(' '));
            uint edx = 0;
            for (int bit = 0; bit < 32; bit++)
                if (Leaf1EdxFlags[bit] != null && flags.Contains(Leaf1EdxFlags[bit]))
                    edx |= 1u << bit;

            uint family = uint.Parse(fields["cpu family"]);
            uint model = uint.Parse(fields["model"]);
            uint stepping = uint.Parse(fields["stepping"]);
            uint eax = stepping | (model & 0xF) << 4 | Math.Min(family, 15u) << 8
                | (model >> 4) << 16 | (family > 15 ? family - 15 : 0) << 20;
            return edx.ToString("X8") + eax.ToString("X8");
        }
    }
}
