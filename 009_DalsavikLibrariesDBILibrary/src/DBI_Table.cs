using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DBILibrary.Security;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Xml;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.Translation;

using Constraint = Dalsavik.Libraries.XAF.Database.Layout.Constraint;
using UniqueConstraint = Dalsavik.Libraries.XAF.Database.Layout.UniqueConstraint;

namespace Dalsavik.Libraries.DBILibrary {
	/// <summary>
	/// A Table defined for a specific DBI_Database; use Reference to access the corresponding Table in another Database.
	/// </summary>
	public class DBI_Table : Table, IDBI_DependencyObject {
		protected delegate DataTable CreateDelegate(DBI_Table schema, IServer s);

		private CreateDelegate createTable;

		/// <summary>
		/// Non-null if this schema is for the non-defaulted table associated with a DefaultTableName.
		/// The Default schema has a pMain field pointing to this Table.
		/// </summary>
		private DBI_Table pDefault;
		/// <summary>
		/// Non-null if this is a schema for the "Default" table associated with our MainTableName.
		/// The MainTable schema has a pDefault field pointing to this Table.
		/// </summary>
		private DBI_Table pMain;
		#region Meta-data or query helper access
		public void EnsureDataTableExists(DBIDataSet ds) {
			if (GetDataTable(ds) == null) {
				DataTable t;
				// Subclassed data sets use the schema's own factory, which builds typed tables. A
				// plain DBIDataSet gets a generic table whose columns and primary keys are set up
				// here.
				if (ds.GetType().IsSubclassOf(typeof(DBIDataSet)))
					t = createTable(this, ds.Server);
				else {
					t = ds.CreateDataTable(this);
					InitColumns((DBIDataTable)t);
				}
				ds.Tables.Add(t);
			}
		}
		/// <summary>
		/// Adds all the relations of "our" table as DataRelations in the dataSet; also adds relations in any
		/// dataTables representing other schemas where fields of "our" table are the target of a ForeignConstraint.
		/// </summary>
		/// <param name="ds">The DataSet in which relations are to be added, and where both our table and the
		/// referencing tables are expected to be present.</param>
		/// <param name="t">The DataTable that corresponds to "our" schema that was just added to dataset "ds".</param>
		private void AddRelations(DBIDataSet ds, DataTable t) {
			// Create relations for our foreign constraints.
			foreach (Constraint c in Constraints) {
				if (c is ForeignConstraint fc) {
					// The parent table is looked up by name in the data set, and a relation is
					// added only when that table is already present.
					DataTable parent = ds.Tables[fc.Target.Container.Owner.Name];
					if (parent != null)
						AddRelation(ds, parent, t, fc);
				}
			}
			// Create relations for other foreign constraints where we are the target.
			foreach (Constraint c in Constraints) {
				if (c is UniqueConstraint uc) {
					foreach (ForeignConstraint fc in uc.References) {
						DataTable child = ds.Tables[fc.Container.Owner.Name];
						DataTable child2 = child;
						// The check on t skips self-referencing constraints, which the first loop
						// has already added as our own foreign relations.
						if (child != null && child2 != t) // will find "our" relations via other schemas already processed, but these aren't included in its FC list
							AddRelation(ds, t, child2, fc);
					}
				}
			}
		}
		static private void AddRelation(DBIDataSet ds, DataTable parentTable, DataTable childTable, ForeignConstraint fc) {
			int n = fc.Target.ConstrainedFields.Count;
			DataColumn[] parentColumns = new DataColumn[n];
			// Column lookups that miss return null, which makes DataRelation throw, so both tables
			// must carry every constrained field.
			while ((--n) >= 0)
				parentColumns[n] = parentTable.Columns[fc.Target.ConstrainedFields[n].Name];
			n = fc.ConstrainedFields.Count;
			DataColumn[] childColumns = new DataColumn[n];
			while ((--n) >= 0)
				childColumns[n] = childTable.Columns[fc.ConstrainedFields[n].Name];
			// The relation is created with constraints off, so rows can load in any order without
			// failing parent checks.
			ds.Relations.Add(new DataRelation(
				null,           // unnamed
				parentColumns,
				childColumns,
				false           // no constraints
			));
		}
		/// <summary>
		/// Return the DataTable for this schema in the given DataSet.
		/// </summary>
		/// <returns>The DataTable named after this schema, or null if the DataSet does not contain it.</returns>
		/// <param name="ds">The DataSet to look in.</param>
		public DBIDataTable GetDataTable(DBIDataSet ds) {
			return (DBIDataTable)ds.Tables[Name];
		}
		public DataTable GetDataTable(DataSet ds) {
			return ds.Tables[Name];
		}
		public void InitColumns(DBIDataTable t) {
			// First create all the columns in the data schema.
			foreach (DBI_Column c in Columns)
				t.Columns.Add(t.CreateDataColumn(c, IsDefaultTable));
			// Now setup primary constraints.
			foreach (Constraint c in Constraints) {
				if (c is UniqueConstraint u && u.IsPrimary)
					AddUniqueConstraint(t, u);
			}
		}
		private static void AddUniqueConstraint(DataTable t, UniqueConstraint uc) {
			int n = uc.ConstrainedFields.Count;
			string name = uc.Name;
			if (string.IsNullOrEmpty(name))
				name = Strings.IFormat("Constraint{0}", ++constraintCounter);
			DataColumn[] keyColumns = new DataColumn[n];
			while ((--n) >= 0)
				keyColumns[n] = t.Columns[uc.ConstrainedFields[n].Name];
			t.Constraints.Add(new System.Data.UniqueConstraint(
				name,
				keyColumns,
				uc.IsPrimary
			));
			// Explicitly declare and track single-column unique constraints.
			if (uc.ConstrainedFields.Count == 1 && uc.IsPrimary)
				t.Columns[uc.ConstrainedFields[0].Name].Unique = true;
		}
		/// <summary>
		/// Add all the unique constraints to the columns in the schema.
		/// </summary>
		/// <param name="t">The table to contain the constraints.</param>
		public void InitUniqueConstraints(DataTable t) {
			// Setup only non-primary constraints.
			foreach (Constraint c in Constraints) {
				if (c is UniqueConstraint u && !u.IsPrimary)
					AddUniqueConstraint(t, u);
			}
		}
		#endregion
		#region Meta-data or query helper's access to naming
		public string DefaultTableName {
			get {
				// This throws when the table has no default table.
				return Default.Name;
			}
		}
		public string MainTableName {
			get {
				if (IsDefaultTable)
					return pMain.Name;
				else
					return Name;
			}
		}
		public bool HasDefaults {
			get {
				return pDefault != null;
			}
		}
		public bool IsDefaultTable {
			get {
				return pMain != null;
			}
		}
		/// <summary>
		/// The schema holding the default values for this table, if any.
		/// </summary>
		public DBI_Table Default {
			get {
				return pDefault;
			}
		}
		/// <summary>
		/// If this schema represents the default values for the table.
		/// </summary>
		public DBI_Table Main {
			get {
				return pMain;
			}
		}
		public DBI_Column InternalIdColumn {
			get {
				return (DBI_Column)Id;
			}
		}
		private DBI_Path pInternalId = null;
		public DBI_Path InternalId {
			get {
				if (pInternalId == null)
					pInternalId = new DBI_Path((DBI_Column)Id);
				return pInternalId;
			}
		}
		ulong pNormativeHash;
		private bool pNormativeHashCalculated;
		/// <summary>
		/// A hashing function intended to be used as a subpart to e.g. DBI_Database.NormativeHash.
		/// </summary>
		public ulong NormativeHash {
			get {
				if (!pNormativeHashCalculated) {
					// The name and any query text seed the hash, so two tables with identical
					// columns but different names or queries hash differently.
					pNormativeHash = Strings.Hash(Name);
					if (pSqlQueryText != null)
						pNormativeHash ^= Strings.Hash(pSqlQueryText);
					for (int i = Fields.Count; (--i) >= 0;) {
						//
						// We distribute the field hashes through the normative value using
						// a combination of arithmetically distinct keys for each field, and
						// exclusive or'ing on the full combined key. This gives the following
						// properties:
						// a) changes to a field's definition do not cancel out when the hashes
						//    are combined, because identical changes to two fields would have
						//    to result in differing keys for each to exclusive-or in the same
						//    way, which will not happen in general.
						// b) reordering of fields does have an effect on the result.
						// c) additions of fields or alterations of individual fields still
						//    indicates
						//
						// This combination of a) arithmetically distinct keys and b) exclusive
						// or'ing of the combination is variation of a linear congruential
						// generator's use of large primes to create differing integers from the same
						// input.
						//
						// Update: replaced the weighting value (considered insufficiently distinct) with
						// a distribution of the bits - any change in any bit results in a huge change
						// in the weighting value (and therefore the modified value).
						//
						ulong weighting = 1;
						// Each bit set in the field index i multiplies in one prime, so every
						// index below 128 gets a distinct product. For example, i = 5 (bits 0 and
						// 2) gives 2 * 7 = 14, and i = 6 gives 3 * 7 = 21. Index 0 always gets
						// weighting 1, and indexes 128 and up reuse the weightings of their low
						// seven bits.
						for (int j = primes.Length; (--j) >= 0;)
							if ((i & (1 << j)) != 0)
								weighting *= primes[j];
						// The products wrap modulo 2^64 without error, since unsigned arithmetic
						// here is unchecked by default. The loop bound comes from Fields.Count,
						// but the value is read through Columns, which wraps the same Fields
						// collection.
						pNormativeHash ^= Columns[i].NormativeHash * weighting;
					}
					// The result is cached once and nothing resets it, so a layout change after
					// the first read does not change the hash.
					pNormativeHashCalculated = true;
				}
				return pNormativeHash;
			}
		}
		public class ColumnCollection : IEnumerable<DBI_Column> {
			private FieldCollection InnerCollection;
#pragma warning restore 1591
			public ColumnCollection(FieldCollection innerCollection) {
				InnerCollection = innerCollection;
			}
			public DBI_Column this[int ix] {
				get {
					return (DBI_Column)InnerCollection[ix];
				}
			}
			public DBI_Column this[[Invariant] string name] {
				get {
					return (DBI_Column)InnerCollection[name];
				}
			}
			public int Count {
				get {
					return InnerCollection.Count;
				}
			}
			public DBI_Column Add([Invariant] string name) {
				return (DBI_Column)InnerCollection.Add(name);
			}
			#region IEnumerable implementation
			/// <summary>Returns an enumerator that iterates through the collection.</summary>
			/// <returns>A IEnumerator to be used to process the collection.</returns>
			public IEnumerator GetEnumerator() {
				return InnerCollection.GetEnumerator();
			}

			/// <summary>Strongly typed IEnumerable of DBI_Column version of GetEnumerator().</summary>
			/// <returns>A strongly-typed enumerator of DBI_Column</returns>
			IEnumerator<DBI_Column> IEnumerable<DBI_Column>.GetEnumerator() {
				return new Enumerator(this);
			}

			/// <summary>Implements a strongly typed version of IEnumerable</summary>
			private class Enumerator : IEnumerator<DBI_Column> {
				/// <summary>Construct a new enumerator from a ColumnCollection.</summary>
				/// <param name="collection">The collection which will be enumerated.</param>
				public Enumerator(ColumnCollection collection) {
					InnerEnumerator = collection.GetEnumerator();
				}

				private readonly IEnumerator InnerEnumerator;

				#region IEnumerator<DBI_Column> Members
#pragma warning restore 1591
				/// <summary>Returns the current item in the enumeration.</summary>
				public DBI_Column Current {
					get {
						return (DBI_Column)InnerEnumerator.Current;
					}
				}

				/// <summary>IDisposable.Dispose implementation - nothing to release.</summary>
				public void Dispose() {
				}
				#endregion

				#region IEnumerator Members
#pragma warning restore 1591
				/// <summary>Not strongly typed version of current.</summary>
				object IEnumerator.Current {
					get {
						return InnerEnumerator.Current;
					}
				}

				/// <summary>Moves to the next enumeration.</summary>
				public bool MoveNext() {
					return InnerEnumerator.MoveNext();
				}

				/// <summary>Resets the enumerator - reinitializes the enumeration.</summary>
				public void Reset() {
					InnerEnumerator.Reset();
				}
				#endregion
			}
			#endregion
		}
		public ColumnCollection Columns;
		private DBI_PathToRow[] pVariantBasePaths = null;
		/// <summary>
		/// A collection of DBI_Columns, indexed through the DBI_Tables that they lead to. Each while each
		/// key (table ID) refers to a distinct DBI_Table containing a distinct RecordID column, and may differ
		/// from the key in the TableID of the referenced DBI_Column.
		/// </summary>
		private Dictionary<DBI_Table, DBI_Column> pVariantDerivedRecordIDColumns = null;

		/// <summary>
		/// The paths to each base row of this table, nearest base first; empty if this is not a VariantDerivedTable.
		/// </summary>
		public DBI_PathToRow[] VariantBasePaths {
			get {
				if (pVariantBasePaths == null) {
					DBI_Column linkage = null;
					foreach (DBI_Column c in Columns) {
						if (c.FConstrainedBy != null && c.FConstrainedBy.LinkageType == ForeignConstraint.LinkageTypes.Base) {
							// Only one Base-linked column is allowed, which keeps the base chain a
							// simple list.
							if (linkage != null)
								throw new GeneralException(Translation.GeneralKeyBuilder.T("Tables with multiple base-record references are not supported"));
							linkage = c;
						}
					}
					if (linkage != null) {
						// Each base table computes its own chain the same way, so a cycle of base
						// links would recurse without end.
						DBI_PathToRow[] basePaths = linkage.ConstrainedBy.Table.VariantBasePaths;	// Recursive.
						pVariantBasePaths = new DBI_PathToRow[basePaths.Length + 1];
						// Slot 0 is the direct link to the immediate base. Every later slot i
						// prefixes that link to the base's own path i - 1, so with a two-deep base
						// chain slot 1 reaches the grandbase through the base.
						pVariantBasePaths[0] = new DBI_Path(linkage).PathToReferencedRow;
						for (int i = pVariantBasePaths.Length; (--i) > 0;)
							pVariantBasePaths[i] = new DBI_PathToRow(pVariantBasePaths[0], basePaths[i - 1]);
					} else
						pVariantBasePaths = new DBI_PathToRow[0];
				}
				return pVariantBasePaths;
			}
		}
		/// <summary>
		/// Return the base table at the end of a potentially chain of base-table definitions.
		/// If we are not a VariantDerivedTable, return "this".
		/// </summary>
		public DBI_Table UltimateBaseTable {
			get {
				var parentBases = VariantBasePaths;
				if (parentBases.Length != 0)
					// This "last" references a table that is not a VariantDerivedTable.
					// (Potentially it could in a weird chain of tables that had some derived and some base and
					// possibly no overlaps, but it is an ODD situation).
					return parentBases[parentBases.Length - 1].ReferencedTable;
				return this; // no base
			}
		}
		public bool IsVariantDerivedTable {
			get {
				return VariantBasePaths.Length != 0;
			}
		}
		/// <summary>
		/// If this schema represents a table that has a base-link within it, return the immediate base table of the link.
		/// Return null if this isn't a VariantDerivedTable
		/// </summary>
		public DBI_Table VariantBaseTable {
			get {
				DBI_PathToRow[] vbp = VariantBasePaths;
				if (vbp.Length == 0)
					return null;
				return vbp[0].ReferencedTable;
			}
		}
		/// <summary>
		/// If this schema represents a table that has a link within it for the base, return the RecordID column of this link.
		/// </summary>
		public DBI_Column VariantBaseRecordIDColumn {
			get {
				DBI_PathToRow[] vbp = VariantBasePaths;
				if (vbp.Length == 0)
					return null;
				return vbp[0].LastReferencingColumn;
			}
		}
		/// <summary>
		/// A collection of the RecordID columns within all tables that make up us and our bases.
		/// The table on which this property is used is the key.
		/// </summary>
		public Dictionary<DBI_Table, DBI_Column> VariantDerivedRecordIDColumns {
			get {
				if (pVariantDerivedRecordIDColumns == null) {
					// First the stuff (tables typically) that owns the fields in a Base Table
					foreach (ForeignConstraint fc in InternalIdColumn.UConstrainedBy.References) {
						if (fc.LinkageType == ForeignConstraint.LinkageTypes.Base) {
							if (pVariantDerivedRecordIDColumns == null)
								pVariantDerivedRecordIDColumns = new Dictionary<DBI_Table, DBI_Column>();
							pVariantDerivedRecordIDColumns[(DBI_Table)fc.Container.Owner] = null;
						}
					}
					// Second the Tables we refer to for a VariantDerivedTable
					foreach (DBI_Column c in Columns) {
						if (c.LinkageType == DBI_Relation.LinkageTypes.Derived)
							pVariantDerivedRecordIDColumns[c.ConstrainedBy.Table] = c;
					}
					if (pVariantDerivedRecordIDColumns == null)
						pVariantDerivedRecordIDColumns = emptyVariantDerivedRecordIDColumns;
				}
				return pVariantDerivedRecordIDColumns;
			}
		}

		private static readonly Dictionary<DBI_Table, DBI_Column> emptyVariantDerivedRecordIDColumns = new Dictionary<DBI_Table, DBI_Column>();
		public bool IsVariantBaseTable {
			get {
				return VariantDerivedRecordIDColumns.Count > 0;
			}
		}
		public bool IsVariantIndirectBaseTableOf(DBI_Table variant) {
			for (DBI_Table variantBaseTable = variant.VariantBaseTable; variantBaseTable != null; variantBaseTable = variantBaseTable.VariantBaseTable)
				if (this == variantBaseTable)
					return true;
			return false;
		}
		public int VariantBaseLevelsFrom(DBI_Table variant) {
			int indirection = 0;
			for (DBI_Table vbt = variant; vbt != null; vbt = vbt.VariantBaseTable) {
				if (this == vbt)
					return indirection;
				indirection += 1;
			}
			return -1;
		}
		public DBI_PathToRow PathToVariantIndirectBase(DBI_Table baseTable) {
			if (baseTable == this)
				return new DBI_PathToRow(this);
			int i = 0;
			// This loop assumes baseTable is somewhere in the chain. If it is not, t becomes null
			// and the next step dereferences it. The count i matches the slot in VariantBasePaths,
			// whose slot 0 is the immediate base.
			for (DBI_Table t = VariantBaseTable; t != baseTable; t = t.VariantBaseTable)
				i += 1;
			return VariantBasePaths[i];
		}
		public DBI_PathToRow PathToVariantIndirectDerived(DBI_Table derivedTable) {
			if (derivedTable == this)
				return new DBI_PathToRow(this);
			// The path is built by recursing toward this table along the derived table's base
			// chain, then appending the derived link column kept by the immediate base. This
			// requires this table to be an indirect base of derivedTable.
			return new DBI_Path(
				PathToVariantIndirectDerived(derivedTable.VariantBaseTable),
				derivedTable.VariantBaseTable.VariantDerivedRecordIDColumns[derivedTable]
			).PathToReferencedRow;
		}

		#endregion
		public readonly Dictionary<string, TableRightName> TableRights = new Dictionary<string, TableRightName>();
		public readonly List<string> CostRights = new List<string>();

		#region constructors
		/// <summary>
		/// Construct a schema for a given table.
		/// </summary>
		/// <param name="n">The name of the table this schema describes.</param>
		/// <param name="cd">The "generator" of what an implementation DataTable looks like - usually supplied inside the schmea generation routine for the table.</param>
		protected DBI_Table([Invariant] string n, CreateDelegate cd) : base(n) {
			CommonConstructor(cd);
			// Schemas built with a caller-supplied factory are marked RefOnly.
			RefOnly = true;
		}
		/// <summary>
		/// Construct a schema for the non-defaulted table, as would have been in common.
		/// </summary>
		/// <param name="n">The name of the non-defaulted table this schema describes.</param>
		internal DBI_Table([Invariant] string n) : base(n) {
			CommonConstructor(
				(DBI_Table tableSchema, IServer s) => { var t = new DBIDataTable(tableSchema, s); tableSchema.InitColumns(t); return t; }
			);
		}
		/// <summary>
		/// Construct a schema defining the default values for a given non-defaulted table schema.
		/// </summary>
		/// <param name="n">The name of the schema for the Default table.</param>
		/// <param name="mainTable">The schema for the non-defaulted table.</param>
		internal DBI_Table([Invariant] string n, DBI_Table mainTable)
			: base(n) {
			// The default table shares the main table's factory and links both ways, so
			// HasDefaults and IsDefaultTable agree.
			CommonConstructor(mainTable.createTable);
			mainTable.pDefault = this;
			pMain = mainTable;
		}
		private void CommonConstructor(CreateDelegate cd) {
			createTable = cd;
			Columns = new ColumnCollection(Fields);
			DependencyObjectImplementation = new DBI_DependencyObjectImplementation(this);
		}
		public virtual void SetupVariables() {
		}
		public override void FinalizeLayoutChanges() {
			// Dependencies are resolved before the base finalization.
			DependencyObjectImplementation.Resolve();
			base.FinalizeLayoutChanges();
		}
		#endregion
		private static DBI_Path ParsePath(DBI_Table start, string textForm) {
			return DBI_Path.DeSerialize(start, textForm);
		}
		public List<DBI_Path> XIDPathList() {
			List<DBI_Path> l = new List<DBI_Path>();
			CreateXIDPaths(l, new DBI_PathToRow(this), new Stack<DBI_Column>());
			return l;
		}
		private void CreateXIDPaths(List<DBI_Path> list, DBI_PathToRow pathToTable, Stack<DBI_Column> pathsDone) {
			// Tables without an external id contribute no paths.
			if (ExternalId == null)
				// Schema for a table that only occurs embedded in another table.
				return;
			foreach (DBI_Column xidColumn in ExternalId) {
				DBI_Path xidPath = new DBI_Path(pathToTable, xidColumn);
				// Unconstrained id columns end a path. Constrained ones are followed into the
				// referenced table's own external id.
				if (!xidColumn.IsConstrained)
					list.Add(xidPath);
				else if (!pathsDone.Contains(xidColumn)) {
					pathsDone.Push(xidColumn);
					xidColumn.ConstrainedBy.Table.CreateXIDPaths(list, xidPath.PathToReferencedRow, pathsDone);
					pathsDone.Pop();
				}
			}
		}

		#region extension processing
		string pSqlQueryText;
		public string SqlQueryText {
			get {
				return pSqlQueryText;
			}
			set {
				// Setting null never clears an existing query, and setting the same text again is
				// allowed, so merges can reassign it freely.
				if (pSqlQueryText != null) {
					if (value == null)
						return;
					if (value != pSqlQueryText)
						// No great message, if this ever gets to the user (i.e. if it is not wrapped within a translation).
						throw new GeneralException(Translation.GeneralKeyBuilder.T("Conflicting <extension name=\"query\"> values"));
				}
				if (value != null) {
					// A query table cannot have defaults, so setting a query forces Defaults to
					// False.
					if (Defaults == BoolOption.True)
						throw new GeneralException(Translation.GeneralKeyBuilder.T("defaults=true conflicts with <extension name=\"query\">"));
					Defaults = BoolOption.False;
				}
				pSqlQueryText = value;
			}
		}
		private void SetPathLastUpdate(string lastUpdate) {
			if (pLastUpdatePathSetting != null && lastUpdate != pLastUpdatePathSetting)
				// No great message, if this ever gets to the user (i.e. if it is not wrapped within a translation).
				throw new GeneralException(KB.K("Conflicting <extension name=\"lastupdate\"> values"));
			pLastUpdatePathSetting = lastUpdate;
		}
		/// <summary>
		/// Parse the textual path representing the "last update" column for the table and store it as its DBI_Path.
		/// </summary>
		internal void CompilePathLastUpdate() {
			pPathToLastUpdateColumn = BuildPathLastUpdateColumn(this);
			if (pPathToLastUpdateColumn != null && !pPathToLastUpdateColumn.ReferencedColumn.EffectiveType.SubtypeOf(DateTimeTypeInfo.Universe))
				throw new GeneralException(KB.K("<extension name=\"lastupdate\"> path target field must be type compatible with DateTimeTypeInfo (resolved path is {0})"), pPathToLastUpdateColumn.ToString());
		}
		string pLastUpdatePathSetting;
		DBI_Path pPathToLastUpdateColumn;
		/// <summary>
		/// If a path to a LastUpdate column has been defined or found for this schema, return it.
		/// </summary>
		public DBI_Path PathToLastUpdateColumn {
			get {
				return pPathToLastUpdateColumn;
			}
		}
		/// <summary>
		/// Search the schema for the "best" LastUpdate field (where best means the explicitly assigned one if present,
		/// but otherwise picking the first one found in a depth-first manner).
		/// </summary>
		/// <param name="schema">The schema whose field contents are searched.</param>
		/// <returns>The path to the "best" last update field found, or null if not found.</returns>
		static private DBI_Path BuildPathLastUpdateColumn(DBI_Table schema) {
			// If we are enforcing a particular lastupdate column, return it.
			if (schema.pLastUpdatePathSetting != null) {
				// An explicit empty setting disables the last-update path entirely, with no
				// search.
				if (string.IsNullOrEmpty(schema.pLastUpdatePathSetting))
					return null;
				DBI_Path p = ParsePath(schema, schema.pLastUpdatePathSetting);
				if (p != null) {
					// If the named column is a link, the search continues in the target table.
					// When nothing is found there, the code falls through to the searches below.
					if (p.ReferencedColumn.IsConstrained) {
						DBI_Path rest = BuildPathLastUpdateColumn(p.ReferencedColumn.ConstrainedBy.Table);
						if (rest != null)
							return new DBI_Path(p.PathToReferencedRow, rest);
					}
					else
						return p;
				}
			}
			// If this is a VariantDerivedTable, continue searching through the base table, ignoring our fields. We are expecting
			// a propagated "last update" will be stored in our base record. This is typically enforced by using a propagation
			// trigger defined via the "dbGenericPropagateInsert" and "dbGenericPropagateUpdate" extensions.... but it is possible
			// to subvert the "prevention" mechanism and end up with a LastUpdate stored in a derived table. When that happens,
			// the <extension name="lastupdate"/> can be used to specify it explicitly and the code here never gets to this point.
			if (schema.IsVariantDerivedTable) {
				DBI_Path rest = BuildPathLastUpdateColumn(schema.VariantBaseTable);
				return rest != null ? new DBI_Path(schema.VariantBasePaths[0], rest) : null;
			}
			// Otherwise search owner-linked tables, and for the first column that has the magic name.
			foreach (DBI_Column c in schema.Columns) {
				if (c.LinkageType == DBI_Relation.LinkageTypes.Owner) {
					DBI_Path rest = BuildPathLastUpdateColumn(c.ConstrainedBy.Table);
					if (rest != null)
						return new DBI_Path(new DBI_Path(c).PathToReferencedRow, rest);
				}
				// Owner links are followed before the name check on each column, in column order,
				// so an owner's date can win over a later EffectiveDate column.
				if (c.Name == KB.I("EffectiveDate"))
					return new DBI_Path(c);
			}
			return null;
		}
		/// <summary>
		/// Add to the equate collection
		/// </summary>
		public void AddPathEquate(string equate) {
			if (RawPathEquates == null)
				RawPathEquates = new Set<string>();
			RawPathEquates.AddUnique(equate);
			// Changing the raw set clears the compiled array so it is rebuilt on next read.
			pPathEquates = null;
		}
		public void RemovePathEquate(string equate) {
			// This assumes an equate was added before; a null raw set throws here.
			RawPathEquates.Remove(equate);
			pPathEquates = null;
		}

		Set<string> RawPathEquates = null;
		private PathEquate[] pPathEquates = null;

		public class PathEquate {
			readonly DBI_Path pLeft, pRight;
			// Used to create a compiled equate from a well-formed "Path=Path"
			public PathEquate(DBI_Table start, string textForm) {
				// Split on '=' means a path containing '=' is rejected by the length check.
				string[] s = textForm.Split('=');
				if (s.Length != 2 || s[0].Length == 0 || s[1].Length == 0)
					throw new GeneralException(KB.K("<extension name=\"equate\"> body must be of the form 'path=path'"));
				try {
					pLeft = ParsePath(start, s[0]);
				}
				catch (System.Exception e) {
					Exception.AddContext(e, new MessageExceptionContext(KB.K("error in left path of <extension name=\"equate\">")));
					throw;
				}
				try {
					pRight = ParsePath(start, s[1]);
				}
				catch (System.Exception e) {
					Exception.AddContext(e, new MessageExceptionContext(KB.K("error in right path of <extension name=\"equate\">")));
					throw;
				}
				// Verify comparable types.
				// Inelegantly cast off the restricted types to get to something we can compare sensibly
				TypeInfo.TypeInfo leftType = Left.ReferencedColumn.EffectiveType;
				// Linked types are reduced to their base, and both sides are made nullable, so
				// only the underlying value types are compared. Both subtype checks must hold, so
				// the types must be mutually compatible.
				while (leftType is LinkedTypeInfo)
					leftType = ((LinkedTypeInfo)leftType).BaseType;
				leftType = leftType.UnionCompatible(NullTypeInfo.Universe);
				TypeInfo.TypeInfo rightType = Right.ReferencedColumn.EffectiveType;
				while (rightType is LinkedTypeInfo)
					rightType = ((LinkedTypeInfo)rightType).BaseType;
				rightType = rightType.UnionCompatible(NullTypeInfo.Universe);
				if (!leftType.SubtypeOf(rightType) || !rightType.SubtypeOf(leftType))
					throw new GeneralException(KB.K("<extension name=\"equate\"> path target fields have differing types {0} and {1}"), Left.ReferencedColumn.EffectiveType.ToTypeSpecification(), Right.ReferencedColumn.EffectiveType.ToTypeSpecification());
			}
			public DBI_Path Left {
				get {
					return pLeft;
				}
			}
			public DBI_Path Right {
				get {
					return pRight;
				}
			}
		}
		public PathEquate[] PathEquates {
			get {
				if (pPathEquates == null)
					if (RawPathEquates != null)
						CompilePathEquates();
				return pPathEquates;
			}
		}
		internal void CompilePathEquates() {
			if (pPathEquates == null && RawPathEquates != null) {
				pPathEquates = new PathEquate[RawPathEquates.Count];
				int n = 0;
				foreach (string s in RawPathEquates)
					pPathEquates[n++] = new PathEquate(this, s);
			}
		}
		public enum DeleteMethods {
			None,
			/// <summary>
			/// Records are hidden through the "Hidden" column rather than deleted
			/// </summary>
			Hide,
			Delete,
		};
		public DeleteMethods DeleteMethod {
			get {
				return pDeleteMethod == null ? DeleteMethods.Delete : (DeleteMethods)pDeleteMethod;
			}
			set {
				// A conflicting second value throws, while repeating the same value is allowed.
				if (pDeleteMethod != null && value != (DeleteMethods)pDeleteMethod)
					// No great message, if this ever gets to the user (i.e. if it is not wrapped within a translation).
					throw new GeneralException(Translation.GeneralKeyBuilder.T("Conflicting <extension name=\"deletemethod\"> values"));
				pDeleteMethod = value;
			}
		}
		DeleteMethods? pDeleteMethod = null;
		DBI_Path pPathToHiddenColumn = null;


		/// <summary>
		/// The column named "Hidden" in this table description, if any.
		/// </summary>
		private DBI_Column HiddenColumn {
			get {
				return Columns[KB.I("Hidden")];
			}
		}
		public DBI_Path PathToHiddenColumn {
			get {
				if (DeleteMethod != DeleteMethods.Hide)
					return null;
				if (pPathToHiddenColumn == null)
					pPathToHiddenColumn = BuildPathToBaseTableHiddenColumn();
				return pPathToHiddenColumn;
			}
		}
		private DBI_Path BuildPathToBaseTableHiddenColumn() {
			if (HiddenColumn != null)
				return new DBI_Path(HiddenColumn);
			// A Hide table with no Hidden column takes it from its base chain. A non-derived table
			// without one has no base path and throws here.
			return new DBI_Path(VariantBasePaths[0], VariantBaseTable.BuildPathToBaseTableHiddenColumn());
		}
		DBI_Path pPathToDeletionIdColumn = null;
		public DBI_Path PathToDeletionIdColumn {
			get {
				if (pPathToDeletionIdColumn == null)
					if (VariantBaseRecordIDColumn == null)
						pPathToDeletionIdColumn = InternalId;
					else
						pPathToDeletionIdColumn = new DBI_Path(VariantBasePaths[0], VariantBaseTable.PathToDeletionIdColumn);
				return pPathToDeletionIdColumn;
			}
		}
		private void AddTableRightsExtension(string content) {
			string[] s = content.Split('=');
			// Each security name may appear only once per table. Rights merged from another table
			// are OR-combined instead.
			if (s.Length != 2 || s[0].Length == 0 || s[1].Length == 0)
				throw new GeneralException(KB.K("<extension name=\"tablerights\"> body must be of the form 'securityname=right[,right]*"));
			string secName = s[0];
			if (TableRights.ContainsKey(secName))
				throw new GeneralException(KB.K("<extension name=\"tablerights\"> already has securityname '{0}'"), secName);
			TableRights[secName] = TableRight.MapTableRights(s[1]);
		}

		private void AddCostRightsExtension(string content) {
			string[] s = content.Split(',');
			// Split always returns at least one element, so this check never fires. An empty body
			// adds an empty right name.
			if (s.Length == 0)
				throw new GeneralException(KB.K("<extension name=\"costrights\"> body must be of the form 'ViewCostRight[,ViewCostRight]*"));
			int i = s.Length;
			// Rights are added last-first, and a duplicate within one body throws.
			while (--i >= 0) {
				string righ = s[i];
				if (CostRights.Contains(righ))
					throw new GeneralException(KB.K("<extension name=\"costrights\"> already has ViewCostRight '{0}'"), righ);
				CostRights.Add(righ);
			}
		}

		public DBI_Column SaltColumn { get; private set; }
		private void SetSaltColumn(string content) {
			if (SaltColumn != null)
				throw new GeneralException(KB.K("<extension name=\"saltcolumn\"> already set for this table"));
			SaltColumn = (DBI_Column)Fields.Reference(content);
		}

		public string SaltValueText { get; private set; }
		private void SetSaltValue(string content) {
			if (SaltValueText != null) {
				throw new GeneralException(KB.K("<extension name=\"saltvalue\"> already set for this table"));
			}
			SaltValueText = content;
		}

		public object FixedSaltValue { get; private set; }
		internal void ParseSaltValue() {
			// Resolve SaltValueText, if present, into the FixedSaltValue value and leave it null if not.
			if (string.IsNullOrWhiteSpace(SaltValueText)) {
				FixedSaltValue = null;
			}
			else {
				DBI_Table t = this;
				DBI_Column c = null;
				// The salt column is the nearest one found walking up the base chain, starting
				// with this table.
				for (; t != null && c == null; c = t.SaltColumn, t = t.VariantBaseTable)
					;
				if (c == null)
					throw new GeneralException(KB.K("Table {0} declares a Salt value but neither it nor its base tables define a column for storing it"), Name);

				TypeTextConversionProvider ttcp = c.EffectiveType;
				TypeEditTextHandler p = ttcp.GetTypeEditTextHandler(System.Globalization.CultureInfo.InvariantCulture);
				// Types without an edit-text handler fall back to a public static Parse(string) on
				// the native type. If there is none, parse is null and Invoke throws.
				if (p != null)
					FixedSaltValue = p.ParseEditText(SaltValueText);
				else {
					Type nativeType = c.EffectiveType.GenericMinimalNativeType();
					System.Reflection.MethodInfo parse = nativeType.GetMethod("Parse", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy, null, new Type[] { typeof(string) }, null);
					FixedSaltValue = parse.Invoke(null, new object[] { SaltValueText });
				}
			}
		}
		/// <summary>
		/// Interpret extensions which take the form of "&lt;extension name="NAME"&gt;DATA&lt;/extension"&gt;
		/// When called, we know the name is not already defined and not "BUILTIN...LAST" nor "CUSTOM...LAST"
		/// </summary>
		/// <param name="name">Name of extension</param>
		/// <param name="content">String content of extension</param>
		protected override void FromXmlExtension(string name, string content) {
			if (name == KB.I("query")) {
				if (SqlQueryText != null)
					// No great message, if this ever gets to the user (i.e. if it is not wrapped within a translation).
					throw new GeneralException(Translation.GeneralKeyBuilder.T("<extension name=\"query\"> specified multiple times"));
				SqlQueryText = content;
			}
			else
				if (name == KB.I("deletemethod")) {
				if (pDeleteMethod != null)
					// No great message, if this ever gets to the user (i.e. if it is not wrapped within a translation).
					throw new GeneralException(Translation.GeneralKeyBuilder.T("<extension name=\"deletemethod\"> specified multiple times"));
				try {
					DeleteMethod = (DeleteMethods)Enum.Parse(typeof(DeleteMethods), content, true);
				}
				catch (ArgumentException) {
					// No great message, if this ever gets to the user (i.e. if it is not wrapped within a translation).
					throw new GeneralException(Translation.GeneralKeyBuilder.T("Illegal value for <extension name=\"deletemethod\">"));
				}
			}
			else
				if (name.Equals(KB.I("equate")))
				AddPathEquate(content);
			else
				if (name == KB.I("lastupdate"))
				SetPathLastUpdate(content);
			else
				if (name == KB.I("tablerights"))
				AddTableRightsExtension(content);
			else
				if (name == KB.I("costrights"))
				AddCostRightsExtension(content);
			else
				if (name == KB.I("saltvalue"))
				SetSaltValue(content);
			else
				if (name == KB.I("saltcolumn"))
				SetSaltColumn(content);
			else
				DependencyObjectImplementation.FromXmlExtension(name, content);
		}


		/// <summary>Copies any extensions in the given schema which we don't already have.</summary>
		/// <param name="from">The schema where the SqlDef information comes from.</param>
		protected override void MergeExtensionsFrom(Table from) {
			base.MergeExtensionsFrom(from);
			var fromDBITable = from as DBI_Table;
			if (fromDBITable != null) {
				// The source query is assigned unconditionally; the setter ignores null and throws
				// on conflict.
				SqlQueryText = fromDBITable.SqlQueryText;  // respects TargetSchema or SourceSchema
				if (fromDBITable.pLastUpdatePathSetting != null)
					SetPathLastUpdate(fromDBITable.pLastUpdatePathSetting);
				if (fromDBITable.pDeleteMethod != null)
					DeleteMethod = fromDBITable.DeleteMethod;
				if (fromDBITable.RawPathEquates != null) {
					if (RawPathEquates == null)
						RawPathEquates = new Set<string>();
					RawPathEquates.UnionWith(fromDBITable.RawPathEquates);
				}

				foreach (KeyValuePair<string, TableRightName> i in fromDBITable.TableRights) {
					if (TableRights.TryGetValue(i.Key, out TableRightName rightName))
						TableRights[i.Key] = rightName | i.Value;
					else
						TableRights.Add(i.Key, i.Value);
				}
				foreach (string r in fromDBITable.CostRights) {
					if (!CostRights.Contains(r))
						CostRights.Add(r);
				}
				if (SaltColumn != null) {
					if (fromDBITable.SaltColumn != null && fromDBITable.SaltColumn.Name != SaltColumn.Name)
						throw new GeneralException(KB.K("Conflicting settings for <extension name=\"saltcolumn\">; target table names '{0}' while source table names '{1}'"), SaltColumn.Name, fromDBITable.SaltColumn.Name);
				}
				else if (fromDBITable.SaltColumn != null)
					SaltColumn = Columns[fromDBITable.SaltColumn.Name];

				// Null means unset. Whitespace means a random salt, which conflicts with any fixed
				// value, and two fixed values must match exactly.
				if (SaltValueText == null)
					SaltValueText = fromDBITable.SaltValueText;
				else if (fromDBITable.SaltValueText != null) {
					if (string.IsNullOrWhiteSpace(SaltValueText)) {
						if (!string.IsNullOrWhiteSpace(fromDBITable.SaltValueText))
							throw new GeneralException(KB.K("Conflicting settings for <extension name=\"saltvalue\">; target table specifies a random value while source table specifies fixed value '{0}'"), fromDBITable.SaltValueText);
					}
					else {
						if (string.IsNullOrWhiteSpace(fromDBITable.SaltValueText))
							throw new GeneralException(KB.K("Conflicting settings for <extension name=\"saltvalue\">; target table specifies fixed value '{0}' while source table specifies a random value"), SaltValueText);
						else if (!SaltValueText.Equals(fromDBITable.SaltValueText))
							throw new GeneralException(KB.K("Conflicting settings for <extension name=\"saltvalue\">; target table specifies fixed value '{0}' while source table specifies fixed value '{1}'"), SaltValueText, fromDBITable.SaltValueText);
					}
				}
			}
		}
		/// <summary>
		/// Call the base, then merge the dependency extensions from <c>from</c> into <c>this</c>.
		/// </summary>
		/// <param name="from">The source table.</param>
		public override void MergeFromAfterConstraints(Table from) {
			base.MergeFromAfterConstraints(from);
			var fromDBITable = from as DBI_Table;
			if (fromDBITable != null) {
				DependencyObjectImplementation.MergeExtensionsFrom(fromDBITable);
			}
		}

		/// <summary>
		/// Copy column extension properties from <paramref name="from"/> into our own columns.
		/// </summary>
		internal void MergeExtensionsFromMainTableToDefaultTable(DBI_Table from) {
			foreach (DBI_Column c in Columns)
				c.MergeExtensionsFromMainTableToDefaultTable(from.Columns[c.Name]);
		}

		/// <summary>
		/// Expose any version of FromXmlExtension as this.
		/// </summary>
		public void BaseFromXmlExtension(string name, string content) {
			base.FromXmlExtension(name, content);
		}
		#endregion





		/// <summary>
		/// The DBI_Database that contains this table.
		/// </summary>
		public DBI_Database Database {
			get {
				return (DBI_Database)Container.Database;
			}
		}


		public DBI_DependencyObjectImplementation DependencyObjectImplementation {
			get;
			private set;
		}

		#region IDBI_DependencyObject members
		IDBI_DependencyObject IDBI_DependencyObject.ReferenceInOtherDatabase(DBI_Database otherDatabase) {
			return ReferenceInOtherDatabase(otherDatabase);
		}
		#endregion
		/// <summary>
		/// Tables have the ability to refer to tables in another DBI_Database.
		/// </summary>
		/// <param name="otherDatabase">The database where a similar object would be found.</param>
		/// <returns>The Table</returns>
		public DBI_Table ReferenceInOtherDatabase(DBI_Database otherDatabase) {
			// The lookup is by name only, in the other database's table collection.
			return otherDatabase.Tables.Reference(Name);
		}
		private static int constraintCounter = 1;
		/// <summary>
		/// Seven primes give one factor for each of the low seven bits of a field index. Their full
		/// product overflows 64 bits and wraps.
		/// </summary>
		static private readonly ulong[] primes = new ulong[] { 2, 3, 7, 43, 1811, 3270667, 10697259354223 };
	}
}
