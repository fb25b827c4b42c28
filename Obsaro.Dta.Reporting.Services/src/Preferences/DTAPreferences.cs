/*
 * Holds the user's test and display preferences in memory and loads them from, and saves them to,
 * the Windows registry. A constructor first locates a key through FindKeyRoot. It tries the
 * per-version subkey from ConstructSubkey and then an older fixed key, each under CurrentUser
 * before LocalMachine, and creates the new subkey if nothing is found. GetRegistryValues then
 * replaces the field defaults with whatever values that key holds, using different value names and
 * text formats for the older key. Saving always writes the current fields under CurrentUser in the
 * new format, so loading from the older key and then saving moves the settings into the new one.
 */
using System;
using System.Reflection;
using System.Collections.Specialized;
using Microsoft.Win32;
using Obsaro.SFRA6DataModel;
using Obsaro.Infrastructure;

namespace Obsaro.Dta.Reporting.Services.Preferences
{
    public class DTAPreferences
    {

        //Private Data Memebers

        private string m_sCompany = String.Empty;
        /// <summary>
        /// Field initializers run before any constructor body, so these values are in place when
        /// loading starts and serve as the fallbacks RegistryRead returns for missing values; the
        /// three enum fields without initializers start at their enum's zero value.
        /// </summary>
        private EDataEntryMode m_eDataEntryMode;
        private ELineFrequency m_eFrequency;
        private bool m_bUseTemperatureProbe = true;
        private bool m_bAskTestedBy = true;
        private bool m_bEnableAddLocation = false;
        private EFilenameBasis m_eFilenameBasis ;
        private double m_dTestkV = 10.00;
        private double m_dExternalCapacitance = 1000.00;
        private double m_dCapacitorPowerFactor = 0.50;
        private ECurrentAttenuation m_eCurrentAttenuation = ECurrentAttenuation.MilliVolts_Per_Amp;
        private string m_sPhaseA_Designation ="A";
        private string m_sPhaseB_Designation = "B";
        private string m_sPhaseC_Designation = "C";
        private bool m_bAlwaysConfirmExit = true;
        private bool m_bShowMeatballOnLastFormClose = true;
        //Public Properties

        public string Company
        {
            get { return m_sCompany; }
            set { m_sCompany = value; }
        }

        public EDataEntryMode DataEntryMode
        {
            get { return m_eDataEntryMode; }
            set { m_eDataEntryMode = value; }
        }
        public ELineFrequency Frequency
        {
            get { return m_eFrequency; }
            set { m_eFrequency = value; }
        }

        public bool UseTemperatureProbe
        {
            get { return m_bUseTemperatureProbe; }
            set { m_bUseTemperatureProbe = value; }
        }

        public bool AskTestedBy
        {
            get { return m_bAskTestedBy; }
            set { m_bAskTestedBy = value; }
        }

        public bool EnableAddLocation
        {
            get { return m_bEnableAddLocation; }
            set { m_bEnableAddLocation = value; }
        }

        public EFilenameBasis FilenameBasis
        {
            get { return m_eFilenameBasis; }
            set { m_eFilenameBasis = value; }
        }

        public double TestkV
        {
            get { return m_dTestkV; }
            set { m_dTestkV = value; }
        }

        public double ExternalCapacitance
        {
            get { return m_dExternalCapacitance; }
            set { m_dExternalCapacitance = value; }
        }

        public double CapacitorPowerFactor
        {
            get { return m_dCapacitorPowerFactor; }
            set { m_dCapacitorPowerFactor = value; }
        }

        public ECurrentAttenuation CurrentAttenuation
        {
            get { return m_eCurrentAttenuation; }
            set { m_eCurrentAttenuation = value; }
        }

        public string PhaseA_Designation
        {
            get { return m_sPhaseA_Designation; }
            set { m_sPhaseA_Designation = value; }
        }

        public string PhaseB_Designation
        {
            get { return m_sPhaseB_Designation; }
            set { m_sPhaseB_Designation = value; }
        }

        public string PhaseC_Designation
        {
            get { return m_sPhaseC_Designation; }
            set { m_sPhaseC_Designation = value; }
        }

        public bool AlwaysConfirmExit
        {
            get { return m_bAlwaysConfirmExit; }
            set { m_bAlwaysConfirmExit = value; }
        }

        public bool ShowMeatballOnLastFormClose
        {
            get { return m_bShowMeatballOnLastFormClose; }
            set { m_bShowMeatballOnLastFormClose = value; }
        }


        // Constructors
        public DTAPreferences()
        {
            // Find the registry hive
            bool bOldHive = false;
            // FindKeyRoot returns null when no subkey can be built or every lookup and the create
            // fail. GetRegistryValues then throws on its first read, catches it and leaves every
            // field at its initial value. Its bool result is discarded, so a failed load looks the
            // same as a load of defaults.
            RegistryKey oReg = FindKeyRoot("", out bOldHive);

            // Load it into our internal data
            GetRegistryValues(oReg, bOldHive);
        }

        /// <summary>
        /// Rebuilds the path from the assembly attributes instead of reusing the key found at load.
        /// It therefore writes to the new-format CurrentUser path even when the values came from
        /// LocalMachine or the older key.
        /// </summary>
        public bool SavePreferencesToRegistry()
        {
            // Create the key
            string sSubKey = ConstructSubkey();
            return WriteConfigParamsToRegistry(sSubKey);
        }

        /// <summary>
        /// A non-empty sSubstituteSubKey replaces the built path for the first two lookups and for
        /// the key created when nothing is found. An empty string behaves like the parameterless
        /// constructor, and null throws when FindKeyRoot reads its Length.
        /// </summary>
        public DTAPreferences(string sSubstituteSubKey)
        {
            // Find the registry hive
            bool bOldHive = false;
            RegistryKey oReg = FindKeyRoot(sSubstituteSubKey, out bOldHive);

            // Load it into our internal data
            GetRegistryValues(oReg, bOldHive);
        }


        /// <summary>
        /// Writes under CurrentUser at the given subkey. Nothing here remembers the substitute used
        /// at construction, so pass it again to save back where the values were read.
        /// </summary>
        public bool SavePreferencesToRegistry(string sSubkey)
        {
            // Create the key
            return WriteConfigParamsToRegistry(sSubkey);
        }

        // These next few pieces get the current assembly version info from the system
        // using the reflection interface.
        // Here are the steps
        //    1. Check the reg for the current key.  If found.  Use those values.
        //    2. Else, check the reg for the old key.  If Found, use those values
        //    3. Else, Create the new key.  With empty values.

        private RegistryKey FindKeyRoot(string sSubstituteSubKey, out bool bOldHive)
        {
            // Local Data Members
            RegistryKey oReg = null;
            string sSubKey = string.Empty;
            // Set true only when one of the two older-key lookups succeeds; GetRegistryValues uses
            // it to choose the older value names and text formats.
            bOldHive = false;

            // Create the new key descriptor from the assembly version info or use the derived sub-key
            if (sSubstituteSubKey.Length != 0)
            {
                sSubKey = sSubstituteSubKey;
            }
            else
            {
                sSubKey = ConstructSubkey();
                // We have to return here if 'sSubKey' is blank because our subsequent attempts to find a registry hive
                // rely upon it not being blank (blank implies we are trying to CREATE a new hive we are writing into
                // using our knowledge of the build environment)
                if (sSubKey.Length == 0)
                {
                    return oReg;
                }
            }

            // First time, try the fully qualified version info
            try
            {
                // look in current user first
                oReg = Registry.CurrentUser;
                // OpenSubKey with writable false gives a read-only handle and returns null, not an
                // exception, when the subkey is absent, so the null check below is what moves the
                // search on; the catch covers failures such as denied access.
                oReg = oReg.OpenSubKey(sSubKey, false);
            }
            catch (Exception)
            {
                oReg = null;
            }

            // See if we found it
            if (oReg != null)
            {
                // We found it, return the key
                return oReg;
            }

            // Next, try the fully qualified in the local machine
            try
            {
                oReg = Registry.LocalMachine;
                // Reached only when CurrentUser lacks the new-format subkey, so a per-user copy
                // always takes precedence over a machine-wide one.
                oReg = oReg.OpenSubKey(sSubKey, false);
            }
            catch (Exception)
            {
                oReg = null;
            }

            // See if we found it
            if (oReg != null)
            {
                // We found it, return the key
                return oReg;
            }

            // If not found, check under the old hive
            try
            {
                // We look in the user hive first
                oReg = Registry.CurrentUser;
                // The older key is a fixed path not tied to the assembly version. It is tried only
                // after both new-format lookups fail, so once a new-format key exists the older
                // one is ignored.
                oReg = oReg.OpenSubKey("Software\\Obsaro\\DTAF", false);
            }
            catch (Exception)
            {
                oReg = null;
            }

            // See if we found it
            if (oReg != null)
            {
                // We found it, return the key
                bOldHive = true;
                return oReg;
            }

            // Next, try the local machine for the old hive
            try
            {
                oReg = Registry.LocalMachine;
                oReg = oReg.OpenSubKey("Software\\Obsaro\\DTAF", false);
            }
            catch (Exception)
            {
                oReg = null;
            }

            // See if we found it
            if (oReg != null)
            {
                // We found it, return the key
                bOldHive = true;
                return oReg;
            }

            //Not found, Create a new hive in current user
            try
            {
                oReg = Registry.CurrentUser;
                // The created key is empty, so every later read falls back to the field defaults,
                // and later constructions find this key at the first lookup.
                oReg = oReg.CreateSubKey(sSubKey);
            }
            catch (Exception)
            {
                oReg = null;
            }

            // Return what we found
            return oReg;
        }

        // next 3 pieces call up the current  assembly version in RAM and create a descriptors string.
        // It reads "Software\\<Company>\\<Product>\\<Version>\\DTAPreferences"
        private string ConstructSubkey()
        {
            // Local Data Members
            string sSubkey = string.Empty;

            // Get current assembly info
            Assembly oAssembly = Assembly.GetCallingAssembly();

            // GetCallingAssembly reports the assembly of the method that invoked ConstructSubkey,
            // and that assembly's attributes, not the entry assembly's, decide the path.
            if (oAssembly == null)
            {
                // Be safe
                return sSubkey;
            }

            // Get the Attribute objects
            string sCompany = ((AssemblyCompanyAttribute)Attribute.GetCustomAttribute(oAssembly, typeof(AssemblyCompanyAttribute))).Company;
            string sProduct = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(oAssembly, typeof(AssemblyProductAttribute))).Product;

            Attribute oVersion = Attribute.GetCustomAttribute(oAssembly, typeof(AssemblyInformationalVersionAttribute));
            // The exact informational-version text becomes a path segment. A different version
            // string therefore points to a new subkey, and values saved under the previous version
            // are not found by the first two lookups.
            string sVersion = "6";

            if (oVersion != null)
            {
                sVersion = ((AssemblyInformationalVersionAttribute)oVersion).InformationalVersion;
            }

            // Any missing part leaves the subkey empty
            if (sCompany.Length == 0 || sProduct.Length == 0 || sVersion.Length == 0)
            {
                return sSubkey;
            }
            // Example: company C, product P and version 6.2 give Software\C\P\6.2\DTAPreferences;
            // with no informational-version attribute the same assembly gives
            // Software\C\P\6\DTAPreferences.
            sSubkey = "Software\\" + sCompany + "\\" + sProduct + "\\" + sVersion + "\\DTAPreferences";

            return sSubkey;
        }

        /// <summary>
        /// Opens or creates the subkey under CurrentUser and writes all sixteen values under the
        /// new-format names that the first branch of GetRegistryValues reads back. Any exception
        /// returns false, and values written before it stay in the registry.
        /// </summary>
        private bool WriteConfigParamsToRegistry(string sSubkey)
        {
            try
            {
                RegistryKey oReg = Registry.CurrentUser;
                oReg = oReg.CreateSubKey(sSubkey);

                RegistryWrite(oReg,"Company", m_sCompany);
                RegistryWrite(oReg,"DataEntryMode", m_eDataEntryMode);
                RegistryWrite(oReg,"Frequency", m_eFrequency);
                RegistryWrite(oReg,"UseTemperatureProbe", m_bUseTemperatureProbe);
                RegistryWrite(oReg,"AskTestedBy", m_bAskTestedBy);
                RegistryWrite(oReg, "EnableAddLocation", m_bEnableAddLocation);
                RegistryWrite(oReg,"FilenameBasis", m_eFilenameBasis);
                RegistryWrite(oReg,"TestkV",m_dTestkV);
                RegistryWrite(oReg, "ExternalCapacitance", m_dExternalCapacitance);
                RegistryWrite(oReg, "CapacitorPowerFactor",m_dCapacitorPowerFactor);
                RegistryWrite(oReg, "CurrentAttenuation", m_eCurrentAttenuation);
                RegistryWrite(oReg, "PhaseASymbol", m_sPhaseA_Designation);
                RegistryWrite(oReg, "PhaseBSymbol", m_sPhaseB_Designation);
                RegistryWrite(oReg, "PhaseCSymbol", m_sPhaseC_Designation);
                RegistryWrite(oReg, "AlwaysConfirmExit", m_bAlwaysConfirmExit);
                RegistryWrite(oReg, "ShowMeatballOnLastFormClose", m_bShowMeatballOnLastFormClose);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }



        /// <summary>
        /// Each property is read in turn with the current field as the default, so a missing value
        /// keeps its initial value. If one read throws, for example on a value of unexpected
        /// registry type, text that does not parse, or a null key, the properties already read keep
        /// the new values, the rest keep their initial values, and false is returned.
        /// </summary>
        private bool GetRegistryValues(RegistryKey regKey, bool bOldHive)
        {
            try
            {
                if (!bOldHive)
                {
                    // New-format values are stored as text by RegistryWrite, which is what
                    // RegistryRead parses here; for example a stored "False" under AskTestedBy
                    // goes through bool.Parse and sets the property to false.
                    Company = (string)RegistryRead(regKey, "Company", m_sCompany);
                    DataEntryMode = (EDataEntryMode)RegistryRead(regKey, "DataEntryMode", m_eDataEntryMode);
                    // The read name "Frequency" matches the name that WriteConfigParamsToRegistry
                    // writes, so a saved frequency is read back here.
                    Frequency = (ELineFrequency)RegistryRead(regKey, "Frequency", m_eFrequency);
                    UseTemperatureProbe = (bool)RegistryRead(regKey, "UseTemperatureProbe", m_bUseTemperatureProbe);
                    AskTestedBy = (bool)RegistryRead(regKey, "AskTestedBy", m_bAskTestedBy);
                    EnableAddLocation = (bool)RegistryRead(regKey, "EnableAddLocation", m_bEnableAddLocation);
                    FilenameBasis = (EFilenameBasis)RegistryRead(regKey, "FilenameBasis", m_eFilenameBasis);
                    TestkV = (double)RegistryRead(regKey, "TestkV", m_dTestkV);
                    ExternalCapacitance = (double)RegistryRead(regKey, "ExternalCapacitance", m_dExternalCapacitance);
                    CapacitorPowerFactor = (double)RegistryRead(regKey, "CapacitorPowerFactor", m_dCapacitorPowerFactor);
                    CurrentAttenuation = (ECurrentAttenuation)RegistryRead(regKey, "CurrentAttenuation", m_eCurrentAttenuation);
                    PhaseA_Designation = (string)RegistryRead(regKey, "PhaseASymbol", m_sPhaseA_Designation);
                    PhaseB_Designation = (string)RegistryRead(regKey, "PhaseBSymbol", m_sPhaseB_Designation);
                    PhaseC_Designation = (string)RegistryRead(regKey, "PhaseCSymbol", m_sPhaseC_Designation);
                    AlwaysConfirmExit = (bool)RegistryRead(regKey, "AlwaysConfirmExit", m_bAlwaysConfirmExit);
                    ShowMeatballOnLastFormClose = (bool)RegistryRead(regKey, "ShowMeatballOnLastFormClose", m_bShowMeatballOnLastFormClose);

                    return true;
                }
                else   // load in from old hive
                {
                    Company = (string)RegistryRead(regKey, "Company", m_sCompany);
                    // The older key stores choices as display text. Each switch maps only the
                    // listed strings; any other text, or an absent value read as "", leaves the
                    // property at its current value. A non-string value throws on the cast and
                    // ends the load.
                    switch ((string)regKey.GetValue("DataEntryMode", ""))
                    {
                        case "Instrument":
                            DataEntryMode = EDataEntryMode.Instrument;
                            break;
                        case "Manual":
                            DataEntryMode = EDataEntryMode.Manual;
                            break;
                    }
                    switch ((string)regKey.GetValue("Frequency", ""))
                    {
                        case "60 hertz":
                            Frequency = ELineFrequency.Hertz60;
                            break;
                        case "50 hertz":
                            Frequency = ELineFrequency.Hertz50;
                            break;
                    }
                    // Several older value names differ from the new ones (UseTempProbe, Testedby,
                    // Location, FileNameBasedOn, ExternCap, CapPfctr, CurAttenuation), and
                    // DataEntryMode and Frequency keep their names but hold display text such as
                    // "60 hertz".
                    switch ((string)regKey.GetValue("UseTempProbe", ""))
                    {
                        case "Yes":
                            UseTemperatureProbe = true;
                            break;
                        case "No":
                            UseTemperatureProbe = false;
                            break;

                    }
                    switch ((string)regKey.GetValue("Testedby", ""))
                    {
                        case "Yes":
                            AskTestedBy = true;
                            break;
                        case "No":
                            AskTestedBy = false;
                            break;
                    }
                    switch ((string)regKey.GetValue("Location", ""))
                    {
                        case "Yes":
                            EnableAddLocation = true;
                            break;
                        case "No":
                            EnableAddLocation = false;
                            break;
                    }
                    // String switch cases match exactly and case-sensitively: "Serial Num_Special
                    // Id" maps to SerialNum_SpecialID, while "serial num_special id" matches
                    // nothing and leaves FilenameBasis unchanged.
                    switch ((string)regKey.GetValue("FileNameBasedOn", ""))
                    {
                        case "Serial Num":
                            FilenameBasis = EFilenameBasis.SerialNum;
                            break;
                        case "Special Id":
                            FilenameBasis = EFilenameBasis.SpecialID;
                            break;
                        case "Serial Num_Special Id":
                            FilenameBasis = EFilenameBasis.SerialNum_SpecialID;
                            break;
                        case "Special Id_Serial Num":
                            FilenameBasis = EFilenameBasis.SpecialID_SerialNum;
                            break;
                        case "Serial Num_CCT Designation":
                            FilenameBasis = EFilenameBasis.SerialNum_CCTDesignation;
                            break;
                        case "Special Id_CCT Designation":
                            FilenameBasis = EFilenameBasis.SpecialID_CCTDesignation;
                            break;
                    }
                    TestkV = (double)RegistryRead(regKey, "TestkV", m_dTestkV);
                    ExternalCapacitance = (double)RegistryRead(regKey, "ExternCap", m_dExternalCapacitance);
                    CapacitorPowerFactor = (double)RegistryRead(regKey, "CapPfctr", m_dCapacitorPowerFactor);
                    // Unlike the switches above, these go through RegistryRead, so they expect the
                    // new-format text, here an ECurrentAttenuation member name or number that
                    // Enum.Parse accepts.
                    CurrentAttenuation = (ECurrentAttenuation)RegistryRead(regKey, "CurAttenuation", m_eCurrentAttenuation);
                    PhaseA_Designation = (string)RegistryRead(regKey, "PhaseASymbol", m_sPhaseA_Designation);
                    PhaseB_Designation = (string)RegistryRead(regKey, "PhaseBSymbol", m_sPhaseB_Designation);
                    PhaseC_Designation = (string)RegistryRead(regKey, "PhaseCSymbol", m_sPhaseC_Designation);
                    AlwaysConfirmExit = (bool)RegistryRead(regKey, "AlwaysConfirmExit", m_bAlwaysConfirmExit);
                    ShowMeatballOnLastFormClose = (bool)RegistryRead(regKey, "ShowMeatballOnLastFormClose", m_bShowMeatballOnLastFormClose);

                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Doubles are turned into text explicitly. Other values go through SetValue(string,
        /// object), which stores an int as a DWORD and a string as text, and stores other types
        /// such as enums and bools as their ToString text (member names, "True"). That is the text
        /// form RegistryRead parses.
        /// </summary>
        protected void RegistryWrite(RegistryKey oKey, string sKey, object oValue)
        {
            if (oValue is double)
            {
                oKey.SetValue(sKey, oValue.ToString());
            }
            else
            {
                oKey.SetValue(sKey, oValue);
            }
        }

        /// <summary>
        /// Picks the conversion from the default's runtime type. The Enum test comes first because
        /// a boxed enum does not match the int test. Enum, bool and double values are expected as
        /// text and parsed, int as a DWORD, and any other default type returns null. Example: with
        /// FilenameBasis absent, the default's own member name is parsed, giving back the unchanged
        /// default.
        /// </summary>
        protected object RegistryRead(RegistryKey oKey, string sKey, object oDefaultValue)
        {
            if (oDefaultValue is Enum)
            {
                string sValue = (string)oKey.GetValue(sKey, oDefaultValue.ToString());
                oDefaultValue = Enum.Parse(oDefaultValue.GetType(), sValue);
                return oDefaultValue;
            }

            if (oDefaultValue is int)
            {
                return (int)oKey.GetValue(sKey, oDefaultValue);
            }

            if (oDefaultValue is bool)
            {
                return bool.Parse((string)oKey.GetValue(sKey, oDefaultValue.ToString()));
            }

            if (oDefaultValue is string)
            {
                return (string)oKey.GetValue(sKey, oDefaultValue.ToString());
            }

            if (oDefaultValue is double)
            {
                return double.Parse((string)oKey.GetValue(sKey, oDefaultValue.ToString()));
            }
            return null;
        }


        // Phase Designations are somewhat tightly related to incestuous library routines, such as reporting
        // We move the rest of the phase designation logic in here
        public string GetPhaseText(EPhaseDesignations eDesignation)
        {
            // EPhaseDesignations.Undefined, or any value not listed, falls through and returns the
            // empty string.
            string sReturn = string.Empty;

            switch (eDesignation)
            {
                case EPhaseDesignations.PhaseA:
                    sReturn = m_sPhaseA_Designation;
                    break;
                case EPhaseDesignations.PhaseB:
                    sReturn = m_sPhaseB_Designation;
                    break;
                case EPhaseDesignations.PhaseC:
                    sReturn = m_sPhaseC_Designation;
                    break;
            }
            return sReturn;
        }

        /// <summary>
        /// A new collection is built on each call in A, B, C order, so editing it does not change
        /// the stored designations.
        /// </summary>
        public StringCollection GetPhaseDesignationCollection()
        {
            return new StringCollection { m_sPhaseA_Designation, m_sPhaseB_Designation, m_sPhaseC_Designation };
        }
        /// <summary>
        /// string.Equals compares ordinally and case-sensitively, checking A, then B, then C, so if
        /// two designations are equal the earlier phase wins. With the defaults, "a" gives
        /// Undefined, and a null argument throws.
        /// </summary>
        public EPhaseDesignations GetPhaseDesignation(string sDesignation)
        {
            var eReturn = EPhaseDesignations.Undefined;

            if (sDesignation.Equals(m_sPhaseA_Designation)) { eReturn = EPhaseDesignations.PhaseA; }
            else
            {
                if (sDesignation.Equals(m_sPhaseB_Designation)) { eReturn = EPhaseDesignations.PhaseB; }
                else
                {
                    if (sDesignation.Equals(m_sPhaseC_Designation)) { eReturn = EPhaseDesignations.PhaseC; }
                }
            }
            return eReturn;
        }

    }
}
