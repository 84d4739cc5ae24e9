namespace Dalsavik.TelvaLix.Database {

	/// <summary>
	/// The Path wrapper parent class
	/// </summary>
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet
	{

		/// <summary>
		/// This class contains classes which represent paths in the TelvaLix Database
		/// </summary>
		public partial class PathClass {
			#region ItemActivity.Path
			/// <summary>
			/// Wrapper class for Paths to a row in the <see cref="ItemActivity"/> table
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToItemActivityRow:Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// An accessor class for forward links in PathToItemActivityRow referred to as x.F.y
				/// </summary>
				private PathClass.PathToItemActivityRow.FAccessor _F;
				/// <summary>
				/// An PathToField referring to the Id field
				/// </summary>
				private PathClass.PathToField _Id;
				/// <summary>
				/// An PathToField referring to the TableEnum field
				/// </summary>
				private PathClass.PathToField _TableEnum;
				/// <summary>
				/// An PathToItemActivityLink referring to the ParentID field
				/// </summary>
				private PathClass.PathToItemActivityLink _ParentID;
				/// <summary>
				/// An PathToField referring to the Quantity field
				/// </summary>
				private PathClass.PathToField _Quantity;
				/// <summary>
				/// An PathToField referring to the Cost field
				/// </summary>
				private PathClass.PathToField _Cost;
				/// <summary>
				/// An PathToField referring to the UnitCost field
				/// </summary>
				private PathClass.PathToField _UnitCost;
				/// <summary>
				/// An PathToItemLocationLink referring to the ItemLocationID field
				/// </summary>
				private PathClass.PathToItemLocationLink _ItemLocationID;
				/// <summary>
				/// An PathToAccountingTransactionLink referring to the AccountingTransactionID field
				/// </summary>
				private PathClass.PathToAccountingTransactionLink _AccountingTransactionID;
				/// <summary>
				/// An accessor class for forward links in PathToItemActivity referred to as x.F.y
				/// </summary>
				public PathClass.PathToItemActivityRow.FAccessor F {
					get {
						// The accessor is created on first use and then reused, so x.F always
						// returns the same FAccessor for this path.
						if (null == _F)
							_F = new PathClass.PathToItemActivityRow.FAccessor(this);
						return _F;
					}
				}
				/// <summary>
				/// The constructors are internal, so only this assembly can create typed row paths.
				/// Callers outside it get them through F, L and the LinkTo classes. This overload
				/// is the one that NewPathToRow uses.
				/// </summary>
				internal PathToItemActivityRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols):base(t, cols) {}
				/// <summary>
				/// This overload roots a path at table t itself, with no linkage in front of it.
				/// </summary>
				internal PathToItemActivityRow(Dalsavik.Libraries.DBILibrary.DBI_Table t):base(t) {}
				/// <summary>
				/// This overload wraps an existing row path, such as the result of
				/// PathThroughLinkage, in the typed ItemActivity API.
				/// </summary>
				internal PathToItemActivityRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p):base(p) {}
				/// <summary>
				/// This class enforces the syntax that a field accessor must
				/// be prefixed. To help prevent nava's from writing P.F.Id instead
				/// of P.Id
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					/// <summary>
					/// Storage for the parent path object
					/// </summary>
					private readonly PathClass.PathToItemActivityRow _BasePath;
					/// <summary>
					/// Constructor for the accessor object
					/// </summary>
					/// <param name="basePath">The PathToItemActivity to apply to the fields as represented by the paths
					/// in this object.</param>
					public FAccessor(PathClass.PathToItemActivityRow basePath) {
						// The accessor stores no field paths of its own. Every property reads and
						// writes the private fields of basePath, which works because a nested
						// class can reach the private members of its enclosing class.
						_BasePath = basePath;
					}
					/// <summary>
					/// This property provides a path to the Id field
					/// </summary>
					public PathClass.PathToField Id {
						get {
							if (null == _BasePath._Id) {
								// The cache lives on the base path, not on this accessor. Any
								// FAccessor built over the same row path therefore returns the
								// same PathToField instance, and each field path is allocated at
								// most once for each row path.
								_BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.ItemActivity.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// This property provides a path to the TableEnum field
					/// </summary>
					public PathClass.PathToField TableEnum {
						get {
							if (null == _BasePath._TableEnum) {
								_BasePath._TableEnum = new PathClass.PathToField(_BasePath, Schema.T.ItemActivity.F.TableEnum);
							}
							return _BasePath._TableEnum;
						}
					}
					/// <summary>
					/// This property provides a path to the ParentID field
					/// </summary>
					public PathClass.PathToItemActivityLink ParentID {
						get {
							if (null == _BasePath._ParentID) {
								// ParentID links ItemActivity back to ItemActivity itself. As a
								// result, x.F.ParentID.F.ParentID can be chained to any depth, and
								// each level builds its own path object only when it is first
								// used.
								_BasePath._ParentID = new PathClass.PathToItemActivityLink(_BasePath, Schema.T.ItemActivity.F.ParentID);
							}
							return _BasePath._ParentID;
						}
					}
					/// <summary>
					/// This property provides a path to the Quantity field
					/// </summary>
					public PathClass.PathToField Quantity {
						get {
							if (null == _BasePath._Quantity) {
								_BasePath._Quantity = new PathClass.PathToField(_BasePath, Schema.T.ItemActivity.F.Quantity);
							}
							return _BasePath._Quantity;
						}
					}
					/// <summary>
					/// This property provides a path to the Cost field
					/// </summary>
					public PathClass.PathToField Cost {
						get {
							if (null == _BasePath._Cost) {
								_BasePath._Cost = new PathClass.PathToField(_BasePath, Schema.T.ItemActivity.F.Cost);
							}
							return _BasePath._Cost;
						}
					}
					/// <summary>
					/// This property provides a path to the UnitCost field
					/// </summary>
					public PathClass.PathToField UnitCost {
						get {
							if (null == _BasePath._UnitCost) {
								_BasePath._UnitCost = new PathClass.PathToField(_BasePath, Schema.T.ItemActivity.F.UnitCost);
							}
							return _BasePath._UnitCost;
						}
					}
					/// <summary>
					/// This property provides a path to the ItemLocationID field
					/// </summary>
					public PathClass.PathToItemLocationLink ItemLocationID {
						get {
							if (null == _BasePath._ItemLocationID) {
								// The link path is typed by the target table. Going through .F on
								// it leads into ItemLocation's fields rather than ItemActivity's.
								_BasePath._ItemLocationID = new PathClass.PathToItemLocationLink(_BasePath, Schema.T.ItemActivity.F.ItemLocationID);
							}
							return _BasePath._ItemLocationID;
						}
					}
					/// <summary>
					/// This property provides a path to the AccountingTransactionID field
					/// </summary>
					public PathClass.PathToAccountingTransactionLink AccountingTransactionID {
						get {
							if (null == _BasePath._AccountingTransactionID) {
								// As with ItemLocationID, this field yields a link path, so its .F
								// reaches AccountingTransaction fields.
								_BasePath._AccountingTransactionID = new PathClass.PathToAccountingTransactionLink(_BasePath, Schema.T.ItemActivity.F.AccountingTransactionID);
							}
							return _BasePath._AccountingTransactionID;
						}
					}
				}
			}
			/// <summary>
			/// This class represents a linkage to a <see cref="PathToItemActivityRow"/>
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToItemActivityLink:Dalsavik.Libraries.DBILibrary.DBI_Path {
				/// <summary>
				/// An accessor class for back links to PathToItemActivity referred to as x.L.y
				/// This should only be used to access subclasses which express
				/// detailed linkages via descriminator fields. This base class
				/// should have no corresponding subclasses.
				/// </summary>
				private PathClass.LAccessor _L;
				/// <summary>
				/// An accessor class for back links to PathToItemActivity referred to as x.L.y
				/// This should only be used to access subclasses which express
				/// detailed linkages via descriminator fields. This base class
				/// should have no corresponding subclasses.
				/// </summary>
				public PathClass.LAccessor L {
					// L is built on first use and then cached for the life of this link path.
					get {
						if (null == _L)
							_L = new PathClass.LAccessor(this);
						return _L;
					}
				}

				/// <summary>
				/// An accessor class for forward links in PathToItemActivity referred to as x.F.y
				/// </summary>
				public PathClass.PathToItemActivityRow.FAccessor F {
					get {
						// F goes through PathToReferencedRow, so each call repeats the cast. The
						// accessor itself is cached on that row path, so repeated calls hand back
						// the same FAccessor as long as the base class returns the same row path.
						return PathToReferencedRow.F;
					}
				}

				/// <summary>
				/// This property provides a path that represents the currently linked Id
				/// </summary>
				public new PathClass.PathToItemActivityRow PathToReferencedRow {
					get {
						// This cast succeeds only because NewPathToRow below always builds a
						// PathToItemActivityRow. If that override returned any other DBI_PathToRow
						// type, this getter, and F with it, would throw InvalidCastException.
						return (PathClass.PathToItemActivityRow)base.PathToReferencedRow;
					}
				}

				/// <summary>
				/// The column c must be a column of rootPath's table that refers to ItemActivity.
				/// The base class resolves the referenced row through it.
				/// </summary>
				internal PathToItemActivityLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c):base(rootPath, c) {
				}
				/// <summary>
				/// Converts a DBI_Path into a PathToItemActivity
				/// </summary>
				/// <param name="rootPath">The path which can locate a reference to an entry in the Schema.T.ItemActivity table.</param>
				/// <returns>A path of type PathToItemActivity which wraps the original path so that members/methods of <see cref="PathToItemActivityRow"/> can
				/// be used to express paths to fields in items referenced by rootPath.</returns>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					// The base DBI_Path calls this factory to build the row path it exposes as
					// PathToReferencedRow. Returning this exact type is what lets the typed
					// PathToReferencedRow and F members cast the result safely.
					return new PathClass.PathToItemActivityRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// This class represents a back link to <see cref="Schema.T.ItemActivity"/>.
			/// It is used to access the tables/classes which contain REFERENCES pointing
			/// to information in rows in Schema.T.ItemActivity
			/// </summary>
			public class LinkToItemActivity {
				/// <summary>
				/// A path to any clases/tables which refer to Schema.T.ItemActivity by means of a link which
				/// expects to locate an entry by using the primary key column <see cref="Schema.T.ItemActivity.F.Id"/>
				/// </summary>
				public readonly PathClass.PathToItemActivityRow Id;

				/// <summary>
				/// Constructor for LinkToItemActivity
				/// </summary>
				/// <param name="referencing_path">A path which refers to a client class/table which refers to
				/// <see cref="Schema.T.ItemActivity"/>.</param>
				public LinkToItemActivity(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					// Unlike the Row and Link classes, this path is built right away in the
					// constructor and is not created lazily. Each LinkToItemActivity therefore
					// makes one new path through the Id key, and two instances built on the same
					// referencing path do not share it.
					Id = new PathClass.PathToItemActivityRow(referencing_path.PathThroughLinkage(Schema.T.ItemActivity.F.Id));
				}
			}
			#endregion
			#region ItemActivityReport.Path
			/// <summary>
			/// Wrapper class for Paths to a row in the <see cref="ItemActivityReport"/> table
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToItemActivityReportRow:Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// An accessor class for forward links in PathToItemActivityReportRow referred to as x.F.y
				/// </summary>
				private PathClass.PathToItemActivityReportRow.FAccessor _F;
				/// <summary>
				/// An PathToField referring to the Id field
				/// </summary>
				private PathClass.PathToField _Id;
				/// <summary>
				/// An PathToField referring to the ActivityType field
				/// </summary>
				private PathClass.PathToField _ActivityType;
				/// <summary>
				/// An PathToField referring to the IsCorrection field
				/// </summary>
				private PathClass.PathToField _IsCorrection;
				/// <summary>
				/// An PathToField referring to the QuantityChange field
				/// </summary>
				private PathClass.PathToField _QuantityChange;
				/// <summary>
				/// An PathToField referring to the CostChange field
				/// </summary>
				private PathClass.PathToField _CostChange;
				/// <summary>
				/// An PathToField referring to the ResultingQuantity field
				/// </summary>
				private PathClass.PathToField _ResultingQuantity;
				/// <summary>
				/// An PathToField referring to the ResultingCost field
				/// </summary>
				private PathClass.PathToField _ResultingCost;
				/// <summary>
				/// An PathToItemLocationLink referring to the ItemLocationID field
				/// </summary>
				private PathClass.PathToItemLocationLink _ItemLocationID;
				/// <summary>
				/// An PathToAccountingTransactionLink referring to the AccountingTransactionID field
				/// </summary>
				private PathClass.PathToAccountingTransactionLink _AccountingTransactionID;
				/// <summary>
				/// An accessor class for forward links in PathToItemActivityReport referred to as x.F.y
				/// </summary>
				public PathClass.PathToItemActivityReportRow.FAccessor F {
					get {
						// The accessor is created once for each row path and then reused.
						if (null == _F)
							_F = new PathClass.PathToItemActivityReportRow.FAccessor(this);
						return _F;
					}
				}
				/// <summary>
				/// This is the constructor that NewPathToRow on PathToItemActivityReportLink uses.
				/// </summary>
				internal PathToItemActivityReportRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols):base(t, cols) {}
				internal PathToItemActivityReportRow(Dalsavik.Libraries.DBILibrary.DBI_Table t):base(t) {}
				internal PathToItemActivityReportRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p):base(p) {}
				/// <summary>
				/// This class enforces the syntax that a field accessor must
				/// be prefixed. To help prevent nava's from writing P.F.Id instead
				/// of P.Id
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					/// <summary>
					/// Storage for the parent path object
					/// </summary>
					private readonly PathClass.PathToItemActivityReportRow _BasePath;
					/// <summary>
					/// Constructor for the accessor object
					/// </summary>
					/// <param name="basePath">The PathToItemActivityReport to apply to the fields as represented by the paths
					/// in this object.</param>
					public FAccessor(PathClass.PathToItemActivityReportRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// This property provides a path to the Id field
					/// </summary>
					public PathClass.PathToField Id {
						get {
							if (null == _BasePath._Id) {
								// Each report field path is cached on the base path the same way
								// as for ItemActivity, so repeated reads return the same instance.
								_BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.ItemActivityReport.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// This property provides a path to the ActivityType field
					/// </summary>
					public PathClass.PathToField ActivityType {
						get {
							if (null == _BasePath._ActivityType) {
								_BasePath._ActivityType = new PathClass.PathToField(_BasePath, Schema.T.ItemActivityReport.F.ActivityType);
							}
							return _BasePath._ActivityType;
						}
					}
					/// <summary>
					/// This property provides a path to the IsCorrection field
					/// </summary>
					public PathClass.PathToField IsCorrection {
						get {
							if (null == _BasePath._IsCorrection) {
								_BasePath._IsCorrection = new PathClass.PathToField(_BasePath, Schema.T.ItemActivityReport.F.IsCorrection);
							}
							return _BasePath._IsCorrection;
						}
					}
					/// <summary>
					/// This property provides a path to the QuantityChange field
					/// </summary>
					public PathClass.PathToField QuantityChange {
						get {
							if (null == _BasePath._QuantityChange) {
								_BasePath._QuantityChange = new PathClass.PathToField(_BasePath, Schema.T.ItemActivityReport.F.QuantityChange);
							}
							return _BasePath._QuantityChange;
						}
					}
					/// <summary>
					/// This property provides a path to the CostChange field
					/// </summary>
					public PathClass.PathToField CostChange {
						get {
							if (null == _BasePath._CostChange) {
								_BasePath._CostChange = new PathClass.PathToField(_BasePath, Schema.T.ItemActivityReport.F.CostChange);
							}
							return _BasePath._CostChange;
						}
					}
					/// <summary>
					/// This property provides a path to the ResultingQuantity field
					/// </summary>
					public PathClass.PathToField ResultingQuantity {
						get {
							if (null == _BasePath._ResultingQuantity) {
								_BasePath._ResultingQuantity = new PathClass.PathToField(_BasePath, Schema.T.ItemActivityReport.F.ResultingQuantity);
							}
							return _BasePath._ResultingQuantity;
						}
					}
					/// <summary>
					/// This property provides a path to the ResultingCost field
					/// </summary>
					public PathClass.PathToField ResultingCost {
						get {
							if (null == _BasePath._ResultingCost) {
								_BasePath._ResultingCost = new PathClass.PathToField(_BasePath, Schema.T.ItemActivityReport.F.ResultingCost);
							}
							return _BasePath._ResultingCost;
						}
					}
					/// <summary>
					/// This property provides a path to the ItemLocationID field
					/// </summary>
					public PathClass.PathToItemLocationLink ItemLocationID {
						get {
							if (null == _BasePath._ItemLocationID) {
								_BasePath._ItemLocationID = new PathClass.PathToItemLocationLink(_BasePath, Schema.T.ItemActivityReport.F.ItemLocationID);
							}
							return _BasePath._ItemLocationID;
						}
					}
					/// <summary>
					/// This property provides a path to the AccountingTransactionID field
					/// </summary>
					public PathClass.PathToAccountingTransactionLink AccountingTransactionID {
						get {
							if (null == _BasePath._AccountingTransactionID) {
								_BasePath._AccountingTransactionID = new PathClass.PathToAccountingTransactionLink(_BasePath, Schema.T.ItemActivityReport.F.AccountingTransactionID);
							}
							return _BasePath._AccountingTransactionID;
						}
					}
				}
			}
			/// <summary>
			/// This class represents a linkage to a <see cref="PathToItemActivityReportRow"/>
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToItemActivityReportLink:Dalsavik.Libraries.DBILibrary.DBI_Path {
				/// <summary>
				/// An accessor class for back links to PathToItemActivityReport referred to as x.L.y
				/// This should only be used to access subclasses which express
				/// detailed linkages via descriminator fields. This base class
				/// should have no corresponding subclasses.
				/// </summary>
				private PathClass.LAccessor _L;
				/// <summary>
				/// An accessor class for back links to PathToItemActivityReport referred to as x.L.y
				/// This should only be used to access subclasses which express
				/// detailed linkages via descriminator fields. This base class
				/// should have no corresponding subclasses.
				/// </summary>
				public PathClass.LAccessor L {
					// L is cached on first use.
					get {
						if (null == _L)
							_L = new PathClass.LAccessor(this);
						return _L;
					}
				}

				/// <summary>
				/// An accessor class for forward links in PathToItemActivityReport referred to as x.F.y
				/// </summary>
				public PathClass.PathToItemActivityReportRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}

				/// <summary>
				/// This property provides a path that represents the currently linked Id
				/// </summary>
				public new PathClass.PathToItemActivityReportRow PathToReferencedRow {
					get {
						// This cast depends on NewPathToRow below always returning a
						// PathToItemActivityReportRow. Changing the factory's return type would
						// make this getter throw.
						return (PathClass.PathToItemActivityReportRow)base.PathToReferencedRow;
					}
				}

				/// <summary>
				/// The column c must refer to ItemActivityReport from rootPath's table.
				/// </summary>
				internal PathToItemActivityReportLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c):base(rootPath, c) {
				}
				/// <summary>
				/// Converts a DBI_Path into a PathToItemActivityReport
				/// </summary>
				/// <param name="rootPath">The path which can locate a reference to an entry in the Schema.T.ItemActivityReport table.</param>
				/// <returns>A path of type PathToItemActivityReport which wraps the original path so that members/methods of <see cref="PathToItemActivityReportRow"/> can
				/// be used to express paths to fields in items referenced by rootPath.</returns>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					// This factory decides the runtime type seen by PathToReferencedRow and F. It
					// must stay in step with the cast above.
					return new PathClass.PathToItemActivityReportRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// This class represents a back link to <see cref="Schema.T.ItemActivityReport"/>.
			/// It is used to access the tables/classes which contain REFERENCES pointing
			/// to information in rows in Schema.T.ItemActivityReport
			/// </summary>
			public class LinkToItemActivityReport {
				/// <summary>
				/// A path to any clases/tables which refer to Schema.T.ItemActivityReport by means of a link which
				/// expects to locate an entry by using the primary key column <see cref="Schema.T.ItemActivityReport.F.Id"/>
				/// </summary>
				public readonly PathClass.PathToItemActivityReportRow Id;

				/// <summary>
				/// Constructor for LinkToItemActivityReport
				/// </summary>
				/// <param name="referencing_path">A path which refers to a client class/table which refers to
				/// <see cref="Schema.T.ItemActivityReport"/>.</param>
				public LinkToItemActivityReport(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					// The path is built eagerly through the primary key Id only.
					// ItemActivityReport shows no other key that a back link can go through.
					Id = new PathClass.PathToItemActivityReportRow(referencing_path.PathThroughLinkage(Schema.T.ItemActivityReport.F.Id));
				}
			}
			#endregion
			#region ItemLocationReport.Path
			/// <summary>
			/// Wrapper class for Paths to a row in the <see cref="ItemLocationReport"/> table
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToItemLocationReportRow:Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// An accessor class for forward links in PathToItemLocationReportRow referred to as x.F.y
				/// </summary>
				private PathClass.PathToItemLocationReportRow.FAccessor _F;
				/// <summary>
				/// An PathToField referring to the Id field
				/// </summary>
				private PathClass.PathToField _Id;
				/// <summary>
				/// An PathToItemLocationLink referring to the ItemLocationID field
				/// </summary>
				private PathClass.PathToItemLocationLink _ItemLocationID;
				/// <summary>
				/// An PathToActualItemLocationLink referring to the ActualItemLocationID field
				/// </summary>
				private PathClass.PathToActualItemLocationLink _ActualItemLocationID;
				/// <summary>
				/// An PathToItemLink referring to the ItemID field
				/// </summary>
				private PathClass.PathToItemLink _ItemID;
				/// <summary>
				/// An PathToPermanentItemLocationLink referring to the PermanentItemLocationID field
				/// </summary>
				private PathClass.PathToPermanentItemLocationLink _PermanentItemLocationID;
				/// <summary>
				/// An PathToTemporaryItemLocationLink referring to the TemporaryItemLocationID field
				/// </summary>
				private PathClass.PathToTemporaryItemLocationLink _TemporaryItemLocationID;
				/// <summary>
				/// An PathToWorkOrderLink referring to the WorkOrderID field
				/// </summary>
				private PathClass.PathToWorkOrderLink _WorkOrderID;
				/// <summary>
				/// An PathToField referring to the SuggestedRestockingQTY field
				/// </summary>
				private PathClass.PathToField _SuggestedRestockingQTY;
				/// <summary>
				/// An PathToField referring to the AboveMinimumQTY field
				/// </summary>
				private PathClass.PathToField _AboveMinimumQTY;
				/// <summary>
				/// An accessor class for forward links in PathToItemLocationReport referred to as x.F.y
				/// </summary>
				public PathClass.PathToItemLocationReportRow.FAccessor F {
					get {
						// The accessor is created once for each row path and then reused.
						if (null == _F)
							_F = new PathClass.PathToItemLocationReportRow.FAccessor(this);
						return _F;
					}
				}
				/// <summary>
				/// This is the constructor that NewPathToRow on PathToItemLocationReportLink uses.
				/// </summary>
				internal PathToItemLocationReportRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols):base(t, cols) {}
				internal PathToItemLocationReportRow(Dalsavik.Libraries.DBILibrary.DBI_Table t):base(t) {}
				internal PathToItemLocationReportRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p):base(p) {}
				/// <summary>
				/// This class enforces the syntax that a field accessor must
				/// be prefixed. To help prevent nava's from writing P.F.Id instead
				/// of P.Id
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					/// <summary>
					/// Storage for the parent path object
					/// </summary>
					private readonly PathClass.PathToItemLocationReportRow _BasePath;
					/// <summary>
					/// Constructor for the accessor object
					/// </summary>
					/// <param name="basePath">The PathToItemLocationReport to apply to the fields as represented by the paths
					/// in this object.</param>
					public FAccessor(PathClass.PathToItemLocationReportRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// This property provides a path to the Id field
					/// </summary>
					public PathClass.PathToField Id {
						get {
							if (null == _BasePath._Id) {
								// The field path is created on first read and then kept on the
								// base path for later reads.
								_BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.ItemLocationReport.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// This property provides a path to the ItemLocationID field
					/// </summary>
					public PathClass.PathToItemLocationLink ItemLocationID {
						get {
							if (null == _BasePath._ItemLocationID) {
								_BasePath._ItemLocationID = new PathClass.PathToItemLocationLink(_BasePath, Schema.T.ItemLocationReport.F.ItemLocationID);
							}
							return _BasePath._ItemLocationID;
						}
					}
					/// <summary>
					/// This property provides a path to the ActualItemLocationID field
					/// </summary>
					public PathClass.PathToActualItemLocationLink ActualItemLocationID {
						get {
							if (null == _BasePath._ActualItemLocationID) {
								// ActualItemLocationID has its own link type, separate from
								// ItemLocationID, so .F on it reaches the fields of that link's
								// target.
								_BasePath._ActualItemLocationID = new PathClass.PathToActualItemLocationLink(_BasePath, Schema.T.ItemLocationReport.F.ActualItemLocationID);
							}
							return _BasePath._ActualItemLocationID;
						}
					}
					/// <summary>
					/// This property provides a path to the ItemID field
					/// </summary>
					public PathClass.PathToItemLink ItemID {
						get {
							if (null == _BasePath._ItemID) {
								_BasePath._ItemID = new PathClass.PathToItemLink(_BasePath, Schema.T.ItemLocationReport.F.ItemID);
							}
							return _BasePath._ItemID;
						}
					}
					/// <summary>
					/// This property provides a path to the PermanentItemLocationID field
					/// </summary>
					public PathClass.PathToPermanentItemLocationLink PermanentItemLocationID {
						get {
							if (null == _BasePath._PermanentItemLocationID) {
								// Permanent and temporary locations each get their own typed link,
								// so a query picks the target table by the property it uses rather
								// than by any discriminator.
								_BasePath._PermanentItemLocationID = new PathClass.PathToPermanentItemLocationLink(_BasePath, Schema.T.ItemLocationReport.F.PermanentItemLocationID);
							}
							return _BasePath._PermanentItemLocationID;
						}
					}
					/// <summary>
					/// This property provides a path to the TemporaryItemLocationID field
					/// </summary>
					public PathClass.PathToTemporaryItemLocationLink TemporaryItemLocationID {
						get {
							if (null == _BasePath._TemporaryItemLocationID) {
								_BasePath._TemporaryItemLocationID = new PathClass.PathToTemporaryItemLocationLink(_BasePath, Schema.T.ItemLocationReport.F.TemporaryItemLocationID);
							}
							return _BasePath._TemporaryItemLocationID;
						}
					}
					/// <summary>
					/// This property provides a path to the WorkOrderID field
					/// </summary>
					public PathClass.PathToWorkOrderLink WorkOrderID {
						get {
							if (null == _BasePath._WorkOrderID) {
								_BasePath._WorkOrderID = new PathClass.PathToWorkOrderLink(_BasePath, Schema.T.ItemLocationReport.F.WorkOrderID);
							}
							return _BasePath._WorkOrderID;
						}
					}
					/// <summary>
					/// This property provides a path to the SuggestedRestockingQTY field
					/// </summary>
					public PathClass.PathToField SuggestedRestockingQTY {
						get {
							if (null == _BasePath._SuggestedRestockingQTY) {
								_BasePath._SuggestedRestockingQTY = new PathClass.PathToField(_BasePath, Schema.T.ItemLocationReport.F.SuggestedRestockingQTY);
							}
							return _BasePath._SuggestedRestockingQTY;
						}
					}
					/// <summary>
					/// This property provides a path to the AboveMinimumQTY field
					/// </summary>
					public PathClass.PathToField AboveMinimumQTY {
						get {
							if (null == _BasePath._AboveMinimumQTY) {
								_BasePath._AboveMinimumQTY = new PathClass.PathToField(_BasePath, Schema.T.ItemLocationReport.F.AboveMinimumQTY);
							}
							return _BasePath._AboveMinimumQTY;
						}
					}
				}
			}
			/// <summary>
			/// This class represents a linkage to a <see cref="PathToItemLocationReportRow"/>
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToItemLocationReportLink:Dalsavik.Libraries.DBILibrary.DBI_Path {
				/// <summary>
				/// An accessor class for back links to PathToItemLocationReport referred to as x.L.y
				/// This should only be used to access subclasses which express
				/// detailed linkages via descriminator fields. This base class
				/// should have no corresponding subclasses.
				/// </summary>
				private PathClass.LAccessor _L;
				/// <summary>
				/// An accessor class for back links to PathToItemLocationReport referred to as x.L.y
				/// This should only be used to access subclasses which express
				/// detailed linkages via descriminator fields. This base class
				/// should have no corresponding subclasses.
				/// </summary>
				public PathClass.LAccessor L {
					get {
						// L is cached on first use.
						if (null == _L)
							_L = new PathClass.LAccessor(this);
						return _L;
					}
				}

				/// <summary>
				/// An accessor class for forward links in PathToItemLocationReport referred to as x.F.y
				/// </summary>
				public PathClass.PathToItemLocationReportRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}

				/// <summary>
				/// This property provides a path that represents the currently linked Id
				/// </summary>
				public new PathClass.PathToItemLocationReportRow PathToReferencedRow {
					get {
						// This cast holds only while NewPathToRow below returns
						// PathToItemLocationReportRow.
						return (PathClass.PathToItemLocationReportRow)base.PathToReferencedRow;
					}
				}

				/// <summary>
				/// The column c must refer to ItemLocationReport from rootPath's table.
				/// </summary>
				internal PathToItemLocationReportLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c):base(rootPath, c) {
				}
				/// <summary>
				/// Converts a DBI_Path into a PathToItemLocationReport
				/// </summary>
				/// <param name="rootPath">The path which can locate a reference to an entry in the Schema.T.ItemLocationReport table.</param>
				/// <returns>A path of type PathToItemLocationReport which wraps the original path so that members/methods of <see cref="PathToItemLocationReportRow"/> can
				/// be used to express paths to fields in items referenced by rootPath.</returns>
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					// Keep this return type equal to the cast in PathToReferencedRow above,
					// otherwise F and PathToReferencedRow fail at run time.
					return new PathClass.PathToItemLocationReportRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// This class represents a back link to <see cref="Schema.T.ItemLocationReport"/>.
			/// It is used to access the tables/classes which contain REFERENCES pointing
			/// to information in rows in Schema.T.ItemLocationReport
			/// </summary>
			public class LinkToItemLocationReport {
				/// <summary>
				/// A path to any clases/tables which refer to Schema.T.ItemLocationReport by means of a link which
				/// expects to locate an entry by using the primary key column <see cref="Schema.T.ItemLocationReport.F.Id"/>
				/// </summary>
				public readonly PathClass.PathToItemLocationReportRow Id;
				/// <summary>
				/// A path to any clases/tables which refer to Schema.T.ItemLocationReport by means of a link which
				/// expects to locate an entry by using the alternate key columns <see cref="Schema.T.ItemLocationReport.F.ItemLocationID"/>
				/// </summary>
				public readonly PathClass.PathToItemLocationReportRow ItemLocationID;
				/// <summary>
				/// A path to any clases/tables which refer to Schema.T.ItemLocationReport by means of a link which
				/// expects to locate an entry by using the alternate key columns <see cref="Schema.T.ItemLocationReport.F.ActualItemLocationID"/>
				/// </summary>
				public readonly PathClass.PathToItemLocationReportRow ActualItemLocationID;

				/// <summary>
				/// Constructor for LinkToItemLocationReport
				/// </summary>
				/// <param name="referencing_path">A path which refers to a client class/table which refers to
				/// <see cref="Schema.T.ItemLocationReport"/>.</param>
				public LinkToItemLocationReport(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					// One path is built for each key column that can locate an ItemLocationReport
					// row: the primary key here and two alternate keys below. All three are
					// created right away in the constructor, even if the caller only ever reads
					// one of them.
					Id = new PathClass.PathToItemLocationReportRow(referencing_path.PathThroughLinkage(Schema.T.ItemLocationReport.F.Id));
					// This path goes through the ItemLocationID alternate key. It is a different
					// path object from the Id path, so a query has to use the one that matches the
					// column the referencing table actually stores.
					ItemLocationID = new PathClass.PathToItemLocationReportRow(referencing_path.PathThroughLinkage(Schema.T.ItemLocationReport.F.ItemLocationID));
					// This path goes through the ActualItemLocationID alternate key, again as its
					// own path that is separate from the other two.
					ActualItemLocationID = new PathClass.PathToItemLocationReportRow(referencing_path.PathThroughLinkage(Schema.T.ItemLocationReport.F.ActualItemLocationID));
				}
			}
			#endregion
			#region ItemPricing.Path
			/// <summary>
			/// Wrapper class for Paths to a row in the <see cref="ItemPricing"/> table
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public partial class PathToItemPricingRow:Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// An accessor class for forward links in PathToItemPricingRow referred to as x.F.y
				/// </summary>
				private PathClass.PathToItemPricingRow.FAccessor _F;
				/// <summary>
				/// An PathToField referring to the Id field
				/// </summary>
				private PathClass.PathToField _Id;
				/// <summary>
				/// An PathToField referring to the TableEnum field
				/// </summary>
				private PathClass.PathToField _TableEnum;
				/// <summary>
				/// An PathToItemPriceLink referring to the ItemPriceID field
				/// </summary>
				private PathClass.PathToItemPriceLink _ItemPriceID;
				/// <summary>
				/// An PathToReceiveItemPOLink referring to the ReceiveItemPOID field
				/// </summary>
				private PathClass.PathToReceiveItemPOLink _ReceiveItemPOID;
				/// <summary>
				/// An PathToReceiveItemNonPOLink referring to the ReceiveItemNonPOID field
				/// </summary>
				private PathClass.PathToReceiveItemNonPOLink _ReceiveItemNonPOID;
				/// <summary>
				/// An PathToItemLink referring to the ItemID field
				/// </summary>
				private PathClass.PathToItemLink _ItemID;
				/// <summary>
				/// An PathToVendorLink referring to the VendorID field
				/// </summary>
				private PathClass.PathToVendorLink _VendorID;
				/// <summary>
				/// An PathToField referring to the PurchaseOrderText field
				/// </summary>
				private PathClass.PathToField _PurchaseOrderText;
				/// <summary>
				/// An PathToField referring to the Quantity field
				/// </summary>
				private PathClass.PathToField _Quantity;
				/// <summary>
				/// An PathToField referring to the Cost field
				/// </summary>
				private PathClass.PathToField _Cost;
				/// <summary>
				/// An PathToField referring to the UnitCost field
				/// </summary>
				private PathClass.PathToField _UnitCost;
				/// <summary>
				/// An accessor class for forward links in PathToItemPricing referred to as x.F.y
				/// </summary>
				public PathClass.PathToItemPricingRow.FAccessor F {
					get {
						// The accessor is created once for each row path and then reused.
						if (null == _F)
							_F = new PathClass.PathToItemPricingRow.FAccessor(this);
						return _F;
					}
				}
				/// <summary>
				/// This overload takes a table and the column list that make up a linked path.
				/// </summary>
				internal PathToItemPricingRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols):base(t, cols) {}
				internal PathToItemPricingRow(Dalsavik.Libraries.DBILibrary.DBI_Table t):base(t) {}
				internal PathToItemPricingRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p):base(p) {}
				/// <summary>
				/// This class enforces the syntax that a field accessor must
				/// be prefixed. To help prevent nava's from writing P.F.Id instead
				/// of P.Id
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				public partial class FAccessor {
					/// <summary>
					/// Storage for the parent path object
					/// </summary>
					private readonly PathClass.PathToItemPricingRow _BasePath;
					/// <summary>
					/// Constructor for the accessor object
					/// </summary>
					/// <param name="basePath">The PathToItemPricing to apply to the fields as represented by the paths
					/// in this object.</param>
					public FAccessor(PathClass.PathToItemPricingRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// This property provides a path to the Id field
					/// </summary>
					public PathClass.PathToField Id {
						get {
							if (null == _BasePath._Id) {
								// The field path is created on first read and then kept on the
								// base path, which stores it.
								_BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.ItemPricing.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// This property provides a path to the TableEnum field
					/// </summary>
					public PathClass.PathToField TableEnum {
						get {
							if (null == _BasePath._TableEnum) {
								_BasePath._TableEnum = new PathClass.PathToField(_BasePath, Schema.T.ItemPricing.F.TableEnum);
							}
							return _BasePath._TableEnum;
						}
					}
					/// <summary>
					/// This property provides a path to the ItemPriceID field
					/// </summary>
					public PathClass.PathToItemPriceLink ItemPriceID {
						get {
							if (null == _BasePath._ItemPriceID) {
								_BasePath._ItemPriceID = new PathClass.PathToItemPriceLink(_BasePath, Schema.T.ItemPricing.F.ItemPriceID);
							}
							return _BasePath._ItemPriceID;
						}
					}
					/// <summary>
					/// This property provides a path to the ReceiveItemPOID field
					/// </summary>
					public PathClass.PathToReceiveItemPOLink ReceiveItemPOID {
						get {
							if (null == _BasePath._ReceiveItemPOID) {
								// ReceiveItemPOID and ReceiveItemNonPOID each link to a different
								// table through their own link type. Choosing one of the two
								// properties decides which table a query walks into.
								_BasePath._ReceiveItemPOID = new PathClass.PathToReceiveItemPOLink(_BasePath, Schema.T.ItemPricing.F.ReceiveItemPOID);
							}
							return _BasePath._ReceiveItemPOID;
						}
					}
					/// <summary>
					/// This property provides a path to the ReceiveItemNonPOID field
					/// </summary>
					public PathClass.PathToReceiveItemNonPOLink ReceiveItemNonPOID {
						get {
							if (null == _BasePath._ReceiveItemNonPOID) {
								_BasePath._ReceiveItemNonPOID = new PathClass.PathToReceiveItemNonPOLink(_BasePath, Schema.T.ItemPricing.F.ReceiveItemNonPOID);
							}
							return _BasePath._ReceiveItemNonPOID;
						}
					}
					/// <summary>
					/// This property provides a path to the ItemID field
					/// </summary>
					public PathClass.PathToItemLink ItemID {
						get {
							if (null == _BasePath._ItemID) {
								_BasePath._ItemID = new PathClass.PathToItemLink(_BasePath, Schema.T.ItemPricing.F.ItemID);
							}
							return _BasePath._ItemID;
						}
					}
					/// <summary>
					/// This property provides a path to the VendorID field
					/// </summary>
					public PathClass.PathToVendorLink VendorID {
						get {
							if (null == _BasePath._VendorID) {
								// Going through .F on this link reaches Vendor fields through the
								// VendorID column.
								_BasePath._VendorID = new PathClass.PathToVendorLink(_BasePath, Schema.T.ItemPricing.F.VendorID);
							}
							return _BasePath._VendorID;
						}
					}
					/// <summary>
					/// This property provides a path to the PurchaseOrderText field
					/// </summary>
					public PathClass.PathToField PurchaseOrderText {
						get {
							if (null == _BasePath._PurchaseOrderText) {
								_BasePath._PurchaseOrderText = new PathClass.PathToField(_BasePath, Schema.T.ItemPricing.F.PurchaseOrderText);
							}
							return _BasePath._PurchaseOrderText;
						}
					}
					/// <summary>
					/// This property provides a path to the Quantity field
					/// </summary>
					public PathClass.PathToField Quantity {
						get {
							if (null == _BasePath._Quantity) {
								// The Quantity path is cached on the base path like every other
								// field in this accessor.
								_BasePath._Quantity = new PathClass.PathToField(_BasePath, Schema.T.ItemPricing.F.Quantity);
							}
							return _BasePath._Quantity;
						}
					}
				}
			}
			#endregion
		}
	}
}
