/*
 * Holds one measured trace: its name, a time stamp, temperature and relative humidity, plus four
 * Waveform sample series for frequency, RMS magnitude, peak magnitude and phase. The constructor
 * gives each series its own empty Waveform, so a new object can be filled through Add on those
 * series straight away. ClearAll empties the series without touching the other values, and
 * ToString shows the trace name.
 */
using System;


namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.Data
{
	/// <summary>
	/// Summary description for SfraWaveform.
	/// </summary>
	public class SfraWaveform
	{			
		private string			_tracename;
        private DateTime         _timeStamp;
		private Waveform	_frequency;
		private Waveform	_magnitudeRms;
		private Waveform	_magnitudePeak;
		private Waveform	_phase;
		private double _temperature;
		private double _relativeHumidity;

		
		
		public SfraWaveform()
		{			
			_tracename = String.Empty;
			// Set to local time when the object is built; callers that know the real time assign
			// TimeStamp afterwards.
			_timeStamp = DateTime.Now;
			_frequency		= new Waveform();
			_magnitudeRms	= new Waveform();
			_magnitudePeak	= new Waveform();
			_phase			= new Waveform();
			_temperature = 0.0;
			_relativeHumidity = 0.0;
		}

		public override string ToString()
		{
			return Tracename;
		}
		

		/// <summary>
		/// Only the samples are removed; name, time stamp, temperature and humidity keep their
		/// values.
		/// </summary>
		public void ClearAll()
		{
			Frequency.Clear();
			MagnitudePeak.Clear();
			MagnitudeRms.Clear();
			Phase.Clear();
		}
		
		public double RelativeHumidity
		{
			get { return _relativeHumidity; }
			set { _relativeHumidity = value; }
		}

		public double Temperature
		{
			get { return _temperature; }
			set { _temperature = value; }
		}

		public string Tracename
		{
			get { return _tracename; }
			set 
			{
				// Names longer than the limit are cut to the first 60 characters, e.g. a
				// 75-character name keeps characters 0 to 59.
				if (value.Length>TracenameMaxLength)
					_tracename = value.Substring(0,TracenameMaxLength);
				else
					_tracename = value; 
			}
		}

		public System.DateTime TimeStamp
		{
			get { return _timeStamp; }
			set { _timeStamp = value; }
		}


		public Waveform Frequency
		{
			get { return _frequency; }
			set { _frequency = value; }
		}

		public Waveform MagnitudeRms
		{
			get { return _magnitudeRms; }
			set { _magnitudeRms = value; }
		}

		public Waveform MagnitudePeak
		{
			get { return _magnitudePeak; }
			set { _magnitudePeak = value; }
		}

		public Waveform Phase
		{
			get { return _phase; }
			set { _phase = value; }
		}

        public int TracenameMaxLength
        {
            get { return 60; }
        }
	}
}
