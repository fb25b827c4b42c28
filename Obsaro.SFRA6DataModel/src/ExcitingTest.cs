/*
 * Holds one test record: the tap changer positions and ids it was taken at, the measured fields, a
 * list of per-column IwcData rows and a plot flag, all serialized with XmlSerializer.
 * InitializeIwcDataList seeds the IwcData rows from ExcitingFields and pads the list up to three
 * rows. Copy relies on that padding: it builds the new object with the list pre-filled, then
 * overwrites rows by position with copies of this object's rows.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
    public class ExcitingTest : ICopyApparatus<ExcitingTest>
    {
        #region class constructors

        public ExcitingTest()
        {
        }

        /// <summary>
        /// Passing true pads the IwcData list right away; the parameterless constructor, which
        /// XmlSerializer uses, leaves it empty.
        /// </summary>
        public ExcitingTest(bool bInitializeIwcData)
        {
            if (bInitializeIwcData)
            {
                InitializeIwcDataList();
            }
        }
        #endregion

        #region private members

        /// <summary>
        /// Positions default to 0 and the ids to Guid.Empty until set or loaded.
        /// </summary>
        private int m_iDETC;
        private string m_sV5DETCPosition = string.Empty;
        private int m_iLTC;
        private string m_sV5LTCPosition = string.Empty;
        private ExcitingFields m_oExcitingFields = new ExcitingFields();
        private List<IwcData> m_cIwcData = new List<IwcData>();
        private TapChangerReferences m_oTCReferences = new TapChangerReferences();
        private Guid m_oLTCId = Guid.Empty;
        private Guid m_oDETCId = Guid.Empty;
        private bool m_bIncludeInPlot = true;

        #endregion

        #region public members

        [XmlAttribute("detc")]
        public int DETCPosition
        {
            get { return m_iDETC; }
            // Only int.MinValue is remapped; every other value, negatives included, is stored as
            // given.
            set
            {
                // on attribute load this is set to minvalue while loading
                // because of the xml specification we need to override this
                // back to default
                if (value == int.MinValue)
                {
                    m_iDETC = DataModel.NO_DETC_POSITION;
                } // if
                else
                {
                    m_iDETC = value;
                }
            }
        }

        [XmlAttribute("ltc")]
        public int LTCPosition
        {
            get { return m_iLTC; }
            set
            {
                // on attribute load this is set to minvalue while loading
                // because of the xml specification we need to override this
                // back to default
                if (value == int.MinValue)
                {
                    m_iLTC = DataModel.NO_LTC_POSITION;
                } // if
                else
                {
                    m_iLTC = value;
                }
            }
        }

        /// <summary>
        /// Each row is saved as its own iwc-data element in list order, and that order is what Copy
        /// uses to match rows.
        /// </summary>
        [XmlElement("iwc-data")]
        public List<IwcData> IwcData
        {
            get { return m_cIwcData; }
            set { m_cIwcData = value; }
        }

        [XmlElement("exciting-current-fields")]
        public ExcitingFields ExcitingFields
        {
            get { return m_oExcitingFields; }
            set { m_oExcitingFields = value; }
        }

        [XmlAttribute("include-in-plot")]
        public bool IncludeInPlot
        {
            get { return m_bIncludeInPlot; }
            set { m_bIncludeInPlot = value; }
        }

        [XmlIgnore]
        public string V5LTCPosition
        {
            get { return m_sV5LTCPosition; }
            set { m_sV5LTCPosition = value; }
        }

        [XmlIgnore]
        public string V5DETCPosition
        {
            get { return m_sV5DETCPosition; }
            set { m_sV5DETCPosition = value; }
        }

        [XmlElement("tc-references")]
        public TapChangerReferences TapChangers
        {
            get { return m_oTCReferences; }
            set { m_oTCReferences = value; }
        }

        [XmlAttribute("detc-id")]
        public Guid DETCId
        {
            get { return m_oDETCId; }
            set { m_oDETCId = value; }
        }

        [XmlAttribute("ltc-id")]
        public Guid LTCId
        {
            get { return m_oLTCId; }
            set { m_oLTCId = value; }
        }




        #endregion

        /// <summary>
        /// Adds rows numbered Count + 1 through 3, so with one saved row it adds rows 2 and 3, and
        /// with three or more it adds nothing. Existing rows are never touched or renumbered.
        /// Values are taken from ExcitingFields at the time of the call, so call it after those
        /// fields hold their data.
        /// </summary>
        public void InitializeIwcDataList()
        {
            // this will take any previously saved data too
            for (int i = IwcData.Count + 1; i <= 3; i++)
            {
                IwcData iwc = new IwcData();
                iwc.IwcCol = i.ToString();

                double dVoltsMa = double.MinValue;
                double dVoltsW = double.MinValue;
                switch (i)
                {
                    case 1:
                        dVoltsMa = ExcitingFields.mA1;
                        dVoltsW = ExcitingFields.Watts1;
                        break;
                    case 2:
                        dVoltsMa = ExcitingFields.mA2;
                        dVoltsW = ExcitingFields.Watts2;
                        break;
                    case 3:
                        dVoltsMa = ExcitingFields.mA3;
                        dVoltsW = ExcitingFields.Watts3;
                        break;
                }

                // Left and right meters start equal, each column taking the mA and Watts reading
                // of the same number.
                iwc.MmtrL = iwc.MmtrR = dVoltsMa;
                iwc.WmtrL = iwc.WmtrR = dVoltsW;
                IwcData.Add(iwc);
            }
        }

        public ExcitingTest Copy(DataModel oModel, bool bIncludeResults)
        {
            // The true argument pre-fills three rows seeded from the new object's default
            // ExcitingFields, before this object's fields are copied in further down.
            ExcitingTest oEx = new ExcitingTest(true);
            oEx.m_iDETC = m_iDETC;
            oEx.m_iLTC = m_iLTC;
            oEx.m_oDETCId = m_oDETCId;
            oEx.m_oLTCId = m_oLTCId;
            oEx.m_oTCReferences = TapChangers.Copy();
            oEx.m_bIncludeInPlot = m_bIncludeInPlot;
            oEx.m_oExcitingFields = m_oExcitingFields.Copy(oModel, bIncludeResults);
            // Rows replace the pre-filled ones by index, so with fewer than three source rows the
            // remaining rows keep the values seeded from default fields.
            for (int i = 0; i < IwcData.Count; i++)
            {
                oEx.IwcData[i] = IwcData[i].Copy(oModel, bIncludeResults);
            }
            return oEx;
        }
    }
}
