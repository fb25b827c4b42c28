/*
 * Converts arrays of PF_Measurements (volts, amps, power factor and frequency) into per-reading
 * quantities: impedance in polar and rectangular form, series and parallel R and C, complex
 * capacitance, relative permittivity, resistivity, conductivity and tan delta. Each array method
 * rebuilds the complex impedance Z with ComplexImpedence and applies one lower-level formula. It
 * writes each result at the same index as its input. The permittivity, resistivity and
 * conductivity methods also need a geometrical capacitance, which by default is the real
 * capacitance at the highest measured frequency. The two interpolation helpers stand apart from
 * the rest.
 */
using System;
using System.Numerics;

namespace Obsaro.ObsaroTestAssistant.Test {

	// **********************************************************************************************************************************************************
	public static class CalculateDFRVariables {
		/// <summary>
		/// Straight-line interpolation: 50 Hz lies (50-40)/(70-40) = 1/3 of the way from 40 Hz to
		/// 70 Hz, so 1.0 at 40 Hz and 4.0 at 70 Hz give 2.0.
		/// </summary>
		public static double LinearInterpolationAt50Hz( double paramAt40Hz, double ParamAt70Hz ) {
			return paramAt40Hz + (ParamAt70Hz - paramAt40Hz) * (1.0 / 3.0);
		}

		/// <summary>
		/// 60 Hz lies 2/3 of the way, so the same inputs give 3.0.
		/// </summary>
		public static double LinearInterpolationAt60Hz( double paramAt40Hz, double ParamAt70Hz ) {
			return paramAt40Hz + (ParamAt70Hz - paramAt40Hz) * (2.0 / 3.0);
		}

		/// <summary>
		/// Magnitude of Z is Volts/Amps; a reading of 10 V, 2 A, PF 0.6 gives 5.
		/// </summary>
		public static double[] PfMeasurementsToPolarMagnitudeOfZ( PF_Measurements[] measurementArray ) {
			double[] results = new double[ measurementArray.Length ];
			int j = 0;
			foreach( PF_Measurements measurement in measurementArray ) {
				results[ j++ ] = ComplexImpedence( measurement ).Magnitude;
			}
			return results;
		}

		public static double[] PfMeasurementsToPolarPhaseAngleOfZ( PF_Measurements[] measurementArray ) {
			return PfMeasurementsToPolarPhaseAngleOfZ( measurementArray, true );
		}

		/// <summary>
		/// Phase of Z is -acos(PowerFactor), so PF 0.6 gives about -0.927 rad or -53.13 degrees,
		/// and PF 1 gives 0.
		/// </summary>
		public static double[] PfMeasurementsToPolarPhaseAngleOfZ( PF_Measurements[] measurementArray, bool degrees ) {
			double[] results = new double[ measurementArray.Length ];
			int j = 0;
			foreach( PF_Measurements measurement in measurementArray ) {
				if( degrees ) {
					results[ j++ ] = ComplexImpedence( measurement ).Phase * 180.0 / Math.PI;
				} else {
					results[ j++ ] = ComplexImpedence( measurement ).Phase;
				}
			}
			return results;
		}

		public static double[] PfMeasurementsToRectangularRealOfZ( PF_Measurements[] measurementArray ) {
			double[] results = new double[ measurementArray.Length ];
			int j = 0;
			foreach( PF_Measurements measurement in measurementArray ) {
				results[ j++ ] = ComplexImpedence( measurement ).Real;
			}
			return results;
		}

		/// <summary>
		/// For positive volts and amps this is never positive, because sin(acos(PF)) is at least 0;
		/// the example reading gives -4.
		/// </summary>
		public static double[] PfMeasurementsToRectangularImaginaryOfZ( PF_Measurements[] measurementArray ) {
			double[] results = new double[ measurementArray.Length ];
			int j = 0;
			foreach( PF_Measurements measurement in measurementArray ) {
				results[ j++ ] = ComplexImpedence( measurement ).Imaginary;
			}
			return results;
		}

		public static double[] PfMeasurementsToCapacitanceSeriesCircuit( PF_Measurements[] measurementArray ) {
			double[] results = new double[ measurementArray.Length ];
			int j = 0;
			foreach( PF_Measurements measurement in measurementArray ) {
				results[ j++ ] = CsubS( ComplexImpedence( measurement ), measurement.Frequency() );
			}
			return results;
		}

		public static double[] PfMeasurementsToResistanceSeriesCircuit( PF_Measurements[] measurementArray ) {
			double[] results = new double[ measurementArray.Length ];
			int j = 0;
			foreach( PF_Measurements measurement in measurementArray ) {
				results[ j++ ] = RsubS( ComplexImpedence( measurement ) );
			}
			return results;
		}

		public static double[] PfMeasurementsToCapacitanceParallelCircuit( PF_Measurements[] measurementArray ) {
			double[] results = new double[ measurementArray.Length ];
			int j = 0;
			foreach( PF_Measurements measurement in measurementArray ) {
				results[ j++ ] = CsubP( ComplexImpedence( measurement ), measurement.Frequency() );
			}
			return results;
		}

		public static double[] PfMeasurementsToResistanceParallelCircuit( PF_Measurements[] measurementArray ) {
			double[] results = new double[ measurementArray.Length ];
			int j = 0;
			foreach( PF_Measurements measurement in measurementArray ) {
				results[ j++ ] = RsubP( ComplexImpedence( measurement ) );
			}
			return results;
		}

		public static double[] PfMeasurementsToCprime( PF_Measurements[] measurementArray ) {
			double[] results = new double[ measurementArray.Length ];
			int j = 0;
			foreach( PF_Measurements measurement in measurementArray ) {
				results[ j++ ] = Cprime( ComplexImpedence( measurement ), measurement.Frequency() );
			}
			return results;
		}

		public static double[] PfMeasurementsToCdoublePrime( PF_Measurements[] measurementArray ) {
			double[] results = new double[ measurementArray.Length ];
			int j = 0;
			foreach( PF_Measurements measurement in measurementArray ) {
				results[ j++ ] = CdoublePrime( ComplexImpedence( measurement ), measurement.Frequency() );
			}
			return results;
		}

		/// <summary>
		/// Only an exact -1.0 triggers derivation of Cgeo from the data, so 0 or any other negative
		/// value is used as given.
		/// </summary>
		public static double[] PfMeasurementsToEpsilonPrime( PF_Measurements[] measurementArray, double geometricalCapacitance = -1.0 ) {
			int j = 0;
			int numberOfFrequencies = measurementArray.Length;
			double[] resultsEpsilonPrime = new double[ numberOfFrequencies ];
			// Needed because the lookup below reads element 0 even when it finds nothing, which
			// would throw on an empty array.
			if( 0 == numberOfFrequencies ) {
				return resultsEpsilonPrime;
			}
			double Cgeo;
			if( -1.0 == geometricalCapacitance ) {
				// find maximum frequency
				double maximumFrequency = 0.0;
				int indexOfMaximumFrequency = 0;
				// Strict > keeps the first of equal maximum frequencies; if no frequency exceeds
				// 0.0, element 0 is used with frequency 0.0.
				for( j = 0; j < numberOfFrequencies; j++ ) {
					if( measurementArray[ j ].Frequency() > maximumFrequency ) {
						maximumFrequency = measurementArray[ j ].Frequency();
						indexOfMaximumFrequency = j;
					}
				}

				// find Cgeo
				Cgeo = GeometricalCapacitance( ComplexImpedence( measurementArray[ indexOfMaximumFrequency ] ), maximumFrequency );
			} else {
				Cgeo = geometricalCapacitance;
			}
			// Reset because the search loop left j at the array length.
			j = 0;
			foreach( PF_Measurements measurement in measurementArray ) {
				// With a derived Cgeo the highest-frequency entry comes out as 1, since
				// epsilonPrime equals Cprime divided by Cgeo.
				resultsEpsilonPrime[ j++ ] = epsilonPrime( ComplexImpedence( measurement ), measurement.Frequency(), Cgeo );
			}
			return resultsEpsilonPrime;
		}

		public static double[] PfMeasurementsToEpsilonDoublePrime( PF_Measurements[] measurementArray, double geometricalCapacitance = -1.0 ) {
			int j = 0;
			int numberOfFrequencies = measurementArray.Length;
			double[] ResultsEpsilonDoublePrime = new double[ numberOfFrequencies ];
			if( 0 == numberOfFrequencies ) {
				return ResultsEpsilonDoublePrime;
			}
			double Cgeo;
			if( -1.0 == geometricalCapacitance ) {
				// find maximum frequency
				double maximumFrequency = 0.0;
				int indexOfMaximumFrequency = 0;
				for( j = 0; j < numberOfFrequencies; j++ ) {
					if( measurementArray[ j ].Frequency() > maximumFrequency ) {
						maximumFrequency = measurementArray[ j ].Frequency();
						indexOfMaximumFrequency = j;
					}
				}

				// find Cgeo
				Cgeo = GeometricalCapacitance( ComplexImpedence( measurementArray[ indexOfMaximumFrequency ] ), maximumFrequency );
			} else {
				Cgeo = geometricalCapacitance;
			}
			j = 0;
			foreach( PF_Measurements measurement in measurementArray ) {
				ResultsEpsilonDoublePrime[ j++ ] = epsilonDoublePrime( ComplexImpedence( measurement ), measurement.Frequency(), Cgeo );
			}
			return ResultsEpsilonDoublePrime;
		}

		/// <summary>
		/// Uses the same Cgeo selection; the result depends on Re(1/Z) and Cgeo but not on
		/// frequency.
		/// </summary>
		public static double[] PfMeasurementsToResistivity( PF_Measurements[] measurementArray, double geometricalCapacitance = -1.0 ) {
			int j = 0;
			int numberOfFrequencies = measurementArray.Length;
			double[] results = new double[ numberOfFrequencies ];
			if( 0 == numberOfFrequencies ) {
				return results;
			}
			double Cgeo;
			if( -1.0 == geometricalCapacitance ) {
				// find maximum frequency
				double maximumFrequency = 0.0;
				int indexOfMaximumFrequency = 0;
				for( j = 0; j < numberOfFrequencies; j++ ) {
					if( measurementArray[ j ].Frequency() > maximumFrequency ) {
						maximumFrequency = measurementArray[ j ].Frequency();
						indexOfMaximumFrequency = j;
					}
				}

				// find Cgeo
				Cgeo = GeometricalCapacitance( ComplexImpedence( measurementArray[ indexOfMaximumFrequency ] ), maximumFrequency );
			} else {
				Cgeo = geometricalCapacitance;
			}
			j = 0;
			foreach( PF_Measurements measurement in measurementArray ) {
				results[ j++ ] = Resistivity( ComplexImpedence( measurement ), Cgeo );
			}
			return results;
		}

		/// <summary>
		/// Each entry is the reciprocal of the matching PfMeasurementsToResistivity entry.
		/// </summary>
		public static double[] PfMeasurementsToConductivity( PF_Measurements[] measurementArray, double geometricalCapacitance = -1.0 ) {
			int j = 0;
			int numberOfFrequencies = measurementArray.Length;
			double[] results = new double[ numberOfFrequencies ];
			if( 0 == numberOfFrequencies ) {
				return results;
			}
			double Cgeo;
			if( -1.0 == geometricalCapacitance ) {
				// find maximum frequency
				double maximumFrequency = 0.0;
				int indexOfMaximumFrequency = 0;
				for( j = 0; j < numberOfFrequencies; j++ ) {
					if( measurementArray[ j ].Frequency() > maximumFrequency ) {
						maximumFrequency = measurementArray[ j ].Frequency();
						indexOfMaximumFrequency = j;
					}
				}

				// find Cgeo
				Cgeo = GeometricalCapacitance( ComplexImpedence( measurementArray[ indexOfMaximumFrequency ] ), maximumFrequency );
			} else {
				Cgeo = geometricalCapacitance;
			}
			j = 0;
			foreach( PF_Measurements measurement in measurementArray ) {
				results[ j++ ] = Conductivity( ComplexImpedence( measurement ), Cgeo );
			}
			return results;
		}

		/// <summary>
		/// A negative power factor makes Re Z negative and so gives a negative tan delta;
		/// bIgnoreInvalidResults replaces those entries with 0.
		/// </summary>
		public static double[] PfMeasurementsToTanDelta( PF_Measurements[] measurementArray, bool bIgnoreInvalidResults = false ) {
			double[] results = new double[ measurementArray.Length ];
			int j = 0;
			foreach( PF_Measurements measurement in measurementArray ) {
				results[ j++ ] = ( bIgnoreInvalidResults && ( measurement.PowerFactor() < 0 ) ) ? 0 : TanDelta( ComplexImpedence( measurement ) );
			}
			return results;
		}

		/// <summary>
		/// Gives the same values as PfMeasurementsToCprime and
		/// PfMeasurementsToCapacitanceParallelCircuit, since Capacitance and CsubP both return
		/// Cprime.
		/// </summary>
		public static double[] PfMeasurementsToCapacitance( PF_Measurements[] measurementArray ) {
			double[] results = new double[ measurementArray.Length ];
			int j = 0;
			foreach( PF_Measurements measurement in measurementArray ) {
				results[ j++ ] = Capacitance( ComplexImpedence( measurement ), measurement.Frequency() );
			}
			return results;
		}

		// lower-level calculations 

		public static Complex ComplexImpedence( PF_Measurements measurement ) {
			return ComplexImpedence( measurement.Volts(), measurement.Amps(), measurement.PowerFactor() );
		}

		/// <summary>
		/// Z = V / (A*(cos phi + i sin phi)) with phi = acos(PowerFactor), which is magnitude V/A
		/// and phase -phi. For 10 V, 2 A and PF 0.6, phi is 0.927 and the denominator is 1.2 +
		/// 1.6i, so Z = 3 - 4i. A PowerFactor outside [-1, 1] makes Acos return NaN, which carries
		/// into Z.
		/// </summary>
		public static Complex ComplexImpedence(double Volts, double Amps, double PowerFactor ) {
			double phi = Math.Acos( PowerFactor );
			Complex zNumerator = new Complex( Volts, 0 );
			Complex zDenominator = new Complex( PowerFactor * Amps, Math.Sin( phi ) * Amps );
			return ( zNumerator / zDenominator );
		}

		/// <summary>
		/// Returns the complex capacitance 1/(i*omega*Z). With Z = 3-4i, i*Z = 4+3i, so the result
		/// is (0.16 - 0.12i)/omega.
		/// </summary>
		public static Complex Reactance( Complex Z, double frequency ) {
			double omega = 2 * Math.PI * frequency;
			return Complex.Reciprocal( Complex.ImaginaryOne * omega * Z );
		}

		/// <summary>
		/// Gives 1/(4*omega) for Z = 3-4i; a purely real Z divides by zero.
		/// </summary>
		public static double CsubS( Complex Z, double frequency ) {
			double omega = 2 * Math.PI * frequency;
			return -1.0 / ( omega * Z.Imaginary );
		}

		public static double RsubS ( Complex Z ) {
			return Z.Real;
		}

		public static double CsubP( Complex Z, double frequency ) {
			return Reactance( Z, frequency ).Real;
		}

		/// <summary>
		/// 1/(3-4i) = (3+4i)/25, so Z = 3-4i gives 25/3, about 8.33.
		/// </summary>
		public static double RsubP( Complex Z ) {
			return 1.0 / Complex.Reciprocal( Z ).Real;
		}

		/// <summary>
		/// Positive whenever Im Z &lt; 0; CsubP, GeometricalCapacitance and Capacitance return this
		/// same value.
		/// </summary>
		public static double Cprime( Complex Z, double frequency ) {
			return Reactance( Z, frequency ).Real;
		}

		/// <summary>
		/// The sign flip makes this positive whenever Re Z &gt; 0, for example 0.12/omega for Z =
		/// 3-4i; its ratio to Cprime is TanDelta.
		/// </summary>
		public static double CdoublePrime( Complex Z, double frequency ) {
			return -1.0 * Reactance( Z, frequency ).Imaginary;
		}

		public static double GeometricalCapacitance( Complex complexImpedenceMaxF, double frequency ) {
			return Cprime( complexImpedenceMaxF, frequency );
		}

		/// <summary>
		/// Equals Cprime divided by geometricalCapacitance, because the scalar factor moves out of
		/// the reciprocal.
		/// </summary>
		public static double epsilonPrime( Complex Z, double frequency, double geometricalCapacitance ) {
			double omega = 2 * Math.PI * frequency;
			Complex ComplexRelativePermittivity = Complex.Reciprocal( Complex.ImaginaryOne * omega * geometricalCapacitance * Z );
			return ComplexRelativePermittivity.Real;
		}

		public static double epsilonDoublePrime( Complex Z, double frequency, double geometricalCapacitance ) {
			double omega = 2 * Math.PI * frequency;
			Complex ComplexRelativePermittivity = Complex.Reciprocal( Complex.ImaginaryOne * omega * geometricalCapacitance * Z );
			return -1.0 * ComplexRelativePermittivity.Imaginary;
		}

		/// <summary>
		/// epsilon0 is the vacuum permittivity in F/m. A Z with zero real part, as at PF 0, makes
		/// Re(1/Z) zero and the result infinite.
		/// </summary>
		public static double Resistivity( Complex Z, double geometricalCapacitance ) {
			double epsilon0 = 8.854E-12;
			return geometricalCapacitance / ( epsilon0 * Complex.Reciprocal( Z ).Real );
		}

		public static double Conductivity( Complex Z, double geometricalCapacitance ) {
			double epsilon0 = 8.854E-12;
			return epsilon0 * Complex.Reciprocal( Z ).Real / geometricalCapacitance;
		}

		/// <summary>
		/// Z = 3-4i gives 0.75; Im Z = 0, as at PF 1, divides by zero.
		/// </summary>
		public static double TanDelta( Complex Z ) {
			return -1.0 * ( Z.Real / Z.Imaginary );
		}

		public static double Capacitance( Complex Z, double frequency ) {
			return Cprime( Z, frequency );
		}
	}
}
