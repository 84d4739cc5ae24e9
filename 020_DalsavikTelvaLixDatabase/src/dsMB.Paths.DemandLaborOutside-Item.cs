/*
 * Builds strongly typed navigation paths over schema tables, so callers can name a column, or
 * follow a foreign key into another table's columns, through ordinary property access. Row-path
 * classes wrap a DBI_PathToRow for one table and hand out field and link paths through an F
 * accessor. Link-path classes wrap a DBI_Path over a foreign-key column and expose the referenced
 * table's F directly. LinkTo classes step from any path through a table's Id column to a typed row
 * path. Every accessor builds its object on first read and caches it, so no call order is
 * required.
 */
namespace Dalsavik.TelvaLix.Database
{
	public partial class dsMB : global::Dalsavik.Libraries.DBAccess.XAFDataSet
	{
		public partial class PathClass
		{
			public partial class LinkToDemandLaborOutside
			{
				/// <summary>
				/// Turns a path that refers to DemandLaborOutside into a typed row path, computed
				/// once here and not lazily like the accessors elsewhere in this file.
				/// </summary>
				public LinkToDemandLaborOutside(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path)
				{
					// PathThroughLinkage is given the table's Id column, and the result is wrapped
					// in PathToDemandLaborOutsideRow so callers get that table's typed F accessor
					// rather than an untyped row path.
					Id = new PathToDemandLaborOutsideRow(referencing_path.PathThroughLinkage(Schema.T.DemandLaborOutside.F.Id));
				}
			}
			/// <summary>
			/// Row path for the DemandMiscellaneousWorkOrderCost table. Its private fields cache
			/// one path object per column and all start null. FAccessor fills them on first read,
			/// so the cache lives on the row path and is shared by everyone holding it.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class PathToDemandMiscellaneousWorkOrderCostRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow
			{
				/// <summary>
				/// Cached accessor, null until F is first read.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToDemandLink _DemandID;
				private PathToMiscellaneousWorkOrderCostLink _MiscellaneousWorkOrderCostID;

				/// <summary>
				/// Creates the accessor on first access and returns that same instance afterwards,
				/// so reading F.Id twice yields the same PathToField object both times.
				/// </summary>
				public FAccessor F
				{
					get
					{
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				/// <summary>
				/// The three constructors mirror the DBI_PathToRow base: a table plus a column
				/// array, a table alone, or an existing row path. All are internal, so code outside
				/// this assembly cannot create row paths directly.
				/// </summary>
				internal PathToDemandMiscellaneousWorkOrderCostRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToDemandMiscellaneousWorkOrderCostRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToDemandMiscellaneousWorkOrderCostRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				/// <summary>
				/// FAccessor keeps no cache of its own. Every property reads and writes the private
				/// fields of the row path it was built for, which a nested class may do in C#. A
				/// second FAccessor over the same row path therefore still shares one set of cached
				/// paths.
				/// </summary>
				[global::Dalsavik.Libraries.Translation.Invariant()]
				public class FAccessor
				{
					private readonly PathToDemandMiscellaneousWorkOrderCostRow _BasePath;
					public FAccessor(PathToDemandMiscellaneousWorkOrderCostRow basePath)
					{
						_BasePath = basePath;
					}
					/// <summary>
					/// Built with _BasePath as its root, so the field path stays tied to whatever
					/// route led to this row and not just to the bare table.
					/// </summary>
					public PathToField Id
					{
						get
						{
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.DemandMiscellaneousWorkOrderCost.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// DemandID gets a link path typed for the Demand table instead of a plain
					/// PathToField, so navigation can continue past this column.
					/// </summary>
					public PathToDemandLink DemandID
					{
						get
						{
							if (_BasePath._DemandID == null)
								_BasePath._DemandID = new PathToDemandLink(_BasePath, Schema.T.DemandMiscellaneousWorkOrderCost.F.DemandID);
							return _BasePath._DemandID;
						}
					}
					public PathToMiscellaneousWorkOrderCostLink MiscellaneousWorkOrderCostID
					{
						get
						{
							if (_BasePath._MiscellaneousWorkOrderCostID == null)
								_BasePath._MiscellaneousWorkOrderCostID = new PathToMiscellaneousWorkOrderCostLink(_BasePath, Schema.T.DemandMiscellaneousWorkOrderCost.F.MiscellaneousWorkOrderCostID);
							return _BasePath._MiscellaneousWorkOrderCostID;
						}
					}
				}
			}
			/// <summary>
			/// Path through a foreign-key column that points at DemandMiscellaneousWorkOrderCost.
			/// It is constructed from the row path holding that column plus the column itself.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class PathToDemandMiscellaneousWorkOrderCostLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path
			{
				private LAccessor _L;

				/// <summary>
				/// Lazily creates one LAccessor bound to this link and reuses it on later reads.
				/// </summary>
				public LAccessor L
				{
					get
					{
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Forwards to the referenced row's own F, so link.F.Id and
				/// link.PathToReferencedRow.F.Id return the same cached object. Each read goes back
				/// through PathToReferencedRow and its cast.
				/// </summary>
				public PathToDemandMiscellaneousWorkOrderCostRow.FAccessor F { get { return PathToReferencedRow.F; } }
				/// <summary>
				/// Hides the base property with a typed version. The cast throws
				/// InvalidCastException if the base ever returns a row path of any other class.
				/// </summary>
				public new PathToDemandMiscellaneousWorkOrderCostRow PathToReferencedRow { get { return (PathToDemandMiscellaneousWorkOrderCostRow)base.PathToReferencedRow; } }
				internal PathToDemandMiscellaneousWorkOrderCostLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c)
					: base(rootPath, c)
				{
				}
				/// <summary>
				/// Factory for the typed row path. Returning
				/// PathToDemandMiscellaneousWorkOrderCostRow here matches the type that
				/// PathToReferencedRow casts to.
				/// </summary>
				protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns)
				{
					return new PathToDemandMiscellaneousWorkOrderCostRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Entry point from an arbitrary path: given a path that refers to this table, Id
			/// becomes a typed row path reached through the table's Id column.
			/// </summary>
			public class LinkToDemandMiscellaneousWorkOrderCost
			{
				/// <summary>
				/// Readonly and assigned once in the constructor, so every later read returns the
				/// same row path.
				/// </summary>
				public readonly PathToDemandMiscellaneousWorkOrderCostRow Id;
				public LinkToDemandMiscellaneousWorkOrderCost(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path)
				{
					Id = new PathToDemandMiscellaneousWorkOrderCostRow(referencing_path.PathThroughLinkage(Schema.T.DemandMiscellaneousWorkOrderCost.F.Id));
				}
			}
			/// <summary>
			/// Row path for DemandOtherWorkInside. It uses the same lazy, shared-cache pattern as
			/// the other row paths, and adds two quantity columns exposed as plain fields.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class PathToDemandOtherWorkInsideRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow
			{
				private FAccessor _F;
				private PathToField _Id;
				private PathToDemandLink _DemandID;
				private PathToOtherWorkInsideLink _OtherWorkInsideID;
				private PathToField _Quantity;
				private PathToField _ActualQuantity;

				public FAccessor F
				{
					get
					{
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				/// <summary>
				/// Same three internal constructor forms as the other row paths, passed straight to
				/// DBI_PathToRow.
				/// </summary>
				internal PathToDemandOtherWorkInsideRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToDemandOtherWorkInsideRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToDemandOtherWorkInsideRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[global::Dalsavik.Libraries.Translation.Invariant()]
				public class FAccessor
				{
					/// <summary>
					/// The row path whose private fields this accessor fills. It is set once and
					/// never replaced.
					/// </summary>
					private readonly PathToDemandOtherWorkInsideRow _BasePath;
					public FAccessor(PathToDemandOtherWorkInsideRow basePath)
					{
						_BasePath = basePath;
					}
					public PathToField Id
					{
						get
						{
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.DemandOtherWorkInside.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToDemandLink DemandID
					{
						get
						{
							if (_BasePath._DemandID == null)
								_BasePath._DemandID = new PathToDemandLink(_BasePath, Schema.T.DemandOtherWorkInside.F.DemandID);
							return _BasePath._DemandID;
						}
					}
					/// <summary>
					/// A foreign key, so it gets a PathToOtherWorkInsideLink rather than a
					/// PathToField.
					/// </summary>
					public PathToOtherWorkInsideLink OtherWorkInsideID
					{
						get
						{
							if (_BasePath._OtherWorkInsideID == null)
								_BasePath._OtherWorkInsideID = new PathToOtherWorkInsideLink(_BasePath, Schema.T.DemandOtherWorkInside.F.OtherWorkInsideID);
							return _BasePath._OtherWorkInsideID;
						}
					}
					/// <summary>
					/// Quantity and ActualQuantity are ordinary columns, so their PathToField
					/// objects end navigation at that column.
					/// </summary>
					public PathToField Quantity
					{
						get
						{
							if (_BasePath._Quantity == null)
								_BasePath._Quantity = new PathToField(_BasePath, Schema.T.DemandOtherWorkInside.F.Quantity);
							return _BasePath._Quantity;
						}
					}
					public PathToField ActualQuantity
					{
						get
						{
							if (_BasePath._ActualQuantity == null)
								_BasePath._ActualQuantity = new PathToField(_BasePath, Schema.T.DemandOtherWorkInside.F.ActualQuantity);
							return _BasePath._ActualQuantity;
						}
					}
				}
			}
			/// <summary>
			/// Link for foreign keys into DemandOtherWorkInside. Both F and PathToReferencedRow are
			/// typed for that table.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class PathToDemandOtherWorkInsideLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path
			{
				private LAccessor _L;

				public LAccessor L
				{
					get
					{
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Delegates to the referenced row's accessor, so field paths reached through the
				/// link are rooted at the referenced row, not at the link.
				/// </summary>
				public PathToDemandOtherWorkInsideRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public new PathToDemandOtherWorkInsideRow PathToReferencedRow { get { return (PathToDemandOtherWorkInsideRow)base.PathToReferencedRow; } }
				internal PathToDemandOtherWorkInsideLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c)
					: base(rootPath, c)
				{
				}
				/// <summary>
				/// Must return the same class that PathToReferencedRow casts to, or that cast
				/// fails.
				/// </summary>
				protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns)
				{
					return new PathToDemandOtherWorkInsideRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Wraps the path reached through DemandOtherWorkInside's Id column as a typed row
			/// path, built eagerly in the constructor.
			/// </summary>
			public class LinkToDemandOtherWorkInside
			{
				public readonly PathToDemandOtherWorkInsideRow Id;
				public LinkToDemandOtherWorkInside(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path)
				{
					Id = new PathToDemandOtherWorkInsideRow(referencing_path.PathThroughLinkage(Schema.T.DemandOtherWorkInside.F.Id));
				}
			}
			/// <summary>
			/// Row path for DemandOtherWorkOutside. It has the same columns as the inside variant
			/// plus OrderQuantity, each cached in its own field.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class PathToDemandOtherWorkOutsideRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow
			{
				private FAccessor _F;
				private PathToField _Id;
				private PathToDemandLink _DemandID;
				private PathToOtherWorkOutsideLink _OtherWorkOutsideID;
				private PathToField _Quantity;
				private PathToField _ActualQuantity;
				/// <summary>
				/// Like the other cache fields, it stays null until OrderQuantity is first read
				/// through F.
				/// </summary>
				private PathToField _OrderQuantity;

				public FAccessor F
				{
					get
					{
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				internal PathToDemandOtherWorkOutsideRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToDemandOtherWorkOutsideRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToDemandOtherWorkOutsideRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[global::Dalsavik.Libraries.Translation.Invariant()]
				public class FAccessor
				{
					private readonly PathToDemandOtherWorkOutsideRow _BasePath;
					public FAccessor(PathToDemandOtherWorkOutsideRow basePath)
					{
						_BasePath = basePath;
					}
					public PathToField Id
					{
						get
						{
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.DemandOtherWorkOutside.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToDemandLink DemandID
					{
						get
						{
							if (_BasePath._DemandID == null)
								_BasePath._DemandID = new PathToDemandLink(_BasePath, Schema.T.DemandOtherWorkOutside.F.DemandID);
							return _BasePath._DemandID;
						}
					}
					public PathToOtherWorkOutsideLink OtherWorkOutsideID
					{
						get
						{
							if (_BasePath._OtherWorkOutsideID == null)
								_BasePath._OtherWorkOutsideID = new PathToOtherWorkOutsideLink(_BasePath, Schema.T.DemandOtherWorkOutside.F.OtherWorkOutsideID);
							return _BasePath._OtherWorkOutsideID;
						}
					}
					public PathToField Quantity
					{
						get
						{
							if (_BasePath._Quantity == null)
								_BasePath._Quantity = new PathToField(_BasePath, Schema.T.DemandOtherWorkOutside.F.Quantity);
							return _BasePath._Quantity;
						}
					}
					public PathToField ActualQuantity
					{
						get
						{
							if (_BasePath._ActualQuantity == null)
								_BasePath._ActualQuantity = new PathToField(_BasePath, Schema.T.DemandOtherWorkOutside.F.ActualQuantity);
							return _BasePath._ActualQuantity;
						}
					}
					/// <summary>
					/// Same check-create-return sequence as the other properties. The null test is
					/// the only thing that stops a fresh path being created on every read.
					/// </summary>
					public PathToField OrderQuantity
					{
						get
						{
							if (_BasePath._OrderQuantity == null)
								_BasePath._OrderQuantity = new PathToField(_BasePath, Schema.T.DemandOtherWorkOutside.F.OrderQuantity);
							return _BasePath._OrderQuantity;
						}
					}
				}
			}
			/// <summary>
			/// Link for foreign keys into DemandOtherWorkOutside, with F forwarded to that row's
			/// accessor.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class PathToDemandOtherWorkOutsideLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path
			{
				private LAccessor _L;

				public LAccessor L
				{
					get
					{
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				public PathToDemandOtherWorkOutsideRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public new PathToDemandOtherWorkOutsideRow PathToReferencedRow { get { return (PathToDemandOtherWorkOutsideRow)base.PathToReferencedRow; } }
				internal PathToDemandOtherWorkOutsideLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c)
					: base(rootPath, c)
				{
				}
				protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns)
				{
					return new PathToDemandOtherWorkOutsideRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Typed entry point into DemandOtherWorkOutside through its Id column.
			/// </summary>
			public class LinkToDemandOtherWorkOutside
			{
				public readonly PathToDemandOtherWorkOutsideRow Id;
				public LinkToDemandOtherWorkOutside(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path)
				{
					Id = new PathToDemandOtherWorkOutsideRow(referencing_path.PathThroughLinkage(Schema.T.DemandOtherWorkOutside.F.Id));
				}
			}
			/// <summary>
			/// Row path for Employee. ContactID is its foreign-key column here, exposed as a link,
			/// while Hidden, Desc and Comment are plain fields.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class PathToEmployeeRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow
			{
				private FAccessor _F;
				private PathToField _Id;
				private PathToContactLink _ContactID;
				private PathToField _Hidden;
				private PathToField _Desc;
				private PathToField _Comment;

				public FAccessor F
				{
					get
					{
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				/// <summary>
				/// The internal constructors match the other row paths, so links and LinkTo classes
				/// can create Employee row paths the same way.
				/// </summary>
				internal PathToEmployeeRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToEmployeeRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToEmployeeRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[global::Dalsavik.Libraries.Translation.Invariant()]
				public class FAccessor
				{
					private readonly PathToEmployeeRow _BasePath;
					public FAccessor(PathToEmployeeRow basePath)
					{
						_BasePath = basePath;
					}
					public PathToField Id
					{
						get
						{
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.Employee.F.Id);
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Returns a PathToContactLink, so a caller can continue from an employee into
					/// the Contact table's columns.
					/// </summary>
					public PathToContactLink ContactID
					{
						get
						{
							if (_BasePath._ContactID == null)
								_BasePath._ContactID = new PathToContactLink(_BasePath, Schema.T.Employee.F.ContactID);
							return _BasePath._ContactID;
						}
					}
					public PathToField Hidden
					{
						get
						{
							if (_BasePath._Hidden == null)
								_BasePath._Hidden = new PathToField(_BasePath, Schema.T.Employee.F.Hidden);
							return _BasePath._Hidden;
						}
					}
					public PathToField Desc
					{
						get
						{
							if (_BasePath._Desc == null)
								_BasePath._Desc = new PathToField(_BasePath, Schema.T.Employee.F.Desc);
							return _BasePath._Desc;
						}
					}
					public PathToField Comment
					{
						get
						{
							if (_BasePath._Comment == null)
								_BasePath._Comment = new PathToField(_BasePath, Schema.T.Employee.F.Comment);
							return _BasePath._Comment;
						}
					}
				}
			}
			/// <summary>
			/// Link for foreign keys into Employee. F and PathToReferencedRow are typed for
			/// PathToEmployeeRow.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class PathToEmployeeLink : global::Dalsavik.Libraries.DBILibrary.DBI_Path
			{
				private LAccessor _L;

				public LAccessor L
				{
					get
					{
						if (_L == null)
							_L = new LAccessor(this);
						return _L;
					}
				}
				/// <summary>
				/// Each read evaluates PathToReferencedRow and its cast, then returns the row's
				/// cached accessor.
				/// </summary>
				public PathToEmployeeRow.FAccessor F { get { return PathToReferencedRow.F; } }
				public new PathToEmployeeRow PathToReferencedRow { get { return (PathToEmployeeRow)base.PathToReferencedRow; } }
				internal PathToEmployeeLink(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, global::Dalsavik.Libraries.DBILibrary.DBI_Column c)
					: base(rootPath, c)
				{
				}
				/// <summary>
				/// Creates the typed Employee row path that PathToReferencedRow expects to cast.
				/// </summary>
				protected override global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] columns)
				{
					return new PathToEmployeeRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// Steps from any referring path through Employee's Id column to a typed Employee row
			/// path.
			/// </summary>
			public class LinkToEmployee
			{
				public readonly PathToEmployeeRow Id;
				public LinkToEmployee(global::Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path)
				{
					// The typed wrapper is what gives callers Id.F with Employee's columns.
					Id = new PathToEmployeeRow(referencing_path.PathThroughLinkage(Schema.T.Employee.F.Id));
				}
			}
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public partial class PathToItemRow : global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow
			{
				/// <summary>
				/// Item row path cache. ItemCategoryID and UnitOfMeasureID hold link paths, and the
				/// other fields hold plain column paths.
				/// </summary>
				private FAccessor _F;
				private PathToField _Id;
				private PathToField _Code;
				private PathToField _Hidden;
				private PathToField _Desc;
				private PathToField _Comment;
				private PathToItemCategoryLink _ItemCategoryID;
				private PathToUnitOfMeasureLink _UnitOfMeasureID;
				private PathToField _OnHand;
				private PathToField _OnReserve;
				private PathToField _OnOrder;
				private PathToField _Available;
				private PathToField _TotalCost;
				private PathToField _UnitCost;

				public FAccessor F
				{
					get
					{
						if (_F == null)
							_F = new FAccessor(this);
						return _F;
					}
				}
				/// <summary>
				/// Same three internal constructor forms as the other row paths, passed directly to
				/// DBI_PathToRow.
				/// </summary>
				internal PathToItemRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t, global::Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) { }
				internal PathToItemRow(global::Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) { }
				internal PathToItemRow(global::Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) { }
				[global::Dalsavik.Libraries.Translation.Invariant()]
				public partial class FAccessor
				{
					/// <summary>
					/// The Item row path whose private cache fields this accessor reads and fills.
					/// </summary>
					private readonly PathToItemRow _BasePath;
					public FAccessor(PathToItemRow basePath)
					{
						_BasePath = basePath;
					}
					public PathToField Id
					{
						get
						{
							if (_BasePath._Id == null)
								_BasePath._Id = new PathToField(_BasePath, Schema.T.Item.F.Id);
							return _BasePath._Id;
						}
					}
					public PathToField Code
					{
						get
						{
							if (_BasePath._Code == null)
								_BasePath._Code = new PathToField(_BasePath, Schema.T.Item.F.Code);
							return _BasePath._Code;
						}
					}
					public PathToField Hidden
					{
						get
						{
							if (_BasePath._Hidden == null)
								_BasePath._Hidden = new PathToField(_BasePath, Schema.T.Item.F.Hidden);
							return _BasePath._Hidden;
						}
					}
					public PathToField Desc
					{
						get
						{
							if (_BasePath._Desc == null)
								_BasePath._Desc = new PathToField(_BasePath, Schema.T.Item.F.Desc);
							return _BasePath._Desc;
						}
					}
					public PathToField Comment
					{
						get
						{
							if (_BasePath._Comment == null)
								_BasePath._Comment = new PathToField(_BasePath, Schema.T.Item.F.Comment);
							return _BasePath._Comment;
						}
					}
					/// <summary>
					/// Link path into ItemCategory, created on first read and cached on the Item
					/// row path.
					/// </summary>
					public PathToItemCategoryLink ItemCategoryID
					{
						get
						{
							if (_BasePath._ItemCategoryID == null)
								_BasePath._ItemCategoryID = new PathToItemCategoryLink(_BasePath, Schema.T.Item.F.ItemCategoryID);
							return _BasePath._ItemCategoryID;
						}
					}
					/// <summary>
					/// Link path into UnitOfMeasure, following the same lazy pattern as
					/// ItemCategoryID.
					/// </summary>
					public PathToUnitOfMeasureLink UnitOfMeasureID
					{
						get
						{
							if (_BasePath._UnitOfMeasureID == null)
								_BasePath._UnitOfMeasureID = new PathToUnitOfMeasureLink(_BasePath, Schema.T.Item.F.UnitOfMeasureID);
							return _BasePath._UnitOfMeasureID;
						}
					}
					/// <summary>
					/// OnHand, OnReserve, OnOrder and Available are exposed as plain field paths.
					/// They only name their columns, and nothing here relates their values to one
					/// another.
					/// </summary>
					public PathToField OnHand
					{
						get
						{
							if (_BasePath._OnHand == null)
								_BasePath._OnHand = new PathToField(_BasePath, Schema.T.Item.F.OnHand);
							return _BasePath._OnHand;
						}
					}
					public PathToField OnReserve
					{
						get
						{
							if (_BasePath._OnReserve == null)
								_BasePath._OnReserve = new PathToField(_BasePath, Schema.T.Item.F.OnReserve);
							return _BasePath._OnReserve;
						}
					}
					public PathToField OnOrder
					{
						get
						{
							if (_BasePath._OnOrder == null)
								_BasePath._OnOrder = new PathToField(_BasePath, Schema.T.Item.F.OnOrder);
							return _BasePath._OnOrder;
						}
					}
					/// <summary>
					/// Like every other accessor here, it builds the path with _BasePath as root,
					/// so the same column reached by two different routes yields two distinct path
					/// objects.
					/// </summary>
					public PathToField Available
					{
						get
						{
							if (_BasePath._Available == null)
								_BasePath._Available = new PathToField(_BasePath, Schema.T.Item.F.Available);
							return _BasePath._Available;
						}
					}
				}
			}
		}
	}
}
