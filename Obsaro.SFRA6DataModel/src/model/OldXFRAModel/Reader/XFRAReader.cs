using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Globalization;
using System.Reflection;

using Obsaro.IO;

namespace Obsaro.SFRA6DataModel.model.OldXFRAModel.Reader
{
    public class XFRAReader:IFileReader
    {

        public XFRAModel oImportDataModel { get; private set; }
        public string sFileName = "";

        public XFRAReader(string FileName = "") { sFileName = FileName; }

        /// <summary>
        /// Each call replaces oImportDataModel with a fresh model.
        /// </summary>
        public ISFRAImportModel Read(string fileName = "")
        {
            sFileName = (fileName == "") ? sFileName : fileName;


            if (sFileName == "")
            {
                return null;
            }

            Dictionary<string, string> XFRAFileDict = new Dictionary<string, string>();
            oImportDataModel = new XFRAModel();
            IEnumerable<string> FileContent = File.ReadLines(sFileName);
            List<string> lineBuffer = new List<string>();

            foreach (string sline in FileContent)
            {
                // Only the text between the first and second colon is kept as the value. A label
                // that appears twice throws ArgumentException, which is not caught here.
                if (sline.Contains(":")) //commont to both formates
                {
                    lineBuffer = sline.Split(':').ToList(); 
                    XFRAFileDict.Add(lineBuffer[0].Trim(), lineBuffer[1].Trim());
                   
                }
                else if(sline.Contains("\t"))//Unique to the Manual Entry Custom Format(not Winclov)
                {
                    string[] Datalines = sline.Split('\t');

                    //This If is to prevent the double add of the header row
                    double frequency;//proxy for succesfull conversion
                    // The header row fails the numeric parse. Rows without exactly three cells are
                    // also skipped.
                    if (double.TryParse(Datalines[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out frequency)&&(Datalines.Count() == 3))
                    {
                       
                        oImportDataModel.DataPoints.frequency.Add(frequency);
                        // Magnitude and phase use Convert, so a non-numeric cell throws
                        // FormatException.
                        oImportDataModel.DataPoints.magnitude.Add(Convert.ToDouble(Datalines[1], CultureInfo.InvariantCulture));
                        oImportDataModel.DataPoints.phase.Add(Convert.ToDouble(Datalines[2], CultureInfo.InvariantCulture));
                    }
                    
                }
                
            }
        
            // Only string values are assigned, so a match needs a string property.
            PropertyInfo[] propertyInfo = oImportDataModel.GetType().GetProperties();


            //Loop thru the fields of the XFRAModel Instance
            foreach (PropertyInfo property in propertyInfo)
            {
                //Lets do some Reflection
                string PropertyName = ((FileAtribute)property.GetCustomAttributes(true).ToList()[0]).name;

                //Check for multiple Misses(varible Names) not ALL transformer Data Readers are not consistent 
                if(PropertyName.Contains(";"))
                {  
                   // Every alternative label is tried in order, and a later match overwrites an
                   // earlier one.
                   PropertyName.Split(';').ToList().ForEach(s => { if (XFRAFileDict.ContainsKey(s)) { property.SetValue(oImportDataModel, (XFRAFileDict[s] == null) ? "" : XFRAFileDict[s], null);  } });
                }
                else if(XFRAFileDict.ContainsKey(PropertyName))
                {
                    property.SetValue(oImportDataModel, (XFRAFileDict[PropertyName] == null) ? "" : XFRAFileDict[PropertyName], null);
                }
            }

            return oImportDataModel;
        }

        /// <summary>
        /// Each file is read on its own, and names that produce no model are left out. A null list
        /// reads the file named in sFileName. oImportDataModel ends up holding the last file read.
        /// </summary>
        public SFRADataModel ConvertToSFRA(List<string> fileNames = null, EApparatus eApparatus = EApparatus.Unknown)
        {
            
            List<XFRAModel> XfraModelBuffer = new List<XFRAModel>();


            foreach (string Fname in fileNames ?? new List<string> { sFileName })
            {
                XFRAModel xfMod;
                if ((xfMod = Read(Fname) as XFRAModel) != null)
                {
                    XfraModelBuffer.Add(xfMod);
                }
            }

            return SFRADataModel.ConvertXFRAToSFRAObjectFactory(XfraModelBuffer, eApparatus, 0);


        }
    }
}
