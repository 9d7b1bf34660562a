/*
 * Derives a machine fingerprint and checks unlock and module keys against it, with the license
 * persisted as XML through Load and Save. MachineId mixes a network adapter address and a drive
 * identifier into one int and caches it in a static field. isOk rebuilds the expected key from
 * that id, managerId and the salt embedded in unlockKey. UnlockCode produces keys in that same
 * form. Modules decrypts modulesKey once, with a password derived from the same inputs, and
 * HasModule consults it only when isOk holds. Set name and moduleKey before the first HasModule
 * call, because managerId and the module set feed those results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using BaseLibNet2020;

namespace TeltaZo
{
#region >>> SIMPLE LICENSING <<<

[Serialize("License", null, true, Int32.MaxValue, false, 0, false, false, false)]
public class SimpleProtection
{
    #region S.L

    /// <summary>
    /// used by managers to identify them selves
    /// </summary>
    int managerId = 0;

    /// <summary>
    /// local machine id
    /// </summary>
    private static int cachedMachineId;

    [Serialize("UnlockKey", null, true, Int32.MaxValue, false, 0, false, false, false)]
    public string unlockKey;
    [Serialize("ModulesKey", null, true, Int32.MaxValue, false, 0, false, false, false)]
    string modulesKey;
    /// <summary>
    /// Lazily filled by Modules and never reset, so changing moduleKey after the first read has no
    /// effect on this set.
    /// </summary>
    HashSet<string> modules = null;    // не вимагає серіалізації. Загружається динамічно

    public bool useNetwork;
    public bool useBootHdd;

    [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
    private static extern long GetVolumeInformation(string rootPathName, StringBuilder volumeNameBuffer, uint volumeNameSize, ref uint volumeSerialNumber, ref uint maximumComponentLength, ref uint fileSystemFlags, StringBuilder fileSystemNameBuffer, uint fileSystemNameSize);

    public SimpleProtection() {
        DateTime now = DateTime.Now;
        managerId = (int)now.Ticks;
        useNetwork = ConfigStream.UncheckDisk(7876) != 0;
    }

    /// <summary>
    /// Builds the set once. It splits modulesKey into tokens and parses each token as a number in
    /// the base given by ConfigStream. It turns the bytes back into a UTF-16 string and decrypts
    /// that with a password built from managerId and MachineId in the same way as ModulesToCode. It
    /// then splits the result into names. A null or empty modulesKey yields an empty set.
    /// </summary>
    private HashSet<string> Modules {
        get {
            if (modules == null) {
                modules = new HashSet<string>();
                if (!string.IsNullOrEmpty(modulesKey)) {
                    int machine = MachineId(useNetwork, useBootHdd);
                    int seed = ConfigStream.UncheckDisk(7540) + (managerId ^ machine ^ ConfigStream.UncheckDisk(7544));
                    string password = seed.ToString();
                    // The separator array and every loop bound come from ConfigStream values, so
                    // the split must match the hyphenated text that BitConverter.ToString emits in
                    // ModulesToCode.
                    char[] byteSeparators = new char[ConfigStream.UncheckDisk(7548)];
                    byteSeparators[ConfigStream.UncheckDisk(7552)] = (char)ConfigStream.UncheckDisk(7556);
                    string[] hexBytes = modulesKey.Split(byteSeparators);
                    byte[] data = new byte[hexBytes.Length];
                    for (int i = ConfigStream.UncheckDisk(7560) ; i < hexBytes.Length ; i += ConfigStream.UncheckDisk(7568)) {
                        data[i] = Convert.ToByte(hexBytes[i], ConfigStream.UncheckDisk(7564));
                    }
                    string decoded = DockingPaneToken.UncheckDisk(Encoding.Unicode.GetString(data), password);
                    char[] moduleSeparators = new char[ConfigStream.UncheckDisk(7572)];
                    moduleSeparators[ConfigStream.UncheckDisk(7576)] = (char)ConfigStream.UncheckDisk(7580);
                    string[] names = decoded.Split(moduleSeparators);

                    for (int j = ConfigStream.UncheckDisk(7584) ; j < names.Length ; j += ConfigStream.UncheckDisk(7588)) {
                        string moduleName = names[j];
                        modules.Add(moduleName);
                    }
                }
            }
            return modules;
        }
    }


    /// <summary>
    /// Write-only. It hashes the transformed name into managerId, so keys made by UnlockCode and
    /// ModulesToCode only match when the same name was set on both sides.
    /// </summary>
    public string name { set { managerId = ControlConverter.UncheckDisk(EmulatorLayout.UncheckDisk(value)); } }

    /// <summary>
    /// Accepts unlockKey only when it equals the text UnlockCode would produce for this machine
    /// with the salt the key carries. For example, salt 5 and MachineId^managerId of 3 give 3^5=6,
    /// so on a little-endian platform the key must read "05-00-00-00" plus the separator plus
    /// "06-00-00-00".
    /// </summary>
    public bool isOk {
        get {
            // if key is not set
            if (string.IsNullOrEmpty(unlockKey))
                return ConfigStream.UncheckDisk(7592) != 0;
            else {
                // check the key length
                if ((unlockKey.Length + ConfigStream.UncheckDisk(7596)) / ConfigStream.UncheckDisk(7600) != ConfigStream.UncheckDisk(7604)) {
                    return ConfigStream.UncheckDisk(7608) != 0;
                }
                byte[] bytes = new byte[ConfigStream.UncheckDisk(7612)];

                // Each hex pair sits at a fixed stride in the key; the first group of pairs
                // rebuilds the salt as an int.
                for (int i = ConfigStream.UncheckDisk(7616) ; i < ConfigStream.UncheckDisk(7636) ; i += ConfigStream.UncheckDisk(7632)) {
                    string part = unlockKey.Substring(i * ConfigStream.UncheckDisk(7620), ConfigStream.UncheckDisk(7624));
                    bytes[i] = (byte)Convert.ToInt32(part, ConfigStream.UncheckDisk(7628));
                }

                int salt = BitConverter.ToInt32(bytes, ConfigStream.UncheckDisk(7640));
                for (int j = ConfigStream.UncheckDisk(7644) ; j < ConfigStream.UncheckDisk(7668) ; j += ConfigStream.UncheckDisk(7664)) {
                    string part = unlockKey.Substring((j + ConfigStream.UncheckDisk(7648)) * ConfigStream.UncheckDisk(7652), ConfigStream.UncheckDisk(7656));
                    bytes[j] = (byte)Convert.ToInt32(part, ConfigStream.UncheckDisk(7660));
                }
                int @if = BitConverter.ToInt32(bytes, ConfigStream.UncheckDisk(7672));
                // The whole key is rebuilt and compared as a string, so case, separators and byte
                // order must match BitConverter.ToString output exactly.
                return BitConverter.ToString(BitConverter.GetBytes(salt)) + AddinStream.UncheckDisk(1320) + BitConverter.ToString(BitConverter.GetBytes(MachineId(useNetwork, useBootHdd) ^ managerId ^ salt)) == unlockKey;
            }
        }
    }

    /// <summary>
    /// Hyphenated hex of the raw machine id, in platform byte order. This is the value that feeds
    /// UnlockCode(machineId) when a key is issued.
    /// </summary>
    public string key { get { return BitConverter.ToString(BitConverter.GetBytes(MachineId(useNetwork, useBootHdd))); } }


    public string moduleKey {
        get {
            return modulesKey;
        }
        set {
            modulesKey = value;
        }
    }

    /// <summary>
    /// Picks a salt seeded from the clock, then emits the salt bytes, the separator and the bytes
    /// of machineId^managerId^salt. isOk later reverses this by reading the salt back out of the
    /// key.
    /// </summary>
    public string UnlockCode(int machineId) {
        DateTime now = DateTime.Now;

        int salt = new Random((int)now.Ticks).Next(ConfigStream.UncheckDisk(7676), ConfigStream.UncheckDisk(7680));
        return BitConverter.ToString(BitConverter.GetBytes(salt)) + AddinStream.UncheckDisk(1320) + BitConverter.ToString(BitConverter.GetBytes(machineId ^ managerId ^ salt));
    }

    /// <summary>
    /// When the key check fails, this returns the fallback value from ConfigStream without reading
    /// modulesKey at all.
    /// </summary>
    public bool HasModule(string module) {
        if (isOk)
            return Modules.Contains(module);
        else
            return ConfigStream.UncheckDisk(7684) != 0;
    }

    /// <summary>
    /// Combines a seed from ConfigStream, the hashed MAC address when useNetwork is set, and the
    /// hashed drive id. A zero result is swapped for a fallback so that the cache test can tell
    /// "computed" from "unset". Later calls return the cached value even when they pass different
    /// flags.
    /// </summary>
    internal static int MachineId(bool useNetwork, bool useBootHdd) {
        if (SimpleProtection.cachedMachineId == 0) {
            string driveId = GetDriveId(useBootHdd);
            SimpleProtection.cachedMachineId = ConfigStream.UncheckDisk(7688);
            if (useNetwork) { SimpleProtection.cachedMachineId ^= ControlConverter.UncheckDisk(GetMacAddress()); }
            SimpleProtection.cachedMachineId ^= ControlConverter.UncheckDisk(driveId);
            if (SimpleProtection.cachedMachineId == 0) {
                SimpleProtection.cachedMachineId = ConfigStream.UncheckDisk(7692);
            }
        }
        return SimpleProtection.cachedMachineId;
    }

    /// <summary>
    /// Unlike MachineId, this always mixes in the MAC address and returns the absolute value.
    /// Math.Abs throws OverflowException if the cached value is int.MinValue.
    /// </summary>
    public static int MachineIdv2(bool useNetwork = true, bool useBootHdd = false) {
        if (SimpleProtection.cachedMachineId == 0) {
            string driveId = GetDriveId(useBootHdd);
            SimpleProtection.cachedMachineId = ConfigStream.UncheckDisk(7696);
            SimpleProtection.cachedMachineId ^= ControlConverter.UncheckDisk(GetMacAddress());
            SimpleProtection.cachedMachineId ^= ControlConverter.UncheckDisk(driveId);
            if (SimpleProtection.cachedMachineId == 0) {
                SimpleProtection.cachedMachineId = ConfigStream.UncheckDisk(7700);
            }
        }
        return Math.Abs(SimpleProtection.cachedMachineId);
    }
    /// <summary>
    /// The drive preference comes from ConfigStream rather than from a parameter. This version
    /// shares the same cache, so its result depends on which variant ran first.
    /// </summary>
    public static int MachineIdv3(bool useNetwork = true) {
        if (SimpleProtection.cachedMachineId == 0) {
            string driveId = GetDriveId(ConfigStream.UncheckDisk(7708) != 0);
            SimpleProtection.cachedMachineId = ConfigStream.UncheckDisk(7704);
            if (useNetwork) {
                SimpleProtection.cachedMachineId ^= ControlConverter.UncheckDisk(GetMacAddress());
            }
            SimpleProtection.cachedMachineId ^= ControlConverter.UncheckDisk(driveId);
            if (SimpleProtection.cachedMachineId == 0) {
                SimpleProtection.cachedMachineId = ConfigStream.UncheckDisk(7712);
            }
        }
        return Math.Abs(SimpleProtection.cachedMachineId);
    }
    /// <summary>
    /// Returns null for an empty list. It joins the names with a trailing comma, encrypts the text
    /// with the seed-derived password, and renders the UTF-16 bytes as hyphenated hex, which
    /// Modules parses back.
    /// </summary>
    public string ModulesToCode(int machineId, List<string> vModules) {
        if (vModules.Count == 0)
            return null;

        string s = string.Empty;

        foreach (string module in vModules)
            s = s + module + ",";

        int seed = ConfigStream.UncheckDisk(7716) + (managerId ^ machineId ^ ConfigStream.UncheckDisk(7720));
        string password = seed.ToString();
        return BitConverter.ToString(Encoding.Unicode.GetBytes(ActionToken.UncheckDisk(s, password)));
    }



    // ---------------------------

    /// <summary>
    /// Returns the mac address of the first suitable network interface found
    /// </summary>
    private static string GetMacAddress() {
        // Returns an empty string when no adapter passes every filter, and that empty string is
        // then hashed into the machine id.
        string address = string.Empty;
        long speed = ConfigStream.UncheckDisk(7724);
        NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
        // Two interface types are skipped, along with adapters whose speed does not exceed the
        // starting threshold and addresses shorter than the minimum length. The first adapter to
        // pass wins because of the break.
        for (int i = ConfigStream.UncheckDisk(7728) ; i < interfaces.Length ; i += ConfigStream.UncheckDisk(7744)) {
            NetworkInterface adapter = interfaces[i];
            string physical = adapter.GetPhysicalAddress().ToString();
            if ((int)adapter.NetworkInterfaceType != ConfigStream.UncheckDisk(7732)) {
                if ((int)adapter.NetworkInterfaceType != ConfigStream.UncheckDisk(7736)) {
                    if (adapter.Speed > speed) {
                        if (!string.IsNullOrEmpty(physical)) {
                            if (physical.Length >= ConfigStream.UncheckDisk(7740)) {
                                speed = adapter.Speed;
                                address = physical;
                                break;
                            }
                        }
                    }
                }
            }
        }
        return address;
    }


    // -------------------
    private static string GetBootDiskSerial() {
        // Any exception anywhere, including a missing UUID property or an index beyond the string,
        // returns null.
        try {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from Win32_ComputerSystemProduct");
            string uuid = "";
            string serial = null;

            // If several products are reported, the last UUID wins.
            foreach (ManagementBaseObject wmi in searcher.Get()) {
                uuid = wmi["UUID"].ToString();
            }

            // One or two characters after a marker in the UUID are read as a number, and that
            // number selects which disk is queried.
            int position = AspectProvider.UncheckDisk(uuid, AddinStream.UncheckDisk(6257)) + ConfigStream.UncheckDisk(7748);
            string number = uuid[position].ToString();
            if (GroupSettings.UncheckDisk(uuid[position + ConfigStream.UncheckDisk(7752)]))
                number = number + uuid[position + ConfigStream.UncheckDisk(7756)].ToString();

            int index = ContextCollection.UncheckDisk(number);
            foreach (ManagementObject disk in new ManagementObjectSearcher(AddinStream.UncheckDisk(6274) + index.ToString()).Get()) {
                // The last related object's DeviceID wins; serial stays null if none is found.
                foreach (ManagementBaseObject media in disk.GetRelated(AddinStream.UncheckDisk(6359))) {
                    serial = media["DeviceID"].ToString();
                }
            }
            return serial;
        } catch {
            return null;
        }
    }

    /// <summary>
    /// Returns the boot disk key first when preferBootDisk is set and that key is non-empty.
    /// Otherwise it lists WMI drives and returns the chosen drive's letter, a separator and its id.
    /// With no drives listed, it falls back to the boot key, then throws.
    /// </summary>
    private static string GetDriveId(bool preferBootDisk)
    {
        List<DriveEntry> drives;
        string key;

        if (preferBootDisk)
        {
            key = GetBootDiskKey();
            if (!string.IsNullOrEmpty(key))
                return key;
        }

        drives = new List<DriveEntry>();
        // Exceptions are swallowed. A drive with a null DriveLetter or Description throws inside
        // ToString and ends the loop, leaving only the drives added before it.
        try
        {
            foreach (ManagementObject drive in new ManagementObjectSearcher(AddinStream.UncheckDisk(6423)).Get())
            {
                object id = drive["DeviceID"];
                if (id == null)
                    id = drive["VolumeSerialNumber"];
                // When neither DeviceID nor VolumeSerialNumber exists, the id becomes a hash of a
                // fixed list of drive properties concatenated; null properties add nothing to the
                // text.
                if (id == null)
                {
                    string[] parts = new string[ConfigStream.UncheckDisk(7760)];
                    parts[ConfigStream.UncheckDisk(7764)] = string.Empty;
                    parts[ConfigStream.UncheckDisk(7768)] = drive[AddinStream.UncheckDisk(6561)]?.ToString();
                    parts[ConfigStream.UncheckDisk(7772)] = drive[AddinStream.UncheckDisk(6576)]?.ToString();
                    parts[ConfigStream.UncheckDisk(7776)] = drive[AddinStream.UncheckDisk(6605)]?.ToString();
                    parts[ConfigStream.UncheckDisk(7780)] = drive[AddinStream.UncheckDisk(6622)]?.ToString();
                    parts[ConfigStream.UncheckDisk(7784)] = drive["UUID"]?.ToString();
                    parts[ConfigStream.UncheckDisk(7788)] = drive[AddinStream.UncheckDisk(6647)]?.ToString();
                    parts[ConfigStream.UncheckDisk(7792)] = drive[AddinStream.UncheckDisk(6668)]?.ToString();
                    parts[ConfigStream.UncheckDisk(7796)] = drive[AddinStream.UncheckDisk(6691)]?.ToString();
                    parts[ConfigStream.UncheckDisk(7800)] = drive[AddinStream.UncheckDisk(6722)]?.ToString();
                    parts[ConfigStream.UncheckDisk(7804)] = drive[AddinStream.UncheckDisk(6731)]?.ToString();
                    parts[ConfigStream.UncheckDisk(7808)] = drive[AddinStream.UncheckDisk(6760)]?.ToString();
                    parts[ConfigStream.UncheckDisk(7812)] = drive[AddinStream.UncheckDisk(6781)]?.ToString();
                    parts[ConfigStream.UncheckDisk(7816)] = drive[AddinStream.UncheckDisk(6806)]?.ToString();
                    parts[ConfigStream.UncheckDisk(7820)] = drive[AddinStream.UncheckDisk(6829)]?.ToString();
                    id = ControlConverter.UncheckDisk(string.Concat(parts));
                }

                DriveEntry entry = new DriveEntry
                {
                    Letter = drive["DriveLetter"].ToString(),
                    Description = drive["Description"].ToString(),
                    Id = id.ToString()
                };

                drives.Add(entry);
            }
        }
        catch
        {
        }

        if (drives.Count == 0)
        {
            key = GetBootDiskKey();
            if (!string.IsNullOrEmpty(key))
                return key;
            throw ProjectProvider.UncheckDisk(AddinStream.UncheckDisk(6902));
        }

        // The index comes from ConfigStream, so the choice depends on WMI enumeration order.
        DriveEntry first = drives[ConfigStream.UncheckDisk(7824)];
        return first.Letter + AddinStream.UncheckDisk(3197) + first.Id;
    }
    /// <summary>
    /// Never returns null. A missing file or any read failure yields a fresh instance with a new
    /// tick-based managerId.
    /// </summary>
    public static SimpleProtection Load(string filename)
    {
        SimpleProtection license = null;
        try
        {
            if (System.IO.File.Exists(filename))
                license = SerializeXmlReader.ReadFromFile<SimpleProtection>(filename, AddinStream.UncheckDisk(6949));
        }
        catch
        {
        }
        if (license == null)
            license = new SimpleProtection();
        return license;
    }

    public void Save(string filename)
    {
        SerializeXmlReader.WriteToFile(filename, AddinStream.UncheckDisk(6949), this, ConfigStream.UncheckDisk(7828) != 0, ConfigStream.UncheckDisk(7832) != 0);
    }

    // ---------------------------

    public static string cpuId {
        // Reads only the first processor returned; a null ProcessorId or no processor gives an
        // empty string.
        get {
            foreach (ManagementObject processor in new ManagementObjectSearcher(AddinStream.UncheckDisk(6964)).Get()) {
                object id = processor["ProcessorId"];
                if (id == null) {
                    return string.Empty;
                } else
                    return id.ToString();
            }
            return string.Empty;
        }
    }

    public static string bootDriveId {
        get {
            return GetDriveId(ConfigStream.UncheckDisk(7836) != 0);
        }
    }

    /// <summary>
    /// Hash of the drive id, so it may throw when GetDriveId finds no drives and no boot key.
    /// </summary>
    public static int hddId {
        get {
            return ControlConverter.UncheckDisk(GetDriveId(ConfigStream.UncheckDisk(7840) != 0));
        }
    }

    public static string macAddress {
        get {
            return GetMacAddress();
        }
    }


    // -----------------------------
    private static uint GetVolumeSerial(char drive)
    {
        // The root path is the drive letter plus a suffix from AddinStream, as
        // GetVolumeInformation expects a root directory.
        string rootPath = drive.ToString() + AddinStream.UncheckDisk(7046);
        uint serialNumber = (uint)ConfigStream.UncheckDisk(7844);
        uint maxComponentLength = (uint)ConfigStream.UncheckDisk(7848);
        StringBuilder volumeName = new StringBuilder(ConfigStream.UncheckDisk(7852));
        uint flags = (uint)ConfigStream.UncheckDisk(7856);
        StringBuilder fileSystemName = new StringBuilder(ConfigStream.UncheckDisk(7860));

        try {
            // A zero return from the Win32 call, or any exception, yields a ConfigStream value
            // instead of the serial.
            if (GetVolumeInformation(rootPath, volumeName, (uint)volumeName.Capacity, ref serialNumber, ref maxComponentLength, ref flags, fileSystemName, (uint)fileSystemName.Capacity) == 0L) {
                return (uint)ConfigStream.UncheckDisk(7864);
            }
        } catch {
            return (uint)ConfigStream.UncheckDisk(7868);
        }

        return serialNumber;
    }

    internal static string GetBootDiskKey()
    {
        // The drive letter is a character taken at a ConfigStream index from the string DomainSet
        // returns.
        uint volumeSerial = GetVolumeSerial(DomainSet.UncheckDisk()[ConfigStream.UncheckDisk(7872)]);
        string diskSerial = GetBootDiskSerial();
        string serial = (diskSerial == null) ? null : diskSerial.ToUpperInvariant();
        // Returns null only when both sources are empty. Otherwise the upper-cased disk serial is
        // followed by the decimal volume serial, so a null serial with volume 1234 gives "1234".
        if (string.IsNullOrEmpty(serial) && volumeSerial == 0u)
            return null;
        return serial + volumeSerial.ToString();
    }

    /// <summary>
    /// Holds one WMI drive row so that GetDriveId can pick an entry after enumeration ends.
    /// </summary>
    private class DriveEntry
    {
        public string Letter { get; set; }
        public string Description { get; set; }
        public string Id { get; set; }
    }
    // -----------------------------

    #endregion
}

#endregion >>>

}
