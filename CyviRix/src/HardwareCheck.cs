/*
 * Builds a HardwareInfo snapshot of the local machine. The snapshot holds a machine name that is
 * recorded only under certain conditions, the first IPv4 address, the MAC address found by ARP on
 * that address, the OS caption and baseboard serial read through WMI, and the public IP from
 * QRFrontDoorClient. The steps run in that order inside one try. If any step throws, the later
 * fields are skipped without an error. The user's email address is set in a finally block, so it
 * is filled even when the rest fails.
 */
using CyviRix.EllaNia;
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace CyviRix
{
    public static class HardwareCheck
    {
        /// <summary>
        /// Win32 SendARP from iphlpapi.dll returns 0 on success and rewrites PhyAddrLen with the
        /// number of address bytes it filled.
        /// </summary>
        [DllImport("iphlpapi.dll", ExactSpelling = true)]

        private static extern int SendARP(

          Int32 DestIP, Int32 SrcIP,

          Byte[] pMacAddr, ref UInt32 PhyAddrLen);

        /// <summary>
        /// Resolves the hardware address for the given IPv4 text and throws on any nonzero SendARP
        /// result.
        /// </summary>
        private static string GetMacUsingARP(string IPAddr)
        {
            IPAddress IP = IPAddress.Parse(IPAddr);

            byte[] macAddr = new byte[6];

            uint macAddrLen = (uint)macAddr.Length;

            if (SendARP((int)IP.Address, 0, macAddr, ref macAddrLen) != 0)

                throw new Exception("ARP command failed");

            // Only the byte count reported back by SendARP is formatted.
            string[] str = new string[(int)macAddrLen];

            for (int i = 0; i < macAddrLen; i++)

                str[i] = macAddr[i].ToString("x2");

            // Each byte becomes two lowercase hex digits, joined by colons. For example, bytes
            // 0x0A and 0x1B give "0a:1b".
            return string.Join(":", str);
        }

        internal static HardwareInfo GetHardwareInfo()
        {
            HardwareInfo HI = new HardwareInfo();

            try
            {
                try
                {
                    // For agencies in the BelmeRoCompanyQRIDs list, or with the one listed QRId,
                    // the PC name is always recorded.
                    if (QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId) || QRGlobals.agency.QRId == "QR129114979879")
                    {
                        HI.MachineName = QRGlobals.PCName;
                    }
                    else
                    {
                        // Other agencies get the PC name only on a non-master, non-virtual-bot
                        // machine that is not one of the two named bot PCs. Its own catch keeps a
                        // failure here from stopping the rest.
                        if (!QRGlobals.IsQRMaster && !XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/IsVirtualBot"))
                        {
                            if (QRGlobals.PCName != "QRBOT-TESTBOT" && QRGlobals.PCName != "QRBOT-BUILDBOT") // Get PC name for everyone but the bot machines
                                HI.MachineName = QRGlobals.PCName;
                        }
                    }
                }
                catch
                {
                }

                // Get local IP
                IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());

                foreach (IPAddress ip in host.AddressList)
                {
                    // "InterNetwork" is the AddressFamily name for IPv4. The first IPv4 entry
                    // wins.
                    if (ip.AddressFamily.ToString() == "InterNetwork") // If its IPv4
                    {
                        HI.LocalIP = ip.ToString();
                        break;
                    }
                }

                // Get local mac Address
                string macAddress = GetMacUsingARP(HI.LocalIP);
                // Turns "0a:1b:2c" style text into "0A1B2C".
                HI.MacAddress = macAddress.Replace(":", "").ToUpper();

                // Get OS
                string os = string.Empty;
                System.Management.ManagementObjectSearcher searcher =
    new System.Management.ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem");
                // Only the first OS object's Caption is kept.
                foreach (System.Management.ManagementObject os_ in searcher.Get())
                {
                    os = os_["Caption"].ToString();
                    break;
                }
                HI.OS = os;

                HI.PublicIP = QRFrontDoorClient.GetPublicIP();
                HI.MBSN = GETMBSN(); // MB Serial Number - Dell Service Tag
            }
            catch
            {
            }
            finally
            {
                HI.UsersEmailAddress = QRGlobals.User.EmailAddress;
            }
            return HI;
        }

        /// <summary>
        /// Returns the first non-blank SerialNumber among the baseboard objects, or an empty string
        /// if none is found or WMI fails.
        /// </summary>
        public static string GETMBSN()
        {
            string motherBoardID = string.Empty;
            try
            {
                System.Management.ManagementObjectSearcher MOS = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
                foreach (System.Management.ManagementObject getserial in MOS.Get())
                {
                    // A per-object catch lets a board with a missing serial be skipped in favour
                    // of the next one.
                    try
                    {
                        string sn = getserial.GetPropertyValue("SerialNumber").ToString(); // This gets the baseboards serial number; i.e. dell service tag
                        if (!string.IsNullOrWhiteSpace(sn))
                        {
                            motherBoardID = getserial.GetPropertyValue("SerialNumber").ToString();
                            break;
                        }
                    }
                    catch
                    {
                    }
                } // foreach
            }
            catch
            {
            }
            return motherBoardID;
        }

    }
}
