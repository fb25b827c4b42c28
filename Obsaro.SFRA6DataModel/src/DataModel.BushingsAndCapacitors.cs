using System;
using System.Collections.Specialized;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using log4net;
using Obsaro.IO;
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel;

namespace Obsaro.SFRA6DataModel
{
	public partial class DataModel
	{
        #region Public Functions

        public void DeleteArrester (ArresterNameplate oArresterNP)
		{
			Guid id = oArresterNP.Id;

			// Every session is searched because each session holds its own Arrester entry sharing
			// the nameplate's Id; the nameplate is removed last, after no session refers to it.
			foreach ( DtaSession oSession in DtaSession )
			{
				List<Arrester> oArresterList = oSession.Apparatus.Arresters;

				for ( int i=0; i < oArresterList.Count; i++ )
				{
					if ( oArresterList[i].Id == id )
					{
						oArresterList.RemoveAt( i );
						// Only the first match in each session is removed, on the rule that an Id
						// appears at most once per session.
						break;
					}
				}
			}
			Nameplate.ArresterNameplateList.Remove (oArresterNP);
		}

		/**
		* This function counts up all of the different tests that an arrester is used in
        * 
        * @access public
        * @param Guid oArresterId
        *
        * @returns int The number of times an arrester is tested in our data model
		*/
		public int GetArresterUseCount( Guid oArresterId )
		{
			int iCount = 0;

			foreach ( DtaSession oSession in DtaSession )
			{
				List<SurgeArresterTest> oSurgeArresterTestList = oSession.Apparatus.SurgeArresterTests;

				if (oSurgeArresterTestList != null)
				{
					foreach (SurgeArresterTest oSurgeArresterTest in oSurgeArresterTestList)
					{
						if (oSurgeArresterTest.ArresterId == oArresterId)
							iCount++;
					}
				}
			}

			return iCount;
		}

		/**
		* This function determines if the surge arrester is in service. This is important because if the surge arrester
		* is out of service, then it should not be used in the report.
        * 
        * @access public
        * @param Guid oArresterId
        *
        * @returns bool true if it is in service, false if it is not
		*/
		public bool IsArresterInService( Guid oArresterId )
		{
			return ( IsArresterInService( oArresterId, CurrentDtaSession ) );
		}

		/**
		* This function determines if the surge arrester is in service. This is important because if the surge arrester
		* is out of service, then it should not be used in the report.
        * 
        * @access public
        * @param Guid oArresterId This is the id that is contained in ArresterNameplate's ID. It
        * is also stored in Arrester.Id. Get one or the other depending on the viewpoint from
        * either the nameplate for the dtasession.
        * @param Dtasession oSession This is the session that is the test that is being explored.
        *
        * @returns bool True if it is in service, false if it is not.
		*/
		public bool IsArresterInService( Guid oArresterId, DtaSession oSession )
		{
			List<Arrester> oArresterList = oSession.Apparatus.Arresters;

			if (oArresterList != null)
			{
				foreach (Arrester oArrester in oArresterList)
				{
					// Only an explicit Replaced status counts as out of service; an arrester
					// absent from the session still reports true.
					if (oArrester.Id == oArresterId && oArrester.Status == EArresterStatus.Replaced )
						return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Build a list of Bushing Designator strings found in the CurrentSession.
		/// Pass this list to the dialog, for use in the TabChangerCurrents Grid
		/// </summary>
		/// <returns></returns>
		public List<string> CurrentSessionBushingDesignations()
		{
			List<Bushing> cBushingList = CurrentSessionApparatus.Bushings;
			List<string> designatorList = new List<string>();

			if ( cBushingList != null )
			{
				foreach(Bushing oBushing in cBushingList)
				{
					// Designations are compared case-sensitively here and duplicates dropped,
					// keeping the order of the bushing list.
					if ( !designatorList.Contains( oBushing.Designation ) )
						designatorList.Add( oBushing.Designation );
				}
			}

			return designatorList;
		}
		
		/// <summary>
		/// Build a list of Bushing Termation ID's found in the Nameplate.
		/// </summary>
		/// <returns></returns>
		public StringCollection CurrentSessionTerminationIDsCollection()
		{
			List<BushingNameplate> cBushingNameplateList = Nameplate.BushingNameplateList;
			StringCollection oTerminationIDsCollection = new StringCollection();

			if (cBushingNameplateList != null)
			{
				foreach (BushingNameplate oBushingNameplate in cBushingNameplateList)
				{
					// Blank or whitespace-only termination IDs are skipped; a null TerminationID
					// would throw on Trim.
					if (oBushingNameplate.TerminationID.Trim().Length != 0)
						oTerminationIDsCollection.Add(oBushingNameplate.TerminationID);
				}
			}

			return oTerminationIDsCollection;
		}

		/**
		 * Called by the Grids to obtain a unique list of all of the Bushing Designations
		 * from the Nameplate.BushingNameplateList 
		***/
		public StringCollection CurrentSessionBushingDesignationsCollection ()
		{
			List<Bushing> cBushingList = CurrentSessionApparatus.Bushings;
			StringCollection oDesignationsCollection = new StringCollection();
			
			if ( cBushingList != null )
			{
				foreach ( Bushing oBushing in cBushingList )
				{
                    // Unlike the List-based version, duplicates are kept; only empty designations
                    // are dropped.
                    if (!oBushing.Designation.Equals(string.Empty))
                    {
                        oDesignationsCollection.Add(oBushing.Designation);
                    }
				}
			}
			return oDesignationsCollection;
		}

		public StringCollection CurrentSessionBushingDesignationsCollection(EWinding eWinding)
		{
			List<Bushing> cBushingList = CurrentSessionApparatus.Bushings;
			StringCollection oDesignationsCollection = new StringCollection();

			if (cBushingList != null)
			{
				foreach (Bushing oBushing in cBushingList)
				{
					if (!oBushing.Designation.Equals(string.Empty))
					{
						// Bushings with no nameplate entry are skipped, since their voltage cannot
						// be known.
						BushingNameplate oBushingNameplate = GetNameplateBushing(oBushing.Id);
						if ( oBushingNameplate != null )
						{
							// A CommonHL bushing is listed for both the High and Low windings, and
							// a CommonLT bushing for both Low and Tertiary; Undefined voltages are
							// never listed.
							if ( oBushingNameplate.Voltage == EBushingVoltage.High && eWinding == EWinding.High || 
								 oBushingNameplate.Voltage == EBushingVoltage.Low &&  eWinding == EWinding.Low ||
								(oBushingNameplate.Voltage == EBushingVoltage.CommonHL && eWinding == EWinding.High) || 
								(oBushingNameplate.Voltage == EBushingVoltage.CommonHL && eWinding == EWinding.Low) ||
								(oBushingNameplate.Voltage == EBushingVoltage.CommonLT && eWinding == EWinding.Low) || 
								(oBushingNameplate.Voltage == EBushingVoltage.CommonLT && eWinding == EWinding.Tertiary) ||
								oBushingNameplate.Voltage == EBushingVoltage.Tertiary && eWinding == EWinding.Tertiary )
								oDesignationsCollection.Add(oBushing.Designation);
						}
					}
				}
			}
			return oDesignationsCollection;
		}
		
		/// <summary>
		/// Return true if we're dealing with a 3 winding transformer or an Auto.
		/// </summary>
		/// <returns></returns>
		public bool ApparatusHasTertiaryWinding()
		{
			bool bHasTertiaryWinding = false;

			if (ApparatusType == EApparatus.ThreeWindingTransformer || ApparatusType == EApparatus.Autotransformer)
				bHasTertiaryWinding = true;

			return bHasTertiaryWinding;
		}

		/// <summary>
		/// Parse the string passed in. We can detect what it is from the H,X, or Y in the string.
		/// </summary>
		/// <param name="designation"></param>
		/// <returns></returns>
		public EBushingVoltage GetVoltageWindingFromBushingDesignator( string designation)
		{
			EBushingVoltage kind = EBushingVoltage.Undefined;
			// The exact designations H0X0 and H2X2 are checked first because they also contain "H"
			// and would otherwise be classed as High.
			if ( designation.Equals( "H0X0" ) || designation.Equals("H2X2") ) 
			{
				kind = EBushingVoltage.CommonHL;
			} 
			else if ( designation.Contains( "H" ) )
				kind =  EBushingVoltage.High;
			else if ( designation.Contains( "X" ) )
				kind =  EBushingVoltage.Low;
			else if ( designation.Contains( "Y" ) )
			{
				if (ApparatusHasTertiaryWinding())
					kind =  EBushingVoltage.Tertiary;
				else
					kind =  EBushingVoltage.Low;
			}
			else if ( designation.Contains( "L" ) || designation.Contains("S") )
				kind = EBushingVoltage.High;

			return kind;
		}


		/// <summary>
		/// Lookup the Designation for a Bushing Id.
		/// </summary>
		/// <param name="id"> The Bushing ID </param>
		/// <param name="cBushingList">A List<Bushing> that is contained in a Apparatus.Bushings for example</param>
		/// <returns></returns>
		public static Bushing FindBushingWithDesignation (Guid id, List<Bushing> cBushingList)
		{
			if (cBushingList != null)
			{
				foreach (Bushing oBushing in cBushingList)
				{
					if (id == oBushing.Id)
						return oBushing;
				}
			}
			
			return null;
		}

		/// <summary>
		/// Convenience funciton for current session's bushing list
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public Bushing FindBushingWithDesignation(Guid id)
		{
			return FindBushingWithDesignation(id, CurrentSessionApparatus.Bushings);
		}

		/// <summary>
		/// Return the designation of the bushing with the supplied Id in a particular session
		/// </summary>
		/// <param name="id"></param>
		/// <param name="oSession"></param>
		/// <returns></returns>
		public string FindBushingDesignation( Guid id, DtaSession oSession )
		{
			Bushing oBushing = FindBushingWithDesignation( id, oSession.Apparatus.Bushings );

			if ( oBushing != null )
				return oBushing.Designation;

			return string.Empty;
		}
		/// <summary>
		/// Find the bushing with the matching id, and search the Nameplate to find match, and return TerminationID
		/// </summary>
		/// <param name="id"></param>
		/// <param name="oSession"></param>
		/// <returns></returns>
		public string FindBushingTerminationID (Guid id, DtaSession oSession)
		{
			List<BushingNameplate> nameplateBushingList = Nameplate.BushingNameplateList;

			if (nameplateBushingList != null)
			{
				foreach (BushingNameplate nameplateBushing in nameplateBushingList)
				{
					if (id == nameplateBushing.Id)
						return nameplateBushing.TerminationID;
				}
			}
			return string.Empty;
		}
	
		/// <summary>
		/// Iterate through all the sessions, return a Bushing with matching id. This is
		/// to find out, if a bushing is still in service, we can't tell by looking in the 
		/// current session since each session only lists bushings in service.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public Bushing FindLatestBushingInstance (Guid id)
		{
			// Sessions are scanned in list order and the first match returned, so which instance
			// counts as latest depends on the order of DtaSession.
			foreach (DtaSession oSession in DtaSession)
			{
				List<Bushing> oBushingList = oSession.Apparatus.Bushings;

				if (oBushingList != null)
				{
					foreach (Bushing oBushingStatus in oBushingList)
					{
						if (id == oBushingStatus.Id)
							return (oBushingStatus);
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Retrieve a list of the Bushings in the supplied session that match the supplied designation.
		/// This function is useful if more than one bushing is given the same designation.
		/// </summary>
		/// <param name="oSession"></param>
		/// <param name="sDesignation"></param>
		/// <returns></returns>
		public List<Bushing> GetBushingsByDesignation (DtaSession oSession, string sDesignation)
		{
			List<Bushing> oBushingList = oSession.Apparatus.Bushings;
			List<Bushing> oBushingByDesignationList = new List<Bushing>();

			if (oBushingList != null)
			{
				foreach (Bushing oBushing in oBushingList)
				{
					// An empty designation acts as a wildcard and returns every bushing in the
					// session.
					if (oBushing.Designation.Equals(sDesignation) || sDesignation.Equals(""))
						oBushingByDesignationList.Add (oBushing);
				}
			}
			return oBushingByDesignationList;
		}

		/// <summary>
		/// Find a Bushing object with the given designation.
		/// </summary>
		/// <param name="designation"></param>
		/// <returns></returns>
		public Bushing FindBushing (DtaSession oSession, string sDesignation)
		{
			List<Bushing> bushingList = oSession.Apparatus.Bushings;

			// A null, empty or whitespace designation always gives null rather than matching a
			// blank bushing.
			if (bushingList != null && !String.IsNullOrWhiteSpace(sDesignation))
			{
				foreach (Bushing bushing in bushingList)
				{
					if (bushing.Designation.Equals(sDesignation))
						return bushing;
				}
			}

			return null;
		}

		/// <summary>
		/// Find a Bushing object with designation from the current session
		/// </summary>
		/// <param name="designation"></param>
		/// <returns></returns>
		public Bushing FindBushing( string sDesignation)
		{
			return FindBushing( CurrentDtaSession, sDesignation );
		}

		/// <summary>
		/// Find bushing by Nameplate by termination ID.
		/// </summary>
		/// <param name="designation"></param>
		/// <returns></returns>
		public Bushing FindBushingByTerminationID(string sTerminationID)
		{
			Guid id = Guid.Empty;
			Bushing bushing = null;
			if (Nameplate.BushingNameplateList != null)
			{
				foreach (BushingNameplate nameplateBushing in Nameplate.BushingNameplateList)
				{
					// Termination IDs are compared case-sensitively here, unlike
					// GetNameplateBushingByTerminationID.
					if (nameplateBushing.TerminationID == sTerminationID)
					{
						id = nameplateBushing.Id;
						break;
					}
				}

				// The found nameplate Id is looked up only in the current session, so a bushing
				// absent from it gives null.
				if (id != Guid.Empty)
				{
					bushing = FindBushingWithDesignation(id);
				}
			}

			return bushing;
		}


		public BushingNameplate GetNameplateBushing(Guid BushingId)
		{
			List<BushingNameplate> bushingNameplateList	= Nameplate.BushingNameplateList;
			if ( bushingNameplateList != null )
			{
				foreach (BushingNameplate oBushingNameplate in bushingNameplateList)
				{
					if (oBushingNameplate.Id == BushingId)
						return oBushingNameplate;
				}
			}

			return null;
		}

		/// <summary>
		/// Return the nameplate bushing with the serial number provided.
		/// </summary>
		/// <param name="designation"></param>
		/// <returns></returns>
		public BushingNameplate GetNameplateBushingBySerialNumber(string sSerialNumber)
		{
			List<BushingNameplate> bushingNameplateList = Nameplate.BushingNameplateList;
			if (bushingNameplateList != null)
			{
				foreach (BushingNameplate oBushingNameplate in bushingNameplateList)
				{
					// SerialNumber is compared ignoring case; a null SerialNumber on any nameplate
					// throws NullReferenceException.
					if (oBushingNameplate.SerialNumber.Equals(sSerialNumber, StringComparison.OrdinalIgnoreCase))
						return oBushingNameplate;
				}
			}
			return null;
		}

		/// <summary>
		/// Return the nameplate bushing with the termination ID provided
		/// Some data engineers will provide the termination id in the bushing serial number cell.
		/// </summary>
		/// <param name="designation"></param>
		/// <returns></returns>
		public BushingNameplate GetNameplateBushingByTerminationID(string sTerminationID)
		{
			List<BushingNameplate> bushingNameplateList = Nameplate.BushingNameplateList;
			if (bushingNameplateList != null)
			{
				foreach (BushingNameplate oBushingNameplate in bushingNameplateList)
				{
					if (oBushingNameplate.TerminationID.Equals(sTerminationID, StringComparison.OrdinalIgnoreCase))
						return oBushingNameplate;
				}
			}
			return null;
		}

		/// <summary>
		/// Return the nameplate bushing with the location provided
		/// Some data engineers will provide the location in the bushing serial number cell.
		/// </summary>
		/// <param name="designation"></param>
		/// <returns></returns>
		public BushingNameplate GetNameplateBushingByLocation(string sLocation)
		{
			List<BushingNameplate> bushingNameplateList = Nameplate.BushingNameplateList;
			if (bushingNameplateList != null)
			{
				foreach (BushingNameplate oBushingNameplate in bushingNameplateList)
				{
					if (oBushingNameplate.Location.Equals(sLocation, StringComparison.OrdinalIgnoreCase))
						return oBushingNameplate;
				}
			}
			return null;
		}

		/**
		 * Called by the BushingGrid to obtain a unique list of all of the Bushing Designations
		 * from across all Sessions. If we didn't do it this way, then bushings being removed from service
		 * would be omitted from retests.
		 */
		public StringCollection BuildBushingDesignations()
		{
			SortedList<string, string> cSortedDesignations = BuildSortedDesignations();
			// Returns null rather than an empty collection when no session holds a bushing, so
			// callers must check for null.
			return cSortedDesignations.Count != 0 ? BuildDesignationCollection (cSortedDesignations) : null;
		}

		/**
		 * Trvaerse the list of sessions, build a sorted list of all of the bushing designations.
		 * Called by BuildBushingDesignations. */
		private SortedList<string, string> BuildSortedDesignations()
		{
			// The comparer is case-insensitive, so "H1" and "h1" collapse into one entry, keeping
			// the spelling seen first.
			SortedList<string, string> oSortedDesignations = new SortedList<string, string>(StringComparer.OrdinalIgnoreCase);
		 
			foreach ( DtaSession oSession in DtaSession )
			{
				// Unlike the other lookups this loop has no null check on Bushings, so every
				// session is expected to carry a bushing list.
				foreach ( Bushing oBushing in oSession.Apparatus.Bushings )
				{
					string sDesignation = oBushing.Designation;
					if ( !oSortedDesignations.ContainsKey( sDesignation ) )
						oSortedDesignations.Add (sDesignation, sDesignation);
				}
			}

			return oSortedDesignations;
		}

		public Bushing AddBushing() 
		{
			BushingNameplate oBushingNameplate = new BushingNameplate();

			Nameplate.AddBushing( oBushingNameplate );

			Bushing oBushing = new Bushing();

			// The session bushing shares the nameplate's Id; that shared Id is what every lookup
			// and delete in this class relies on to link the two.
			oBushing.Id = oBushingNameplate.Id;
			oBushing.SerialNumber = oBushingNameplate.SerialNumber; 

			List<Bushing> bushingList = CurrentSessionApparatus.Bushings;
			// The nameplate entry is added even when the session list is null, so the bushing then
			// exists only on the nameplate.
			if (bushingList != null) 	// may be null if the tester decides not to save them.
				bushingList.Add( oBushing );

			return oBushing;
		}

		public Bushing CreateAutogeneratedBushing (string sAssetSerialNumber, string sDesignator )
		{
			BushingNameplate oBushingNameplate = BushingNameplate.CreateAutogenerated( sAssetSerialNumber, sDesignator );

			Nameplate.AddBushing( oBushingNameplate );

			Bushing oBushing = new Bushing();

			oBushing.Id = oBushingNameplate.Id;
			oBushing.SerialNumber = oBushingNameplate.SerialNumber;
			// The designator is set only on the session bushing here; what the nameplate keeps is
			// decided by CreateAutogenerated.
			oBushing.Designation = sDesignator;

			List<Bushing> bushingList = CurrentSessionApparatus.Bushings;
			if ( bushingList != null )	// may be null if the tester decides not to save them.
				bushingList.Add( oBushing );
			return oBushing;
		}
		/// <summary>
		/// Delete the BushingNameplate at iIndex. We need to remove the bushing that it references
		/// from all the data sessions before we can remove it from the list.
		/// </summary>
		/// <param name="iIdx"></param>
		public void DeleteBushing(int iIdx)
		{
			// iIdx indexes the nameplate list, not a session list; an index out of range throws.
			BushingNameplate oBushingToDelete = Nameplate.BushingNameplateList[iIdx];
			DeleteBushing( oBushingToDelete );
		}

		public void DeleteBushing(BushingNameplate oBushingToDelete)
		{
			// The nameplate is removed before the sessions are cleaned; the Id is still read from
			// the removed object, so the order does not matter here.
			Nameplate.BushingNameplateList.Remove (oBushingToDelete);

			foreach (DtaSession oSession in DtaSession)
			{
				List<Bushing> bushingList = oSession.Apparatus.Bushings;

				foreach (Bushing oBushing in bushingList)
				{
					if (oBushing.Id == oBushingToDelete.Id)
					{
						// Removing inside foreach is allowed only because the break leaves the
						// loop straight after; without it the enumerator would throw
						// InvalidOperationException.
						bushingList.Remove (oBushing);
						break;
					}
				}
			}
		}

		public int GetBushingUseCount(Guid oBushingId)
		{
			int iCount = 0;

			foreach (DtaSession oSession in DtaSession)
			{
				List<M7BushingTestGroup> oBushingTestGroupList = oSession.Apparatus.M7BushingTests;
				List<HotCollarTest> cHotCollarList = oSession.Apparatus.HotCollarTests;
				
				if (oBushingTestGroupList != null)
				{
					foreach (M7BushingTestGroup oBushingTestGroup in oBushingTestGroupList)
					{
						if (oBushingTestGroup.BushingId == oBushingId)
							iCount++;
					}
				}

				if ( cHotCollarList != null )
				{
					foreach ( HotCollarTest oHotCollarTest in cHotCollarList )
					{
						if (oHotCollarTest.BushingId == oBushingId)
							iCount++;
					}
				}

				// The breaker check is made on the current session's apparatus, not on oSession,
				// so breaker overall tests in a session are counted only while the current session
				// holds a Breaker; the cast below then assumes every session holds one too.
				if (CurrentSessionApparatus is Breaker)
				{
					List<BreakerOverallTestBase> baseOverallTestList = ((Breaker) oSession.Apparatus).BaseOverallTests;
					if (baseOverallTestList != null)
					{
						foreach ( BreakerOverallTestBase baseOverallTest in baseOverallTestList)
						{
							if (baseOverallTest.BushingId == oBushingId )
								iCount++;
						}
					}
				}
			}
			return iCount;
		}

		public bool IsBushingInService(Guid oBushingId, DtaSession oSession)
		{
			List<Bushing> oBushingList = oSession.Apparatus.Bushings;

			// An empty Id is always reported as in service.
			if (oBushingList != null && oBushingId != Guid.Empty )
			{
				foreach (Bushing oBushing in oBushingList)
				{
					if (oBushing.Id == oBushingId && oBushing.Status == EBushingStatus.Replaced )
						return false;
				}
			}

			return true;
		}

		public List<M7BushingTestGroup> GetBushingTestsByInsulationAndDesignation (DtaSession oSession, EBushingInsulation eInsulation, string sDesignation)
		{
			List<M7BushingTestGroup> oResultList = new List<M7BushingTestGroup>();

			if (oSession.Apparatus.M7BushingTests != null)
			{
				foreach (M7BushingTestGroup m7BushingTestGroup in oSession.Apparatus.M7BushingTests)
				{
					Bushing oBushing = FindBushingWithDesignation (m7BushingTestGroup.BushingId, oSession.Apparatus.Bushings);
					if (oBushing != null)
					{
						// An empty designation matches every bushing in the session.
						if ( oBushing.Designation == sDesignation  || sDesignation.Length == 0 )
						{
							foreach (BushingTestItem oBushingTestItem in m7BushingTestGroup.BushingTestItems)
							{
								if (oBushingTestItem.Insulation == eInsulation)
								{
									// Each matching item is wrapped in a new single-item group, so
									// a group with two items of the same insulation yields two
									// result groups.
									M7BushingTestGroup oNewBushingGroup = new M7BushingTestGroup();
									oNewBushingGroup.BushingId = m7BushingTestGroup.BushingId;
									oNewBushingGroup.BushingTestItems.Add(oBushingTestItem);
									oResultList.Add(oNewBushingGroup);
								}
							}
						}
					}
				}
			}
			return oResultList;
		}

		public Capacitor AddCapacitor()
		{
			// The nameplate must be a BreakerNameplate or the cast throws InvalidCastException;
			// the same holds for the other capacitor methods below.
			BreakerNameplate oNameplateBreaker = (BreakerNameplate) Nameplate;
			CapacitorNameplate oCapacitorNp = new CapacitorNameplate();

			oNameplateBreaker.AddCapacitor(oCapacitorNp);

			Capacitor oCapacitor = new Capacitor();
			oCapacitor.Id = oCapacitorNp.Id;
			CurrentSessionApparatus.CapacitorList.Add (oCapacitor);
			return oCapacitor;
		}

		/// <summary>
		/// Called by the Grids to obtain a unique list of all of the Capacitor Designations
		/// across all sessions. This doesn't work with the Nameplate.CapacitorList because 
		/// capacitors may be removed from service in a retest.
		/// </summary>
		/// <returns></returns>
		public StringCollection BuildCapacitorDesignations()
		{
			SortedList<string, string> cSortedDesignations = BuildSortedCapacitorDesignations();

			StringCollection oDesignationsCollection = null;
			if ( cSortedDesignations.Count != 0 )
				oDesignationsCollection = BuildDesignationCollection( cSortedDesignations );

			return oDesignationsCollection;
		}

		/// <summary>
		/// Find the first Capacitor with the matching Id. Return NULL if the supplied id was not found.
		/// </summary>
		/// <param name="oSession"></param>
		/// <param name="id"></param>
		/// <returns></returns>
		public Capacitor FindCapacitorInSessionByID (DtaSession oSession, Guid id)
		{
			// No null check: CapacitorList is expected to exist in every session passed in.
			foreach (Capacitor oCapacitor in oSession.Apparatus.CapacitorList)
			{
				if (oCapacitor.Id == id)
					return oCapacitor;
			}

			return null;
		}

		/// <summary>
		/// Traverse the list of sessions, build a sorted list of all of the capacitor designations.
		/// Called by BuildCapacitorDesignations. 
		/// </summary>
		/// <returns></returns>
		private SortedList<string,string> BuildSortedCapacitorDesignations()
		{
			SortedList<string, string> oSortedDesignations = new SortedList<string,string>(StringComparer.OrdinalIgnoreCase);
		 
			foreach ( DtaSession oSession in DtaSession )
			{
				foreach (Capacitor oCapacitor in oSession.Apparatus.CapacitorList )
				{
					string sDesignation = oCapacitor.Designation;
					if ( !oSortedDesignations.ContainsKey( sDesignation ) )
						oSortedDesignations.Add( sDesignation, sDesignation );
				}
			}

			return oSortedDesignations;
		}

		public void DeleteCapacitor(int iIdx)
		{
			BreakerNameplate oBreaker = (BreakerNameplate) Nameplate;

			// The Id is taken before the sessions are cleaned and the nameplate entry removed
			// last, so iIdx still refers to the same nameplate throughout.
			Guid id = oBreaker.CapacitorNameplateList[iIdx].Id;

			foreach ( DtaSession oSession in DtaSession )
			{
				List<Capacitor> oCapacitorList = oSession.Apparatus.CapacitorList;

				for ( int i = 0; i < oCapacitorList.Count; i++ )
				{
					if ( oCapacitorList[i].Id == id )
					{
						oCapacitorList.RemoveAt( i);
						break;
					}
				}
			}

			oBreaker.CapacitorNameplateList.RemoveAt( iIdx );
		}

		public StringCollection CurrentSessionCapacitorDesignationsCollection ()
		{
			List<Capacitor> cCapacitorList = CurrentSessionApparatus.CapacitorList;
			StringCollection oDesignationsCollection = new StringCollection();
			// Empty and duplicate designations are kept, unlike the bushing collection.
			if ( cCapacitorList != null )
				foreach ( Capacitor oCapacitor in cCapacitorList )
					oDesignationsCollection.Add( oCapacitor.Designation );
			return oDesignationsCollection;
		}

		public Capacitor FindCapacitor (string sDesignation)
		{
			return FindCapacitor( sDesignation, CurrentDtaSession );
		}

		public Capacitor FindCapacitor (string sDesignation, DtaSession oSession)
		{
			List<Capacitor> oCapacitorList = oSession.Apparatus.CapacitorList;
	
			if ( oCapacitorList != null )
			{
				foreach ( Capacitor oCapacitor in oCapacitorList )
				{
					if ( oCapacitor.Designation.Equals( sDesignation ) )
						return oCapacitor;
				}
			}
			
			return null;
		}

		/// <summary>
		/// Return the designation of the capacitor with the supplied Id in a particular session
		/// </summary>
		/// <param name="id"></param>
		/// <param name="oSession"></param>
		/// <returns></returns>
		public string FindCapacitorDesignation (Guid id, DtaSession oSession)
		{
			List<Capacitor> oCapacitorList = oSession.Apparatus.CapacitorList;

			if ( oCapacitorList != null )
			{
				foreach ( Capacitor oCapacitor in oCapacitorList )
				{
					if ( id == oCapacitor.Id )
						return oCapacitor.Designation;
				}
			}

			return string.Empty;
		}

		public CapacitorNameplate GetNameplateCapacitor (Guid CapacitorId)
		{
			CapacitorNameplate oNpCapacitor = null;

			BreakerNameplate oNameplateBreaker = (BreakerNameplate) Nameplate;
			foreach ( CapacitorNameplate oCapacitor in oNameplateBreaker.CapacitorNameplateList )
			{
				if (oCapacitor.Id == CapacitorId)
				{
					oNpCapacitor = oCapacitor;
					break;
				}
			}

			return oNpCapacitor;
		}

		public int GetCapacitorUseCount( Guid oCapacitorId)
		{
			int iCount = 0;

			foreach ( DtaSession oSession in DtaSession )
			{
				// Tests are read through oSession.Breaker rather than Apparatus, so every session
				// must expose a Breaker.
				List<CapacitorTest> oCapacitorTestList = oSession.Breaker.CapacitorTest;

				if (oCapacitorTestList != null)
				{
					foreach (CapacitorTest oCapacitorTest in oCapacitorTestList)
					{
						if (oCapacitorTest.CapacitorId == oCapacitorId)
							iCount++;
					}
				}
			}
			return iCount;
		}

		public bool IsCapacitorInService(Guid oCapacitorId, DtaSession oSession)
		{
			List<Capacitor> oCapacitorList = oSession.Breaker.CapacitorList;

			if (oCapacitorList != null)
			{
				foreach (Capacitor oCapacitor in oCapacitorList)
				{
					if (oCapacitor.Id == oCapacitorId && oCapacitor.Status == ECapacitorStatus.Replaced )
						return false;
				}
			}

			return true;
		}

		public void AddCapacitorTest()
		{
			List<CapacitorTest> oCapacitorTestList = CurrentSessionBreaker.CapacitorTest;
			
			CapacitorTest oCapacitorTest = new CapacitorTest();
			oCapacitorTest.ExpertSystemRating = ETestRatings.Unrated;
			oCapacitorTest.TesterRating = ETestRatings.Unrated;
			oCapacitorTestList.Add (oCapacitorTest);
		}

		public void DeleteCapacitorTest (int iCapacitorTestIndex)
		{
			List<CapacitorTest> oCapacitorTestList = CurrentSessionBreaker.CapacitorTest;
			// An out-of-range index is logged and ignored instead of raising; a null list still
			// throws.
			try 
			{
				oCapacitorTestList.RemoveAt (iCapacitorTestIndex);
			}
			catch (ArgumentOutOfRangeException)
			{
				s_oLog.Error ("Attempted to delete non-existant CapacitorTest[" + iCapacitorTestIndex + "]");
			}
		}

		public List<CapBankCapacitorFields> GetPhaseCapacitor()
		{
			// The nameplate must be a CapacitorBankNameplate; the add and remove methods below all
			// go through these three getters.
			return ((CapacitorBankNameplate)(Nameplate)).CapBankCapacitor.PhaseCapacitor;
		}

		public List<CapBankCapacitorFields> GetNeutralCapacitor()
		{
			return ((CapacitorBankNameplate)(Nameplate)).CapBankCapacitor.NeutralCapacitor;
		}

		public List<CapBankReactorFields> GetReactor()
		{
			return ((CapacitorBankNameplate)(Nameplate)).CapBankCapacitor.Reactor;
		}

		public void CapBankAddPhaseCapacitor()
		{
			GetPhaseCapacitor().Add(new CapBankCapacitorFields());
		}

		/// <summary>
		/// Removes the Phase Capacitor object at the listed index.
		/// </summary>
		/// <param name="iIdx"></param>
		public void CapBankRemovePhaseCapacitor(int iIdx)
		{
			GetPhaseCapacitor().RemoveAt(iIdx);
		}

		public void CapBankAddNeutralCapacitor()
		{
			GetNeutralCapacitor().Add(new CapBankCapacitorFields());
		}

		/// <summary>
		/// Removes the Neutral Capacitor object at the listed index.
		/// </summary>
		/// <param name="iIdx"></param>
		public void CapBankRemoveNeutralCapacitor(int iIdx)
		{
			GetNeutralCapacitor().RemoveAt(iIdx);
		}

		public void CapBankAddReactor()
		{
			GetReactor().Add(new CapBankReactorFields());
		}

		/// <summary>
		/// Removes the Reactor object at the listed index.
		/// </summary>
		/// <param name="iIdx"></param>
		public void CapBankRemoveReactor(int iIdx)
		{
			GetReactor().RemoveAt(iIdx);
		}

		public int GetCapBankCapacitorUseCount(Guid oCapacitorId)
		{
			int iCount = 0;

			foreach ( DtaSession oSession in DtaSession )
			{
				List<CapacitorBankOverallTest> capBankOverallTest = GetCapacitorBankOverallTestList(oSession);

				if (capBankOverallTest != null)
				{
					foreach (CapacitorBankOverallTest oCapBankOverallTest in capBankOverallTest)
					{
						// Overall tests with no capacitor assigned are skipped so they cannot
						// count toward an empty Id.
						if ( ! oCapBankOverallTest.CapId.Equals( Guid.Empty ) )
						{
							if (oCapBankOverallTest.CapId.Equals(oCapacitorId))
								iCount++;
						}
					}
				}
			}
			
			return iCount;
		}

		public void AddExcitingTest ()
		{
			ExcitingTest oExcitingTest = new ExcitingTest(true);
			// Each new exciting test takes a fresh set of tap-changer references built from the
			// current nameplate.
			oExcitingTest.TapChangers = BuildTapChangerReferences();
			CurrentSessionApparatus.ExcitingTests.Add(oExcitingTest);
		}

		public List<ExcitingTest> GetExcitingTestList (DtaSession oSession)
		{
			return oSession.Apparatus.ExcitingTests;
		}

		/// <summary>
		/// Build a collection of possible results for exciting test designators in non-transformers
		/// </summary>
		/// <returns></returns>
		public StringCollection BuildNonTransformerDesignations()
		{
			List<DtaSession> sessionList = DtaSession;
			StringCollection designationsCollection = new StringCollection();

			foreach (DtaSession oSession in sessionList)
			{
				List<ExcitingTest> oExcitingTestList = oSession.Apparatus.ExcitingTests;
				int i = 0;
				if (oExcitingTestList != null)
				{
					foreach (ExcitingTest oExcitingTest in oExcitingTestList)
					{
						// The designations are 1-based positions, so a session with three exciting
						// tests contributes "1", "2" and "3"; the Contains check keeps each number
						// once across sessions, and the list's length equals the largest
						// exciting-test count in any one session.
						if ( ! designationsCollection.Contains( (i + 1).ToString() ) )
							designationsCollection.Add( (i + 1).ToString() );
						i++;
					}
				}
			}

			return designationsCollection;
		}

		/// <summary>
		/// Find all exciting tests in the session that match the given designator.
		/// Use for data primarily designated by index (1,2,3...).
		/// </summary>
		/// <param name="oSession"></param>
		/// <param name="sDesignation"></param>
		/// <returns></returns>
		public List<ExcitingTest> FindNonTransformerExcitingTests(DtaSession oSession, string sDesignation)
		{
			List<ExcitingTest> oExcitingTestList = new List<ExcitingTest>();

			// first convert the string to an index; subtract 1 to get a zero-based index
			int index = 0;
			if (int.TryParse(sDesignation, out index))
			{
				// Designation "1" becomes index 0. A non-numeric designation fails TryParse and
				// yields an empty list; "0" or a negative number never matches an iteration and
				// also yields an empty list.
				index--;

				int iteration = 0;
				if (oSession.Apparatus.ExcitingTests != null)
				{
					foreach (ExcitingTest excitingTest in oSession.Apparatus.ExcitingTests)
					{
						// At most one test is added, since iteration equals index only once; the
						// list form matches other Find methods that can return several.
						if (iteration == index)
							oExcitingTestList.Add(excitingTest);
						iteration++;
					}
				}
			}

			return oExcitingTestList;
		}


        public static TapChangerRefFields GetPrimaryLtcInExcitingTest(ExcitingTest oExcitingTest)
        {
            Guid oLtcId = oExcitingTest.LTCId;

            if (oLtcId != Guid.Empty)
            {
                TapChangerRefFields oLtcRef = oExcitingTest.TapChangers.Find(oLtcId);
                if (oLtcRef != null)
                {
                    return oLtcRef;
                }
            }
            // Falls back to the first LTC-type tap changer when the exciting test names no LTC or
            // the named one is not among its references.
            return oExcitingTest.TapChangers.GetFirstTapChangerType(ETapChangerType.LTC);
        }

		public StringCollection BuildHotCollarDesignations()
		{
			SortedList<string, string> cSortedDesignations = BuildSortedHotCollarDesignations();
			// No count check here, unlike BuildBushingDesignations, so whatever
			// BuildDesignationCollection makes of an empty list is passed through.
			return BuildDesignationCollection( cSortedDesignations );
		}

		/// <summary>
		///  Traverse the list of sessions, build a sorted list of all hot collar test designations
		/// </summary>
		/// <returns></returns>
		private SortedList<string, string> BuildSortedHotCollarDesignations()
		{
			SortedList<string, string> sortedCapDesigs = new SortedList<string, string>(StringComparer.OrdinalIgnoreCase);

			foreach (DtaSession oSession in DtaSession)
			{
				// for each hot collar in the session find it's bushing designation and print it with the skirt #
				List<HotCollarTest> testList = oSession.Apparatus.HotCollarTests;
				if ( testList != null )
				{
					foreach ( HotCollarTest hotCollar in testList )
					{
						// FindBushingDesignation returns an empty string when the bushing is
						// absent from that session, so hot-collar tests on such bushings are left
						// out.
						string sDesignation = FindBushingDesignation( hotCollar.BushingId, oSession);
						if ( sDesignation != null && sDesignation.Length != 0 )
						{
							// A display string joins designation and skirt, for example "H1" and
							// skirt 2 give "H1-2"; identical strings from several sessions are
							// kept once.
							string sDisplayString = sDesignation + "-" + hotCollar.SkirtNumber;
							if ( !sortedCapDesigs.ContainsKey( sDisplayString ) )
								sortedCapDesigs.Add( sDisplayString, sDisplayString );
						}
					}
				}
			}

			return sortedCapDesigs;
		}

		public StringCollection BuildCTHotCollarDesignations()
		{
			SortedList<string, string> cSortedDesignations = BuildCTSortedHotCollarDesignations();
			return BuildDesignationCollection( cSortedDesignations );
		}

		/// <summary>
		///  Traverse the list of sessions, build a sorted list of all hot collar test designations
		/// </summary>
		/// <returns></returns>
		private SortedList<string, string> BuildCTSortedHotCollarDesignations()
		{
			SortedList<string, string> sortedCapDesigs = new SortedList<string, string>(StringComparer.OrdinalIgnoreCase);

			foreach (DtaSession oSession in DtaSession)
			{
				// for each hot collar in the session take its location and print it with the skirt #
				List<HotCollarTest> testList = oSession.Apparatus.HotCollarTests;
				if (testList != null)
				{
					foreach (HotCollarTest hotCollar in testList)
					{
						string sLocationPart = hotCollar.Location;
						if ( sLocationPart != null && sLocationPart.Length != 0 )
						{
							// Same form as the bushing display string but keyed on the test's own
							// location, for example "A-3".
							string sDisplayString = sLocationPart + "-" + hotCollar.SkirtNumber;
							if (!sortedCapDesigs.ContainsKey(sDisplayString))
								sortedCapDesigs.Add(sDisplayString, sDisplayString);
						}
					}
				}
			}

			return sortedCapDesigs;
		}

		public void AddHotCollarTest()
		{
			List<HotCollarTest> hotCollarList = CurrentSessionApparatus.HotCollarTests;
			HotCollarTest newTest = new HotCollarTest();
			// New hot-collar tests start with no circuit description.
			newTest.CircuitDescription = ECircuitDescription.Nothing;
			hotCollarList.Add( newTest );
		}

		public void DeleteHotCollarTest( HotCollarTest oTestToDelete )
		{
			CurrentSessionApparatus.HotCollarTests.Remove( oTestToDelete );	
		}

		/// <summary>
		/// Find all insulation samples across all tests to get sample locations.
		/// </summary>
		/// <returns></returns>
		public StringCollection BuildSampleLocations()
		{
			SortedList<string, string> cSortedLocations = BuildSortedSampleLocations();
			// Null is returned for no samples, matching BuildBushingDesignations.
			if ( cSortedLocations != null && cSortedLocations.Count != 0 )
				return BuildDesignationCollection( cSortedLocations );
			return null;
		}

		/// <summary>
		/// Final all insulation samples in all tests, save Sample Locations to sorted list.
		/// </summary>
		/// <returns></returns>
		private SortedList<string, string> BuildSortedSampleLocations()
		{
			SortedList<string, string> sortedLocationList = new SortedList<string, string>( StringComparer.OrdinalIgnoreCase );

			foreach (DtaSession oSession in DtaSession)
			{
				List<InsulatingFluidTest> oInsFluidTestList = oSession.Apparatus.InsulatingFluidTests;
				if ( oInsFluidTestList != null )
				{
					foreach (InsulatingFluidTest oInsFluidTest in oInsFluidTestList)
					{
						string sLocation = oInsFluidTest.SampleLocation;

						// SampleLocation is used as the key; a null location would make
						// ContainsKey throw ArgumentNullException.
						if (!sortedLocationList.ContainsKey(sLocation))
							sortedLocationList.Add (sLocation, sLocation);
					}
				}
			}

			return sortedLocationList;
		}


		/// <summary>
		/// Search the InsulationList in the supplied session looking
		/// for the InsulationFluid that matches the description provided.
		/// </summary>
		/// <param name="oSession"></param>
		/// <param name="sDescription"></param>
		/// <returns></returns>
		public InsulatingFluidTest FindInsulationFluidTest (DtaSession oSession, string sDescription)
		{
			if ( oSession.Apparatus.InsulatingFluidTests != null )
			{
				foreach (InsulatingFluidTest oInsulatingFluidTest in oSession.Apparatus.InsulatingFluidTests)
				{
					if (oInsulatingFluidTest.SampleLocation.Equals( sDescription ))
						return oInsulatingFluidTest;
				}
			}

			return null;
		}

        public LReactanceNameplate GetLRNameplateRecord(int iIndex, EWindingPairs eWindingPair)
        {
            List<LReactanceNameplate> lLReactanceNameplate = GetLRNameplateList(eWindingPair);
                // Only an index past the end is guarded; a negative index reaches the list
                // indexer, which throws ArgumentOutOfRangeException.
                if (lLReactanceNameplate != null && iIndex < lLReactanceNameplate.Count)
                    return lLReactanceNameplate[iIndex];
            return null;
        }

		public LReactanceNameplate AddLReactanceRecord(EWindingPairs eWindingPair)
		{
			LReactanceNameplate oLReactanceNameplate = new LReactanceNameplate();
			oLReactanceNameplate.TapChangers = BuildTapChangerReferences( eWindingPair );
			List<LReactanceNameplate> lLReactanceNameplate = GetLRNameplateList( eWindingPair );
			// Throws NullReferenceException when the apparatus type or winding pair has no list,
			// since GetLRNameplateList returns null then.
			lLReactanceNameplate.Add(oLReactanceNameplate);
			return oLReactanceNameplate;
		}

		public void DeleteLReactanceRecord(int iIdx, EWindingPairs eWindingPair)
		{
			GetLRNameplateList( eWindingPair ).RemoveAt(iIdx);
		}

		public void DeleteLReactanceRecord(LReactanceNameplate oNPToDelete, EWindingPairs eWindingPair)
		{
			List<LReactanceNameplate> lLReactanceNameplate = GetLRNameplateList( eWindingPair );

			// Remove leaves the list unchanged when the record is not in it.
			if (lLReactanceNameplate != null && lLReactanceNameplate.Count > 0)
				lLReactanceNameplate.Remove(oNPToDelete);
		}

		public LReactanceNameplate FindLReactanceNameplate (Guid id, EWindingPairs eWindingPair )
		{
			// The foreach throws on a null list for unsupported apparatus or pairs.
			foreach (LReactanceNameplate oLRNameplate in GetLRNameplateList( eWindingPair ) ) 
			{
				if (id == oLRNameplate.Id)
					return oLRNameplate;
			}

			return null;
		}

        /// <summary>
        /// Whether LRL or L (aka. Type 21)
        /// </summary>
        /// <returns></returns>
        public List<LReactanceNameplate> GetLRNameplateList(EWindingPairs eWindingPair)
        {
            // Stays null for any apparatus type or winding pair not handled below, so callers that
            // add, remove or enumerate without a null check will throw NullReferenceException for
            // those cases.
            List<LReactanceNameplate> oResults = null;
            switch (ApparatusType)
            {
                case EApparatus.TwoWindingTransformer:
                    TwoWindingNameplate twoWdgNameplate = (TwoWindingNameplate)Nameplate;
                    if (eWindingPair == EWindingPairs.HighToLow)
                        oResults = twoWdgNameplate.LReactanceHLNameplate;

                    break;
                case EApparatus.TwoWindingDT:
                    DryTypeNameplate dryTypeNameplate = (DryTypeNameplate)Nameplate;
                    if (eWindingPair == EWindingPairs.HighToLow)
                        oResults = dryTypeNameplate.LReactanceHLNameplate;
                    break;
                case EApparatus.ThreeWindingTransformer:
                    ThreeWindingNameplate threeWdgNameplate = (ThreeWindingNameplate)Nameplate;
                    switch (eWindingPair)
                    {
                        case EWindingPairs.HighToLow:
                            oResults = threeWdgNameplate.LReactanceHLNameplate;
                            break;
                        case EWindingPairs.HighToTertiary:
                            oResults = threeWdgNameplate.LReactanceHTNameplate;
                            break;
                        case EWindingPairs.LowToTertiary:
                            oResults = threeWdgNameplate.LReactanceLTNameplate;
                            break;
                        default:
                            // not possible
                            break;
                    }
                    break;
                // A GSU nameplate is read as an AutoTransformerNameplate and only the high-to-low
                // pair is served; any other pair returns null.
                case EApparatus.GSU:
                    if (eWindingPair == EWindingPairs.HighToLow)
                        oResults = ((AutoTransformerNameplate)Nameplate).LReactanceHLNameplate;
                    break;
                case EApparatus.Autotransformer:
                    AutoTransformerNameplate atnameplate = (AutoTransformerNameplate)Nameplate;
                    switch (eWindingPair)
                    {
                        case EWindingPairs.HighToLow:
                            oResults = atnameplate.LReactanceHLNameplate;
                            break;
                        case EWindingPairs.HighToTertiary:
                            oResults = atnameplate.LReactanceHTNameplate;
                            break;
                        case EWindingPairs.LowToTertiary:
                            oResults = atnameplate.LReactanceLTNameplate;
                            break;
                        default:
                            // not possible
                            break;
                    }
                    break;
                case EApparatus.Reactor:
                    if (eWindingPair == EWindingPairs.HighToLow)
                        oResults = ((MiscellaneousNameplate)Nameplate).LReactanceHLNameplate;
                    break;
                default:
                    // Nothing to do;
                    break;
            }
            return oResults;
        }
        #endregion // Public Functions
    }
}
