using System;
using System.Collections.Generic;
using System.IO;
using Obsaro.Metadata;

namespace Obsaro.SFRA6DataModel {
    /// <summary>
    /// Looks up manufacturers by code and by full name in the manufacturer list
    /// (manufacturers.xml, a ManufacturerData file) of the common data folder. Without that file
    /// the table is empty: codes are not translated and the list of names is empty.
    /// </summary>
    public static class ManufacturerTable {
        public const string ManufacturerFileName = "manufacturers.xml";

        private static Dictionary<string, ManufacturerData> s_cTables = new Dictionary<string, ManufacturerData>(StringComparer.OrdinalIgnoreCase);

        private static ManufacturerData GetTable(string sDataFolder) {
            if (string.IsNullOrEmpty(sDataFolder))
                sDataFolder = DataModel.CommonDataFolder ?? string.Empty;
            ManufacturerData oData;
            if (!s_cTables.TryGetValue(sDataFolder, out oData)) {
                oData = null;
                string sPath = Path.Combine(sDataFolder, ManufacturerFileName);
                if (File.Exists(sPath))
                    oData = ManufacturerData.Serializer.Deserialize(sPath);
                if (oData == null)
                    oData = new ManufacturerData();
                s_cTables[sDataFolder] = oData;
            }
            return oData;
        }

        /// <summary>
        /// The code of a manufacturer given by full name (or by code); a name not in the table is
        /// returned as it is.
        /// </summary>
        public static string MfrCode(string sMfr) {
            if (string.IsNullOrEmpty(sMfr))
                return string.Empty;
            foreach (Manufacturer oMfr in GetTable(null).Manufacturers) {
                if (string.Equals(oMfr.FullName, sMfr.Trim(), StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(oMfr.MfrCode, sMfr.Trim(), StringComparison.OrdinalIgnoreCase))
                    return oMfr.MfrCode;
            }
            return sMfr;
        }

        /// <summary>
        /// The full name for a manufacturer code, or an empty string for an unknown code.
        /// </summary>
        public static string GetManufacturerFromMfgCode(string sMfgCode) {
            return GetManufacturerFromMfgCode(null, sMfgCode);
        }

        public static string GetManufacturerFromMfgCode(string sDataFolder, string sMfgCode) {
            foreach (Manufacturer oMfr in GetTable(sDataFolder).Manufacturers) {
                if (string.Equals(oMfr.MfrCode, sMfgCode, StringComparison.OrdinalIgnoreCase))
                    return oMfr.FullName ?? string.Empty;
            }
            return string.Empty;
        }

        public static List<string> GetManufacturersLongNames() {
            List<string> cNames = new List<string>();
            foreach (Manufacturer oMfr in GetTable(null).Manufacturers)
                cNames.Add(oMfr.FullName);
            return cNames;
        }
    }
}
