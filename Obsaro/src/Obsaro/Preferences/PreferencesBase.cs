/*
 * Keeps per-user preferences in the user's application-data registry key: the autosave flag and
 * folder, the log and import-log folders, an autorun result name, and the application version.
 * Construction records the running version and loads every value. When a value is absent it falls
 * back to a FileHelper default or a field initializer. It then compares the running version with
 * the stored previous one to set the first-run flags. SaveAllRegistrySettings writes the same
 * values back and, when closing, marks the running version as the previous one. Typed read and
 * write helpers convert colors, enums and numbers to and from their registry forms, and derived
 * classes can reuse them.
 */
using System;
using Microsoft.Win32;
using BelreLio;
using Obsaro.Util;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;

namespace Obsaro.Preferences
{
    public class PreferencesBase
    {
        #region Atributos

        private bool m_bIsFirstRunThisVersion;

        private bool m_bIsFirstRunNewVersion;

        public bool AutoSaveTest
        {
            get { return m_bAutoSaveTest; }
            set { m_bAutoSaveTest = value; }
        }

        public string AutoSaveFolder { get; set; }

        public string AutorunResultName
        {
            get { return m_sAutorunResultName; }
            set { m_sAutorunResultName = value; }
        }

        public string LogsFolder { get; set; }
        public string ImportLogsFolder { get; set; }

        /// <summary>
        /// Field initializers run before the constructor, so true is the default handed to the
        /// registry read when no AutoSaveTest value is stored.
        /// </summary>
        private bool m_bAutoSaveTest = true;
        private string m_sThisAppVersion = string.Empty;
        private string m_sPrevAppVersion = string.Empty;
        private string m_sAutorunResultName = string.Empty;

        public string ThisAppVersion
        {
            get { return m_sThisAppVersion; }
        }

        public string PrevAppVersion
        {
            get { return m_sPrevAppVersion; }
        }

        public bool IsFirstRunNewVersion
        {
            get { return m_bIsFirstRunNewVersion; }
        }

        public bool IsFirstRunThisVersion
        {
            get { return m_bIsFirstRunThisVersion; }
        }

        #endregion

        #region Metodos

        public PreferencesBase() 
        {

            // This must be set before loading, because LoadAllRegistrySettings compares it with
            // the stored previous version.
            m_sThisAppVersion = AttributesHelper.VersionString;
            // This virtual call runs from the constructor, so an override executes before the
            // derived class's constructor body has run.
            LoadAllRegistrySettings();

        }


        protected virtual void LoadAllRegistrySettings()
        {

            RRAutoSaveTest();
            RRAutoSavePath();
            RRImportLogsFolder();
            RRLogFolderPath();
            // The previous version has to be loaded before the two comparisons below use it.
            RRPrevAppVersion();
            RRAutorunResultName();
            
            // True on any difference. That includes a first run, where nothing is stored and the
            // previous version reads as an empty string, and a downgrade.
            m_bIsFirstRunThisVersion = (ThisAppVersion != PrevAppVersion);
            m_bIsFirstRunNewVersion = CheckFirstRunNewVersion();
        }

        /// <summary>
        /// Saves all values in the register. If bCloseKey == true then the previous version is
        /// updated to this version and the Registry Key is closed.
        /// </summary>
        /// <param name="bCloseKey"></param>
        public virtual void SaveAllRegistrySettings(bool bCloseKey)
        {
            RWAutoSaveTest();
            RWAutoSavePath();
            RWImportLogsFolder();
            RWLogFolderPath();
            RWThisAppVersion();
            RWAutorunResultName();
            // This first write stores the previous version as it was loaded. After the flush it is
            // overwritten below with the running version.
            if (bCloseKey)
                RWPrevAppVersion();
            // Flush commits the values written so far to the registry store before the key may be
            // closed.
            Application.UserAppDataRegistry.Flush();
            if (bCloseKey)
            {
                // From here PrevAppVersion equals ThisAppVersion, so the next start reads this
                // run's version as the previous one.
                m_sPrevAppVersion = m_sThisAppVersion;
                RWPrevAppVersion();
                Application.UserAppDataRegistry.Close();
            }
        }

        //----------------------------------------------------------------------------------//
        //                              Write/Read methods                                  //

        #region


        private void RWAutoSaveTest()
        {
            RegistryWrite("AutoSaveTest", m_bAutoSaveTest);
        }
        private void RRAutoSaveTest()
        {
            // RegistryRead's bool branch parses text. That matches what is stored, because
            // SetValue stores a bool as its ToString text, "True" or "False".
            m_bAutoSaveTest = (bool)RegistryRead("AutoSaveTest", m_bAutoSaveTest);
        }

        private void RWAutoSavePath()
        {
            RegistryWrite("AutoSavePath", AutoSaveFolder);
        }
        private void RRAutoSavePath()
        {
            AutoSaveFolder = (string)RegistryRead("AutoSavePath", FileHelper.DefaultPersonalAutosaveFolder);
        }

        private void RWAutorunResultName()
        {
            RegistryWrite("AutorunResultName", AutorunResultName);
        }
        private void RRAutorunResultName()
        {
            // The current field is the default, and it is empty unless set. A null field would
            // match none of RegistryRead's type branches, so the read would return null.
            AutorunResultName = (string)RegistryRead("AutorunResultName", m_sAutorunResultName);
        }

        private void RWImportLogsFolder()
        {
            RegistryWrite("ImportLogsFolder", ImportLogsFolder);
        }
        private void RRImportLogsFolder()
        {
            ImportLogsFolder = (string)RegistryRead("ImportLogsFolder", FileHelper.DefaultPersonalImportLogsFolder);
        }

        private void RWLogFolderPath()
        {
            RegistryWrite("LogFolderPath", LogsFolder);
        }
        private void RRLogFolderPath()
        {
            LogsFolder = (string)RegistryRead("LogFolderPath", FileHelper.DefaultPersonalLogsFolder);
        }

        private void RWThisAppVersion()
        {
            RegistryWrite("AppVersionThis", m_sThisAppVersion);
        }

        private void RWPrevAppVersion()
        {
            RegistryWrite("AppVersionPrev", m_sPrevAppVersion);
        }
        private void RRPrevAppVersion()
        {
            m_sPrevAppVersion = (string)RegistryRead("AppVersionPrev", string.Empty);
        }


        /// <summary>
        /// Writes under a subkey of oKeyBase, creating it when needed. Any exception is caught and
        /// ignored, so a failed write simply returns with nothing stored.
        /// </summary>
        protected void RegistryWrite(RegistryKey oKeyBase, string registryPath, string sKey, object oValue)
        {
            try
            {
                RegistryKey oKey = oKeyBase.CreateSubKey(registryPath, true);
                if (oKey == null)
                    return;

                switch (oValue)
                {
                    // Colors are stored as their 32-bit ARGB integer so RegistryRead can rebuild
                    // them with Color.FromArgb.
                    case Color color:
                        oKey.SetValue(sKey, color.ToArgb());
                        break;
                    case decimal _:
                        // Invariant formatting keeps the decimal separator a period whatever the
                        // user's culture, matching the invariant parse in RegistryRead.
                        oKey.SetValue(sKey, ((decimal)oValue).ToString(NumberFormatInfo.InvariantInfo));
                        break;
                    case double _:
                        oKey.SetValue(sKey, ((double)oValue).ToString(CultureInfo.InvariantCulture));
                        break;
                    default:
                        oKey.SetValue(sKey, oValue);
                        break;
                }
                oKey.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes a value in the application user registry key with the specified name.
        /// </summary>
        /// <param name="sKey"></param>
        /// <param name="oValue"></param>
        protected void RegistryWrite(string sKey, object oValue)
        {
            // Unlike the overload above, nothing here catches exceptions, so a failing SetValue
            // propagates to the caller.
            RegistryKey oKeyBase = Application.UserAppDataRegistry;
            if (oValue is Color)
            {
                oKeyBase.SetValue(sKey, ((Color)oValue).ToArgb());
            }
            else if (oValue is decimal)
            {
                oKeyBase.SetValue(sKey, ((decimal)oValue).ToString(NumberFormatInfo.InvariantInfo));
            }
            else if (oValue is double)
            {
                oKeyBase.SetValue(sKey, ((double)oValue).ToString(CultureInfo.InvariantCulture));
            }
            else if (oValue is float)
            {
                oKeyBase.SetValue(sKey, ((float)oValue).ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                // Other types go straight to SetValue: an int is stored as a DWORD, a string as
                // text, and other objects such as bool or enums as their ToString text.
                oKeyBase.SetValue(sKey, oValue);
            }
        }

        /// <summary>
        /// Reads a value from the registry and returns it as a object generic type
        /// </summary>
        /// <param name="sKey">Registry key</param>
        /// <param name="oDefaultValue">Default value which is returned when registry key is empty</param>
        /// <returns>Value from registry converted to a generic object</returns>
        protected object RegistryRead(string sKey, object oDefaultValue)
        {
            RegistryKey oKey = Application.UserAppDataRegistry;
            return RegistryRead(oKey, sKey, oDefaultValue);
        }

        /// <summary>
        /// The runtime type of oDefaultValue picks the conversion, so the default must have the
        /// type the caller casts to. A null default, or a type not listed below, returns null.
        /// </summary>
        protected object RegistryRead(RegistryKey oKey, string sKey, object oDefaultValue)
        {

            if (oDefaultValue is Color)
            {
                // The cast to int requires the stored value to be a DWORD, which is how
                // RegistryWrite stores colors.
                return Color.FromArgb((int)oKey.GetValue(sKey, ((Color)oDefaultValue).ToArgb()));
            }
            else if (oDefaultValue is Enum)
            {
                try
                {
                    // Enums are read back by member name. An unknown name or any parse failure
                    // falls back to the default.
                    return Enum.Parse(oDefaultValue.GetType(), this.GetStringValue(oKey, sKey, oDefaultValue));
                }
                catch
                {
                    return oDefaultValue;
                }
            }
            else if (oDefaultValue is int)
            {
                // The unboxing cast requires a DWORD value; a value stored as text would make it
                // throw.
                return (int)oKey.GetValue(sKey, oDefaultValue);
            }
            else if (oDefaultValue is bool)
            {
                // A missing value reads as the default's text, e.g. "True", which bool.Parse turns
                // back into true. Stored text other than a bool name makes Parse throw.
                return bool.Parse(this.GetStringValue(oKey, sKey, oDefaultValue));
            }
            else if (oDefaultValue is string)
            {
                return this.GetStringValue(oKey, sKey, oDefaultValue);
            }
            else if (oDefaultValue is decimal)
            {
                // The default is turned into invariant text first, so a missing value round-trips:
                // 1.5m becomes "1.5" and parses back to 1.5m.
                return decimal.Parse(this.GetStringValue(oKey, sKey, ((decimal)oDefaultValue).ToString(NumberFormatInfo.InvariantInfo)), NumberFormatInfo.InvariantInfo);
            }
            else if (oDefaultValue is float)
            {
                return float.Parse(this.GetStringValue(oKey, sKey, ((float)oDefaultValue).ToString(NumberFormatInfo.InvariantInfo)), NumberFormatInfo.InvariantInfo);
            }
            else if (oDefaultValue is double)
            {
                return double.Parse(this.GetStringValue(oKey, sKey, ((double)oDefaultValue).ToString(NumberFormatInfo.InvariantInfo)), NumberFormatInfo.InvariantInfo);
            }
            else if (oDefaultValue is System.Byte[])
            {
                return this.GetByteArrayValue(oKey, sKey, (byte[])oDefaultValue);
            }
            else
            {
                return null;
            }
        }

        private string GetStringValue(RegistryKey oKey, string sValueKey, object oDefaultValue)
        {
            // The cast assumes the stored value is text; the default is supplied in its ToString
            // form.
            return (string)oKey.GetValue(sValueKey, oDefaultValue.ToString());
        }

        private byte[] GetByteArrayValue(RegistryKey oKey, string sValueKey, byte[] abDefaultValue)
        {
            return (byte[])oKey.GetValue(sValueKey, abDefaultValue);
        }

        /// <summary>
        /// Checks if this version is greater than the previously run version.
        /// </summary>
        /// <returns> true if there is no previous version, the versions can not be compared
        /// or this version is greater than the previous one; otherwise false
        /// </returns>
        private bool CheckFirstRunNewVersion()
        {

            // No stored previous version counts as a new version.
            if (string.IsNullOrWhiteSpace(m_sPrevAppVersion))
            {
                return true;
            }

            string[] asThisAppVersion = m_sThisAppVersion.Split('.');
            string[] asPrevAppVersion = m_sPrevAppVersion.Split('.');

            // Versions with different part counts, e.g. "1.2" and "1.2.0", cannot be compared part
            // by part, so they count as new.
            if (asThisAppVersion.Length != asPrevAppVersion.Length)
            {
                return true;
            }

            for (int i = 0; i < asThisAppVersion.Length; i++)
            {
                // A part that is not an integer makes the versions incomparable, which also counts
                // as new.
                if (!int.TryParse(asThisAppVersion[i], out int iAVT))
                {
                    return true;
                }

                if (!int.TryParse(asPrevAppVersion[i], out int iAPV))
                {
                    return true;
                }

                // The first differing part decides. For "2.1.0" against a previous "2.0.5", part 0
                // is equal and part 1 has 1 > 0, so the result is true; swapped, it is false.
                if (iAPV != iAVT)
                {
                    return iAVT > iAPV;
                }
            }

            // Every part is equal, so this is the same version and not a new one.
            return false;
        }

        #endregion

        //                          End of Write/Read methods                               //
        //----------------------------------------------------------------------------------//

        #endregion

    }
}
