/*
 * Each context is a scope that holds its own formulas, keyed by symbol without regard to case, and
 * links to other contexts in two directions: References are the contexts its lookups continue
 * into, and ReferencedBy is the reverse. Symbol lookup searches References depth-first and filters
 * matches by visibility, and when several matches come back it keeps the one that no other match
 * shadows. Changes to links, formulas or symbols mark formulas dirty by walking ReferencedBy,
 * because those are the contexts whose lookups can see the change. Every traversal hands each
 * visited context to an ISink callback, which can stop the walk by returning false. Static state
 * queues newly connected contexts until SetNewDirty runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using static Obsaro.FormulaEngine.ContextFreeFormula;
using static Obsaro.FormulaEngine.FormulaContext;

namespace Obsaro.FormulaEngine
{
	public class FormulaContext
	{
		/// <summary>
		/// Lookup outcome: None means no match, One means a single match or one that ambiguity
		/// resolution settled, and More means several matches left unresolved.
		/// </summary>
		public enum FindSymbolResult { None, One, More };

		public enum EType
		{
			None = 0,
			Characteristic,
			DeviceFunction,
			Differential,
			Event,
			FaultEquation,
			FaultSpec,
			Relay,
			RelaySettings,
			Test,
			TestPlan,
			TestPoint,
			Worksheet
		}

		internal delegate void FormulaAct(FormulaHolderBase oFormula);

		public interface ILabelProvider
		{
			string ContextLabel { get; }
		}

		public interface ISink
		{
			/// <summary>
			/// Called once per visited context with its distance from the start. Returning false
			/// ends DFT and the breadth-first walk entirely, but in ReverseDFT it only stops the
			/// walk below that context.
			/// </summary>
			bool Context(FormulaContext oContext, int iDepth);
		}

		public interface IFilter
		{
			/// <summary>
			/// Decides whether a formula found by lookup counts as a match.
			/// </summary>
			bool Formula(FormulaHolderBase oFormula);
		}

		/// <summary>
		/// Every change here is mirrored in the target's ReferencedBy by AddReference,
		/// RemoveReference and ReplaceReference, so the two lists stay symmetric.
		/// </summary>
		public List<FormulaContext> References { get; } = new List<FormulaContext>();
		/// <summary>
		/// Dirty propagation and anomaly collection walk these reverse edges.
		/// </summary>
		public List<FormulaContext> ReferencedBy { get; } = new List<FormulaContext>();

		private ILabelProvider m_oLabelProvider;
		/// <summary>
		/// Dictionary mapping referenced symbols to the set of all formulas which reference it
		/// </summary>
		private Dictionary<string, HashSet<FormulaHolderBase>> m_cReferencedSymbols = new Dictionary<string, HashSet<FormulaHolderBase>>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// IsConnected takes the current value of the static CreateConnected, and connected
		/// contexts are queued so that a later SetNewDirty can dirty them.
		/// </summary>
		public FormulaContext(EType eType, string sName, ILabelProvider oLabelProvider)
		{
			Type = eType;
			Name = sName;
			m_oLabelProvider = oLabelProvider;
			Formulas = new FormulaCollection();

			if (IsConnected = CreateConnected)
			{
				s_cNewContexts.Add(this);
			}
		}

		public string Label
		{
			// Falls back to the first referenced context's label, recursively, when there is no
			// provider or the provider returns null.
			get { return m_oLabelProvider?.ContextLabel ?? References[0].Label; }
		}

		/// <summary>
		/// The queue is cleared whether or not contexts were dirtied, so each queued context is
		/// handled at most once per batch.
		/// </summary>
		internal static void SetNewDirty(bool bEvaluateWhenDone)
		{
			if (bEvaluateWhenDone)
			{
				foreach (FormulaContext oFc in s_cNewContexts) {
					oFc.SetDirty();
				}
			}
			s_cNewContexts.Clear();
		}

		public EType Type { get; }

		public static bool IsSupportedRecursion => false;

		private FormulaCollection Formulas { get; set; }

		private string m_sName;

		[XmlIgnore]
		public int ReferenceCount => References.Count;
		public bool IsConnected { get; }

		/// <summary>
		/// The setter assigns only when the new value differs ignoring case, so a change of case
		/// alone keeps the old spelling: with "Relay1" stored, setting "RELAY1" leaves "Relay1".
		/// </summary>
		public string Name
		{
			get { return m_sName; }
			set
			{
				if (!String.Equals(value, m_sName, StringComparison.OrdinalIgnoreCase))
				{
					string sName = value.ToUpperInvariant() + "~" + (iDisambiguator++).ToString();
					m_sName = value;
				}
			}
		}

		public bool IsValueOnlyContext { get; set; }
		public bool IsVirtualContext { get; set; }

		/// <summary>
		/// Pre-order walk over References. The shared cSeen set means each context is visited once
		/// even when the graph has cycles or diamonds. A false from the sink or from any descendant
		/// is passed straight up and ends the whole walk.
		/// </summary>
		private bool DFT(HashSet<FormulaContext> cSeen, int iDepth, ISink oSink)
		{
			// A context that was already visited counts as success, which is what stops cycles in
			// the reference graph from recursing forever.
			if (cSeen.Contains(this))
			{
				return true;
			}

			// The context is marked before the sink and its children run, so a cycle that leads
			// back here is cut off during its own subtree.
			cSeen.Add(this);

			if (!oSink.Context(this, iDepth))
			{
				return false;
			}

			foreach (FormulaContext oRef in References)
			{
				if (!oRef.DFT(cSeen, iDepth + 1, oSink))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Starts at depth 0 and returns true only if the sink accepted every context reachable
		/// through References.
		/// </summary>
		public bool DepthFirstTraverse(ISink oSink)
		{
			return DFT(new HashSet<FormulaContext>(), 0, oSink);
		}

		/// <summary>
		/// Walks the contexts that can see this one. Results from children are not checked, so a
		/// sink that returns false only skips the contexts reachable solely through that context,
		/// and the rest of the walk goes on.
		/// </summary>
		private bool ReverseDFT(HashSet<FormulaContext> cSeen, int iDepth, ISink oSink)
		{
			if (cSeen.Contains(this))
			{
				return true;
			}

			cSeen.Add(this);

			if (!oSink.Context(this, iDepth))
			{
				return false;
			}

			foreach (FormulaContext oRef in ReferencedBy)
			{
				oRef.ReverseDFT(cSeen, iDepth + 1, oSink);
			}

			return true;
		}

		/// <summary>
		/// The return value reflects only the sink's answer for this starting context.
		/// </summary>
		public bool ReverseDepthFirstTraverse(ISink oSink)
		{
			return ReverseDFT(new HashSet<FormulaContext>(), 0, oSink);
		}

		/// <summary>
		/// Level-by-level walk over References that carries each context's depth. Contexts are
		/// marked as seen when they are queued, so each is queued once. Siblings are queued in
		/// reverse list order: with references [A, B, C], the queue at depth 1 is C, B, A.
		/// </summary>
		private bool BreadthFirstTraverse(ISink oSink)
		{
			HashSet<FormulaContext> cSeen = new HashSet<FormulaContext>();
			cSeen.Add(this);

			Queue<Tuple<FormulaContext, int>> cContexts = new Queue<Tuple<FormulaContext, int>>();
			cContexts.Enqueue(new Tuple<FormulaContext, int>(this, 0));

			while (cContexts.Count > 0)
			{
				Tuple<FormulaContext, int> oContextAndDepth = cContexts.Dequeue();
				if (!oSink.Context(oContextAndDepth.Item1, oContextAndDepth.Item2))
				{
					return false;
				}

				for (int iRef = oContextAndDepth.Item1.References.Count - 1; iRef >= 0; iRef--)
				{
					FormulaContext oRef = oContextAndDepth.Item1.References[iRef];
					if (!cSeen.Contains(oRef))
					{
						cContexts.Enqueue(new Tuple<FormulaContext, int>(oRef, oContextAndDepth.Item2 + 1));
						cSeen.Add(oRef);
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Marks every formula dirty, unnamed ones included, because it uses the collection's
		/// enumerator and not only the keyed formulas.
		/// </summary>
		private class TouchAllFormulas : ISink
		{
			public bool Context(FormulaContext oContext, int iDepth)
			{
				if (oContext.Formulas != null)
				{
					foreach (KeyValuePair<string, FormulaHolderBase> c in oContext.Formulas)
					{
						c.Value.MarkDirty();
					}
				}
				return true;
			}
		}

		/// <summary>
		/// Marks all formulas in this context and in every context that reaches it. Nothing is
		/// marked while FormulaHolderBase.IsCreating is true.
		/// </summary>
		private void TouchAllReferencedBy()
		{
			if (!FormulaHolderBase.IsCreating)
			{
				ReverseDepthFirstTraverse(new TouchAllFormulas());
			}
		}

		/// <summary>
		/// Dependents are touched before the duplicate check, so even a duplicate add marks them
		/// dirty. Returns false when oRef is already referenced, and otherwise links both
		/// directions.
		/// </summary>
		public bool AddReference(FormulaContext oRef)
		{
			TouchAllReferencedBy();
			if (!References.Contains(oRef))
			{
				References.Add(oRef);
				oRef.ReferencedBy.Add(this);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Unlinks every back edge before clearing, then touches dependents, whose lookups no
		/// longer reach the removed contexts.
		/// </summary>
		public void RemoveAllReferences()
		{
			if (References != null)
			{
				foreach (FormulaContext oRef in References)
				{
					oRef.ReferencedBy.Remove(this);
				}
				References.Clear();
				TouchAllReferencedBy();
			}
		}

		public bool RemoveReference(FormulaContext oRef)
		{
			if (References.Contains(oRef))
			{
				oRef.ReferencedBy.Remove(this);
				References.Remove(oRef);
				TouchAllReferencedBy();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Does nothing and returns false when oAdd is null or already referenced. A missing
		/// oRemove is not an error. oAdd is appended at the end, which changes lookup order:
		/// replacing A with C in [A, B] gives [B, C].
		/// </summary>
		public bool ReplaceReference(FormulaContext oRemove, FormulaContext oAdd)
		{
			if (oAdd != null && !References.Contains(oAdd))
			{
				if (References.Contains(oRemove))
				{
					oRemove.ReferencedBy.Remove(this);
					References.Remove(oRemove);
				}

				References.Add(oAdd);
				oAdd.ReferencedBy.Add(this);
				TouchAllReferencedBy();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reverse index from a symbol to the formulas that use it, ignoring case. The HashSet
		/// makes repeated registrations harmless, and SetMatchingDirty reads this index.
		/// </summary>
		public void AddReferencedSymbol(string sSymbol, FormulaHolderBase oFormula)
		{
			HashSet<FormulaHolderBase> cList;
			if (!m_cReferencedSymbols.TryGetValue(sSymbol, out cList))
			{
				m_cReferencedSymbols[sSymbol] = new HashSet<FormulaHolderBase>();
			}
			m_cReferencedSymbols[sSymbol].Add(oFormula);
		}

		/// <summary>
		/// Null or empty symbols and unknown keys are ignored, and a set that becomes empty stays
		/// in the dictionary.
		/// </summary>
		public void RemoveReferencedSymbol(string sSymbol, FormulaHolderBase oFormula)
		{
			HashSet<FormulaHolderBase> cList;
			if (!string.IsNullOrEmpty(sSymbol) && m_cReferencedSymbols.TryGetValue(sSymbol, out cList))
			{
				m_cReferencedSymbols[sSymbol].Remove(oFormula);
			}
		}

		/// <summary>
		/// At each visited context, marks dirty only the formulas registered as using the symbol.
		/// Upper-casing has no effect on the lookup because the index ignores case.
		/// </summary>
		private class SetMatchingDirty : ISink
		{
			private readonly string m_sSymbol;

			public SetMatchingDirty(string Symbol)
			{
				m_sSymbol = Symbol.ToUpperInvariant();
			}

			public bool Context(FormulaContext oContext, int iDepth)
			{
				HashSet<FormulaHolderBase> cList;
				if (oContext.m_cReferencedSymbols.TryGetValue(m_sSymbol, out cList))
				{
					foreach (FormulaHolderBase oFh in cList)
					{
						oFh.MarkDirty();
					}
				}
				return true;
			}
		}

		/// <summary>
		/// A symbol defined here can be seen only from this context and from those that reference
		/// it, so only they are walked. Nothing happens for a null or empty symbol or during
		/// creation.
		/// </summary>
		public void DirtyPossibleReferencedBy(string sSymbol)
		{
			if (!FormulaHolderBase.IsCreating && !string.IsNullOrEmpty(sSymbol))
			{
				ReverseDepthFirstTraverse(new SetMatchingDirty(sSymbol));
			}
		}

		private class SetAllDirty : ISink
		{
			public bool Context(FormulaContext oContext, int iDepth)
			{
				oContext.SetDirty();
				return true;
			}
		}

		/// <summary>
		/// Unlike TouchAllFormulas, this goes through SetDirty, which also drops each context's
		/// sorted-formula cache.
		/// </summary>
		public void MarkDirty()
		{
			ReverseDepthFirstTraverse(new SetAllDirty());
		}

		/// <summary>
		/// The collection may return sSymbol with a "_n" suffix when the symbol is already taken,
		/// and the dirty pass uses that final symbol.
		/// </summary>
		public void AddFormula(FormulaHolderBase oFormula, ref string sSymbol)
		{
			Formulas.Add(oFormula, ref sSymbol);
			DirtyPossibleReferencedBy(sSymbol);
		}

		/// <summary>
		/// ChangeSymbol does not assign oFormula.Symbol, so the first call dirties users of the
		/// previous symbol and the second dirties users of the new one, which may carry a suffix.
		/// </summary>
		public void ChangeFormulaSymbol(FormulaHolderBase oFormula, ref string sSymbol)
		{
			Formulas.ChangeSymbol(oFormula, ref sSymbol);
			DirtyPossibleReferencedBy(oFormula.Symbol);
			DirtyPossibleReferencedBy(sSymbol);
		}

		/// <summary>
		/// Removal looks up the formula's current Symbol, upper-cased. The formula's symbol
		/// registrations are then dropped and users of its symbol are dirtied.
		/// </summary>
		public void RemoveFormula(FormulaHolderBase oFormula)
		{
			Formulas.Remove(oFormula);
			oFormula.RemoveReferencedSymbols();
			DirtyPossibleReferencedBy(oFormula.Symbol);
		}

		internal void SetDirty()
		{
			Formulas.ResetFormulaCache();

			Formulas.SetDirty();
		}

		/// <summary>
		/// Checks only this context's named formulas, ignoring references, visibility and whether a
		/// formula is active. A blank symbol gives false.
		/// </summary>
		public bool SymbolExists(string sSymbol)
		{
			return !String.IsNullOrWhiteSpace(sSymbol) && Formulas.ContainsUC(sSymbol.ToUpperInvariant());
		}

		/// <summary>
		/// A lookup match, with bCycle set when the matched formula's status was not OK.
		/// </summary>
		private struct FormulaCycle
		{
			internal readonly FormulaHolderBase oFormula;
			internal bool bCycle;

			internal FormulaCycle(FormulaHolderBase oF, bool bCy)
			{
				oFormula = oF;
				bCycle = bCy;
			}
		}

		/// <summary>
		/// Named formulas are stored under their upper-cased symbol and unnamed ones in a separate
		/// set. Enumeration yields the unnamed formulas first, each paired with a null key, and
		/// then the keyed pairs.
		/// </summary>
		private class FormulaCollection : IEnumerable
		{
			public IEnumerator GetEnumerator()
			{
				foreach (FormulaHolderBase fh in m_nulls)
				{
					yield return new KeyValuePair<string, FormulaHolderBase>(null, fh);
				}

				foreach (KeyValuePair<string, FormulaHolderBase> kvp in m_dict)
				{
					yield return kvp;
				}
			}

			/// <summary>
			/// Sorted list of active formulas, built on demand. Every mutating method clears it so
			/// that it is rebuilt on the next read.
			/// </summary>
			private List<FormulaHolderBase> m_FormulaCache;
			
			public void ResetFormulaCache()
			{
				m_FormulaCache = null;
			}

			public IEnumerable<FormulaHolderBase> HavingActiveKeys => m_dict.Values.Where(f => f.IsActive);

			/// <summary>
			/// Built on the first read after a reset, ordered by symbol descending, and reused
			/// until the next reset.
			/// </summary>
			[XmlIgnore]
			public IEnumerable<FormulaHolderBase> HavingActiveKeysSorted { get {return m_FormulaCache ?? (m_FormulaCache = m_dict.Values.Where(f => f.IsActive).OrderByDescending(f => f.Symbol).ToList()); } }

			internal void SetDirty()
			{
				foreach (FormulaHolderBase oFh in m_nulls)
				{
					oFh.SetDirty();
				}

				foreach (KeyValuePair<string, FormulaHolderBase> kvp in m_dict)
				{
					kvp.Value.SetDirty();
				}
			}

			/// <summary>
			/// Formulas whose symbol is null or empty.
			/// </summary>
			private HashSet<FormulaHolderBase> m_nulls = new HashSet<FormulaHolderBase>();
			/// <summary>
			/// Keys are upper-invariant and use the default comparer, so ContainsUC and FindUC must
			/// be given upper-cased symbols.
			/// </summary>
			private Dictionary<string, FormulaHolderBase> m_dict = new Dictionary<string, FormulaHolderBase>();

			/// <summary>
			/// Writes the possibly suffixed symbol back into the formula.
			/// </summary>
			public void Add(FormulaHolderBase fh)
			{
				string sSymbol = fh.Symbol;
				Add(fh, ref sSymbol);
				fh.Symbol = sSymbol;
				m_FormulaCache = null;
			}

			/// <summary>
			/// An empty symbol puts the formula in the unnamed set. A taken symbol gets the lowest
			/// free "_n" suffix: adding "Ia" while "IA" and "IA_1" exist tries IA_1, then stores
			/// under "IA_2" and returns "Ia_2". An existing entry is never overwritten, and the
			/// formula is first removed from the unnamed set in case it was unnamed before.
			/// </summary>
			public void Add(FormulaHolderBase oFh, ref string sSymbol)
			{
				if (string.IsNullOrEmpty(sSymbol))
				{
					m_nulls.Add(oFh);
				}
				else
				{
					m_nulls.Remove(oFh);
					string sUcSymbol = sSymbol.ToUpperInvariant();
					if (m_dict.ContainsKey(sUcSymbol))
					{
						int iCount = 0;
						string sCountSymbol;
						do
						{
							sCountSymbol = sUcSymbol + "_" + (++iCount).ToString();
						} while (m_dict.ContainsKey(sCountSymbol));
						sUcSymbol = sCountSymbol;
						sSymbol = sSymbol + "_" + iCount.ToString();
					}
					m_dict[sUcSymbol] = oFh;
				}
				m_FormulaCache = null;
			}

			/// <summary>
			/// Removes whichever entry is stored under the formula's upper-cased symbol.
			/// </summary>
			public void Remove(FormulaHolderBase oFh)
			{
				if (oFh.Symbol == null)
				{
					m_nulls.Remove(oFh);
				}
				else
				{
					m_dict.Remove(oFh.Symbol.ToUpperInvariant());
				}
				m_FormulaCache = null;
			}

			/// <summary>
			/// Detaches each formula from its context, empties both stores and reports whether
			/// anything was there.
			/// </summary>
			public bool RemoveAll()
			{
				bool bHadFormulas = m_nulls.Count != 0 || m_dict.Count != 0;

				foreach (FormulaHolderBase oFh in m_nulls)
				{
					oFh.Context = null;
				}
				m_nulls.Clear();
				foreach (KeyValuePair<string, FormulaHolderBase> kvp in m_dict)
				{
					kvp.Value.Context = null;
				}
				m_dict.Clear();

				if (bHadFormulas)
				{
					m_FormulaCache = null;
				}

				return bHadFormulas;
			}

			// Caution: No call to this method should set the original FormulaHolderBase's Symbol directly
			// because this method should be able to handle all sorts of changes
			public void ChangeSymbol(FormulaHolderBase oFh, ref string sSymbol)
			{
				// A change of case alone is ignored. Otherwise the formula is removed under its
				// current symbol and added again, and the add may put a suffix on sSymbol.
				if (!String.Equals(oFh.Symbol, sSymbol, StringComparison.OrdinalIgnoreCase))
				{
					Remove(oFh);
					Add(oFh, ref sSymbol);
					m_FormulaCache = null;
				}
			}

			public bool ContainsUC(string sSymbol)
			{
				return m_dict.ContainsKey(sSymbol);
			}

			/// <summary>
			/// A match the filter rejects returns null, exactly as a missing symbol does.
			/// </summary>
			public FormulaHolderBase FindUC(string sSymbol, IFilter oFilter = null)
			{
				FormulaHolderBase oFh;
				return m_dict.TryGetValue(sSymbol, out oFh) && (oFilter == null || oFilter.Formula(oFh)) ? oFh : null;
			}
		}

		/// <summary>
		/// Used with ForEachReferencedFormula. It stops at the first formula whose status is an
		/// error and keeps that status.
		/// </summary>
		private class FindError : FormulaHolderBase.IFormulaAct
		{
			internal FormulaStatus Status { get; private set; }

			public bool Act(FormulaHolderBase oFormula)
			{
				if (oFormula.Status.IsError)
				{
					this.Status = oFormula.Status;
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Visibility is judged against the context where the lookup began. Inactive formulas never
		/// match. Local matches only when the formula is defined in that context. RelayFunctions
		/// matches from the five listed context types wherever the formula is defined. Public
		/// always matches, and any other value never does.
		/// </summary>
		private class VisibilityFilter: IFilter
		{
			private FormulaContext m_oBaseContext;

			public VisibilityFilter(FormulaContext oContext)
			{
				m_oBaseContext = oContext;
			}

			public bool Formula(FormulaHolderBase oFormula)
			{
				if (!oFormula.IsActive)
				{
					return false;
				}
				switch (oFormula.Visibility)
				{
					case EVisibility.Local:
						return oFormula.Context == m_oBaseContext;
					case EVisibility.RelayFunctions:
						switch (m_oBaseContext.Type)
						{
							case EType.Characteristic:
							case EType.DeviceFunction:
							case EType.FaultSpec:
							case EType.Relay:
							case EType.Worksheet:
								return true;
							default:
								return false;
						}
					case EVisibility.Public:
						return true;
					default:
						return false;
				}
			}
		}

		/// <summary>
		/// For each context, keeps the active, named formulas that pass the filter. The first
		/// formula with a given symbol is recorded; a later one with the same symbol, ignoring
		/// case, marks both itself and that first one Ambiguous. Every kept formula is pushed, so
		/// Stack.ToArray lists the last pushed first.
		/// </summary>
		private class SymbolCollector : ISink
		{
			private IFilter m_oFilter;
			public Stack<FormulaHolderBaseWithResolution> Ret = new Stack<FormulaHolderBaseWithResolution>();
			private Dictionary<string, Tuple<FormulaHolderBaseWithResolution, int>> Symbols = new Dictionary<string, Tuple<FormulaHolderBaseWithResolution, int>>(StringComparer.OrdinalIgnoreCase);

			public SymbolCollector(IFilter oFilter)
			{
				m_oFilter = oFilter;
			}

			public bool Context(FormulaContext oContext, int iDepth)
			{
				foreach (FormulaHolderBase oFh in oContext.Formulas.HavingActiveKeysSorted)
				{
					if (!string.IsNullOrWhiteSpace(oFh.Symbol) && m_oFilter.Formula(oFh))
					{
						FormulaHolderBaseWithResolution oBase = new FormulaHolderBaseWithResolution(oFh);

						Tuple<FormulaHolderBaseWithResolution, int> oSymbol;

						if (Symbols.TryGetValue(oFh.Symbol, out oSymbol))
						{
							oSymbol.Item1.Resolution = oBase.Resolution = FormulaHolderBaseWithResolution.EResolution.Ambiguous;
						}
						else
						{
							Symbols[oFh.Symbol] = new Tuple<FormulaHolderBaseWithResolution, int>(oBase, iDepth);
						}

						Ret.Push(oBase);
					}
				}
				return true;
			}
		}

		/// <summary>
		/// Starts as OK. SymbolCollector marks it Ambiguous, and GetAllSymbols can change that to
		/// OK or Hidden.
		/// </summary>
		public class FormulaHolderBaseWithResolution
		{
			public FormulaHolderBase Formula { get; }
			public EResolution Resolution { get; internal set; }

			internal FormulaHolderBaseWithResolution(FormulaHolderBase oFormula)
			{
				Formula = oFormula;
				Resolution = EResolution.OK;
			}

			public enum EResolution { OK, Hidden, Ambiguous}
		}

		/// <summary>
		/// Stops the walk on reaching the formula's context, so DepthFirstTraverse returns false
		/// exactly when that context is the start or is reachable from it through References.
		/// </summary>
		private class HiddenFinder : ISink
		{
			private FormulaHolderBase m_oFormula;

			public HiddenFinder(FormulaHolderBase oFormula)
			{
				m_oFormula = oFormula;
			}

			public bool Context(FormulaContext oContext, int iDepth)
			{
				return oContext != m_oFormula.Context;
			}
		}

		/// <summary>
		/// Serialized as XML attributes. The parameterless constructor is the one XmlSerializer
		/// needs.
		/// </summary>
		[Serializable]
		public class AnomalyCounts
		{
			[XmlAttribute("alerts")]
			public int Alerts { get; set; }
			[XmlAttribute("warnings")]
			public int Warnings { get; set; }
			[XmlAttribute("errors")]
			public int Errors { get; set; }

			public AnomalyCounts(int iAlerts, int iWarnings, int iErrors)
			{
				Alerts = iAlerts;
				Warnings = iWarnings;
				Errors = iErrors;
			}

			public AnomalyCounts(): this(0,0,0)
			{
			}

			/// <summary>
			/// A null operand returns the other operand object itself, so the result can be the
			/// same object as an argument, and two nulls give null.
			/// </summary>
			public static AnomalyCounts operator +(AnomalyCounts oAC1, AnomalyCounts oAC2)
			{
				if (oAC1 == null)
				{
					return oAC2;
				}
				else if (oAC2 == null)
				{
					return oAC1;
				}

				return new AnomalyCounts(oAC1.Alerts + oAC2.Alerts, oAC1.Warnings + oAC2.Warnings, oAC1.Errors + oAC2.Errors);
			}

			public void Add(AnomalyCounts oAC)
			{
				if (oAC != null)
				{
					Alerts += oAC.Alerts;
					Warnings += oAC.Warnings;
					Errors += oAC.Errors;
				}
			}

			[XmlIgnore]
			public bool IsEmpty => Alerts == 0 && Warnings == 0 && Errors == 0;

			public static bool IsNullOrEmpty(AnomalyCounts oAC)
			{
				return oAC == null || oAC.IsEmpty;
			}

			/// <summary>
			/// Shows errors and warnings only: 2 errors and 5 warnings give "2/5".
			/// </summary>
			public static string ToShortString(AnomalyCounts oAC)
			{
				return oAC == null ? "0/0" : $"{oAC.Errors}/{oAC.Warnings}";
			}
		}

		/// <summary>
		/// Depth-first collection of matches. An OK match is recorded and its context's references
		/// are not searched, so a sound definition shadows deeper ones. A match that is not OK is
		/// recorded with bCycle set and the search goes on. The shared cSeen set, seeded with the
		/// start by the caller, searches each context once. Example: A references B, B defines X
		/// and references D, which also defines X, so only B's X is found.
		/// </summary>
		private void FindFormulaUC(ref HashSet<FormulaContext> cSeen, string sSymbol, bool bSearchThisContext, IFilter oFilter, ref List<FormulaCycle> cResult)
		{
			if (bSearchThisContext)
			{
				FormulaHolderBase oFormula;
				if ((oFormula = Formulas.FindUC(sSymbol, oFilter)) != null)
				{
					if (oFormula.Status.IsOK)
					{
						cResult.Add(new FormulaCycle(oFormula, false));
						return;
					}
					else
					{
						cResult.Add(new FormulaCycle(oFormula, true));
					}
				}
			}
			foreach (FormulaContext oCon in References)
			{
				if (!cSeen.Contains(oCon))
				{
					cSeen.Add(oCon);
					oCon.FindFormulaUC(ref cSeen, sSymbol, true, oFilter, ref cResult);
				}
			}
		}

		/// <summary>
		/// Matches whose status is OK are preferred, and all matches are used only when none is OK;
		/// a single OK match is returned at once. A candidate is covered when its context is
		/// reachable from another candidate's context. With B referencing D and both defining X,
		/// D's X is covered and B's wins; with two unrelated contexts neither is covered and null
		/// results.
		/// </summary>
		private FormulaHolderBase ResolveAmbiguities(List<FormulaCycle> cFormulas)
		{
			List<FormulaCycle> cFilteredFormulas = null;

			foreach (FormulaCycle fc in cFormulas)
			{
				if (!fc.bCycle)
				{
					if (cFilteredFormulas == null)
					{
						cFilteredFormulas = new List<FormulaCycle>();
					}
					cFilteredFormulas.Add(fc);
				}
			}
			if (cFilteredFormulas == null)
			{
				cFilteredFormulas = cFormulas;
			}
			else if (cFilteredFormulas.Count == 1)
			{
				return cFilteredFormulas[0].oFormula;
			}

			// Indexed in step with cFilteredFormulas through iCount.
			bool[] abCovered = new bool[cFilteredFormulas.Count];
			int iCount = 0;
			foreach (FormulaCycle cFic in cFilteredFormulas)
			{
				foreach (FormulaCycle cFoc in cFilteredFormulas)
				{
					if (cFic.oFormula != cFoc.oFormula)
					{
						HiddenFinder oHf = new HiddenFinder(cFic.oFormula);
						if (!cFoc.oFormula.Context.DepthFirstTraverse(oHf))
						{
							abCovered[iCount] = true;
							break;
						}
					}
				}
				iCount++;
			}

			FormulaHolderBase oResult = null;
			int iResultCount = 0;
			for (int iFc = 0; iFc < abCovered.Length; iFc++)
			{
				if (!abCovered[iFc])
				{
					iResultCount++;
					oResult = cFilteredFormulas[iFc].oFormula;
				}
			}

			return iResultCount == 1 ? oResult : null;
		}

		/// <summary>
		/// sSymbol must be upper-cased. When bSearchThisContext is false, this context's own
		/// formulas are skipped but its references are still searched, and visibility is judged
		/// from this context.
		/// </summary>
		public FindSymbolResult FindFormulaUC(string sSymbol, bool bSearchThisContext, out FormulaHolderBase oResult)
		{
			HashSet<FormulaContext> cSeen = new HashSet<FormulaContext>();
			cSeen.Add(this);
			List<FormulaCycle> cResultCheck = new List<FormulaCycle>();
			FindFormulaUC(ref cSeen, sSymbol, bSearchThisContext, new VisibilityFilter(this), ref cResultCheck);
			// A single match is returned as One even when its status is not OK. Only several
			// matches go to ambiguity resolution.
			switch (cResultCheck.Count)
			{
				case 0:
					oResult = null;
					return FindSymbolResult.None;
				case 1:
					oResult = cResultCheck[0].oFormula;
					return FindSymbolResult.One;
				default:
					oResult = ResolveAmbiguities(cResultCheck);

					return oResult != null ? FindSymbolResult.One : FindSymbolResult.More;
			}
		}

		/// <summary>
		/// Searches only this context, not its references.
		/// </summary>
		public FormulaHolderBase FindFormulaUC(string sSymbol)
		{
			return Formulas.FindUC(sSymbol, new VisibilityFilter(this));
		}

		/// <summary>
		/// Calculation runs only when parsing left the default status code. A BadDependency from
		/// parsing is replaced by the status of the first referenced formula in error, if there is
		/// one. Value validation runs only on an OK status, and sValue is null when no calculation
		/// ran.
		/// </summary>
		public FormulaStatus ValidateFormula(FormulaHolderBase oFormula, string sFormula)
		{
			SymbolResolver oResolver = new SymbolResolver(oFormula, this);
			FormulaStatus oStatus = default(FormulaStatus);
			ContextFreeFormula oCff = new ContextFreeFormula { RawFormula = sFormula };
			oCff.Parse(oResolver, ref oStatus);
			string sValue = null;
			if (oStatus.Code == default(EFormulaStatus))
			{
				sValue = oCff.Calculate(oResolver, ref oStatus, true);
			}
			else if (oStatus.Code == EFormulaStatus.BadDependency)
			{
				FindError oFindError = new FindError();
				if (!oFormula.ForEachReferencedFormula(oFindError))
				{
					oStatus = oFindError.Status;
				}
			}
			if (oStatus.IsOK)
			{
				oFormula.ValidateValue(sValue, ref oStatus);
			}
			return oStatus;
		}

		/// <summary>
		/// Resolves names relative to m_oFormula. As an IFormulaAct it returns false on meeting
		/// m_oFormula, so ConnectFormula reports false when ForEachReferencedFormula reaches the
		/// formula being resolved.
		/// </summary>
		internal class SymbolResolver : ContextFreeFormula.aSymbolResolver, FormulaHolderBase.IFormulaAct
		{
			protected readonly FormulaHolderBase m_oFormula;
			protected readonly FormulaContext m_oContext;

			internal SymbolResolver(FormulaHolderBase oFormula, FormulaContext oContext)
			{
				m_oFormula = oFormula;
				m_oContext = oContext;
			}

			public bool Act(FormulaHolderBase oFormula)
			{
				return oFormula != m_oFormula;
			}

			public override bool ConnectFormula(FormulaHolderBase oFormula)
			{
				return oFormula.ForEachReferencedFormula(this);
			}

			/// <summary>
			/// When a formula names itself, or a synonym of its own symbol, lookup skips its own
			/// context and searches only the references, so "X = X + 1" takes an outer X. A miss is
			/// then reported as DefinitionAfterReference rather than as an unknown symbol.
			/// </summary>
			public override string ResolveUC(string sSymbol, ref FormulaStatus oStatus)
			{
				// Compared with CurrentCultureIgnoreCase. A formula with a null Symbol never skips
				// its own context.
				bool bSearchContext = m_oFormula.Symbol != null && (String.Equals(sSymbol, m_oFormula.Symbol, StringComparison.CurrentCultureIgnoreCase) ||
					m_oContext.FindFormulaUC(sSymbol)?.IsSynonym(m_oFormula.Symbol) == true);
				FormulaHolderBase oFormula;
				switch (m_oContext.FindFormulaUC(sSymbol, !bSearchContext, out oFormula))
				{
					case FindSymbolResult.None:
						oStatus.AddSymbolError(sSymbol, (bSearchContext ? EFormulaStatus.DefinitionAfterReference : EFormulaStatus.ContainsAnUnknownSymbol));
						return null;
					case FindSymbolResult.More:
						oStatus.AddSymbolError(sSymbol, EFormulaStatus.ContainsAnAmbiguousSymbol);
						return null;
					default:
						// A circular reference sets the status but still returns the null sValue.
						// An inactive formula gives null without an error, and a formula with no
						// value gives BadDependency. Otherwise the value is quoted unless it
						// parses as a number, is already quoted, or is TRUE or FALSE in any case:
						// abc becomes "abc", while 1.5 and true stay as they are.
						string sValue = null;
						if (!ConnectFormula(oFormula))
						{
							oStatus.Code = EFormulaStatus.ContainsACircularReference;
						}
						else if (!oFormula.IsActive)
						{
							return null;
						}
						else if (!oFormula.Status.HasValue)
						{
							oStatus.Code = EFormulaStatus.BadDependency;
							return null;
						}
						else
						{
							sValue = oFormula.CurrentValueString;
							double dParsed;
							if (!double.TryParse(sValue, out dParsed) && sValue != null && !sValue.StartsWith("\"") && !(string.Equals(sValue, "TRUE", StringComparison.OrdinalIgnoreCase) || string.Equals(sValue, "FALSE", StringComparison.OrdinalIgnoreCase)))
							{
								sValue = "\"" + sValue + "\"";
							}
						}
						return sValue;
				}
			}
		}

		/// <summary>
		/// Entries marked Ambiguous are checked again with a full lookup from this context. When
		/// that lookup settles on a winner, the entry from the winner's context becomes OK and the
		/// others Hidden. Both arrays hold the same objects, so the updates appear in the array
		/// that is returned.
		/// </summary>
		public FormulaHolderBaseWithResolution[] GetAllSymbols()
		{
			SymbolCollector oCollector = new SymbolCollector(new VisibilityFilter(this));
			BreadthFirstTraverse(oCollector);
			foreach (FormulaHolderBaseWithResolution oReturn in oCollector.Ret.ToArray())
			{
				FormulaHolderBase oResult;
				if (oReturn.Resolution == FormulaHolderBaseWithResolution.EResolution.Ambiguous && FindFormulaUC(oReturn.Formula.Symbol.ToUpperInvariant(), true, out oResult) != FindSymbolResult.More)
				{
					oReturn.Resolution = oReturn.Formula.Context == oResult.Context ? FormulaHolderBaseWithResolution.EResolution.OK : FormulaHolderBaseWithResolution.EResolution.Hidden;
				}
			}
			return oCollector.Ret.ToArray();
		}

		/// <summary>
		/// A formula that is both an alert and a warning counts in both tallies but is added to the
		/// list once. A null list only counts. A context of an excluded type is neither counted nor
		/// walked past.
		/// </summary>
		private class AnomalyCollector : ISink
		{
			private readonly List<FormulaHolderBase> m_cFormulas;
			private readonly bool m_bIncludeAlerts;
			private readonly bool m_bIncludeWarnings;
			private readonly bool m_bIncludeErrors;
			private readonly EType[] m_aeExcludeTypes;

			public int AlertCount { get; private set; }
			public int WarningCount { get; private set; }
			public int ErrorCount { get; private set; }

			public AnomalyCollector(List<FormulaHolderBase> cFormulas, bool bIncludeAlerts, bool bIncludeWarnings, bool bIncludeErrors, params EType[] aeExcludeTypes)
			{
				m_cFormulas = cFormulas;
				m_bIncludeAlerts = bIncludeAlerts;
				m_bIncludeWarnings = bIncludeWarnings;
				m_bIncludeErrors = bIncludeErrors;
				m_aeExcludeTypes = aeExcludeTypes;
			}

			public bool Context(FormulaContext oContext, int iDepth)
			{
				if (m_aeExcludeTypes.Contains(oContext.Type))
				{
					return false;
				}

				foreach (KeyValuePair<string, FormulaHolderBase> kvpF in oContext.Formulas)
				{
					if (m_bIncludeAlerts)
					{
						if (kvpF.Value.Status.IsAlert)
						{
							if (m_cFormulas != null && !m_cFormulas.Contains(kvpF.Value))
							{
								m_cFormulas.Add(kvpF.Value);
							}
							AlertCount++;
						}
					}
					if (m_bIncludeWarnings)
					{
						if (kvpF.Value.Status.IsWarning)
						{
							if (m_cFormulas != null && !m_cFormulas.Contains(kvpF.Value))
							{
								m_cFormulas.Add(kvpF.Value);
							}
							WarningCount++;
						}
					}
					if (m_bIncludeErrors)
					{
						if (kvpF.Value.Status.IsError)
						{
							if (m_cFormulas != null && !m_cFormulas.Contains(kvpF.Value))
							{
								m_cFormulas.Add(kvpF.Value);
							}
							ErrorCount++;
						}
					}
				}
				return true;
			}
		}

		/// <summary>
		/// Counts this context and every context that reaches it. An empty exclusion list excludes
		/// nothing, and excluding this context's own type gives zeros because the walk stops at the
		/// start. Formulas are appended to cFormulas without duplicating entries already in it.
		/// </summary>
		public AnomalyCounts GetFormulaAnomalies(List<FormulaHolderBase> cFormulas, bool bIncludeAlerts, bool bIncludeWarnings, bool bIncludeErrors, params EType[] aeExcludeTypes)
		{
			AnomalyCollector cAnomalyCollector = new AnomalyCollector(cFormulas, bIncludeAlerts, bIncludeWarnings, bIncludeErrors, aeExcludeTypes);
			ReverseDepthFirstTraverse(cAnomalyCollector);

			return new AnomalyCounts(cAnomalyCollector.AlertCount, cAnomalyCollector.WarningCount, cAnomalyCollector.ErrorCount);
		}

		/// <summary>
		/// A null context drops every reference, not just one owner. Otherwise the context is added
		/// as a reference, and a duplicate is ignored.
		/// </summary>
		public void SetOwningContext(FormulaContext oContext)
		{
			if (oContext == null)
			{
				RemoveAllReferences();
			}
			else
			{
				AddReference(oContext);
			}
		}

		// This list tracks all new FormulaContext objects created since the last SetNewDirty() call.
		// Used to set all new connected contexts dirty when the flags tell us to.
		private static List<FormulaContext> s_cNewContexts = new List<FormulaContext>();
		/// <summary>
		/// Read by the constructor. While it is false, new contexts are neither marked connected
		/// nor queued.
		/// </summary>
		internal static bool CreateConnected = true;
		private static int iDisambiguator = 0;
	}
}
