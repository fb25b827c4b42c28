/*
 * Represents one rotor test reading: the connection and test voltage, a time as free text with its
 * unit (minutes by default), and the readings for megohms, megohms at 20 °C, microamps, PI and a
 * correction factor. Doubles start at double.MinValue as an "unset" marker. Copy keeps the setup
 * fields (connection, voltage, time, units) in every case and adds the readings only with results.
 * BasicCopy then handles the inherited fields.
 */
namespace Obsaro.SFRA6DataModel
{
    public class RotorDATestRow : RatedBaseWithNote, ICopyApparatus<RotorDATestRow>
    {
        private string m_sConnection = string.Empty;
        public string Connection
        {
            get { return m_sConnection; }
            set { m_sConnection = value; }
        }

        private double m_dTestkV = double.MinValue;
        public double TestkV
        {
            get { return m_dTestkV; }
            set { m_dTestkV = value; }
        }

        private double m_dCorrectionFactor = double.MinValue;
        public double CorrectionFactor
        {
            get { return m_dCorrectionFactor; }
            set { m_dCorrectionFactor = value; }
        }

        private double m_dMeg = double.MinValue;
        public double Meg
        {
            get { return m_dMeg; }
            set { m_dMeg = value; }
        }

        private double m_dMeg20C = double.MinValue;
        public double Meg20C
        {
            get { return m_dMeg20C; }
            set { m_dMeg20C = value; }
        }

        private double m_duAmps = double.MinValue;
        public double uAmps
        {
            get { return m_duAmps; }
            set { m_duAmps = value; }
        }

        private double m_dPI = double.MinValue;
        public double PI
        {
            get { return m_dPI; }
            set { m_dPI = value; }
        }

        /// <summary>
        /// Kept as a string, not a number, so any parsing against TimeUnits is left to the callers.
        /// </summary>
        private string m_sTime = string.Empty;
        public string Time
        {
            get { return m_sTime; }
            set { m_sTime = value; }
        }

        private ETimeUnits m_eTimeUnits = ETimeUnits.Min;
        public ETimeUnits TimeUnits
        {
            get { return m_eTimeUnits; }
            set { m_eTimeUnits = value; }
        }

        public RotorDATestRow Copy(DataModel oModel, bool bIncludeResults)
        {
            RotorDATestRow oRow = new RotorDATestRow();

            oRow.m_sConnection = this.m_sConnection;
            oRow.m_dTestkV = this.m_dTestkV;
            oRow.m_sTime = this.m_sTime;
            oRow.m_eTimeUnits = this.m_eTimeUnits;

            // Meg20C and CorrectionFactor go through their properties while the others use fields.
            // With these plain setters the effect is the same.
            if (bIncludeResults)
            {
                oRow.Meg20C = this.m_dMeg20C;
                oRow.CorrectionFactor = this.m_dCorrectionFactor;
                oRow.m_dMeg = this.m_dMeg;
                oRow.m_duAmps = this.m_duAmps;
                oRow.m_dPI = this.m_dPI;
            }

            BasicCopy(oRow, oModel, bIncludeResults);
            return oRow;
        }
    }
}
