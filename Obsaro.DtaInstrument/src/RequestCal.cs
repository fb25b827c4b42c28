/*
 * Defines the calibration record and a parameterless command that fills it from the device reply.
 * The record holds five calibrations, each a short value paired with an 8-character date. The
 * caller runs the command and then reads CalData, which is the single record DeserializeResponse
 * writes into.
 */
using log4net;
using BelreLio;

namespace Obsaro.DtaInstrument {
    /// <summary>
    /// calibration information
    /// </summary>
    public class M4K_CAL_DATA {
        /// <summary>
        /// Each short is paired with the date string after it, and the five pairs match the five
        /// reads in RequestCal.DeserializeResponse.
        /// </summary>
        public short iFieldCal;
        public string sFieldCalDate;
        public short iFactoryCal;
        public string sFactoryCalDate;
        public short iGuardBoardCal;
        public string sGuardBoardCalDate;
        public short iMainReferenceCal;
        public string sMainReferenceCalDate;
        public short iFieldReferenceCal;
        public string sFieldReferenceCalDate;
    }

    /// <summary>
    /// class to request calibration dates and status
    /// </summary>
    public class RequestCal : M4ProtocolBase {

        /// <summary>
        /// get serialized response
        /// </summary>
        public M4K_CAL_DATA CalData { get { return m_oCalData; } }

        /// <summary>
        /// serialized response
        /// </summary>
        private M4K_CAL_DATA m_oCalData = new M4K_CAL_DATA();

        /// <summary>
        /// log mechanism
        /// </summary>
        private static readonly ILog s_oLog =
            LogManager.GetLogger(typeof(RequestCal));


        /// <summary>
        /// m4 protocol command number
        /// </summary>
        protected override EM4CommandNumber CommandNumber {
            get { return EM4CommandNumber.M4K_REQ_CAL_INFO; }
        }

        /// <summary>
        /// serialize request
        /// </summary>
        /// <param name="oSerializer">byte serializer</param>
        protected override void SerializeRequest(ByteSerializer oSerializer) {
            s_oLog.Debug("SerializeRequest");
            // Length counts the parameter bytes that follow, so it is 0 here. By comparison,
            // UpdateSysCal sends a short, a float and two ten-float arrays, giving 2 + 4 + 40 + 40
            // = 86.
            oSerializer.ByteSerialize("Length", (short)0);
        }


        /// <summary>
        /// process command response
        /// </summary>
        /// <param name="oSerializer">byte serializer</param>
        protected override void DeserializeResponse(ByteSerializer oSerializer) {
            // Reads go pair by pair, value then date, in this order: field, factory, guard board,
            // main reference and field reference. The last pair uses the labels FieldRefCal and
            // FieldRefCalDate.
            m_oCalData.iFieldCal = oSerializer.ByteDeserializeShort("FieldCal");
            m_oCalData.sFieldCalDate =
                oSerializer.ByteDeserializeString("FieldCalDate", 8);
            m_oCalData.iFactoryCal = oSerializer.ByteDeserializeShort("FactoryCal");
            m_oCalData.sFactoryCalDate =
                oSerializer.ByteDeserializeString("FactoryCalDate", 8);
            m_oCalData.iGuardBoardCal = oSerializer.ByteDeserializeShort("GuardBoardCal");
            m_oCalData.sGuardBoardCalDate =
                oSerializer.ByteDeserializeString("GuardBoardCalDate", 8);
            m_oCalData.iMainReferenceCal = oSerializer.ByteDeserializeShort("MainReferenceCal");
            m_oCalData.sMainReferenceCalDate =
                oSerializer.ByteDeserializeString("MainReferenceCalDate", 8);
            m_oCalData.iFieldReferenceCal = oSerializer.ByteDeserializeShort("FieldRefCal");
            m_oCalData.sFieldReferenceCalDate =
                oSerializer.ByteDeserializeString("FieldRefCalDate", 8);
        }

    }// class RequestCal

} //namespace Obsaro.DtaInstrument
