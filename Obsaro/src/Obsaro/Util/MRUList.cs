using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.Windows.Forms;

namespace Obsaro.Util
{
    /// <summary>
    /// Keeps a most-recently-used list of strings under a subkey of the per-user application
    /// registry key; index 0 is the most recent, and every change rewrites the whole subkey.
    /// </summary>
    public class MRUList
    {
        /// <summary>
        /// Collection of items in the MRU list.
        /// </summary>
        public string[] Values
        {
            get
            { 
                // Returns a copy, so changing the returned array does not change the list or the
                // registry.
                return m_cValues.ToArray(); 
            }
            set 
            { 
                // Replaces the whole list and writes it straight to the registry, trimmed to the
                // maximum.
                SetValues(value); 
            }
        }

        private List<string> m_cValues = new List<string>();
        string m_sRegistrySubKey;
        int m_icMax;

        /// <summary>
        /// Initializes the MRUList class.
        /// </summary>
        public MRUList(string sSubKey, int icMax)
        {
            m_icMax = icMax;
            m_sRegistrySubKey = sSubKey;

            // Loads whatever is stored under the subkey, creating the subkey if it is absent.
            GetValues();
        }

        /// <summary>
        /// Method to clear out the MRU list.
        /// </summary>
        public void Clear()
        {
            m_cValues.Clear();

            //remove the list's key from the user application data registry
            Application.UserAppDataRegistry.DeleteSubKey(m_sRegistrySubKey, false);
        }
        
       

        /// <summary>
        /// Method to add a value to the MRUList.
        /// </summary>
        /// <param name = "sNewValue"The new value to add to the list></param>
        public void AddValue(string sNewValue)
        {
            // Null, empty and whitespace-only values are ignored and leave the registry untouched.
            if (!string.IsNullOrWhiteSpace(sNewValue))
            {
                //Check if it is the first item already, no need to go on
                if (m_cValues.IndexOf(sNewValue) == 0)
                    return;

                // Removing first keeps each value unique; a value already present moves to the
                // front rather than appearing twice.
                m_cValues.Remove(sNewValue);
                m_cValues.Insert(0, sNewValue);

                // The oldest entries past the maximum are dropped here, after the new value has
                // taken index 0.
                UpdateRegistry();
            }
        }

        
        

        /// <summary>
        /// Method to remove a value from the MRUList.
        /// </summary>
        /// <param name = "sValue"The value to remove from the list></param>
        public void DropValue(string sValue)
        {
            // The registry is rewritten only when the value was actually present.
            if (m_cValues.Remove(sValue))
            {
                UpdateRegistry();
            }
        }

        /// <summary>
        /// Method to remove a value from the MRUList at a given index.
        /// </summary>
        /// <param name = "ixValue"The index of the value to remove from the list></param>
        public void DropValue(int ixValue)
        {
            // An out-of-range index removes nothing, yet the registry is still rewritten below.
            if (ixValue >= 0 && ixValue < m_cValues.Count)
            {
                m_cValues.RemoveAt(ixValue);
            }

            UpdateRegistry();
        }

        /// <summary>
        /// Method to set the new MRUList.
        /// </summary>
        /// <param name = "asValues"The new collection of values></param>
        private void SetValues(string[] asValues)
        {
            m_cValues.Clear();

            //copy the values, based on their count
            foreach (string sValue in asValues)
            {
                // Entries are copied as given, so duplicates, nulls and blanks in the array are
                // kept.
                m_cValues.Add(sValue);

            }

            UpdateRegistry();
        }

        /// <summary>
        /// Method to update the registry.
        /// </summary>
        private void UpdateRegistry()
        {
            //remove the extra values
            TrimList();

            //remove the old values from the registry
            Application.UserAppDataRegistry.DeleteSubKey(m_sRegistrySubKey, false);

            //set up the values
            RegistryKey k = Application.UserAppDataRegistry.CreateSubKey(m_sRegistrySubKey);

            // Values are named MRU0, MRU1 and so on in list order, so the stored names follow the
            // recency order.
            for (int i = 0; i < m_cValues.Count; i++)
            {
                k.SetValue("MRU" + i, m_cValues[i]);
            }

            k.Close();
        }





        /// <summary>
        /// Method to trim out values over the max number allowed.
        /// </summary>
        private void TrimList()
        {
            // With a maximum of 5 and 8 entries, indexes 5 to 7 are removed, keeping the five most
            // recent.
            int iSize = m_cValues.Count;

            //too many?
            if (iSize > m_icMax)
            {
                m_cValues.RemoveRange(m_icMax, iSize - m_icMax);
            }
        }

        /// <summary>
        /// Method to retrieve the exist MRU list from the registry.
        /// </summary>
        private void GetValues()
        {
            //get the registry key
            RegistryKey regKey = Application.UserAppDataRegistry.CreateSubKey(m_sRegistrySubKey);
            //and read the values
            string[] ssValues = regKey.GetValueNames();

            // Entries are added in the order of the MRUn value names (the registry need not list
            // them in the order written), and that order becomes the recency order.
            m_cValues.Clear();

            // A value that cannot be read as a string stops the load; entries read before it are
            // kept and the error is swallowed.
            try
            {
                //add the whole list, as the list will be correct
                foreach (string sValueName in ssValues.OrderBy(s => s.StartsWith("MRU") && int.TryParse(s.Substring(3), out int i) ? i : int.MaxValue))
                {
                    // The cast throws for non-string registry data, which ends the loop through
                    // the catch.
                    m_cValues.Add((string)regKey.GetValue(sValueName));
                }
            }
            catch
            {
                
            }

            regKey.Close();
        }

        
    }
}
