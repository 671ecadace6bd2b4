// Stand-in for System.Management (WMI), for running on Linux/Mono, where the framework
// assembly throws NotImplementedException. Only what evteLix.CFileOptData.SetProcData calls:
// "Select * from Win32_Process WHERE processID=<id>" and the GetOwner method, answered from
// this machine's process table (/proc/<id>/status, /etc/passwd).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    /// <summary>WQL select query (only "... from Win32_Process WHERE processID=N" is answered).</summary>
    public class SelectQuery
    {
        public SelectQuery(string queryString)
        {
            QueryString = queryString;
        }

        public string QueryString { get; set; }
    }

    /// <summary>Runs a SelectQuery against this machine's process table.</summary>
    public class ManagementObjectSearcher
    {
        private readonly SelectQuery m_query;

        public ManagementObjectSearcher(SelectQuery query)
        {
            m_query = query;
        }

        /// <summary>The Win32_Process objects matching the query (none for other queries or an absent process).</summary>
        public ManagementObjectCollection Get()
        {
            List<ManagementObject> list = new List<ManagementObject>();
            Match m = Regex.Match(m_query.QueryString ?? "",
                @"^\s*select\s+\*\s+from\s+Win32_Process\s+where\s+processID\s*=\s*'?(\d+)'?\s*$", RegexOptions.IgnoreCase);
            if (m.Success && File.Exists("/proc/" + m.Groups[1].Value + "/status"))
            {
                list.Add(new ManagementObject(int.Parse(m.Groups[1].Value)));
            }
            return new ManagementObjectCollection(list);
        }
    }

    /// <summary>Result of ManagementObjectSearcher.Get.</summary>
    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> m_list;

        internal ManagementObjectCollection(List<ManagementObject> list)
        {
            m_list = list;
        }

        public IEnumerator GetEnumerator()
        {
            return m_list.GetEnumerator();
        }
    }

    /// <summary>Property bag (method parameters and results).</summary>
    public class ManagementBaseObject
    {
        internal readonly Dictionary<string, object> m_props = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string propertyName]
        {
            get { return m_props[propertyName]; }
            set { m_props[propertyName] = value; }
        }
    }

    /// <summary>One Win32_Process; only the GetOwner method exists.</summary>
    public class ManagementObject : ManagementBaseObject
    {
        private readonly int m_pid;

        internal ManagementObject(int pid)
        {
            m_pid = pid;
            m_props["ProcessId"] = (uint)pid;
        }

        /// <summary>In-parameters of a method (GetOwner has none).</summary>
        public ManagementBaseObject GetMethodParameters(string methodName)
        {
            CheckMethod(methodName);
            return new ManagementBaseObject();
        }

        /// <summary>
        /// GetOwner: User = account name of the process's real uid (the uid as text when it has
        /// no name), Domain = this machine's name, ReturnValue = 0 (2 when the process is gone).
        /// </summary>
        public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, object options)
        {
            CheckMethod(methodName);
            ManagementBaseObject outPar = new ManagementBaseObject();
            string uid = null;
            try
            {
                foreach (string line in File.ReadAllLines("/proc/" + m_pid + "/status"))
                {
                    if (line.StartsWith("Uid:"))
                    {
                        uid = line.Substring(4).Trim().Split('\t', ' ')[0];
                        break;
                    }
                }
            }
            catch (IOException)
            {
            }
            if (uid == null)
            {
                outPar["ReturnValue"] = 2u;
                return outPar;
            }
            string user = uid;
            foreach (string line in File.ReadAllLines("/etc/passwd"))
            {
                string[] f = line.Split(':');
                if (3 <= f.Length && f[2] == uid)
                {
                    user = f[0];
                    break;
                }
            }
            outPar["ReturnValue"] = 0u;
            outPar["User"] = user;
            outPar["Domain"] = Environment.MachineName;
            return outPar;
        }

        private static void CheckMethod(string methodName)
        {
            if (!string.Equals(methodName, "GetOwner", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException("Method not found: " + methodName);
            }
        }
    }
}
