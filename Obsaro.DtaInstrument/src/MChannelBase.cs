using System;
using System.Text;
using BelreLio;
using System.Threading;
using System.Reflection;

namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// Base class for channels/connections to the DTA unit. Channels
	/// are connections to the DTA that effectively represent various 
	/// hardware connections, such as serial ports, networks, or 
	/// USB.
	/// </summary>
	public class MChannelBase : IChannel
	{   
		protected const int SAFETY = 128;
		/// <summary>
		/// Current channel state.
		/// </summary>
		private ChannelState _CurrentChannelState;

		/// <summary>
		/// Flag is true if object has been disposed.
		/// </summary>
		private bool   _Disposed;

		public byte[] _OutBuffer;
		public byte[] _InBuffer;
        protected int m_ReadTimeOutTime = 10000;
 
        //added for M7100 completes with "message 6" issue
		private DateTime m_oLastM7100Message6 = DateTime.MinValue;
		public byte[] _ZeroHeader = new byte[2];



		/// <summary>
		/// Enum for current channel state.
		/// </summary>
		public enum ChannelState
		{
			/// <summary>
			/// The channel is closed.
			/// </summary>
			Closed,
			/// <summary>
			/// The channel is open.
			/// </summary>
			Opened,
			NeverOpened,
			Undefined,
		};
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public MChannelBase()
		{
			// Nothing in this class enforces this limit.
			MaxMessageSize = 1024;
            // This replaces the 10000 set by the field initializer, so a new channel starts with a
            // 5000 ms read time-out.
            m_ReadTimeOutTime = 5000;
			CurrentSimulator = null;
			MaxCommFailureRetries = 3;
			ReadTimeOutFlagged = false;
		}

        /// <summary>
        /// Dispose runs the virtual Close, so a derived channel's Close also runs from the
        /// finalizer thread when Dispose was never called.
        /// </summary>
        ~MChannelBase()
        {
            this.Dispose();
        }

        public MInstrument Instrument { get; set; }

		/// <summary>
		/// If true, simulator driven by virtual DTA.
		/// </summary>
		public bool	Simulate { get; set; }

		/// <summary>
		/// Maximum number of bytes that is a valid message.  
		/// </summary>
		public int MaxMessageSize { get; set; }

		/// <summary>
		/// Current simulator.
		/// Only for Simulator channels.
		/// </summary>
		public Simulator CurrentSimulator { get; set; }
       

        /// <summary>
		/// Number of times to retry on comm failure.
		/// </summary>
		public int MaxCommFailureRetries { get; set; }

		/// <summary>
		/// True when Read times out.
		/// </summary>
		public bool ReadTimeOutFlagged  { get; set; }

			/// <summary>
			/// Date and time of the last M7100 message 6.
			/// </summary>
			public DateTime LastM7100Message6
			{
			get
			{
				return m_oLastM7100Message6;
			}

			set
			{
				m_oLastM7100Message6 = value;
			}
			}


		/// <summary>
		/// Closes the channel and marks it as disposed.
		/// </summary>
		public void Dispose()
		{
			// Prevent double-disposal, or disposal of stale object.
			if (!_Disposed)
			{
				// Close channel if possible.
				this.Close();
			
				// Don't call this again.
				_Disposed = true;

				// No need for someone to tell the GC to finalize.
				GC.SuppressFinalize(this);
			}
		}

		/// <summary>
		/// Returns Disposed.
		/// </summary>
		protected bool Disposed
		{
			get { return _Disposed; }
			set { _Disposed = value; }
		}
		
		/// <summary>
		/// Checks if object is disposed.
		/// </summary>
		protected void CheckDisposed()
		{
			if (Disposed)
			{
				// The disposed flag is set only after Close returns, so if Close throws, a later
				// Dispose calls it again.
				LogHelper.Throw(new ObjectDisposedException(this.GetType().ToString()), this);
			}
		}
		
		/// <summary>
		/// Helper for raising MessageReceived.
		/// </summary>
		protected void FireMessageReceived()
		{
			EventHelper.Fire(this.MessageReceived, this, EventArgs.Empty);
		}

		public ChannelState CurrentChannelState { get => _CurrentChannelState; set => _CurrentChannelState = value; }

		#region IChannel Members

		/// <summary>
		/// This event(message) is fired when a message is received.
		/// </summary>
		public event EventHandler MessageReceived;

		/// <summary>
		/// Returns whether or not this channel is disposed.
		/// </summary>
		/// <returns>True if it is disposed.</returns>
		public bool IsDisposed()
		{
			return this.Disposed;
		}

		/// <summary>
		/// Log to let people know that we have opened a channel with comm settings.
		/// </summary>
		public void LogOpen()
		{
			string commSettings = this.FormatComSettings();

			// DeclaringType is always MChannelBase, so every derived channel logs under this one
			// logger name.
			log4net.ILog logger = log4net.LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
			logger.Info("Opening: " + commSettings);
		}

		/// <summary>
		/// Log to let people know that we have closed a channel with comm settings.
		/// Pauses for 250ms after logging.
		/// </summary>
		public void LogClose()
		{
			string commSettings = this.FormatComSettings();

			log4net.ILog logger = log4net.LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
			logger.Info("Closing: " + commSettings);
			logger.Info("RLC: stuttering, 250ms");
			// Every logged close blocks the calling thread for 250 ms.
			Thread.Sleep(250);
		}

		/// <summary>
		/// Log sent data.
		/// </summary>
		/// <param name="dataSent">Data that was sent.</param>
		/// <param name="length">Length of message to log (can not use Array.Length since the data may be longer than this).</param>
		public void LogSentData(byte[] dataSent, int length)
		{
			string commSettings = this.FormatComSettings();
			string dataLog = this.FormatDataLog(dataSent, length);

			log4net.ILog logger = log4net.LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
			logger.Debug("Sent: " + commSettings);
			logger.Debug(dataLog);
		}

		/// <summary>
		/// Log received data.
		/// </summary>
		/// <param name="dataReceived">Data that was received.</param>
		public void LogReceivedData(byte[] dataReceived)
		{
			string commSettings = this.FormatComSettings();
			// The whole array is logged, so dataReceived must not be null.
			string dataLog = this.FormatDataLog(dataReceived, dataReceived.Length);

			log4net.ILog logger = log4net.LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
			logger.Debug("Received: " + commSettings);
			logger.Debug(dataLog);
		}

		/// <summary>
		/// Virtual method to be overrided.
		/// Open the channel.
		/// </summary>
		public virtual void Open() { }

		/// <summary>
		/// Virtual method to be overrided.
		/// Close the channel.
		/// </summary>
		public virtual void Close() { }

		/// <summary>
		/// Virtual method to be overrided.
		/// Read available data.
		/// </summary>
		public virtual byte[] Read()
		{
			// The default read returns one zero byte, not an empty array.
			return new byte[1] { 0 };
		}

        /// <summary>
        /// Virtual method to be overrided.
        /// Send data.
        /// </summary>
        /// <param name="dataToWrite">Data to be sent.</param>
        public virtual void Write(byte [] dataToWrite)
		{
		}

		/// <summary>
		/// Virtual method to be overrided.
		/// Format the comm settings into a string for debugging purposes.
		/// </summary>
		/// <return>Formattted comm settings.</return>
		public virtual string FormatComSettings()
		{
			// With this default, the open, close and data log lines show only their prefix.
			return string.Empty;
		}

		/// <summary>
		/// Returns whether or not this channel is simulated.
		/// </summary>
		/// <returns>True if simulated.</returns>
		public bool IsSimulated()
		{
			return this.Simulate;
		}

		/// <summary>
		/// Read timeout time in milliseconds.  
		/// </summary>
		public virtual int ReadTimeOutTime
        {
            
			// The value is in milliseconds, and zero or negative values are stored without any
			// check.
			get { return this.m_ReadTimeOutTime; }
            set { this.m_ReadTimeOutTime = value; }
		}

		public void SetReadTimeOut(int iReadTimeOut)
		{
			// This goes through the virtual property, so a derived channel's override of
			// ReadTimeOutTime also applies here.
			ReadTimeOutTime = iReadTimeOut;
		}

		public int GetReadTimeOut()
		{
			return ReadTimeOutTime;
		}

		/// <summary>
		/// Formats the given data to a string for debugging purposes.
		/// </summary>
		/// <param name="dataToFormat">Data to format.</param>
		/// <param name="length">Length of data to format.</param>
		/// <returns>Formatted data.</returns>
		protected virtual string FormatDataLog(byte[] dataToFormat, int length)
		{	
			StringBuilder sb = new StringBuilder();

			// The length must not exceed dataToFormat.Length, or indexing throws; a length of zero
			// gives an empty string. For the bytes 01 02 03 04 05 the output is "01020304 05".
			for (int i = 0; i < length; i++)
			{
				// Add a space every 4th byte.
				if ((i != 0) && (i % 4 == 0)) 
				{
					sb.Append(" ");
				}
				sb.AppendFormat("{0:X2}", dataToFormat[i]);
			}
			return sb.ToString();			
		}

		#endregion
	}
}
