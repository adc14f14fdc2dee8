/*
 * Carries update status and collects version data from the connected device: UpdateProgress pairs
 * a stage with an optional message, and TargetVersion reads model name, firmware, zip-code,
 * city-name and HPDB versions. GetVersions fills the fields; Merge can then raise the firmware
 * version from a FileVersions source.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Calvelin
{
    public class UpdateProgress
    {
        public UpdateStage Stage;
        public string Message;

        public UpdateProgress(UpdateStage Stage, string Message)
        {
            this.Stage = Stage;
            this.Message = Message;
        }

        public UpdateProgress(UpdateStage Stage)
        {
            this.Stage = Stage;
            this.Message = null;
        }
    }


public class TargetVersion
{
    public string ModelName;

    public FirmVersion ScnVersion = new FirmVersion();
    public FirmVersion ZipVersion = new FirmVersion();
    public FirmVersion CityVersion = new FirmVersion();

    public DateTime HpdbVersion = new DateTime();
    
    public void GetVersions()
    {
        FileHpInfo hp = new FileHpInfo(null);

        // If loading fails, ModelName stays null and the three versions keep their freshly
        // constructed defaults.
        if (hp.LoadFromHomePatrol(SntlFile.GetTargetRootDirName()))
        {
            ModelName = hp.BuyerName;

            ScnVersion = hp.HpiFirmwareVersion.Version;
            ZipVersion = hp.HpiZipCodesVersion.Version;
            CityVersion = hp.HpiCityNamesVersion.Version;
        }

        string hpdb_dir = SntlFile.GetTargetHpdbDirName();
        SntlFileHeader snt = new SntlFileHeader(SntlFileType.Hpdb_Config);

        string file_name = hpdb_dir + @"\hpdb.cfg";
        if (File.Exists(file_name))
        {
            snt.ReadFile(file_name);
        }
        // Assigned even when hpdb.cfg is absent, taking the unread header's TimeStamp.
        HpdbVersion = snt.TimeStamp;
    }
    public void Merge(FileVersions sd)
    {
        // Only the firmware version is merged; zip, city and HPDB versions are left untouched.
        ScnVersion = compare_to_obj(ScnVersion, sd.ScnFile);
    }

    /// <summary>
    /// Returns the newer version: b's when a is null or compares lower, otherwise a; null only if
    /// both are null.
    /// </summary>
    private FirmVersion compare_to_obj(FirmVersion a, HpFirmwareElement b)
    {
        if (a == null)
        {
            if (b != null)
            {
                a = b.Version;
            }
            else
            {
                return a;
            }
        }
        else
        {
            if (b != null && a.CompareTo(b.Version) < 0) a = b.Version;
        }

        return a;
    }
}

}
