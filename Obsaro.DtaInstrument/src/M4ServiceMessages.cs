/*
 * Defines request messages for the instrument's command protocol, one class per command. Each
 * class supplies its command number and writes a request body that starts with an Int16 Length.
 * That Length is the byte count of the fields after it, and those fields follow in wire order.
 * Classes that expect data back read the reply fields in a fixed order and keep them in public
 * fields or properties, where the caller picks up the result from the same object after the
 * exchange. RequestThermal can also write a made-up reply through Simulate, laid out in the order
 * its DeserializeResponse reads it.
 */
using BelreLio;
using System;
using System.Threading;

namespace Obsaro.DtaInstrument
{
	public class RequestThermal : M4ProtocolBase
	{
		private static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(RequestThermal));

		/// <summary>
		/// Each DeserializeResponse call overwrites every field of this one instance; nothing is
		/// cleared first.
		/// </summary>
		private M4kThermalData m_oThermalData = new M4kThermalData();
		public M4kThermalData ThermalData
		{
			get
			{
				return m_oThermalData;
			}
		}

		public RequestThermal() : base()
		{
		}

		protected override EM4CommandNumber CommandNumber
		{
			get
			{
				return EM4CommandNumber.M4K_REQ_THERMAL_DATA;
			}
		}

		protected override void SerializeRequest(ByteSerializer oSerializer)
		{
			s_oLog.Debug("SerializeRequest");
			// There is no payload, so Length is 0.
			oSerializer.ByteSerialize("Length", (Int16)0);
		}

		protected override void DeserializeResponse(ByteSerializer oSerializer)
		{
			// These reads must follow the reply layout, which Simulate below writes in the same
			// order: eleven floats, then five 16-bit values.
			m_oThermalData.fExtTemperature = oSerializer.ByteDeserializeFloat("ExtTemperature");
			m_oThermalData.fExtHumidity = oSerializer.ByteDeserializeFloat("ExtHumidity");
			m_oThermalData.fEstXfmrTemp = oSerializer.ByteDeserializeFloat("EstXfmrTemp");
			m_oThermalData.fCardCageTemp = oSerializer.ByteDeserializeFloat("CardCageTemp");
			m_oThermalData.fXfmrCurrent = oSerializer.ByteDeserializeFloat("XfmrCurrent");
			s_oLog.Info(string.Format("ExtTemp: {0}, ExtHumid: {1}, EstXfmrTemp: {2}, CardCageTemp: {3}, XfmrCurrent: {4}", 
				m_oThermalData.fExtTemperature, m_oThermalData.fExtHumidity, m_oThermalData.fEstXfmrTemp,
				m_oThermalData.fCardCageTemp, m_oThermalData.fXfmrCurrent));
			m_oThermalData.fAmpInputCurrent = oSerializer.ByteDeserializeFloat("AmpInputCurrent");
			m_oThermalData.fAmplifierTemp = oSerializer.ByteDeserializeFloat("AmplifierTemp");
			m_oThermalData.fMainRefTemp = oSerializer.ByteDeserializeFloat("MainRefTemp");
			m_oThermalData.fCalRefTemp = oSerializer.ByteDeserializeFloat("CalRefTemp");
			m_oThermalData.fOvertempVal = oSerializer.ByteDeserializeFloat("OvertempVal");
			m_oThermalData.fCooldownTemp = oSerializer.ByteDeserializeFloat("CooldownTemp");
			s_oLog.Info(string.Format("AmpInputCurrent: {0}, AmpTemp: {1}, MainRefTemp: {2}, CalRefTemp: {3}, OvertempVal: {4}, CooldownTemp: {5}", 
				m_oThermalData.fAmpInputCurrent, m_oThermalData.fAmplifierTemp, m_oThermalData.fMainRefTemp, m_oThermalData.fCalRefTemp, 
				m_oThermalData.fOvertempVal, m_oThermalData.fCooldownTemp));

			// Signed and unsigned 16-bit reads are mixed here; Simulate writes zeros for all five,
			// and zero reads the same either way.
			m_oThermalData.iHeatingStatus = oSerializer.ByteDeserializeShort("HeatingStatus");
			m_oThermalData.iXfmrOverheatTime = oSerializer.ByteDeserializeUshort("XfmrOverheatTime");
			m_oThermalData.iXfmrCooldownTime = oSerializer.ByteDeserializeUshort("XfmrCooldownTime");
			m_oThermalData.iExtSensorInserted = oSerializer.ByteDeserializeShort("ExtSensorInserted");
			m_oThermalData.iIntCurrentCounter = oSerializer.ByteDeserializeUshort("IntCurrentCounter");
			s_oLog.Info(string.Format("HeatingStatus: {0}, XfmrOverheatTime: {1}, XfmrCooldownTime: {2}, ExtSensorInserted: {3}, IntCurrentCounter: {4}", 
				m_oThermalData.iHeatingStatus, m_oThermalData.iXfmrOverheatTime, m_oThermalData.iXfmrCooldownTime, m_oThermalData.iExtSensorInserted, m_oThermalData.iIntCurrentCounter));
		}

		protected override void Simulate(ByteSerializer oSerializer)
		{
			// Delays the simulated reply by one second.
			Thread.Sleep(1000);

			Random random = new Random();

			// Each float is a base plus up to 1, for example 20 to 21 for the external
			// temperature.
			oSerializer.ByteSerialize("fExtTemperature", (float)(20 + random.NextDouble()));
			oSerializer.ByteSerialize("fExtHumidity", (float)(45 + random.NextDouble()));
			oSerializer.ByteSerialize("fEstXfmrTemp", (float)(35 + random.NextDouble()));
			oSerializer.ByteSerialize("fCardCageTemp", (float)(35 + random.NextDouble()));
			// Currents and the last two floats have no base, so they fall between 0 and 1.
			oSerializer.ByteSerialize("fXfmrCurrent", (float)random.NextDouble());
			oSerializer.ByteSerialize("fAmpInputCurrent", (float)random.NextDouble());
			oSerializer.ByteSerialize("fAmplifierTemp", (float)(26 + random.NextDouble()));
			oSerializer.ByteSerialize("fMainRefTemp", (float)(26 + random.NextDouble()));
			oSerializer.ByteSerialize("fCalRefTemp", (float)(23 + random.NextDouble()));
			oSerializer.ByteSerialize("fOvertempVal", (float)random.NextDouble());
			oSerializer.ByteSerialize("fCooldownTemp", (float)random.NextDouble());
			// Status, both times and the counter are always zero in the simulated reply.
			oSerializer.ByteSerialize("iHeatingStatus", (Int16)0);
			oSerializer.ByteSerialize("iXfmrOverheatTime", (Int16)0);
			oSerializer.ByteSerialize("iXfmrCooldownTime", (Int16)0);
			oSerializer.ByteSerialize("iExtSensorInserted", (Int16)0);
			oSerializer.ByteSerialize("iIntCurrentCounter", (Int16)0);
		}
	}

	public class ExecuteFlashProgram : M4ProtocolBase
	{
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ExecuteFlashProgram));
		
		/// <summary>
		/// Sent as the only payload field; it is 0 unless the caller sets it before the request is
		/// serialized.
		/// </summary>
		public Int16 program_number;

		public ExecuteFlashProgram()
		{
			program_number = 0;
		}

		protected override EM4CommandNumber CommandNumber
		{
			get
			{
				return EM4CommandNumber.M4K_EXECUTE_APP;
			}
		}

		protected override void SerializeRequest(ByteSerializer oSerializer)
		{
			log.Debug(string.Format("Program Number: {0}", program_number));

			// Length 2 is the size of the single Int16 program number.
			oSerializer.ByteSerialize("Length", (Int16)2);
			oSerializer.ByteSerializeAllNamed("Program Number", program_number);
		}
	}

	public class Write32 : M4ProtocolBase
	{
		private static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(Write32));

		private Int16 m_iSlot;
		private Int16 m_iSubSlot;
		private Int16 m_iLocation;
		private Int16[] m_aData;

		public Write32(Int16 slot, Int16 subSlot, Int16 loc, Int16[] aData)
		{
			// The request layout is fixed at 32 values; a null array also throws here, when Length
			// is read.
			if (aData.Length != 32)
			{
				throw new Exception("Write32 invalid array length");
			}
			m_iSlot = slot;
			m_iSubSlot = subSlot;
			m_iLocation = loc;
			// The caller's array is kept by reference, so changes made to it before serialization
			// go into the request.
			m_aData = aData;
		}

		protected override EM4CommandNumber CommandNumber
		{
			get
			{
				return EM4CommandNumber.M4K_WRITE2_EEPROM32;
			}
		}

		protected override void SerializeRequest(ByteSerializer oSerializer)
		{
			// 70 bytes = three Int16 address fields (6) plus 32 Int16 data values (64).
			oSerializer.ByteSerialize("Length", (Int16)70);
			oSerializer.ByteSerialize("Slot", m_iSlot);
			oSerializer.ByteSerialize("SubSlot", m_iSubSlot);
			oSerializer.ByteSerialize("Location", m_iLocation);
			oSerializer.ByteSerialize("Data", m_aData);
		}
	}

	public class ReadRegister : M4ProtocolBase
	{
		/// <summary>
		/// Int32 address, which is why the request Length is 4.
		/// </summary>
		private Int32  m_iAddress;
		/// <summary>
		/// Stays 0 until a response has been read.
		/// </summary>
		public  Int32  iValue;

		public ReadRegister(int iAddress)
		{
			m_iAddress = iAddress;
		}
		protected override EM4CommandNumber CommandNumber
		{
			get { return EM4CommandNumber.M4K_READ_REGISTER; }
		}
		protected override void SerializeRequest(ByteSerializer oSerializer)
		{
			oSerializer.ByteSerialize("Length", (Int16)4);
			oSerializer.ByteSerialize("Address", m_iAddress);
		}
		protected override void DeserializeResponse(ByteSerializer oSerializer)
		{
			iValue = oSerializer.ByteDeserializeInt("IntValue");
		}
	}

	public class Reboot : M4ProtocolBase
	{
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(Reboot));

		public Reboot()
		{
		}
		protected override EM4CommandNumber CommandNumber
		{
			get { return EM4CommandNumber.M4K_RESTART_BOOT_LDR; }
		}

		protected override void SerializeRequest(ByteSerializer oSerializer)
		{
			log.Debug("SerializeRequest");
			// A restart request carries no payload.
			oSerializer.ByteSerialize("Length", (Int16)0);
		}
	}

	public class WriteFloat : M4ProtocolBase
	{
		private Int16  m_iSlot;
		private Int16  m_iSubSlot;
		private Int16  m_iLocation;
		private float  m_fValue;

		public WriteFloat(Int16 slot, Int16 subSlot, Int16 loc, float val)
		{
			m_iSlot     = slot;
			m_iSubSlot  = subSlot;
			m_iLocation = loc;
			m_fValue    = val;
		}
		protected override EM4CommandNumber CommandNumber
		{
			// Uses the same 4-byte write command as WriteInt; only the type of the value written
			// differs.
			get { return EM4CommandNumber.M4K_WRITE4_EEPROM; }
		}
		protected override void SerializeRequest(ByteSerializer oSerializer)
		{
			// 10 bytes = three Int16 fields (6) plus a 4-byte float.
			oSerializer.ByteSerialize("Length", (Int16)10);
			oSerializer.ByteSerialize("Slot", m_iSlot);
			oSerializer.ByteSerialize("SubSlot", m_iSubSlot);
			oSerializer.ByteSerialize("Location", m_iLocation);
			oSerializer.ByteSerialize("Value", m_fValue);
		}
	}

	public class WriteShort : M4ProtocolBase
	{
		private Int16  m_iSlot;
		private Int16  m_iSubSlot;
		private Int16  m_iLocation;
		private Int16  m_iValue;

		public WriteShort(Int16 slot, Int16 subSlot, Int16 loc, Int16 val)
		{
			m_iSlot = slot;
			m_iSubSlot = subSlot;
			m_iLocation = loc;
			m_iValue = val;
		}
		protected override EM4CommandNumber CommandNumber
		{
			get { return EM4CommandNumber.M4K_WRITE2_EEPROM; }
		}
		protected override void SerializeRequest(ByteSerializer oSerializer)
		{
			// 8 bytes = three Int16 fields (6) plus the Int16 value (2).
			oSerializer.ByteSerialize("Length", (Int16)8);
			oSerializer.ByteSerialize("Slot", m_iSlot);
			oSerializer.ByteSerialize("SubSlot", m_iSubSlot);
			oSerializer.ByteSerialize("Location", m_iLocation);
			oSerializer.ByteSerialize("Value", m_iValue);
		}
	}
	public class WriteInt : M4ProtocolBase
	{
		private Int16  m_iSlot;
		private Int16  m_iSubSlot;
		private Int16  m_iLocation;
		private int    m_iValue;

		public WriteInt(Int16 slot, Int16 subSlot, Int16 loc, int val)
		{
			m_iSlot = slot;
			m_iSubSlot = subSlot;
			m_iLocation = loc;
			m_iValue = val;
		}
		protected override EM4CommandNumber CommandNumber
		{
			get { return EM4CommandNumber.M4K_WRITE4_EEPROM; }
		}
		protected override void SerializeRequest(ByteSerializer oSerializer)
		{
			// 10 bytes = three Int16 fields plus a 4-byte int, the same size as WriteFloat.
			oSerializer.ByteSerialize("Length", (Int16)10);
			oSerializer.ByteSerialize("Slot", m_iSlot);
			oSerializer.ByteSerialize("SubSlot", m_iSubSlot);
			oSerializer.ByteSerialize("Location", m_iLocation);
			oSerializer.ByteSerialize("Value", m_iValue);
		}
	}

	public class Read32 : M4ProtocolBase
	{
		private Int16 m_iSlot;
		private Int16 m_iSubSlot;
		private Int16 m_iLocation;
		/// <summary>
		/// Null until DeserializeResponse runs; then holds the 32 values read back.
		/// </summary>
		public Int16[] aValue;

		public Read32(Int16 slot, Int16 subSlot, Int16 loc)
		{
			m_iSlot = slot;
			m_iSubSlot = subSlot;
			m_iLocation = loc;
		}

		protected override EM4CommandNumber CommandNumber
		{
			get { return EM4CommandNumber.M4K_READ2_EEPROM32; }
		}

		protected override void SerializeRequest(ByteSerializer oSerializer)
		{
			// 6 bytes for slot, sub-slot and location; the request itself carries no data count.
			oSerializer.ByteSerialize("Length", (Int16)6);
			oSerializer.ByteSerialize("Slot", m_iSlot);
			oSerializer.ByteSerialize("SubSlot", m_iSubSlot);
			oSerializer.ByteSerialize("Location", m_iLocation);
		}

		protected override void DeserializeResponse(ByteSerializer oSerializer)
		{
			// Reads exactly 32 shorts, the same block size Write32 sends.
			aValue = oSerializer.ByteDeserializeShortArray("Read32Shorts", 32);
		}
	}
}
