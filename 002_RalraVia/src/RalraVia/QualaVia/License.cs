using System;
using System.Text;
using System.Management;
using System.Collections;
using System.Security.Cryptography;

namespace RalraVia.QualaVia
{
    /// <summary>
    /// Derives a per-machine identifier from the first logical disk ID and the first network
    /// adapter ID, and returns it as an MD5 hex string.
    /// </summary>
    public class License
    {
        /// <summary>
        /// This starting value and an empty string both mean the identifier has not been computed
        /// yet; any other value is returned as it is.
        /// </summary>
        static string machineId = "8372639";

        public static string MachineId 
        {
            get
            {
                // if we haven't done this yet...
                if (machineId.Length == 0 || machineId == "8372639")
                {
                    // build an array to store the resulting drive and NIC info
                    ArrayList arLstDrivesSerial = new ArrayList();
                    ArrayList arLstAdapterIDs = new ArrayList();

                    // query the logical hard drives
                    ManagementObjectSearcher hdds = new ManagementObjectSearcher(
                        new ObjectQuery("select * from Win32_LogicalDisk"));
                    // Logical disk DeviceID values are drive letters such as "C:", so after
                    // sorting, index 0 holds the lowest letter; with no disks, reading index 0
                    // throws.
                    foreach (ManagementObject hdd in hdds.Get())
                    {
                        // grab the device ID
                        arLstDrivesSerial.Add(     
                            hdd["DeviceID"]);
                    }
                    
                    // sort them to ensure that they are always read in the same order
                    arLstDrivesSerial.Sort();
                    // grab the first device ID in the sorted list
                    string driveSerial = (string)arLstDrivesSerial[0];
                    // empty the array list to save memory
                    arLstDrivesSerial.Clear();

                    // query the NICs
                    ManagementObjectSearcher adapters = new ManagementObjectSearcher(
                        new ObjectQuery("select * from Win32_NetworkAdapter"));
                    // Adapter DeviceID values are numeric strings and sort as text, so "10" comes
                    // before "2".
                    foreach (ManagementObject adapter in adapters.Get())
                    {
                        // grab the device ID
                        arLstAdapterIDs.Add(
                            adapter["DeviceID"]);
                    }
                    
                    // sort the device ID's to enure that they are always read in the 
                    // same order
                    arLstAdapterIDs.Sort();
                    // grab the first device ID in the sorted list
                    string adapterID = (string)arLstAdapterIDs[0];
                    // empty the array list to save memory
                    arLstAdapterIDs.Clear();

                    // compute a single string containing all of the sorted info
                    string computerIDStr = driveSerial + adapterID;
                    // create a char array out of the string and populate a byte
                    // array with the byte convert of each of the chars in the array
                    char[] computerIDChars = computerIDStr.ToCharArray();
                    // Each char gives two bytes, low byte first, so "C:1" becomes 43 00 3A 00 31
                    // 00.
                    byte[] computerIDBytes = new byte[computerIDStr.Length * 2];
                    for (int i = 0; i < computerIDChars.Length; i++)
                    {
                        computerIDBytes[(i*2)]= BitConverter.GetBytes(computerIDChars[i])[0];
                        computerIDBytes[(i*2)+1]= BitConverter.GetBytes(computerIDChars[i])[1];
                    }
                    // compute the MD5 hash and convert the result to a string
                    MD5 md5 = new MD5CryptoServiceProvider();
                    // MD5 gives 16 bytes, so removing the dashes leaves 32 uppercase hex
                    // characters.
                    machineId = BitConverter.ToString(md5.ComputeHash(computerIDBytes)).Replace("-","");
                }

                // return the result to the caller
                return machineId; 
            }
            
            // Storing the starting value or an empty string makes the next read query WMI and hash
            // again.
            set
            {
                machineId = value;
            }
        }
    }
}
