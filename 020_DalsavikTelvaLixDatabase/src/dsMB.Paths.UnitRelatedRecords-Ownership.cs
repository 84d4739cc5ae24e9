/*
 * Builds typed navigation paths over the UnitRelatedRecords, UnitRelatedRecordsContainment,
 * ContactRelatedRecords, ContactRelatedRecordsContainment, UnitCategory and Ownership tables of
 * the dsMB schema. Each row-path class holds private cache fields. Its nested FAccessor creates a
 * column path on first read and stores it back on the row path, so later reads of the same column
 * return one shared object. Each link class stands for a foreign-key column: its F reaches the
 * referenced table's columns by casting the base PathToReferencedRow to the matching row-path type
 * and returning that row's FAccessor. Each LinkTo class goes the other way, from a referencing
 * path through the target table's Id column to a row path for that table.
 */
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.XAF.Database.Service;
namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		public partial class PathClass {
			public partial class PathToUnitRelatedRecordsRow : DBI_PathToRow {
				public partial class FAccessor {
					/// <summary>
					/// Exposes the RelationshipID column of UnitRelatedRecords as a link, so
					/// callers can keep navigating into the referenced row's columns. The link is
					/// created on first read and cached on the base row path. Later reads through
					/// any FAccessor built on that same row path return the same object.
					/// </summary>
					public PathToRelationshipLink RelationshipID {
						get {
							if (_BasePath._RelationshipID == null) {
								_BasePath._RelationshipID = new PathToRelationshipLink(_BasePath, dsMB.Schema.T.UnitRelatedRecords.F.RelationshipID);
							}
							return _BasePath._RelationshipID;
						}
					}
					/// <summary>
					/// Uses the same create-once pattern, keyed on the UnitRelatedContactID column.
					/// Because the result is typed as PathToUnitRelatedContactLink, its own members
					/// continue the navigation.
					/// </summary>
					public PathToUnitRelatedContactLink UnitRelatedContactID {
						get {
							if (_BasePath._UnitRelatedContactID == null) {
								_BasePath._UnitRelatedContactID = new PathToUnitRelatedContactLink(_BasePath, dsMB.Schema.T.UnitRelatedRecords.F.UnitRelatedContactID);
							}
							return _BasePath._UnitRelatedContactID;
						}
					}
					/// <summary>
					/// The cache slot lives on the row path, not on this accessor, so a fresh
					/// FAccessor over the same row path still returns the link created earlier.
					/// </summary>
					public PathToUnitRelatedUnitLink UnitRelatedUnitID {
						get {
							if (_BasePath._UnitRelatedUnitID == null) {
								_BasePath._UnitRelatedUnitID = new PathToUnitRelatedUnitLink(_BasePath, dsMB.Schema.T.UnitRelatedRecords.F.UnitRelatedUnitID);
							}
							return _BasePath._UnitRelatedUnitID;
						}
					}
				}
			}
			#region PathToUnitRelatedRecords
			[Invariant]
			public class PathToUnitRelatedRecordsLink : DBI_Path {
				#region Construction
				/// <summary>
				/// Only forwards the owning row path and the foreign-key column to DBI_Path. Being
				/// internal, these links can only be made from within this assembly, for example by
				/// the FilterID and DisplayID getters of the containment row below.
				/// </summary>
				internal PathToUnitRelatedRecordsLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}
				#endregion

				#region Properties
				/// <summary>
				/// Created on the first read of L and reused for the lifetime of this link.
				/// </summary>
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Lets callers write link.F.Column instead of link.PathToReferencedRow.F.Column.
				/// Each read goes through the cast in PathToReferencedRow and returns the FAccessor
				/// cached on that row path.
				/// </summary>
				public PathToUnitRelatedRecordsRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Hides the base property with a typed version. The downcast succeeds only when
				/// the base returns a PathToUnitRelatedRecordsRow; any other row-path type raises
				/// InvalidCastException. NewPathToRow below is the override that produces this
				/// type.
				/// </summary>
				new public PathToUnitRelatedRecordsRow PathToReferencedRow {
					get {
						return (PathToUnitRelatedRecordsRow)base.PathToReferencedRow;
					}
				}
				#endregion
				/// <summary>
				/// Turns a root table schema and a column chain into a row path of this table's
				/// specific type, so the typed F members are available on the result.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToUnitRelatedRecordsRow(rootTableSchema, columns);
				}
			}

			public class LinkToUnitRelatedRecords {
				public readonly PathToUnitRelatedRecordsRow Id;
				/// <summary>
				/// Starts from any path that holds a reference and walks through
				/// UnitRelatedRecords.Id, giving a typed row path for the referenced record. The
				/// result is fixed at construction in the readonly Id field.
				/// </summary>
				public LinkToUnitRelatedRecords(DBI_Path referencing_path) {
					Id = new PathToUnitRelatedRecordsRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.UnitRelatedRecords.F.Id));
				}
			}
			#endregion

			[Invariant]
			public class PathToUnitRelatedRecordsContainmentRow : DBI_PathToRow {
				/// <summary>
				/// Cache for the accessor; the four fields after it cache the column paths, and
				/// each stays null until its getter is first read.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToUnitRelatedRecordsLink _FilterID;
				private PathToUnitRelatedRecordsLink _DisplayID;
				private PathToField _IsPrimary;

				public FAccessor F {
					// The ??= style assignment creates the accessor once. It keeps no state
					// besides this row path, so every column cache remains on the row.
					get { return _F ?? (_F = new FAccessor(this)); }
				}
				[Invariant]
				public class FAccessor {
					#region Construction
					private readonly PathToUnitRelatedRecordsContainmentRow _BasePath;
					public FAccessor(PathToUnitRelatedRecordsContainmentRow basePath) { _BasePath = basePath; }
					#endregion

					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.UnitRelatedRecordsContainment.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// FilterID and DisplayID both reference UnitRelatedRecords, so both are typed
					/// as PathToUnitRelatedRecordsLink. They use separate cache fields, so the two
					/// links stay distinct objects even though they target the same table.
					/// </summary>
					public PathToUnitRelatedRecordsLink FilterID {
						get {
							if (_BasePath._FilterID == null) {
								_BasePath._FilterID = new PathToUnitRelatedRecordsLink(_BasePath, dsMB.Schema.T.UnitRelatedRecordsContainment.F.FilterID);
							}
							return _BasePath._FilterID;
						}
					}
					public PathToUnitRelatedRecordsLink DisplayID {
						get {
							if (_BasePath._DisplayID == null) {
								_BasePath._DisplayID = new PathToUnitRelatedRecordsLink(_BasePath, dsMB.Schema.T.UnitRelatedRecordsContainment.F.DisplayID);
							}
							return _BasePath._DisplayID;
						}
					}
					/// <summary>
					/// IsPrimary is a plain PathToField, so no further navigation into another
					/// table is offered from it.
					/// </summary>
					public PathToField IsPrimary {
						get {
							if (_BasePath._IsPrimary == null) {
								_BasePath._IsPrimary = new PathToField(_BasePath, dsMB.Schema.T.UnitRelatedRecordsContainment.F.IsPrimary);
							}
							return _BasePath._IsPrimary;
						}
					}
				}
				#region PathToUnitRelatedRecordsContainmentRow Construction
				/// <summary>
				/// Each of the three constructors only forwards to the base: one takes a table plus
				/// a column chain (the form NewPathToRow in the link class calls), one a table
				/// alone, and one an existing row path.
				/// </summary>
				internal PathToUnitRelatedRecordsContainmentRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToUnitRelatedRecordsContainmentRow(DBI_Table t):base(t) {
				}
				internal PathToUnitRelatedRecordsContainmentRow(DBI_PathToRow p)
					: base(p) {
				}
				#endregion
			}
			#region PathToUnitRelatedRecordsContainmentRow
			[Invariant]
			public class PathToUnitRelatedRecordsContainmentLink : DBI_Path {
				#region Construction
				internal PathToUnitRelatedRecordsContainmentLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}
				#endregion

				#region Properties
				/// <summary>
				/// Built lazily on first access and then reused, as in the other link classes.
				/// </summary>
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Delegates to the typed referenced row, so columns such as FilterID and IsPrimary
				/// are reachable directly from the link.
				/// </summary>
				public PathToUnitRelatedRecordsContainmentRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// The downcast expects a PathToUnitRelatedRecordsContainmentRow from the base; any
				/// other row type throws InvalidCastException.
				/// </summary>
				new public PathToUnitRelatedRecordsContainmentRow PathToReferencedRow {
					get {
						return (PathToUnitRelatedRecordsContainmentRow)base.PathToReferencedRow;
					}
				}
				#endregion
				/// <summary>
				/// Supplies the containment row type so that the cast in PathToReferencedRow
				/// matches.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToUnitRelatedRecordsContainmentRow(rootTableSchema, columns);
				}
			}

			public class LinkToUnitRelatedRecordsContainment {
				public readonly PathToUnitRelatedRecordsContainmentRow Id;
				/// <summary>
				/// Resolves a referencing path through UnitRelatedRecordsContainment.Id into a
				/// typed row path, stored once in the readonly Id field.
				/// </summary>
				public LinkToUnitRelatedRecordsContainment(DBI_Path referencing_path) {
					Id = new PathToUnitRelatedRecordsContainmentRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.UnitRelatedRecordsContainment.F.Id));
				}
			}
			#endregion

			[Invariant]
			public class PathToContactRelatedRecordsRow : DBI_PathToRow {
				/// <summary>
				/// Cache slots for the five column paths of ContactRelatedRecords. All start null
				/// and are filled on demand by FAccessor.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToContactRelatedRecordsLink _ParentID;
				private PathToContactLink _ThisContactID;
				private PathToRelationshipLink _RelationshipID;
				private PathToUnitRelatedContactLink _UnitRelatedContactID;

				public FAccessor F {
					get { return _F ?? (_F = new FAccessor(this)); }
				}
				[Invariant]
				public class FAccessor {
					#region Construction
					private readonly PathToContactRelatedRecordsRow _BasePath;
					public FAccessor(PathToContactRelatedRecordsRow basePath) { _BasePath = basePath; }
					#endregion

					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.ContactRelatedRecords.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// ParentID references ContactRelatedRecords itself, so its F is again this
					/// table's accessor. Paths can chain through several parent steps, and each
					/// step caches its own link on the newly referenced row path.
					/// </summary>
					public PathToContactRelatedRecordsLink ParentID {
						get {
							if (_BasePath._ParentID == null) {
								_BasePath._ParentID = new PathToContactRelatedRecordsLink(_BasePath, dsMB.Schema.T.ContactRelatedRecords.F.ParentID);
							}
							return _BasePath._ParentID;
						}
					}
					/// <summary>
					/// Typed as PathToContactLink, so navigation continues into the contact row
					/// named by ThisContactID.
					/// </summary>
					public PathToContactLink ThisContactID {
						get {
							if (_BasePath._ThisContactID == null) {
								_BasePath._ThisContactID = new PathToContactLink(_BasePath, dsMB.Schema.T.ContactRelatedRecords.F.ThisContactID);
							}
							return _BasePath._ThisContactID;
						}
					}
					/// <summary>
					/// This column has the same link type as RelationshipID on UnitRelatedRecords,
					/// but it is built from the ContactRelatedRecords schema column, so the two
					/// paths are different objects.
					/// </summary>
					public PathToRelationshipLink RelationshipID {
						get {
							if (_BasePath._RelationshipID == null) {
								_BasePath._RelationshipID = new PathToRelationshipLink(_BasePath, dsMB.Schema.T.ContactRelatedRecords.F.RelationshipID);
							}
							return _BasePath._RelationshipID;
						}
					}
					/// <summary>
					/// Also a PathToUnitRelatedContactLink, matching the UnitRelatedContactID
					/// member of UnitRelatedRecords. Both tables can therefore reach the same kind
					/// of target row.
					/// </summary>
					public PathToUnitRelatedContactLink UnitRelatedContactID {
						get {
							if (_BasePath._UnitRelatedContactID == null) {
								_BasePath._UnitRelatedContactID = new PathToUnitRelatedContactLink(_BasePath, dsMB.Schema.T.ContactRelatedRecords.F.UnitRelatedContactID);
							}
							return _BasePath._UnitRelatedContactID;
						}
					}
				}
				#region PathToContactRelatedRecordsRow Construction
				/// <summary>
				/// These constructors only forward to DBI_PathToRow; the (table, columns) form is
				/// the one NewPathToRow uses.
				/// </summary>
				internal PathToContactRelatedRecordsRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToContactRelatedRecordsRow(DBI_Table t):base(t) {
				}
				internal PathToContactRelatedRecordsRow(DBI_PathToRow p)
					: base(p) {
				}
				#endregion
			}
			#region PathToContactRelatedRecordsRow
			[Invariant]
			public class PathToContactRelatedRecordsLink : DBI_Path {
				#region Construction
				internal PathToContactRelatedRecordsLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}
				#endregion

				#region Properties
				/// <summary>
				/// Lazily created and reused for the life of this link.
				/// </summary>
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Returns the FAccessor of the typed referenced row, so for example
				/// ParentID.F.ParentID walks two parent levels.
				/// </summary>
				public PathToContactRelatedRecordsRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Throws InvalidCastException if the base returns a row path of another type.
				/// </summary>
				new public PathToContactRelatedRecordsRow PathToReferencedRow {
					get {
						return (PathToContactRelatedRecordsRow)base.PathToReferencedRow;
					}
				}
				#endregion
				/// <summary>
				/// Produces a PathToContactRelatedRecordsRow, which is the type the cast above
				/// expects.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToContactRelatedRecordsRow(rootTableSchema, columns);
				}
			}

			public class LinkToContactRelatedRecords {
				public readonly PathToContactRelatedRecordsRow Id;
				public LinkToContactRelatedRecords(DBI_Path referencing_path) {
					// Passes through ContactRelatedRecords.Id on the referencing path and fixes
					// the typed result in the readonly Id field.
					Id = new PathToContactRelatedRecordsRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.ContactRelatedRecords.F.Id));
				}
			}
			#endregion

			[Invariant]
			public class PathToContactRelatedRecordsContainmentRow : DBI_PathToRow {
				/// <summary>
				/// The containment table has the same column layout as
				/// UnitRelatedRecordsContainment, but its FilterID and DisplayID link to
				/// ContactRelatedRecords instead.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToContactRelatedRecordsLink _FilterID;
				private PathToContactRelatedRecordsLink _DisplayID;
				private PathToField _IsPrimary;

				public FAccessor F {
					get { return _F ?? (_F = new FAccessor(this)); }
				}
				[Invariant]
				public class FAccessor {
					#region Construction
					private readonly PathToContactRelatedRecordsContainmentRow _BasePath;
					public FAccessor(PathToContactRelatedRecordsContainmentRow basePath) { _BasePath = basePath; }
					#endregion

					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.ContactRelatedRecordsContainment.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Each of the two link columns has its own cache slot, so FilterID and
					/// DisplayID never share a link object.
					/// </summary>
					public PathToContactRelatedRecordsLink FilterID {
						get {
							if (_BasePath._FilterID == null) {
								_BasePath._FilterID = new PathToContactRelatedRecordsLink(_BasePath, dsMB.Schema.T.ContactRelatedRecordsContainment.F.FilterID);
							}
							return _BasePath._FilterID;
						}
					}
					public PathToContactRelatedRecordsLink DisplayID {
						get {
							if (_BasePath._DisplayID == null) {
								_BasePath._DisplayID = new PathToContactRelatedRecordsLink(_BasePath, dsMB.Schema.T.ContactRelatedRecordsContainment.F.DisplayID);
							}
							return _BasePath._DisplayID;
						}
					}
					/// <summary>
					/// A plain field path, built on first read and cached like the others.
					/// </summary>
					public PathToField IsPrimary {
						get {
							if (_BasePath._IsPrimary == null) {
								_BasePath._IsPrimary = new PathToField(_BasePath, dsMB.Schema.T.ContactRelatedRecordsContainment.F.IsPrimary);
							}
							return _BasePath._IsPrimary;
						}
					}
				}
				#region PathToContactRelatedRecordsContainmentRow Construction
				/// <summary>
				/// These constructors forward to the base unchanged; NewPathToRow in the link class
				/// below calls the (table, columns) form.
				/// </summary>
				internal PathToContactRelatedRecordsContainmentRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToContactRelatedRecordsContainmentRow(DBI_Table t):base(t) {
				}
				internal PathToContactRelatedRecordsContainmentRow(DBI_PathToRow p)
					: base(p) {
				}
				#endregion
			}
			#region PathToContactRelatedRecordsContainmentRow
			[Invariant]
			public class PathToContactRelatedRecordsContainmentLink : DBI_Path {
				#region Construction
				internal PathToContactRelatedRecordsContainmentLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}
				#endregion

				#region Properties
				/// <summary>
				/// Built on first read and reused afterwards.
				/// </summary>
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Shortcut to the FAccessor cached on the typed referenced row.
				/// </summary>
				public PathToContactRelatedRecordsContainmentRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Throws InvalidCastException if the base row path is not a
				/// PathToContactRelatedRecordsContainmentRow.
				/// </summary>
				new public PathToContactRelatedRecordsContainmentRow PathToReferencedRow {
					get {
						return (PathToContactRelatedRecordsContainmentRow)base.PathToReferencedRow;
					}
				}
				#endregion
				/// <summary>
				/// Produces the row type that the cast in PathToReferencedRow expects.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToContactRelatedRecordsContainmentRow(rootTableSchema, columns);
				}
			}

			public class LinkToContactRelatedRecordsContainment {
				public readonly PathToContactRelatedRecordsContainmentRow Id;
				public LinkToContactRelatedRecordsContainment(DBI_Path referencing_path) {
					// Resolves through ContactRelatedRecordsContainment.Id and stores the typed
					// row path once.
					Id = new PathToContactRelatedRecordsContainmentRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.ContactRelatedRecordsContainment.F.Id));
				}
			}
			#endregion

			[Invariant]
			public class PathToUnitCategoryRow : DBI_PathToRow {
				/// <summary>
				/// Every column of UnitCategory is a plain field, so this row path offers no links
				/// into other tables.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _Code;
				private PathToField _Hidden;
				private PathToField _Desc;
				private PathToField _Comment;

				public FAccessor F {
					get { return _F ?? (_F = new FAccessor(this)); }
				}
				[Invariant]
				public class FAccessor {
					#region Construction
					private readonly PathToUnitCategoryRow _BasePath;
					public FAccessor(PathToUnitCategoryRow basePath) { _BasePath = basePath; }
					#endregion

					/// <summary>
					/// Built from UnitCategory's own schema column. It is a separate object from
					/// the Id path of any other table, even though the name is the same.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.UnitCategory.F.Id);
							}
							return _BasePath._Id;
						}
					}
					public PathToField Code {
						get {
							if (_BasePath._Code == null) {
								_BasePath._Code = new PathToField(_BasePath, dsMB.Schema.T.UnitCategory.F.Code);
							}
							return _BasePath._Code;
						}
					}
					public PathToField Hidden {
						get {
							if (_BasePath._Hidden == null) {
								_BasePath._Hidden = new PathToField(_BasePath, dsMB.Schema.T.UnitCategory.F.Hidden);
							}
							return _BasePath._Hidden;
						}
					}
					public PathToField Desc {
						get {
							if (_BasePath._Desc == null) {
								_BasePath._Desc = new PathToField(_BasePath, dsMB.Schema.T.UnitCategory.F.Desc);
							}
							return _BasePath._Desc;
						}
					}
					public PathToField Comment {
						get {
							if (_BasePath._Comment == null) {
								_BasePath._Comment = new PathToField(_BasePath, dsMB.Schema.T.UnitCategory.F.Comment);
							}
							return _BasePath._Comment;
						}
					}
				}
				#region PathToUnitCategoryRow Construction
				/// <summary>
				/// These constructors only forward to the base; NewPathToRow in
				/// PathToUnitCategoryLink calls the (table, columns) form.
				/// </summary>
				internal PathToUnitCategoryRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToUnitCategoryRow(DBI_Table t):base(t) {
				}
				internal PathToUnitCategoryRow(DBI_PathToRow p)
					: base(p) {
				}
				#endregion
			}
			#region PathToUnitCategoryRow
			[Invariant]
			public class PathToUnitCategoryLink : DBI_Path {
				#region Construction
				internal PathToUnitCategoryLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {
				}
				#endregion

				#region Properties
				/// <summary>
				/// Created on first read and reused afterwards.
				/// </summary>
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Gives direct access to the columns of the referenced UnitCategory row.
				/// </summary>
				public PathToUnitCategoryRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Throws InvalidCastException if the base returns a row path other than
				/// PathToUnitCategoryRow.
				/// </summary>
				new public PathToUnitCategoryRow PathToReferencedRow {
					get {
						return (PathToUnitCategoryRow)base.PathToReferencedRow;
					}
				}
				#endregion
				/// <summary>
				/// Produces the UnitCategory row type that the cast above expects.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToUnitCategoryRow(rootTableSchema, columns);
				}
			}

			public class LinkToUnitCategory {
				public readonly PathToUnitCategoryRow Id;
				/// <summary>
				/// Walks the referencing path through UnitCategory.Id. The typed row path is fixed
				/// in the readonly Id field.
				/// </summary>
				public LinkToUnitCategory(DBI_Path referencing_path) {
					Id = new PathToUnitCategoryRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.UnitCategory.F.Id));
				}
			}
			#endregion

			[Invariant]
			public class PathToOwnershipRow : DBI_PathToRow {
				/// <summary>
				/// Same column set as UnitCategory, but every path is built from the Ownership
				/// schema columns, so the two tables' paths never mix.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _Code;
				private PathToField _Hidden;
				private PathToField _Desc;
				private PathToField _Comment;

				public FAccessor F {
					get { return _F ?? (_F = new FAccessor(this)); }
				}
				[Invariant]
				public class FAccessor {
					#region Construction
					private readonly PathToOwnershipRow _BasePath;
					public FAccessor(PathToOwnershipRow basePath) { _BasePath = basePath; }
					#endregion

					/// <summary>
					/// Cached on the row path after the first read, as with every other column
					/// here.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, dsMB.Schema.T.Ownership.F.Id);
							}
							return _BasePath._Id;
						}
					}
					public PathToField Code {
						get {
							if (_BasePath._Code == null) {
								_BasePath._Code = new PathToField(_BasePath, dsMB.Schema.T.Ownership.F.Code);
							}
							return _BasePath._Code;
						}
					}
					public PathToField Hidden {
						get {
							if (_BasePath._Hidden == null) {
								_BasePath._Hidden = new PathToField(_BasePath, dsMB.Schema.T.Ownership.F.Hidden);
							}
							return _BasePath._Hidden;
						}
					}
					public PathToField Desc {
						get {
							if (_BasePath._Desc == null) {
								_BasePath._Desc = new PathToField(_BasePath, dsMB.Schema.T.Ownership.F.Desc);
							}
							return _BasePath._Desc;
						}
					}
					public PathToField Comment {
						get {
							if (_BasePath._Comment == null) {
								_BasePath._Comment = new PathToField(_BasePath, dsMB.Schema.T.Ownership.F.Comment);
							}
							return _BasePath._Comment;
						}
					}
				}
				#region PathToOwnershipRow Construction
				/// <summary>
				/// These constructors only forward to DBI_PathToRow, as in the other row classes.
				/// </summary>
				internal PathToOwnershipRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToOwnershipRow(DBI_Table t):base(t) {
				}
				internal PathToOwnershipRow(DBI_PathToRow p)
					: base(p) {
				}
				#endregion
			}
			#region PathToOwnershipRow
			[Invariant]
			public partial class PathToOwnershipLink : DBI_Path {
				#region Properties
				/// <summary>
				/// Created on first read and reused for the lifetime of this link.
				/// </summary>
				private LAccessor _L;
				public LAccessor L {
					get {
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Delegates to the typed referenced row, giving direct access to Ownership columns
				/// such as Code and Hidden.
				/// </summary>
				public PathToOwnershipRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// The downcast succeeds only if the base returns a PathToOwnershipRow; otherwise
				/// InvalidCastException is thrown.
				/// </summary>
				new public PathToOwnershipRow PathToReferencedRow {
					get {
						return (PathToOwnershipRow)base.PathToReferencedRow;
					}
				}
				#endregion
			}
			#endregion
		}
	}
}
