namespace Dalsavik.TelvaLix.Database {
	using Dalsavik.Libraries;
	using Dalsavik.Libraries.DataFlow;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.Translation;
	using Dalsavik.Libraries.TypeInfo;
	#pragma warning disable IDE1006 // Naming rule violation - PathClass and Path*Link violate naming rule
	/// <summary>
	/// This class represents the physical database structure.
	/// Most client code of the database utilizes Schema so that users of the class will have to track the database structure
	/// as it evolves over time, but there are oceasional references for creating restrictions and migration functions where the actual name
	/// of a column in the database is used. This would typically be for something like
	/// <code>
	///		AddForeignKeyRestriction(DBI_AliasSet.Restriction.Referential, Schema.T.PurchaseOrder.F.Printer, Schema.V.Printer.F.Id,
	///			"fkPurchaseOrder_Printer")
	/// </code>
	/// </summary>
	public partial class dsMB:XAFDataSet {
		/// <summary>
		/// This class contains a <see cref="DBI_Path"/> derivation for traversing from tables/aliases to each link column.
		/// Standard XAF derivations for "link columns" accept a single parameter in their ctor to specify the column being linked from, and
		/// presume the base table to locate that column within is the origin table for traversing the path.
		/// This class keeps to the XAF convention but provides a way to specify an origin table for traversing the link.
		/// Users can utilize this class using the fluent interface, as in
		/// <code>
		///		T.X.F.L1.L.F2.L.F3
		/// </code>
		/// or can construct these classes within expressions more explicitly, as in
		/// <code>
		///		var tPV = new T.P.PathToV(T.X.F.L1);
		///		var c = tPV.F2.L.F3;
		/// </code>
		/// </summary>
		public partial class PathClass {
			/// <summary>
			/// A class that wraps <see cref="Dalsavik.Libraries.DBILibrary.DBI_PathToRow"/> to navigate over a link column to a particular referenced table.
			/// </summary>
			public partial class PathToOwnershipLink:DBI_Path {
				internal PathToOwnershipLink(DBI_PathToRow rootPath, DBI_Column c):base(rootPath, c) {
				}
				/// <summary>
				/// The row path built here is what callers reach through this link. Its type must
				/// match the table the link column refers to, or typed access from the far side is
				/// lost.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToOwnershipRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Used as ctor parameter to various DBIExtentXXX class ctors to support the DBI "path" hierarchy for generating SQL expressions.
			/// </summary>
			public class LinkToOwnership {
				public readonly PathToOwnershipRow Id;
				/// <summary>
				/// Creates a "link column" reference that navigates from the base table of referencing_path to
				/// the referenced table using the link specified by referencing_path.
				/// </summary>
				/// <param name="referencing_path"></param>
				public LinkToOwnership(DBI_Path referencing_path) {
					// The path is taken through the referencing link to the Ownership Id column,
					// then wrapped as a typed row. Id is readonly, so it is fixed for the life of
					// this object.
					Id = new PathToOwnershipRow(referencing_path.PathThroughLinkage(Schema.T.Ownership.F.Id));
				}
			}
			/// <summary>
			/// A class that wraps a <see cref="DBI_PathToRow"/> to an <see cref="Dalsavik.Libraries.DBILibrary.DBI_Row"/>
			/// providing strong typing for the children of any given table/alias.
			/// Includes <see cref="FAccessor"/> within to provide strong typing of references to each column/field - see the XxxF properties.
			/// With this class, users of dsMB can write (and have validated at compile time) code like
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase)
			///									  .XxxTable_AliasTable.CreatePath()
			///									  .F.Question;</code>
			/// Which creates, for the root table named dsMB.XxxTable_Alias.Schema.T.XxxTable, and a link column named Question whose
			/// referenced table is named dsMB.QuestionTable_AliasTable.Schema.T.QuestionTable, a path to that link colum.
			/// Alternatively, if for example this path is the root, one can use the <see cref="DBI_PathToRow.this[DBI_Column]"/> indexer as in
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase
			///									  .XxxTable_AliasTable.CreatePath())
			///										[dsMB.Schema.T.XxxTable.F.Question];</code>
			/// Users will still be able at compile time to identify the (incorrect, but still legal) expression which uses a path from the QuestionTable as in:
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase
			///									  .XxxTable_AliasTable.CreatePath())
			///										[dsMB.Schema.T.QuestionTable.F.Question];</code>
			///	</summary>
			[Invariant]
			public class PathToAssetCodeRow:DBI_PathToRow {
				/// <summary>
				/// The accessor is created lazily without a lock. If two threads touch F for the
				/// first time together, each may build its own FAccessor, and the last assignment
				/// is the one kept.
				/// </summary>
				public FAccessor F {
					get {
						return (_F == null) ? (_F = new FAccessor(this)) : _F;
					}
				}
				/// <summary>
				/// The field paths below are cached on the row path rather than on the accessor.
				/// Any FAccessor built over this row, including one made through the public
				/// constructor, therefore shares one PathToField per column.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _Code;
				private PathToField _Hidden;
				private PathToField _Desc;
				private PathToField _Comment;

				/// <summary>
				/// This class is returned by PathToAssetCodeRow.F and provides a F.xxxx readonly property for each column in the virtual/alias table. 
				/// </summary>
				[Invariant]
				public class FAccessor {
					private readonly PathToAssetCodeRow				_BasePath;
					/// <summary>
					/// No null check is made. A null basePath makes every property throw
					/// NullReferenceException on first read.
					/// </summary>
					public FAccessor(PathToAssetCodeRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							// On first use a PathToField is created and stored on the base row,
							// and later reads return that same object. Reference comparisons
							// between two reads of Id therefore succeed.
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.AssetCode.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToField Code {
						get {
							if (_BasePath._Code == null)
								_BasePath._Code = new PathToField(_BasePath, Schema.T.AssetCode.F.Code);
							return _BasePath._Code;
						}
					}
					public PathToField Hidden {
						get {
							if (_BasePath._Hidden == null)
								_BasePath._Hidden = new PathToField(_BasePath, Schema.T.AssetCode.F.Hidden);
							return _BasePath._Hidden;
						}
					}
					public PathToField Desc {
						get {
							if (_BasePath._Desc == null)
								_BasePath._Desc = new PathToField(_BasePath, Schema.T.AssetCode.F.Desc);
							return _BasePath._Desc;
						}
					}
					public PathToField Comment {
						get {
							if (_BasePath._Comment == null)
								_BasePath._Comment = new PathToField(_BasePath, Schema.T.AssetCode.F.Comment);
							return _BasePath._Comment;
						}
					}
				}

				/// <summary>
				/// The constructors are internal, so paths of this type can be created only inside
				/// this assembly, through the dataset's path factories and links.
				/// </summary>
				internal PathToAssetCodeRow(DBI_Table t, DBI_Column[] cols):base(t, cols) {
				}
				internal PathToAssetCodeRow(DBI_Table t):base(t) {
				}
				/// <summary>
				/// This wraps an existing row path, as LinkToAssetCode does with the result of
				/// PathThroughLinkage.
				/// </summary>
				internal PathToAssetCodeRow(DBI_PathToRow p):base(p) {
				}
			}
			/// <summary>
			/// A class that wraps <see cref="Dalsavik.Libraries.DBILibrary.DBI_PathToRow"/> to navigate over a link column to a particular referenced table.
			/// Includes <see cref="FAccessor"/> within to provide strong typing of references to each column/field - see the XxxF properties.
			/// With this class, users of dsMB can write (and have validated at compile time) code like
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase)
			///									  .XxxTable_AliasTable.CreatePath()
			///									  .F.Question.L.F.Id;</code>
			/// Which creates, for the root table named dsMB.XxxTable_Alias.Schema.T.XxxTable, a path through its column named Question
			/// to the table named dsMB.QuestionTable_AliasTable.Schema.T.QuestionTable and specifically to the Id column therein.
			/// Alternatively, if for example this path is the root, one can use the <see cref="DBI_Path.this[DBI_Column]"/> indexer as in
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase
			///									  .XxxTable_AliasTable.CreatePath())
			///										[dsMB.Schema.T.XxxTable.F.Question]
			///											.L
			///												[dsMB.Schema.T.QuestionTable.F.Id];</code>
			/// Users will still be able at compile time to identify the (incorrect, but still legal) expression which uses a path from the QuestionTable as in:
			/// <code>
			/// 	// Will not compile
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase
			///									  .XxxTable_AliasTable.CreatePath())
			///										[dsMB.Schema.T.XxxTable.F.Question]
			///											.L
			///												[dsMB.Schema.T.XxxTable.F.Question];
			///</code>
			///	</summary>
			[Invariant]
			public class PathToAssetCodeLink:DBI_Path {
				/// <summary>
				/// The link accessor is built lazily on first use and then reused. There is no
				/// lock, so concurrent first access may create more than one instance.
				/// </summary>
				public LAccessor L {
					get {
						return (_L == null) ? (_L = new LAccessor(this)) : _L;
					}
				}
				private LAccessor _L;
				/// <summary>
				/// This goes straight to the referenced row's accessor. So link.F.Code and
				/// link.PathToReferencedRow.F.Code give the same cached object, and the link itself
				/// keeps no field cache.
				/// </summary>
				public PathToAssetCodeRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}

				/// <summary>
				/// The cast holds because NewPathToRow in this class returns a PathToAssetCodeRow.
				/// If that override is changed to build another type, this getter throws
				/// InvalidCastException instead of failing at compile time.
				/// </summary>
				public new PathToAssetCodeRow PathToReferencedRow {
					get {
						return (PathToAssetCodeRow)base.PathToReferencedRow;
					}
				}
				internal PathToAssetCodeLink(DBI_PathToRow rootPath, DBI_Column c):base(rootPath, c) {
				}
				/// <summary>
				/// The base class calls this factory to build the row reached through the link. The
				/// concrete type returned here decides which FAccessor the F property and the
				/// PathToReferencedRow cast expose, so it must stay in step with both.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToAssetCodeRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Used as ctor parameter to various DBIExtentXXX class ctors to support the DBI "path" hierarchy for generating SQL expressions.
			/// </summary>
			public class LinkToAssetCode {
				public readonly PathToAssetCodeRow Id;
				/// <summary>
				/// Creates a "link column" reference that navigates from the base table of referencing_path to
				/// the referenced table using the link specified by referencing_path.
				/// </summary>
				/// <param name="referencing_path"></param>
				public LinkToAssetCode(DBI_Path referencing_path) {
					// The target is the AssetCode Id column, so the linkage resolves to the
					// AssetCode row the referencing column points at. Id is set once here and
					// never changes.
					Id = new PathToAssetCodeRow(referencing_path.PathThroughLinkage(Schema.T.AssetCode.F.Id));
				}
			}
			/// <summary>
			/// A class that wraps a <see cref="DBI_PathToRow"/> to an <see cref="Dalsavik.Libraries.DBILibrary.DBI_Row"/>
			/// providing strong typing for the children of any given table/alias.
			/// Includes <see cref="FAccessor"/> within to provide strong typing of references to each column/field - see the XxxF properties.
			/// With this class, users of dsMB can write (and have validated at compile time) code like
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase)
			///									  .XxxTable_AliasTable.CreatePath()
			///									  .F.Question;</code>
			/// Which creates, for the root table named dsMB.XxxTable_Alias.Schema.T.XxxTable, and a link column named Question whose
			/// referenced table is named dsMB.QuestionTable_AliasTable.Schema.T.QuestionTable, a path to that link colum.
			/// Alternatively, if for example this path is the root, one can use the <see cref="DBI_PathToRow.this[DBI_Column]"/> indexer as in
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase
			///									  .XxxTable_AliasTable.CreatePath())
			///										[dsMB.Schema.T.XxxTable.F.Question];</code>
			/// Users will still be able at compile time to identify the (incorrect, but still legal) expression which uses a path from the QuestionTable as in:
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase
			///									  .XxxTable_AliasTable.CreatePath())
			///										[dsMB.Schema.T.QuestionTable.F.Question];</code>
			///	</summary>
			[Invariant]
			public class PathToSystemCodeRow:DBI_PathToRow {
				/// <summary>
				/// The accessor is created lazily without a lock, so concurrent first access may
				/// build more than one instance and the last write wins.
				/// </summary>
				public FAccessor F {
					get {
						return (_F == null) ? (_F = new FAccessor(this)) : _F;
					}
				}
				/// <summary>
				/// The field paths below are cached on the row path, so every FAccessor over this
				/// row shares them.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _Code;
				private PathToField _Hidden;
				private PathToField _Desc;
				private PathToField _Comment;

				/// <summary>
				/// This class is returned by PathToSystemCodeRow.F and provides a F.xxxx readonly property for each column in the virtual/alias table. 
				/// </summary>
				[Invariant]
				public class FAccessor {
					private readonly PathToSystemCodeRow				_BasePath;
					/// <summary>
					/// No null check is made. A null basePath makes every property throw on first
					/// read.
					/// </summary>
					public FAccessor(PathToSystemCodeRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.SystemCode.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToField Code {
						get {
							if (_BasePath._Code == null)
								_BasePath._Code = new PathToField(_BasePath, Schema.T.SystemCode.F.Code);
							return _BasePath._Code;
						}
					}
					public PathToField Hidden {
						get {
							if (_BasePath._Hidden == null)
								_BasePath._Hidden = new PathToField(_BasePath, Schema.T.SystemCode.F.Hidden);
							return _BasePath._Hidden;
						}
					}
					public PathToField Desc {
						get {
							if (_BasePath._Desc == null)
								_BasePath._Desc = new PathToField(_BasePath, Schema.T.SystemCode.F.Desc);
							return _BasePath._Desc;
						}
					}
					public PathToField Comment {
						get {
							if (_BasePath._Comment == null)
								_BasePath._Comment = new PathToField(_BasePath, Schema.T.SystemCode.F.Comment);
							return _BasePath._Comment;
						}
					}
				}

				/// <summary>
				/// The constructors are internal, so only this assembly creates these typed paths.
				/// </summary>
				internal PathToSystemCodeRow(DBI_Table t, DBI_Column[] cols):base(t, cols) {
				}
				internal PathToSystemCodeRow(DBI_Table t):base(t) {
				}
				internal PathToSystemCodeRow(DBI_PathToRow p):base(p) {
				}
			}
			/// <summary>
			/// A class that wraps <see cref="Dalsavik.Libraries.DBILibrary.DBI_PathToRow"/> to navigate over a link column to a particular referenced table.
			/// Includes <see cref="FAccessor"/> within to provide strong typing of references to each column/field - see the XxxF properties.
			/// With this class, users of dsMB can write (and have validated at compile time) code like
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase)
			///									  .XxxTable_AliasTable.CreatePath()
			///									  .F.Question.L.F.Id;</code>
			/// Which creates, for the root table named dsMB.XxxTable_Alias.Schema.T.XxxTable, a path through its column named Question
			/// to the table named dsMB.QuestionTable_AliasTable.Schema.T.QuestionTable and specifically to the Id column therein.
			/// Alternatively, if for example this path is the root, one can use the <see cref="DBI_Path.this[DBI_Column]"/> indexer as in
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase
			///									  .XxxTable_AliasTable.CreatePath())
			///										[dsMB.Schema.T.XxxTable.F.Question]
			///											.L
			///												[dsMB.Schema.T.QuestionTable.F.Id];</code>
			/// Users will still be able at compile time to identify the (incorrect, but still legal) expression which uses a path from the QuestionTable as in:
			/// <code>
			/// 	// Will not compile
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase
			///									  .XxxTable_AliasTable.CreatePath())
			///										[dsMB.Schema.T.XxxTable.F.Question]
			///											.L
			///												[dsMB.Schema.T.XxxTable.F.Question];
			///</code>
			///	</summary>
			[Invariant]
			public class PathToSystemCodeLink:DBI_Path {
				/// <summary>
				/// The link accessor is built lazily and reused, with no lock around its creation.
				/// </summary>
				public LAccessor L {
					get {
						return (_L == null) ? (_L = new LAccessor(this)) : _L;
					}
				}
				private LAccessor _L;
				/// <summary>
				/// This goes straight to the referenced row's accessor, so link.F.X and
				/// link.PathToReferencedRow.F.X are the same instance.
				/// </summary>
				public PathToSystemCodeRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}

				/// <summary>
				/// The cast relies on NewPathToRow below returning a PathToSystemCodeRow. A
				/// mismatch shows up only at run time, as InvalidCastException.
				/// </summary>
				public new PathToSystemCodeRow PathToReferencedRow {
					get {
						return (PathToSystemCodeRow)base.PathToReferencedRow;
					}
				}
				internal PathToSystemCodeLink(DBI_PathToRow rootPath, DBI_Column c):base(rootPath, c) {
				}
				/// <summary>
				/// This must return the same row type that PathToReferencedRow casts to. Otherwise
				/// every F access on this link fails at run time.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToSystemCodeRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Used as ctor parameter to various DBIExtentXXX class ctors to support the DBI "path" hierarchy for generating SQL expressions.
			/// </summary>
			public class LinkToSystemCode {
				public readonly PathToSystemCodeRow Id;
				/// <summary>
				/// Creates a "link column" reference that navigates from the base table of referencing_path to
				/// the referenced table using the link specified by referencing_path.
				/// </summary>
				/// <param name="referencing_path"></param>
				public LinkToSystemCode(DBI_Path referencing_path) {
					// The target is the SystemCode Id column, so the linkage resolves to the
					// referenced SystemCode row. Id is set once here.
					Id = new PathToSystemCodeRow(referencing_path.PathThroughLinkage(Schema.T.SystemCode.F.Id));
				}
			}
			/// <summary>
			/// A class that wraps a <see cref="DBI_PathToRow"/> to an <see cref="Dalsavik.Libraries.DBILibrary.DBI_Row"/>
			/// providing strong typing for the children of any given table/alias.
			/// Includes <see cref="FAccessor"/> within to provide strong typing of references to each column/field - see the XxxF properties.
			/// With this class, users of dsMB can write (and have validated at compile time) code like
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase)
			///									  .XxxTable_AliasTable.CreatePath()
			///									  .F.Question;</code>
			/// Which creates, for the root table named dsMB.XxxTable_Alias.Schema.T.XxxTable, and a link column named Question whose
			/// referenced table is named dsMB.QuestionTable_AliasTable.Schema.T.QuestionTable, a path to that link colum.
			/// Alternatively, if for example this path is the root, one can use the <see cref="DBI_PathToRow.this[DBI_Column]"/> indexer as in
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase
			///									  .XxxTable_AliasTable.CreatePath())
			///										[dsMB.Schema.T.XxxTable.F.Question];</code>
			/// Users will still be able at compile time to identify the (incorrect, but still legal) expression which uses a path from the QuestionTable as in:
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase
			///									  .XxxTable_AliasTable.CreatePath())
			///										[dsMB.Schema.T.QuestionTable.F.Question];</code>
			///	</summary>
			[Invariant]
			public class PathToUnitUsageRow:DBI_PathToRow {
				/// <summary>
				/// The accessor is created lazily without a lock, so concurrent first access may
				/// build more than one instance and the last write wins.
				/// </summary>
				public FAccessor F {
					get {
						return (_F == null) ? (_F = new FAccessor(this)) : _F;
					}
				}
				/// <summary>
				/// The field paths below are cached on the row path, so every FAccessor over this
				/// row shares them.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _Code;
				private PathToField _Hidden;
				private PathToField _Desc;
				private PathToField _Comment;

				/// <summary>
				/// This class is returned by PathToUnitUsageRow.F and provides a F.xxxx readonly property for each column in the virtual/alias table. 
				/// </summary>
				[Invariant]
				public class FAccessor {
					private readonly PathToUnitUsageRow				_BasePath;
					/// <summary>
					/// No null check is made. A null basePath makes every property throw on first
					/// read.
					/// </summary>
					public FAccessor(PathToUnitUsageRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.UnitUsage.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToField Code {
						get {
							if (_BasePath._Code == null)
								_BasePath._Code = new PathToField(_BasePath, Schema.T.UnitUsage.F.Code);
							return _BasePath._Code;
						}
					}
					public PathToField Hidden {
						get {
							if (_BasePath._Hidden == null)
								_BasePath._Hidden = new PathToField(_BasePath, Schema.T.UnitUsage.F.Hidden);
							return _BasePath._Hidden;
						}
					}
					public PathToField Desc {
						get {
							if (_BasePath._Desc == null)
								_BasePath._Desc = new PathToField(_BasePath, Schema.T.UnitUsage.F.Desc);
							return _BasePath._Desc;
						}
					}
					public PathToField Comment {
						get {
							if (_BasePath._Comment == null)
								_BasePath._Comment = new PathToField(_BasePath, Schema.T.UnitUsage.F.Comment);
							return _BasePath._Comment;
						}
					}
				}

				/// <summary>
				/// The constructors are internal, so only this assembly creates these typed paths.
				/// </summary>
				internal PathToUnitUsageRow(DBI_Table t, DBI_Column[] cols):base(t, cols) {
				}
				internal PathToUnitUsageRow(DBI_Table t):base(t) {
				}
				internal PathToUnitUsageRow(DBI_PathToRow p):base(p) {
				}
			}
			/// <summary>
			/// A class that wraps <see cref="Dalsavik.Libraries.DBILibrary.DBI_PathToRow"/> to navigate over a link column to a particular referenced table.
			/// Includes <see cref="FAccessor"/> within to provide strong typing of references to each column/field - see the XxxF properties.
			/// With this class, users of dsMB can write (and have validated at compile time) code like
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase)
			///									  .XxxTable_AliasTable.CreatePath()
			///									  .F.Question.L.F.Id;</code>
			/// Which creates, for the root table named dsMB.XxxTable_Alias.Schema.T.XxxTable, a path through its column named Question
			/// to the table named dsMB.QuestionTable_AliasTable.Schema.T.QuestionTable and specifically to the Id column therein.
			/// Alternatively, if for example this path is the root, one can use the <see cref="DBI_Path.this[DBI_Column]"/> indexer as in
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase
			///									  .XxxTable_AliasTable.CreatePath())
			///										[dsMB.Schema.T.XxxTable.F.Question]
			///											.L
			///												[dsMB.Schema.T.QuestionTable.F.Id];</code>
			/// Users will still be able at compile time to identify the (incorrect, but still legal) expression which uses a path from the QuestionTable as in:
			/// <code>
			/// 	// Will not compile
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase
			///									  .XxxTable_AliasTable.CreatePath())
			///										[dsMB.Schema.T.XxxTable.F.Question]
			///											.L
			///												[dsMB.Schema.T.XxxTable.F.Question];
			///</code>
			///	</summary>
			[Invariant]
			public class PathToUnitUsageLink:DBI_Path {
				/// <summary>
				/// The link accessor is built lazily and reused, with no lock around its creation.
				/// </summary>
				public LAccessor L {
					get {
						return (_L == null) ? (_L = new LAccessor(this)) : _L;
					}
				}
				private LAccessor _L;
				/// <summary>
				/// This goes straight to the referenced row's accessor, so link.F.X and
				/// link.PathToReferencedRow.F.X are the same instance.
				/// </summary>
				public PathToUnitUsageRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}

				/// <summary>
				/// The cast relies on NewPathToRow below returning a PathToUnitUsageRow. A mismatch
				/// shows up only at run time.
				/// </summary>
				public new PathToUnitUsageRow PathToReferencedRow {
					get {
						return (PathToUnitUsageRow)base.PathToReferencedRow;
					}
				}
				internal PathToUnitUsageLink(DBI_PathToRow rootPath, DBI_Column c):base(rootPath, c) {
				}
				/// <summary>
				/// This must return the same row type that PathToReferencedRow casts to. Otherwise
				/// F access on this link throws.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToUnitUsageRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Used as ctor parameter to various DBIExtentXXX class ctors to support the DBI "path" hierarchy for generating SQL expressions.
			/// </summary>
			public class LinkToUnitUsage {
				public readonly PathToUnitUsageRow Id;
				/// <summary>
				/// Creates a "link column" reference that navigates from the base table of referencing_path to
				/// the referenced table using the link specified by referencing_path.
				/// </summary>
				/// <param name="referencing_path"></param>
				public LinkToUnitUsage(DBI_Path referencing_path) {
					// The target is the UnitUsage Id column, so the linkage resolves to the
					// referenced UnitUsage row. Id is set once here.
					Id = new PathToUnitUsageRow(referencing_path.PathThroughLinkage(Schema.T.UnitUsage.F.Id));
				}
			}
			/// <summary>
			/// A class that wraps a <see cref="DBI_PathToRow"/> to an <see cref="Dalsavik.Libraries.DBILibrary.DBI_Row"/>
			/// providing strong typing for the children of any given table/alias.
			/// Includes <see cref="FAccessor"/> within to provide strong typing of references to each column/field - see the XxxF properties.
			/// With this class, users of dsMB can write (and have validated at compile time) code like
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase)
			///									  .XxxTable_AliasTable.CreatePath()
			///									  .F.Question;</code>
			/// Which creates, for the root table named dsMB.XxxTable_Alias.Schema.T.XxxTable, and a link column named Question whose
			/// referenced table is named dsMB.QuestionTable_AliasTable.Schema.T.QuestionTable, a path to that link colum.
			/// Alternatively, if for example this path is the root, one can use the <see cref="DBI_PathToRow.this[DBI_Column]"/> indexer as in
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase
			///									  .XxxTable_AliasTable.CreatePath())
			///										[dsMB.Schema.T.XxxTable.F.Question];</code>
			/// Users will still be able at compile time to identify the (incorrect, but still legal) expression which uses a path from the QuestionTable as in:
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase
			///									  .XxxTable_AliasTable.CreatePath())
			///										[dsMB.Schema.T.QuestionTable.F.Question];</code>
			///	</summary>
			[Invariant]
			public class PathToAttachmentRow:DBI_PathToRow {
				/// <summary>
				/// The accessor is created lazily without a lock, so concurrent first access may
				/// build more than one instance and the last write wins.
				/// </summary>
				public FAccessor F {
					get {
						return (_F == null) ? (_F = new FAccessor(this)) : _F;
					}
				}
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _Code;
				private PathToField _Desc;
				private PathToField _Comment;
				private PathToField _Path;
				/// <summary>
				/// A link column is typed as its own link path rather than as a plain PathToField.
				/// That typing is what lets UnitLocationID.L or .F continue navigation with
				/// compile-time checking.
				/// </summary>
				private PathToLocationLink _UnitLocationID;

				/// <summary>
				/// This class is returned by PathToAttachmentRow.F and provides a F.xxxx readonly property for each column in the virtual/alias table. 
				/// </summary>
				[Invariant]
				public class FAccessor {
					private readonly PathToAttachmentRow				_BasePath;
					/// <summary>
					/// No null check is made. A null basePath makes every property throw on first
					/// read.
					/// </summary>
					public FAccessor(PathToAttachmentRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.Attachment.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToField Code {
						get {
							if (_BasePath._Code == null)
								_BasePath._Code = new PathToField(_BasePath, Schema.T.Attachment.F.Code);
							return _BasePath._Code;
						}
					}
					public PathToField Desc {
						get {
							if (_BasePath._Desc == null)
								_BasePath._Desc = new PathToField(_BasePath, Schema.T.Attachment.F.Desc);
							return _BasePath._Desc;
						}
					}
					public PathToField Comment {
						get {
							if (_BasePath._Comment == null)
								_BasePath._Comment = new PathToField(_BasePath, Schema.T.Attachment.F.Comment);
							return _BasePath._Comment;
						}
					}
					public PathToField Path {
						get {
							if (_BasePath._Path == null)
								_BasePath._Path = new PathToField(_BasePath, Schema.T.Attachment.F.Path);
							return _BasePath._Path;
						}
					}
					/// <summary>
					/// The cached object is a PathToLocationLink rooted at this attachment row.
					/// Each chained navigation from here reuses that one link instance.
					/// </summary>
					public PathToLocationLink UnitLocationID {
						get {
							if (_BasePath._UnitLocationID == null)
								_BasePath._UnitLocationID = new PathToLocationLink(_BasePath, Schema.T.Attachment.F.UnitLocationID);
							return _BasePath._UnitLocationID;
						}
					}
				}

				/// <summary>
				/// The constructors are internal, so only this assembly creates these typed paths.
				/// </summary>
				internal PathToAttachmentRow(DBI_Table t, DBI_Column[] cols):base(t, cols) {
				}
				internal PathToAttachmentRow(DBI_Table t):base(t) {
				}
				internal PathToAttachmentRow(DBI_PathToRow p):base(p) {
				}
			}
			/// <summary>
			/// A class that wraps <see cref="Dalsavik.Libraries.DBILibrary.DBI_PathToRow"/> to navigate over a link column to a particular referenced table.
			/// Includes <see cref="FAccessor"/> within to provide strong typing of references to each column/field - see the XxxF properties.
			/// With this class, users of dsMB can write (and have validated at compile time) code like
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase)
			///									  .XxxTable_AliasTable.CreatePath()
			///									  .F.Question.L.F.Id;</code>
			/// Which creates, for the root table named dsMB.XxxTable_Alias.Schema.T.XxxTable, a path through its column named Question
			/// to the table named dsMB.QuestionTable_AliasTable.Schema.T.QuestionTable and specifically to the Id column therein.
			/// Alternatively, if for example this path is the root, one can use the <see cref="DBI_Path.this[DBI_Column]"/> indexer as in
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase
			///									  .XxxTable_AliasTable.CreatePath())
			///										[dsMB.Schema.T.XxxTable.F.Question]
			///											.L
			///												[dsMB.Schema.T.QuestionTable.F.Id];</code>
			/// Users will still be able at compile time to identify the (incorrect, but still legal) expression which uses a path from the QuestionTable as in:
			/// <code>
			/// 	// Will not compile
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase
			///									  .XxxTable_AliasTable.CreatePath())
			///										[dsMB.Schema.T.XxxTable.F.Question]
			///											.L
			///												[dsMB.Schema.T.XxxTable.F.Question];
			///</code>
			///	</summary>
			[Invariant]
			public class PathToAttachmentLink:DBI_Path {
				/// <summary>
				/// The link accessor is built lazily and reused, with no lock around its creation.
				/// </summary>
				public LAccessor L {
					get {
						return (_L == null) ? (_L = new LAccessor(this)) : _L;
					}
				}
				private LAccessor _L;
				/// <summary>
				/// This goes straight to the referenced row's accessor, so link.F.X and
				/// link.PathToReferencedRow.F.X are the same instance.
				/// </summary>
				public PathToAttachmentRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}

				/// <summary>
				/// The cast relies on NewPathToRow below returning a PathToAttachmentRow. A
				/// mismatch shows up only at run time.
				/// </summary>
				public new PathToAttachmentRow PathToReferencedRow {
					get {
						return (PathToAttachmentRow)base.PathToReferencedRow;
					}
				}
				internal PathToAttachmentLink(DBI_PathToRow rootPath, DBI_Column c):base(rootPath, c) {
				}
				/// <summary>
				/// This must return the same row type that PathToReferencedRow casts to. Otherwise
				/// F access on this link throws.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToAttachmentRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Used as ctor parameter to various DBIExtentXXX class ctors to support the DBI "path" hierarchy for generating SQL expressions.
			/// </summary>
			public class LinkToAttachment {
				public readonly PathToAttachmentRow Id;
				/// <summary>
				/// Creates a "link column" reference that navigates from the base table of referencing_path to
				/// the referenced table using the link specified by referencing_path.
				/// </summary>
				/// <param name="referencing_path"></param>
				public LinkToAttachment(DBI_Path referencing_path) {
					// The target is the Attachment Id column, so the linkage resolves to the
					// referenced Attachment row. Id is set once here.
					Id = new PathToAttachmentRow(referencing_path.PathThroughLinkage(Schema.T.Attachment.F.Id));
				}
			}
			/// <summary>
			/// A class that wraps a <see cref="DBI_PathToRow"/> to an <see cref="Dalsavik.Libraries.DBILibrary.DBI_Row"/>
			/// providing strong typing for the children of any given table/alias.
			/// Includes <see cref="FAccessor"/> within to provide strong typing of references to each column/field - see the XxxF properties.
			/// With this class, users of dsMB can write (and have validated at compile time) code like
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase)
			///									  .XxxTable_AliasTable.CreatePath()
			///									  .F.Question;</code>
			/// Which creates, for the root table named dsMB.XxxTable_Alias.Schema.T.XxxTable, and a link column named Question whose
			/// referenced table is named dsMB.QuestionTable_AliasTable.Schema.T.QuestionTable, a path to that link colum.
			/// Alternatively, if for example this path is the root, one can use the <see cref="DBI_PathToRow.this[DBI_Column]"/> indexer as in
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase
			///									  .XxxTable_AliasTable.CreatePath())
			///										[dsMB.Schema.T.XxxTable.F.Question];</code>
			/// Users will still be able at compile time to identify the (incorrect, but still legal) expression which uses a path from the QuestionTable as in:
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase
			///									  .XxxTable_AliasTable.CreatePath())
			///										[dsMB.Schema.T.QuestionTable.F.Question];</code>
			///	</summary>
			[Invariant]
			public class PathToSparePartRow:DBI_PathToRow {
				/// <summary>
				/// The accessor is created lazily without a lock, so concurrent first access may
				/// build more than one instance and the last write wins.
				/// </summary>
				public FAccessor F {
					get {
						return (_F == null) ? (_F = new FAccessor(this)) : _F;
					}
				}
				private FAccessor _F;
				private PathToField _Id;
				/// <summary>
				/// ItemID and UnitLocationID are kept as typed link paths so further navigation
				/// from a spare part stays strongly typed.
				/// </summary>
				private PathToItemLink _ItemID;
				private PathToLocationLink _UnitLocationID;
				private PathToField _Quantity;
				private PathToField _Comment;

				/// <summary>
				/// This class is returned by PathToSparePartRow.F and provides a F.xxxx readonly property for each column in the virtual/alias table. 
				/// </summary>
				[Invariant]
				public class FAccessor {
					private readonly PathToSparePartRow				_BasePath;
					/// <summary>
					/// No null check is made. A null basePath makes every property throw on first
					/// read.
					/// </summary>
					public FAccessor(PathToSparePartRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.SparePart.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// The link is created once per row path and then reused. Repeated ItemID reads
					/// return the same PathToItemLink.
					/// </summary>
					public PathToItemLink ItemID {
						get {
							if (_BasePath._ItemID == null)
								_BasePath._ItemID = new PathToItemLink(_BasePath, Schema.T.SparePart.F.ItemID);
							return _BasePath._ItemID;
						}
					}
					public PathToLocationLink UnitLocationID {
						get {
							if (_BasePath._UnitLocationID == null)
								_BasePath._UnitLocationID = new PathToLocationLink(_BasePath, Schema.T.SparePart.F.UnitLocationID);
							return _BasePath._UnitLocationID;
						}
					}
					public PathToField Quantity {
						get {
							if (_BasePath._Quantity == null)
								_BasePath._Quantity = new PathToField(_BasePath, Schema.T.SparePart.F.Quantity);
							return _BasePath._Quantity;
						}
					}
					public PathToField Comment {
						get {
							if (_BasePath._Comment == null)
								_BasePath._Comment = new PathToField(_BasePath, Schema.T.SparePart.F.Comment);
							return _BasePath._Comment;
						}
					}
				}

				/// <summary>
				/// The constructors are internal, so only this assembly creates these typed paths.
				/// </summary>
				internal PathToSparePartRow(DBI_Table t, DBI_Column[] cols):base(t, cols) {
				}
				internal PathToSparePartRow(DBI_Table t):base(t) {
				}
				internal PathToSparePartRow(DBI_PathToRow p):base(p) {
				}
			}
			/// <summary>
			/// A class that wraps <see cref="Dalsavik.Libraries.DBILibrary.DBI_PathToRow"/> to navigate over a link column to a particular referenced table.
			/// Includes <see cref="FAccessor"/> within to provide strong typing of references to each column/field - see the XxxF properties.
			/// With this class, users of dsMB can write (and have validated at compile time) code like
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase)
			///									  .XxxTable_AliasTable.CreatePath()
			///									  .F.Question.L.F.Id;</code>
			/// Which creates, for the root table named dsMB.XxxTable_Alias.Schema.T.XxxTable, a path through its column named Question
			/// to the table named dsMB.QuestionTable_AliasTable.Schema.T.QuestionTable and specifically to the Id column therein.
			/// Alternatively, if for example this path is the root, one can use the <see cref="DBI_Path.this[DBI_Column]"/> indexer as in
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase
			///									  .XxxTable_AliasTable.CreatePath())
			///										[dsMB.Schema.T.XxxTable.F.Question]
			///											.L
			///												[dsMB.Schema.T.QuestionTable.F.Id];</code>
			/// Users will still be able at compile time to identify the (incorrect, but still legal) expression which uses a path from the QuestionTable as in:
			/// <code>
			/// 	// Will not compile
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase
			///									  .XxxTable_AliasTable.CreatePath())
			///										[dsMB.Schema.T.XxxTable.F.Question]
			///											.L
			///												[dsMB.Schema.T.XxxTable.F.Question];
			///</code>
			///	</summary>
			[Invariant]
			public class PathToSparePartLink:DBI_Path {
				/// <summary>
				/// The link accessor is built lazily and reused, with no lock around its creation.
				/// </summary>
				public LAccessor L {
					get {
						return (_L == null) ? (_L = new LAccessor(this)) : _L;
					}
				}
				private LAccessor _L;
				/// <summary>
				/// This goes straight to the referenced row's accessor, so link.F.X and
				/// link.PathToReferencedRow.F.X are the same instance.
				/// </summary>
				public PathToSparePartRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}

				/// <summary>
				/// The cast relies on NewPathToRow below returning a PathToSparePartRow. A mismatch
				/// shows up only at run time.
				/// </summary>
				public new PathToSparePartRow PathToReferencedRow {
					get {
						return (PathToSparePartRow)base.PathToReferencedRow;
					}
				}
				internal PathToSparePartLink(DBI_PathToRow rootPath, DBI_Column c):base(rootPath, c) {
				}
				/// <summary>
				/// This must return the same row type that PathToReferencedRow casts to. Otherwise
				/// F access on this link throws.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToSparePartRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Used as ctor parameter to various DBIExtentXXX class ctors to support the DBI "path" hierarchy for generating SQL expressions.
			/// </summary>
			public class LinkToSparePart {
				public readonly PathToSparePartRow Id;
				/// <summary>
				/// Creates a "link column" reference that navigates from the base table of referencing_path to
				/// the referenced table using the link specified by referencing_path.
				/// </summary>
				/// <param name="referencing_path"></param>
				public LinkToSparePart(DBI_Path referencing_path) {
					// The target is the SparePart Id column, so the linkage resolves to the
					// referenced SparePart row. Id is set once here.
					Id = new PathToSparePartRow(referencing_path.PathThroughLinkage(Schema.T.SparePart.F.Id));
				}
			}
			/// <summary>
			/// A class that wraps a <see cref="DBI_PathToRow"/> to an <see cref="Dalsavik.Libraries.DBILibrary.DBI_Row"/>
			/// providing strong typing for the children of any given table/alias.
			/// Includes <see cref="FAccessor"/> within to provide strong typing of references to each column/field - see the XxxF properties.
			/// With this class, users of dsMB can write (and have validated at compile time) code like
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase)
			///									  .XxxTable_AliasTable.CreatePath()
			///									  .F.Question;</code>
			/// Which creates, for the root table named dsMB.XxxTable_Alias.Schema.T.XxxTable, and a link column named Question whose
			/// referenced table is named dsMB.QuestionTable_AliasTable.Schema.T.QuestionTable, a path to that link colum.
			/// Alternatively, if for example this path is the root, one can use the <see cref="DBI_PathToRow.this[DBI_Column]"/> indexer as in
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase
			///									  .XxxTable_AliasTable.CreatePath())
			///										[dsMB.Schema.T.XxxTable.F.Question];</code>
			/// Users will still be able at compile time to identify the (incorrect, but still legal) expression which uses a path from the QuestionTable as in:
			/// <code>
			/// 	var questionId = (_Repository.ParentTable.ParentDatabase
			///									  .XxxTable_AliasTable.CreatePath())
			///										[dsMB.Schema.T.QuestionTable.F.Question];</code>
			///	</summary>
			[Invariant]
			public partial class PathToSpecificationRow:DBI_PathToRow {
				/// <summary>
				/// The accessor is created lazily without a lock, so concurrent first access may
				/// build more than one instance and the last write wins.
				/// </summary>
				public FAccessor F {
					get {
						return (_F == null) ? (_F = new FAccessor(this)) : _F;
					}
				}
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _Code;
				private PathToField _Desc;
				private PathToField _Comment;
				private PathToLocationLink _UnitLocationID;
				/// <summary>
				/// This field, like UnitLocationID and ReportText, is read and written only through
				/// members declared elsewhere in the partial class. Only Id and Code are reachable
				/// through the accessor shown here.
				/// </summary>
				private PathToSpecificationFormLink _SpecificationFormID;
				private PathToField _ReportText;

				/// <summary>
				/// This class is returned by PathToSpecificationRow.F and provides a F.xxxx readonly property for each column in the virtual/alias table. 
				/// </summary>
				[Invariant]
				public partial class FAccessor {
					private readonly PathToSpecificationRow				_BasePath;
					/// <summary>
					/// No null check is made. A null basePath makes every property throw on first
					/// read.
					/// </summary>
					public FAccessor(PathToSpecificationRow basePath) {
						_BasePath = basePath;
					}
					public PathToField Id {
						get {
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.Specification.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToField Code {
						get {
							if (_BasePath._Code == null)
								_BasePath._Code = new PathToField(_BasePath, Schema.T.Specification.F.Code);
							return _BasePath._Code;
						}
					}
				}

				/// <summary>
				/// The constructors are internal, so only this assembly creates these typed paths.
				/// </summary>
				internal PathToSpecificationRow(DBI_Table t, DBI_Column[] cols):base(t, cols) {
				}
				internal PathToSpecificationRow(DBI_Table t):base(t) {
				}
				internal PathToSpecificationRow(DBI_PathToRow p):base(p) {
				}
			}
		}
	}
}
