using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;

namespace Obsaro.SFRA6DataModel.model.Omicron.OmicronCSV.Reader
{
    /// <summary>
    /// One enumerator is shared by every block method. Each block method advances it past its own
    /// lines, so the main loop resumes right after the block it handled.
    /// </summary>
    public class OmicronPTMCSVReader
    {
        
        IEnumerable<string> FileBuffer;//Represents all the lines of the file
        string m_sfileName;
        IEnumerator<string> feFileEnumerator;

        OmicronPTMCSV m_OmicronPTMCSV = new OmicronPTMCSV();

        public OmicronPTMCSVReader(string sFileName) { m_sfileName = sFileName; }

        /// <summary>
        /// Any exception returns null, for example a missing file, a property with no matching
        /// header or an unparsable number.
        /// </summary>
        public OmicronPTMCSV ReadOmicronPTMCSVModel()
        {
            /*The bulk of the method is to take the various types found in the file(i.e transformers,Test etc) then loop thru that ssection of the file and store that data intot the appropriate datamodel*/
            try
            {
                FileBuffer = File.ReadLines(m_sfileName);
                List<string> CellBuffer = new List<string>();
                feFileEnumerator = FileBuffer.GetEnumerator();

                // A label must match the whole line exactly, case and spaces included. Lines that
                // match no label are skipped.
                while (feFileEnumerator.MoveNext())
                {
                    /*Part of the PTM FRA CSV format are labeled blocks the indicate the start of a new data type. Usually followed by a line representing the "headers" and then a line of data*/
                    /*This switch hits on those label things of which there are 5, there are more labels but are not use at the present*/
                    switch (feFileEnumerator.Current)
                    {
                        case "[Transformer]":
                            // The single-line blocks fill the existing objects in place. A
                            // repeated label overwrites the earlier values.
                            ReadSingleLineType<OmicronPTMCSV.Transformer>(m_OmicronPTMCSV.NamePlate);
                            break;
                        case "[Test]":
                            ReadSingleLineType<OmicronPTMCSV.Test>(m_OmicronPTMCSV.TestBlock);
                            break;
                        case "[Format]":
                            ReadSingleLineType<OmicronPTMCSV.Format>(m_OmicronPTMCSV.FileFormat);
                            break;
                        case "[Traces]":
                            ReadListType<OmicronPTMCSV.Trace>(m_OmicronPTMCSV.TestRuns);
                            break;
                        /*This is the point block, there can be multiple points*/
                        case "[Data]":
                            // Every [Data] block appends to the same list. Points from all traces
                            // are kept together and told apart by Index.
                            ReadListType<OmicronPTMCSV.Data>(m_OmicronPTMCSV.DataPoints);
                            break;
                    }

                }

                return m_OmicronPTMCSV;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
                return null;
            }
        }


        /// <summary>
        /// A list block is one header line followed by one row per line. It runs until a blank line
        /// or the end of the file.
        /// </summary>
        private void ReadListType<U>(List<U> oListBuffer) where U:new()
        {
            /*pretty much what will happened here is that a generic TYPE will be passed to this buffer, although this is data that can have multiple instance in the file,
             * by providing the Type you can convert these instances into a list of instance all for the most part have the same fields
             * 
             * there is a dictonary of strings ({fieldname} , {value}) that represents all the key/values for the given line of the file
             * you then use reflextion to retrieve all the fields of the data model in the passes buffer, once you have all the fields you loop thru the
             * dictonary and match names (lowercase then trimmed) so if there is a mis match between althe fields name in the type/buffer and the String all 
             * kinds of taste will happen.
             * 
             * once the strings in the dictonary have been matched to the proper fields in the model then that rdictonary is passed to you "reflectField" function 
             * the data is then parsed to its correct DataType, although because is a string going in and may need to go in as any other DataType the object Class is set 
             * and it is then changed to the appropriate data type.
             */
            
            /*read the "fieldheader" line */
            if (feFileEnumerator.MoveNext())
            {
                Dictionary<string, string>  FieldDict= new Dictionary<string, string>();
                // The headers are read once, and their column order applies to every row of the
                // block.
                string[] FieldHeaders = feFileEnumerator.Current.Split(';');
                // Each public property of U needs a header column. Otherwise ReflectField throws
                // KeyNotFoundException.
                PropertyInfo[] ofieldProperties = new U().GetType().GetProperties();
               
                while(feFileEnumerator.MoveNext())
                {                
                    if(feFileEnumerator.Current.Trim() == "")
                    {   //A blank line ends the block
                        return; 
                    }
                    // The dictionary is reused for every row, so it is cleared first.
                    FieldDict.Clear();
                    string[] values = feFileEnumerator.Current.Split(';');
                    for (int i = 0; i < FieldHeaders.Count(); i++)
                    {
                        // A row with fewer cells than headers throws IndexOutOfRangeException, and
                        // extra cells are ignored. A duplicated header name throws
                        // ArgumentException.
                        FieldDict.Add(FieldHeaders[i].Trim().ToLower(), values[i].Trim());
                    }

                   U tx = new U();

                    foreach (PropertyInfo oProp in ofieldProperties)
                    {
                        ReflectField<U>(tx, FieldDict, oProp);
                    }
                    oListBuffer.Add(tx);
                }
            }
                           
        }

        /// <summary>
        /// A single-line block is a header line followed by exactly one value line. The caller's
        /// instance is filled in place.
        /// </summary>
        private void ReadSingleLineType<T>(T tx)
        {
            //See comments on ReadListType
            if (feFileEnumerator.MoveNext())
            {
                Dictionary<string, string> FieldDict = new Dictionary<string, string>();
                string[] FieldHeaders = feFileEnumerator.Current.Split(';');//split string into an array of semicolon delimited "cells"
             
                //We now forward the iterator to the value line
                feFileEnumerator.MoveNext();
                // The value line is taken without any blank-line check. Whatever follows the
                // header is treated as values.
                string[] FieldValues = feFileEnumerator.Current.Split(';');//split string into an array of semicolon delimited "cells" the index of this array corisponds to the fieldname accosted with them

                for (int i = 0; i < FieldHeaders.Count(); i++)
                {
                    FieldDict.Add(FieldHeaders[i].Trim().ToLower(), FieldValues[i].Trim());//construct the dictonaay any leading spaces are removed
                }

                // GetType gives the runtime type of tx, so the properties come from the actual
                // object.
                PropertyInfo[] ofieldProperties = tx.GetType().GetProperties();

                foreach (PropertyInfo oProperty in ofieldProperties)
                {
                    ReflectField<T>(tx, FieldDict, oProperty);
                }
            }

        }
        //This method uses Reflection to find the properties of a given type and sets them to what may be found in the passed dictonary.
        private static void ReflectField<U>(U tx, Dictionary<string, string> oFieldsdict, PropertyInfo oProperty)
        {
            // PropertyInfo.ToString yields "Type Name", e.g. "System.String SerialNumber" or
            // "Int32 phases". That is why string is matched fully qualified while the value types
            // are matched by short name.
            var Props = oProperty.ToString().Split(' ');
            // The name is lowercased to match the lowercased header keys, e.g. "phases".
            string PropertyName = Props[1].ToLower();
            // Properties of any other type keep their default values.
            switch (Props[0])
            {
                case "System.String":
                    oProperty.SetValue(tx, oFieldsdict[PropertyName], null);
                    break;
                case "Boolean":
                    // Any text other than exactly "false" gives true, including "False" and an
                    // empty cell.
                    oProperty.SetValue(tx, (oFieldsdict[PropertyName] == "false") ? false : true, null);
                    break;
                case "Int32":
                    // An empty or non-numeric cell throws FormatException.
                    oProperty.SetValue(tx, Convert.ToInt32(oFieldsdict[PropertyName]), null);
                    break;
                case "Double":
                    // An empty cell becomes 0. Parsing follows the current culture.
                    oProperty.SetValue(tx, Convert.ToDouble((oFieldsdict[PropertyName] == "") ? "0" : oFieldsdict[PropertyName]), null);
                    break;
            }
        }
    }
}
