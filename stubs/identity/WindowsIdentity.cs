// Stand-in for the Windows identity, compiled into Assist only when not building on Windows: under
// Mono, System.Security.Principal.WindowsIdentity.GetCurrent().User throws. Declared in Assist's own
// namespace, it is the WindowsIdentity that Form1 finds first. The current user's SID is made from
// this machine and the Linux user: S-1-5-21-<three numbers from /etc/machine-id>-<uid>, so its
// AccountDomainSid names the machine as a Windows account domain does.
using System;
using System.IO;
using System.Security.Principal;

namespace Assist
{
    class WindowsIdentity
    {
        public SecurityIdentifier User { get; private set; }

        public static WindowsIdentity GetCurrent()
        {
            string machineId = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : "";
            machineId = machineId.PadRight(24, '0');
            string domain = "S-1-5-21";
            for (int i = 0; i < 3; i++)
            {
                domain += "-" + Convert.ToUInt32(machineId.Substring(i * 8, 8), 16);
            }
            string uid = "0";
            foreach (string line in File.ReadAllLines("/proc/self/status"))
            {
                if (line.StartsWith("Uid:"))
                {
                    uid = line.Split(new[] { '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries)[1];
                }
            }
            return new WindowsIdentity { User = new SecurityIdentifier(domain + "-" + uid) };
        }
    }
}
