// Stand-in for LogicNP CryptoLicensing (LogicNP.CryptoLicensing.dll): the licence object, its
// storage and its licence service, as 004 Licensing calls them. The vendor's validation of signed
// licence codes and its licence server cannot be had: this stand-in validates nothing and always
// refuses. No status it returns is ever Valid, no serial is ever accepted, no deactivation is
// granted, and nothing in it can be set to pass. Storage (file or registry) and the manual
// activation encryption do their work for real.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace LogicNP.CryptoLicensing
{
    /// <summary>Where a licence code is kept between runs.</summary>
    public enum LicenseStorageMode
    {
        None,
        FileStorage,
        RegistryStorage,
        ToFile = FileStorage
    }

    /// <summary>The result of validating a licence code. The stand-in never returns Valid.</summary>
    public enum LicenseStatus
    {
        Valid = 0,
        InValid = 1,
        SignatureInvalid = 2,
        MachineCodeInvalid = 4,
        SerialCodeInvalid = 8,
        Expired = 16,
        UsageModeInvalid = 32,
        EvaluationlTampered = 64,
        UsageDaysExceeded = 128,
        UniqueUsageDaysExceeded = 256,
        ExecutionsExceeded = 512,
        EvaluationExpired = 1024,
        InstancesExceeded = 2048,
        RunTimeExceeded = 4096,
        CumulativeRunTimeExceeded = 8192,
        ServiceNotFound = 16384,
        CustomValidationFailed = 32768,
        LicenseServerMachineCodeInvalid = 65536,
        DateRollbackDetected = 131072,
        Deactivated = 262144,
        LocalTimeInvalid = 524288,
        RemoteTimeInvalid = 1048576,
        HostAssemblyDifferent = 2097152,
        StrongNameVerificationFailed = 4194304,
        DomainInvalid = 8388608,
        FeatureMissing = 16777216,
        ActivationFailed = 33554432,
        GenericFailure = 67108864,
        NotValidated = 134217728
    }

    /// <summary>The licence service's answer to a serial. The stand-in never returns Valid.</summary>
    public enum SerialValidationResult
    {
        Valid,
        Failed
    }

    public class CryptoLicense : IDisposable
    {
        private const string REGISTRY_KEY = @"Software\CryptoLicensing\Licenses";

        private string m_sValidationKey;

        public CryptoLicense(LicenseStorageMode eStorageMode, string sValidationKey)
        {
            StorageMode = eStorageMode;
            m_sValidationKey = sValidationKey ?? string.Empty;
        }

        public CryptoLicense(LicenseStorageMode eStorageMode, string sFileStoragePath, string sValidationKey)
            : this(eStorageMode, sValidationKey)
        {
            FileStoragePath = sFileStoragePath;
        }

        public CryptoLicense(string sLicenseCode, string sValidationKey)
            : this(LicenseStorageMode.None, sValidationKey)
        {
            LicenseCode = sLicenseCode;
        }

        public string LicenseCode { get; set; }

        public LicenseStorageMode StorageMode { get; set; }

        public string FileStoragePath { get; set; }

        /// <summary>
        /// No licence code can be verified here: an empty one is not validated, any other fails its
        /// signature check.
        /// </summary>
        public LicenseStatus Status
        {
            get { return string.IsNullOrEmpty(LicenseCode) ? LicenseStatus.NotValidated : LicenseStatus.SignatureInvalid; }
        }

        /// <summary>A serial is groups of capital letters and digits joined by dashes.</summary>
        public static bool IsSerial(string sCode)
        {
            if (string.IsNullOrEmpty(sCode) || sCode.IndexOf('-') < 0)
            {
                return false;
            }
            foreach (string sGroup in sCode.Split('-'))
            {
                if (sGroup.Length == 0)
                {
                    return false;
                }
                foreach (char c in sGroup)
                {
                    if (!((c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9')))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>Loads the stored licence code; false when none is stored.</summary>
        public bool Load()
        {
            string sCode = null;
            if (StorageMode == LicenseStorageMode.FileStorage)
            {
                if (!string.IsNullOrEmpty(FileStoragePath) && File.Exists(FileStoragePath))
                {
                    sCode = File.ReadAllText(FileStoragePath).Trim();
                }
            }
            else if (StorageMode == LicenseStorageMode.RegistryStorage)
            {
                using (RegistryKey oKey = Registry.CurrentUser.OpenSubKey(REGISTRY_KEY))
                {
                    sCode = oKey == null ? null : oKey.GetValue(RegistryValueName) as string;
                }
            }
            if (string.IsNullOrEmpty(sCode))
            {
                return false;
            }
            LicenseCode = sCode;
            return true;
        }

        public void Save()
        {
            if (StorageMode == LicenseStorageMode.FileStorage && !string.IsNullOrEmpty(FileStoragePath))
            {
                File.WriteAllText(FileStoragePath, LicenseCode ?? string.Empty);
            }
            else if (StorageMode == LicenseStorageMode.RegistryStorage)
            {
                using (RegistryKey oKey = Registry.CurrentUser.CreateSubKey(REGISTRY_KEY))
                {
                    oKey.SetValue(RegistryValueName, LicenseCode ?? string.Empty);
                }
            }
        }

        public void Remove()
        {
            if (StorageMode == LicenseStorageMode.FileStorage && !string.IsNullOrEmpty(FileStoragePath))
            {
                if (File.Exists(FileStoragePath))
                {
                    File.Delete(FileStoragePath);
                }
            }
            else if (StorageMode == LicenseStorageMode.RegistryStorage)
            {
                using (RegistryKey oKey = Registry.CurrentUser.OpenSubKey(REGISTRY_KEY, true))
                {
                    if (oKey != null)
                    {
                        oKey.DeleteValue(RegistryValueName, false);
                    }
                }
            }
        }

        /// <summary>Null when the licence service answers. The stand-in service always answers.</summary>
        public Exception PingLicenseService()
        {
            return null;
        }

        /// <summary>The licence service knows no serial: every one is refused.</summary>
        public SerialValidationResult GetLicenseFromSerial(string sSerial, string sUserData)
        {
            return SerialValidationResult.Failed;
        }

        /// <summary>The licence service grants no deactivation: no deactivation code (null).</summary>
        public string Deactivate()
        {
            return null;
        }

        /// <summary>No deactivation is ever recorded here, so there is none to delete.</summary>
        public void DeleteDeactivationRecord()
        {
        }

        /// <summary>No evaluation information is kept here, so there is none to reset.</summary>
        public void ResetEvaluationInfo()
        {
        }

        /// <summary>The user data signed into the licence: none, as no licence code is decoded here.</summary>
        public string UserData
        {
            get { return string.Empty; }
        }

        public bool IsEvaluationLicense()
        {
            return false;
        }

        public bool IsFeaturePresentEx(int iFeature)
        {
            return false;
        }

        public DateTime DateExpires
        {
            get { return DateTime.MaxValue; }
        }

        public bool HasDateExpires
        {
            get { return false; }
        }

        public short RemainingUsageDays
        {
            get { return short.MaxValue; }
        }

        /// <summary>Encrypts text (AES, key from the validation key), base64.</summary>
        public string EncryptString(string sText)
        {
            using (Aes oAes = Aes.Create())
            using (SHA256 oSha = SHA256.Create())
            {
                oAes.Key = oSha.ComputeHash(Encoding.UTF8.GetBytes(m_sValidationKey));
                oAes.GenerateIV();
                using (MemoryStream oMs = new MemoryStream())
                {
                    oMs.Write(oAes.IV, 0, oAes.IV.Length);
                    using (CryptoStream oCs = new CryptoStream(oMs, oAes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] aBytes = Encoding.UTF8.GetBytes(sText ?? string.Empty);
                        oCs.Write(aBytes, 0, aBytes.Length);
                    }
                    return Convert.ToBase64String(oMs.ToArray());
                }
            }
        }

        /// <summary>A code for this machine: a hash of its name, user domain and processor count.</summary>
        public string GetLocalMachineCodeAsString()
        {
            string sMachine = string.Format("{0}|{1}|{2}", Environment.MachineName, Environment.UserDomainName, Environment.ProcessorCount);
            using (SHA1 oSha = SHA1.Create())
            {
                return Convert.ToBase64String(oSha.ComputeHash(Encoding.UTF8.GetBytes(sMachine)));
            }
        }

        public void Dispose()
        {
        }

        private string RegistryValueName
        {
            get
            {
                using (SHA1 oSha = SHA1.Create())
                {
                    return BitConverter.ToString(oSha.ComputeHash(Encoding.UTF8.GetBytes(m_sValidationKey))).Replace("-", "");
                }
            }
        }
    }
}
