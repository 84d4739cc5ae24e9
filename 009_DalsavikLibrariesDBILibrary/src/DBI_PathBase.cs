using System;
using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using XLAT = Dalsavik.Libraries.Translation.XlatAttribute;

namespace Dalsavik.Libraries.DBILibrary
{
	/// <summary>
	/// A combination/extension of DLD Path and a few functions in their corresponding classes too.  We are re-doing this code
	/// since SqlExpression can understand DBI_Path, but can't interface with DLD_Table, and DLD_Table can't yet be extended
	/// to interface with SqlExpression, since in its current form we putting the class back into an older namespace will cause
	/// circular references (SqlBaseExpression would reference the new class and the new class would reference deeper SqlExpression
	/// classes.
	/// 
	/// The biggest change is the removal of "TableName" and "TableNameIndex" from the text stream, since that's not a path,
	/// its prefix information, and shouldn't be part of path.
	/// </summary>
	/// <typeparam name="DT"></typeparam>
	public abstract class DBI_PathBase<DT> : DBI_PathGeneric
		where DT : DBI_PathBase<DT>
	{
		/// <summary>
		/// Lazily built caches; both stay null until first asked for and are then reused, which
		/// relies on pColumns never changing after construction.
		/// </summary>
		private DT pDefaultPath;
		private DT pAllButFirstLink;
		/// <summary>
		/// Get something similar to a copy of ourselves, but refering to some other generation/version of our
		/// column schema. This is used ONLY in cases where NONE of our columns are in fact constrained, and where
		/// therefore it'll be OK to forget any back pointers. Hence the column passed in should not contain
		/// constraint infomation (if in fact it has any back-pointers we forget them) and we try not to create
		/// links to containers that may or may not be the same in the proposed new version.
		/// </summary>
		/// <param name="rootTableSchema">The DBI_Table instance to constitute the first DBI_Table for the clone.</param>
		/// <param name="columns">The replacement columns. Cloned and should not have constraints.</param>
		/// <returns>The new DBI_PathBase object, of the same type as this.</returns>
		protected abstract DT New(DBI_Table rootTableSchema, DBI_Column[] columns);
		protected DBI_PathBase(DBI_Table rootTableSchema, DBI_Column[] columns)
			: base(rootTableSchema, columns)
		{
		}
		#region Path Operations
		/// <summary>
		/// If this path is prefixed with the given prefix, clone the path with the prefix replaced by the given new prefix.
		/// </summary>
		/// <param name="originalPrefix">A path that is a prefix of this path</param>
		/// <param name="replacementPrefix">The prefix to substitute for the original in our result</param>
		/// <returns>The new path</returns>
		public virtual DT TryReplacePrefix(DBI_Path originalPrefix, DBI_Path replacementPrefix)
		{
			// A prefix rooted at a different table cannot match, so the answer is null rather than
			// an exception.
			if (originalPrefix.Table != Table)
				return null;
			// If link sense applied on something internally consistent in the old linkage it is not guaranteed to apply
			// internally consistently to the new prefix, so pretend the sense doesn't apply and just say we have a prefix.
			// The logic is the same as PathStripper's
			var candidateReplacementPrefix = new DBI_Column[originalPrefix.pColumns.Length];
			// The prefix's columns are copied in reverse order so the joined array walks back up
			// the prefix and then down this path; the join flags then let the shared part cancel
			// out.
			for (int j = candidateReplacementPrefix.Length; --j >= 0; )
				candidateReplacementPrefix[j] = originalPrefix.pColumns[candidateReplacementPrefix.Length - 1 - j];
			var candidatePath = JoinColumnArrays(candidateReplacementPrefix, pColumns, true, true);
			// A join that cannot be resolved to one route is refused with null rather than
			// guessing a linkage.
			if (HasAmbiguousLinkage(candidatePath, false))
				return null;

			// Only after the old prefix has been cancelled out is the replacement prefix put in
			// front, so the new path is rooted at the replacement's table.
			candidatePath = JoinColumnArrays(replacementPrefix.pColumns, candidatePath, false, false);
			return New(replacementPrefix.Table, candidatePath);
		}
		/// <summary>
		/// Reverse the sense of TryReplacePrefix: return a new path rooted at the referenced table of the given prefix path,
		/// with the prefix removed from the front of our path.
		/// </summary>
		/// <param name="possiblePrefix">The path to check as a prefix</param>
		/// <returns>The new path, or null if the resulting linkage is ambiguous.</returns>
		public DT AnotherTryStripPrefix(DBI_PathToRow possiblePrefix)
		{
			// Same reversal as in TryReplacePrefix: for a prefix a,b,c the array becomes c,b,a.
			var reversedPrefix = new DBI_Column[possiblePrefix.pColumns.Length];
			for (int j = reversedPrefix.Length; --j >= 0; )
				reversedPrefix[j] = possiblePrefix.pColumns[reversedPrefix.Length - 1 - j];
			var candidatePath = JoinColumnArrays(reversedPrefix, pColumns, true, true);
			// The flag here is true, unlike the false in TryReplacePrefix, so the ambiguity test
			// differs between the two callers.
			if (HasAmbiguousLinkage(candidatePath, true))
				return null;

			// The result starts where the prefix ends, so its root is the prefix's referenced
			// table.
			return New(possiblePrefix.ReferencedTable, candidatePath);
		}
		/// <summary>
		/// If this path is prefixed with the given prefix (hence begins with the columns of the possible prefix) clone the path
		/// with the prefix removed.
		/// </summary>
		/// <param name="possiblePrefix">The path to check as a prefix</param>
		/// <returns>The new path if the prefix existed, otherwise null.</returns>
		private DT NewTryStripPrefix(DBI_PathToRow possiblePrefix)
		{
			// A negative result means the given path is not a prefix of this one.
			int commonSubpathLength = FindTailStart(possiblePrefix, false);
			if (commonSubpathLength < 0)
				return null;
			// The whole prefix matches this path's leading columns.
			if (commonSubpathLength == possiblePrefix.pColumns.Length)
			{	// only the unique prefix -- can be empty if possiblePrefix is empty or pColumns is empty, hence we shouldn't
				// try to look at pColumns[commonSubpathLength-1]
				if (commonSubpathLength != 0)
					return New(possiblePrefix.ReferencedTable, TrimColumnArray(pColumns, commonSubpathLength, pColumns.Length - 1));
				// An empty common part leaves the path unchanged, so this instance is returned
				// itself instead of a copy.
				return (DT)this;
			}
			// Typically a->b->c->d/a'->b'->c'->d'
			// getting compatible path from a->b->c to x
			// Since b is-a x it is possible that x's path to c is not the same as b's path to c
			DBI_PathToRow pathToCommonTable = possiblePrefix.ReferencedTable.PathToVariantIndirectDerived(commonSubpathLength == 0 ? Table : pColumns[commonSubpathLength - 1].Table);
			// The size is the length of the route to the common table plus our columns after the
			// shared part. For example, a route of 2 columns and 5 of ours with 2 shared gives 2 +
			// 3 = 5.
			var newPath2 = new DBI_Column[pathToCommonTable.pColumns.Length + pColumns.Length - commonSubpathLength];
			Array.Copy(pathToCommonTable.pColumns, newPath2, pathToCommonTable.pColumns.Length);
			Array.Copy(pColumns, commonSubpathLength, newPath2, pathToCommonTable.pColumns.Length, pColumns.Length - commonSubpathLength);
			// The root is taken from the first copied column, not from possiblePrefix. This
			// assumes pathToCommonTable has at least one column.
			return New(newPath2[0].Table, newPath2);
		}
		/// <summary>
		/// Return the equivalent of ourselves expressed relative to another table from which they are reachable as
		/// base or derived variant tables.
		/// </summary>
		/// <param name="relatedTable">Another derived table reachable from one of our ancestors (direct or indirect)</param>
		/// <returns>This object re-oriented to start from the indicated table, or null if that's impossible.</returns>
		/// <remarks>
		/// In general this is for internal use since it's so subtle. It is called when some derived table
		/// knows of references to it, and we want to use paths that those references can use, since the
		/// references are to the base tables.
		/// </remarks>
		public DT ReOrientFromRelatedTable(DBI_Table relatedTable)
		{
			if (relatedTable == Table)
				return this as DT;

			// Paths can only be re-oriented between variants of the same ultimate base table;
			// anything else is a caller error.
			if (Table.UltimateBaseTable != relatedTable.UltimateBaseTable)
				throw new GeneralException(KB.K("Cannot re-orient path {0} relative to unrelated table {1}"), this, relatedTable);

			// Each step of 2 goes over one base link whose referencing column is constrained by
			// the column just before it. The loop stops at the first link that is not such a base
			// hop.
			int commonLinkLength = 1;
			while (commonLinkLength < pColumns.Length
					&& pColumns[commonLinkLength].LinkageType == DBI_Relation.LinkageTypes.Base
					&& pColumns[commonLinkLength].ConstrainedBy == pColumns[commonLinkLength - 1])
				commonLinkLength += 2;
			// With no base hops, the common linkage is our own root table.
			var commonLinkage = commonLinkLength > 2 ? pColumns[commonLinkLength - 2].Table : Table;
			// The counter ends one past the last base hop, so it is pulled back to the index just
			// after the hops.
			--commonLinkLength;

			if (relatedTable == commonLinkage)
				return New(relatedTable, TrimColumnArray(pColumns, commonLinkLength, pColumns.Length - 1));
			else if (relatedTable.IsVariantIndirectBaseTableOf(commonLinkage))
			{
				// Each variant level is one link, which is two columns; that is why numSteps is
				// compared with half the hop length.
				int numSteps = relatedTable.VariantBaseLevelsFrom(commonLinkage);
				// If the related table is more levels up than the hops we walked, trimming cannot
				// reach it, so a route down to our root is put in front instead.
				if (numSteps > commonLinkLength / 2)
					return New(relatedTable, JoinColumnArrays(relatedTable.PathToVariantIndirectDerived(Table).pColumns, pColumns, false, true));

				return New(relatedTable, TrimColumnArray(pColumns, commonLinkLength - (2 * numSteps), pColumns.Length - 1));
			}
			else if (commonLinkage.IsVariantIndirectBaseTableOf(relatedTable))
				return New(relatedTable, JoinColumnArrays(relatedTable.PathToVariantIndirectBase(commonLinkage).pColumns,
							TrimColumnArray(pColumns, commonLinkLength, pColumns.Length - 1),
							false, true));

			return null;
		}
		#endregion
		#region Properties
		#region DefaultPath
		public DT DefaultPath
		{
			get
			{
				if (pDefaultPath == null)
					if (Table.HasDefaults)
					{
						// The copy starts from our own columns. Each slot is then swapped for the
						// default table's column of the same name.
						pDefaultPath = New(Table.Default, (DBI_Column[])pColumns.Clone());
						for (int i = 0; i < pColumns.Length; ++i)
						{
							// Odd positions are the referenced end of a link. Mapping stops at the
							// first link that is not a base or derived hop constrained by its
							// referencing column, and the remaining columns keep their originals.
							if (i % 2 == 1)
							{
								DBI_Relation ci = (DBI_Relation)pColumns[i].FConstrainedBy;
								if ((pColumns[i - 1].LinkageType != DBI_Relation.LinkageTypes.Base && pColumns[i - 1].LinkageType != DBI_Relation.LinkageTypes.Derived) || pColumns[i - 1].ConstrainedBy != pColumns[i])
									break;
							}
							pDefaultPath.pColumns[i] = pColumns[i].Table.Default.Columns[pColumns[i].Name];
						}
					}
				return pDefaultPath;
			}
		}
		#endregion
		#region AllButFirstLink
		public DT AllButFirstLink
		{
			get
			{
				// A path with fewer than two columns has no link to drop, so this stays null for
				// it.
				if (pAllButFirstLink == null && pColumns.Length >= 2/*it has at least one link*/)
					pAllButFirstLink = New(pColumns[1].Table, TrimColumnArray(pColumns, 2, pColumns.Length - 1));
				return pAllButFirstLink;
			}
		}
		#endregion
		#region ReferenceInOtherDatabase
		/// <summary>
		/// Every column and the root table are re-resolved by reference in the new schema; nothing
		/// is carried over from the old schema objects.
		/// </summary>
		public DT ReferenceInOtherDatabase(DBI_Database newSchema)
		{
			return New(Table.ReferenceInOtherDatabase(newSchema),
						pColumns.Select((DBI_Column c) => (DBI_Column)c.ReferenceInOtherDatabase(newSchema)).ToArray()
			);
		}
		#endregion
		#endregion
	}
}
