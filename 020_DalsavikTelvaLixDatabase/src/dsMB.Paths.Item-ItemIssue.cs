using System;
using System.ComponentModel;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// A strongly typed class representing the Database, manufactured by the DatasetGenerator.
	/// </summary>
	[Invariant]
	public partial class dsMB : XAFDataSet {
		#region PathClass
		/// <summary>
		/// Contains classes conveying information about Paths defined to facilitate navigation through
		/// Links, or from the Root record type.
		/// </summary>
		[Invariant]
		public partial class PathClass {
			#region PathToItem
			#region PathToItemRow
			/// <summary>
			/// Represents a path of zero or more Links further identified by columns in the ending
			/// record type of the path. Explicitly enumerated Paths conclude with field identifiers.
			/// </summary>
			public partial class PathToItemRow:DBI_PathToRow {
				/// <summary>
				/// Provides accessors for Paths to individual columns within the PathToRow.
				/// </summary>
				public partial class FAccessor {
					/// <summary>
					/// Provides access to a Path to Column Item.TotalCost
					/// </summary>
					public PathClass.PathToField TotalCost {
						get {
							if(_BasePath._TotalCost == null) {
								_BasePath._TotalCost = new PathClass.PathToField(_BasePath, Schema.T.Item.F.TotalCost);
							}
							return _BasePath._TotalCost;
						}
					}
					/// <summary>
					/// Provides access to a Path to Column Item.UnitCost
					/// </summary>
					public PathClass.PathToField UnitCost {
						get {
							if(_BasePath._UnitCost == null) {
								_BasePath._UnitCost = new PathClass.PathToField(_BasePath, Schema.T.Item.F.UnitCost);
							}
							return _BasePath._UnitCost;
						}
					}
				}
			}
			#endregion PathToItemRow
			#region PathToItemLink
			/// <summary>
			/// Represents a Path through a Link from a table containing the Link to Table Item referenced by the Link.
			/// </summary>
			[Invariant]
			public class PathToItemLink:DBI_Path {
				internal PathToItemLink(DBI_PathToRow rootPath,DBI_Column c)
					: base(rootPath,c) {
				}
				private LAccessor? _L = null;
				/// <summary>
				/// Accessor for upwards links from Table Item.
				/// </summary>
				public PathClass.LAccessor L {
					get {
						if(_L == null) {
							_L = new PathClass.LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// Provides accessors for Paths to individual columns within the PathToRow.
				/// </summary>
				public PathToItemRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// This method exists instead of directly setting RecordSchema so that strongly typed derivations
				/// may override it to create other than PathToRowBase instances.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema,DBI_Column[] columns) {
					return new PathToItemRow(rootTableSchema,columns);
				}
				/// <summary>
				/// This property is overridden to provide the expected reference type of the getter.
				/// </summary>
				public new PathToItemRow PathToReferencedRow {
					get {
						return (PathToItemRow)(base.PathToReferencedRow);
					}
				}
			};
			/// <summary>
			/// Provides Links implicit in extended properties defined in a a referencing Database Constraint
			/// </summary>
			public class LinkToItem {
				/// <summary>
				/// This gives access to a DBI_Path for Table Item rooted in the constraint in which this class's
				/// owner is defined.
				/// </summary>
				public readonly PathToItemRow Id;
				/// <summary>
				/// Provides access to Paths through Links, as specified by extended properties.
				/// </summary>
				/// <param name="referencing_path">
				/// The path to this Link's parent table
				/// </param>
				public LinkToItem(DBI_Path referencing_path) {
					Id = new PathToItemRow(referencing_path.PathThroughLinkage(Schema.T.Item.F.Id));
				}
			}
			#endregion PathToItemLink
			#endregion PathToItem
			#region PathToItemAdjustment
			#region PathToItemAdjustmentRow
			/// <summary>
			/// Represents a path of zero or more Links further identified by columns in the ending
			/// record type of the path. Explicitly enumerated Paths conclude with field identifiers.
			/// </summary>
			[Invariant]
			public class PathToItemAdjustmentRow:DBI_PathToRow {
				private FAccessor? _F = null;
				private PathClass.PathToField? _Id = null;
				private PathClass.PathToAccountingTransactionLink? _AccountingTransactionID = null;
				private PathClass.PathToItemLocationLink? _ItemLocationID = null;
				private PathClass.PathToItemAdjustmentCodeLink? _ItemAdjustmentCodeID = null;
				private PathClass.PathToField? _Quantity = null;
				private PathClass.PathToField? _TotalQuantity = null;
				private PathClass.PathToField? _TotalCost = null;
				internal PathToItemAdjustmentRow(DBI_Table t,DBI_Column[] cols)
					: base(t,cols) {
				}
				internal PathToItemAdjustmentRow(DBI_Table t)
					: base(t) {
				}
				internal PathToItemAdjustmentRow(DBI_PathToRow p)
					: base(p) {
				}
				/// <summary>
				/// Provides accessors for Paths to individual columns within the PathToRow.
				/// </summary>
				[Invariant]
				public class FAccessor {
					private readonly PathToItemAdjustmentRow _BasePath;
					public FAccessor(PathToItemAdjustmentRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// Provides access to a Path to Column ItemAdjustment.Id
					/// </summary>
					public PathClass.PathToField Id {
						get {
							if(_BasePath._Id == null) {
								_BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.ItemAdjustment.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Provides access to a Path between ItemAdjustment.AccountingTransactionID and AccountingTransaction Table Rows via through the Link
					/// with column ItemAdjustment.AccountingTransactionID
					/// </summary>
					public PathClass.PathToAccountingTransactionLink AccountingTransactionID {
						get {
							if(_BasePath._AccountingTransactionID == null) {
								_BasePath._AccountingTransactionID = new PathClass.PathToAccountingTransactionLink(_BasePath, Schema.T.ItemAdjustment.F.AccountingTransactionID);
							}
							return _BasePath._AccountingTransactionID;
						}
					}
					/// <summary>
					/// Provides access to a Path between ItemAdjustment.ItemLocationID and ItemLocation Table Rows via through the Link
					/// with column ItemAdjustment.ItemLocationID
					/// </summary>
					public PathClass.PathToItemLocationLink ItemLocationID {
						get {
							if(_BasePath._ItemLocationID == null) {
								_BasePath._ItemLocationID = new PathClass.PathToItemLocationLink(_BasePath, Schema.T.ItemAdjustment.F.ItemLocationID);
							}
							return _BasePath._ItemLocationID;
						}
					}
					/// <summary>
					/// Provides access to a Path between ItemAdjustment.ItemAdjustmentCodeID and ItemAdjustmentCode Table Rows via through the Link
					/// with column ItemAdjustment.ItemAdjustmentCodeID
					/// </summary>
					public PathClass.PathToItemAdjustmentCodeLink ItemAdjustmentCodeID {
						get {
							if(_BasePath._ItemAdjustmentCodeID == null) {
								_BasePath._ItemAdjustmentCodeID = new PathClass.PathToItemAdjustmentCodeLink(_BasePath, Schema.T.ItemAdjustment.F.ItemAdjustmentCodeID);
							}
							return _BasePath._ItemAdjustmentCodeID;
						}
					}
					/// <summary>
					/// Provides access to a Path to Column ItemAdjustment.Quantity
					/// </summary>
					public PathClass.PathToField Quantity {
						get {
							if(_BasePath._Quantity == null) {
								_BasePath._Quantity = new PathClass.PathToField(_BasePath, Schema.T.ItemAdjustment.F.Quantity);
							}
							return _BasePath._Quantity;
						}
					}
					/// <summary>
					/// Provides access to a Path to Column ItemAdjustment.TotalQuantity
					/// </summary>
					public PathClass.PathToField TotalQuantity {
						get {
							if(_BasePath._TotalQuantity == null) {
								_BasePath._TotalQuantity = new PathClass.PathToField(_BasePath, Schema.T.ItemAdjustment.F.TotalQuantity);
							}
							return _BasePath._TotalQuantity;
						}
					}
					/// <summary>
					/// Provides access to a Path to Column ItemAdjustment.TotalCost
					/// </summary>
					public PathClass.PathToField TotalCost {
						get {
							if(_BasePath._TotalCost == null) {
								_BasePath._TotalCost = new PathClass.PathToField(_BasePath, Schema.T.ItemAdjustment.F.TotalCost);
							}
							return _BasePath._TotalCost;
						}
					}
				}
				/// <summary>
				/// Provides accessors for Paths to individual columns within the PathToRow.
				/// </summary>
				public FAccessor F {
					get {
						if(_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
			}
			#endregion PathToItemAdjustmentRow
			#region PathToItemAdjustmentLink
			/// <summary>
			/// Represents a Path through a Link from a table containing the Link to Table ItemAdjustment referenced by the Link.
			/// </summary>
			[Invariant]
			public class PathToItemAdjustmentLink:DBI_Path {
				internal PathToItemAdjustmentLink(DBI_PathToRow rootPath,DBI_Column c)
					: base(rootPath,c) {
				}
				private LAccessor? _L = null;
				/// <summary>
				/// Accessor for upwards links from Table ItemAdjustment.
				/// </summary>
				public PathClass.LAccessor L {
					get {
						if(_L == null) {
							_L = new PathClass.LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// Provides accessors for Paths to individual columns within the PathToRow.
				/// </summary>
				public PathToItemAdjustmentRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// This method exists instead of directly setting RecordSchema so that strongly typed derivations
				/// may override it to create other than PathToRowBase instances.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema,DBI_Column[] columns) {
					return new PathToItemAdjustmentRow(rootTableSchema,columns);
				}
				/// <summary>
				/// This property is overridden to provide the expected reference type of the getter.
				/// </summary>
				public new PathToItemAdjustmentRow PathToReferencedRow {
					get {
						return (PathToItemAdjustmentRow)(base.PathToReferencedRow);
					}
				}
			};
			/// <summary>
			/// Provides Links implicit in extended properties defined in a a referencing Database Constraint
			/// </summary>
			public class LinkToItemAdjustment {
				/// <summary>
				/// This gives access to a DBI_Path for Table ItemAdjustment rooted in the constraint in which this class's
				/// owner is defined.
				/// </summary>
				public readonly PathToItemAdjustmentRow Id;
				/// <summary>
				/// Provides access to Paths through Links, as specified by extended properties.
				/// </summary>
				/// <param name="referencing_path">
				/// The path to this Link's parent table
				/// </param>
				public LinkToItemAdjustment(DBI_Path referencing_path) {
					Id = new PathToItemAdjustmentRow(referencing_path.PathThroughLinkage(Schema.T.ItemAdjustment.F.Id));
				}
			}
			#endregion PathToItemAdjustmentLink
			#endregion PathToItemAdjustment
			#region PathToItemAdjustmentCode
			#region PathToItemAdjustmentCodeRow
			/// <summary>
			/// Represents a path of zero or more Links further identified by columns in the ending
			/// record type of the path. Explicitly enumerated Paths conclude with field identifiers.
			/// </summary>
			[Invariant]
			public class PathToItemAdjustmentCodeRow:DBI_PathToRow {
				private FAccessor? _F = null;
				private PathClass.PathToField? _Id = null;
				private PathClass.PathToField? _Code = null;
				private PathClass.PathToField? _Hidden = null;
				private PathClass.PathToField? _Desc = null;
				private PathClass.PathToField? _Comment = null;
				private PathClass.PathToCostCenterLink? _CostCenterID = null;
				internal PathToItemAdjustmentCodeRow(DBI_Table t,DBI_Column[] cols)
					: base(t,cols) {
				}
				internal PathToItemAdjustmentCodeRow(DBI_Table t)
					: base(t) {
				}
				internal PathToItemAdjustmentCodeRow(DBI_PathToRow p)
					: base(p) {
				}
				/// <summary>
				/// Provides accessors for Paths to individual columns within the PathToRow.
				/// </summary>
				[Invariant]
				public class FAccessor {
					private readonly PathToItemAdjustmentCodeRow _BasePath;
					public FAccessor(PathToItemAdjustmentCodeRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// Provides access to a Path to Column ItemAdjustmentCode.Id
					/// </summary>
					public PathClass.PathToField Id {
						get {
							if(_BasePath._Id == null) {
								_BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.ItemAdjustmentCode.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Provides access to a Path to Column ItemAdjustmentCode.Code
					/// </summary>
					public PathClass.PathToField Code {
						get {
							if(_BasePath._Code == null) {
								_BasePath._Code = new PathClass.PathToField(_BasePath, Schema.T.ItemAdjustmentCode.F.Code);
							}
							return _BasePath._Code;
						}
					}
					/// <summary>
					/// Provides access to a Path to Column ItemAdjustmentCode.Hidden
					/// </summary>
					public PathClass.PathToField Hidden {
						get {
							if(_BasePath._Hidden == null) {
								_BasePath._Hidden = new PathClass.PathToField(_BasePath, Schema.T.ItemAdjustmentCode.F.Hidden);
							}
							return _BasePath._Hidden;
						}
					}
					/// <summary>
					/// Provides access to a Path to Column ItemAdjustmentCode.Desc
					/// </summary>
					public PathClass.PathToField Desc {
						get {
							if(_BasePath._Desc == null) {
								_BasePath._Desc = new PathClass.PathToField(_BasePath, Schema.T.ItemAdjustmentCode.F.Desc);
							}
							return _BasePath._Desc;
						}
					}
					/// <summary>
					/// Provides access to a Path to Column ItemAdjustmentCode.Comment
					/// </summary>
					public PathClass.PathToField Comment {
						get {
							if(_BasePath._Comment == null) {
								_BasePath._Comment = new PathClass.PathToField(_BasePath, Schema.T.ItemAdjustmentCode.F.Comment);
							}
							return _BasePath._Comment;
						}
					}
					/// <summary>
					/// Provides access to a Path between ItemAdjustmentCode.CostCenterID and CostCenter Table Rows via through the Link
					/// with column ItemAdjustmentCode.CostCenterID
					/// </summary>
					public PathClass.PathToCostCenterLink CostCenterID {
						get {
							if(_BasePath._CostCenterID == null) {
								_BasePath._CostCenterID = new PathClass.PathToCostCenterLink(_BasePath, Schema.T.ItemAdjustmentCode.F.CostCenterID);
							}
							return _BasePath._CostCenterID;
						}
					}
				}
				/// <summary>
				/// Provides accessors for Paths to individual columns within the PathToRow.
				/// </summary>
				public FAccessor F {
					get {
						if(_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
			}
			#endregion PathToItemAdjustmentCodeRow
			#region PathToItemAdjustmentCodeLink
			/// <summary>
			/// Represents a Path through a Link from a table containing the Link to Table ItemAdjustmentCode referenced by the Link.
			/// </summary>
			[Invariant]
			public class PathToItemAdjustmentCodeLink:DBI_Path {
				internal PathToItemAdjustmentCodeLink(DBI_PathToRow rootPath,DBI_Column c)
					: base(rootPath,c) {
				}
				private LAccessor? _L = null;
				/// <summary>
				/// Accessor for upwards links from Table ItemAdjustmentCode.
				/// </summary>
				public PathClass.LAccessor L {
					get {
						if(_L == null) {
							_L = new PathClass.LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// Provides accessors for Paths to individual columns within the PathToRow.
				/// </summary>
				public PathToItemAdjustmentCodeRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// This method exists instead of directly setting RecordSchema so that strongly typed derivations
				/// may override it to create other than PathToRowBase instances.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema,DBI_Column[] columns) {
					return new PathToItemAdjustmentCodeRow(rootTableSchema,columns);
				}
				/// <summary>
				/// This property is overridden to provide the expected reference type of the getter.
				/// </summary>
				public new PathToItemAdjustmentCodeRow PathToReferencedRow {
					get {
						return (PathToItemAdjustmentCodeRow)(base.PathToReferencedRow);
					}
				}
			};
			/// <summary>
			/// Provides Links implicit in extended properties defined in a a referencing Database Constraint
			/// </summary>
			public class LinkToItemAdjustmentCode {
				/// <summary>
				/// This gives access to a DBI_Path for Table ItemAdjustmentCode rooted in the constraint in which this class's
				/// owner is defined.
				/// </summary>
				public readonly PathToItemAdjustmentCodeRow Id;
				/// <summary>
				/// Provides access to Paths through Links, as specified by extended properties.
				/// </summary>
				/// <param name="referencing_path">
				/// The path to this Link's parent table
				/// </param>
				public LinkToItemAdjustmentCode(DBI_Path referencing_path) {
					Id = new PathToItemAdjustmentCodeRow(referencing_path.PathThroughLinkage(Schema.T.ItemAdjustmentCode.F.Id));
				}
			}
			#endregion PathToItemAdjustmentCodeLink
			#endregion PathToItemAdjustmentCode
			#region PathToItemCountValue
			#region PathToItemCountValueRow
			/// <summary>
			/// Represents a path of zero or more Links further identified by columns in the ending
			/// record type of the path. Explicitly enumerated Paths conclude with field identifiers.
			/// </summary>
			[Invariant]
			public class PathToItemCountValueRow:DBI_PathToRow {
				private FAccessor? _F = null;
				private PathClass.PathToField? _Id = null;
				private PathClass.PathToAccountingTransactionLink? _AccountingTransactionID = null;
				private PathClass.PathToItemLocationLink? _ItemLocationID = null;
				private PathClass.PathToField? _Quantity = null;
				private PathClass.PathToField? _Cost = null;
				private PathClass.PathToItemAdjustmentCodeLink? _ItemAdjustmentCodeID = null;
				private PathClass.PathToItemCountValueVoidLink? _VoidingItemCountValueVoidID = null;
				internal PathToItemCountValueRow(DBI_Table t,DBI_Column[] cols)
					: base(t,cols) {
				}
				internal PathToItemCountValueRow(DBI_Table t)
					: base(t) {
				}
				internal PathToItemCountValueRow(DBI_PathToRow p)
					: base(p) {
				}
				/// <summary>
				/// Provides accessors for Paths to individual columns within the PathToRow.
				/// </summary>
				[Invariant]
				public class FAccessor {
					private readonly PathToItemCountValueRow _BasePath;
					public FAccessor(PathToItemCountValueRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// Provides access to a Path to Column ItemCountValue.Id
					/// </summary>
					public PathClass.PathToField Id {
						get {
							if(_BasePath._Id == null) {
								_BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.ItemCountValue.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Provides access to a Path between ItemCountValue.AccountingTransactionID and AccountingTransaction Table Rows via through the Link
					/// with column ItemCountValue.AccountingTransactionID
					/// </summary>
					public PathClass.PathToAccountingTransactionLink AccountingTransactionID {
						get {
							if(_BasePath._AccountingTransactionID == null) {
								_BasePath._AccountingTransactionID = new PathClass.PathToAccountingTransactionLink(_BasePath, Schema.T.ItemCountValue.F.AccountingTransactionID);
							}
							return _BasePath._AccountingTransactionID;
						}
					}
					/// <summary>
					/// Provides access to a Path between ItemCountValue.ItemLocationID and ItemLocation Table Rows via through the Link
					/// with column ItemCountValue.ItemLocationID
					/// </summary>
					public PathClass.PathToItemLocationLink ItemLocationID {
						get {
							if(_BasePath._ItemLocationID == null) {
								_BasePath._ItemLocationID = new PathClass.PathToItemLocationLink(_BasePath, Schema.T.ItemCountValue.F.ItemLocationID);
							}
							return _BasePath._ItemLocationID;
						}
					}
					/// <summary>
					/// Provides access to a Path to Column ItemCountValue.Quantity
					/// </summary>
					public PathClass.PathToField Quantity {
						get {
							if(_BasePath._Quantity == null) {
								_BasePath._Quantity = new PathClass.PathToField(_BasePath, Schema.T.ItemCountValue.F.Quantity);
							}
							return _BasePath._Quantity;
						}
					}
					/// <summary>
					/// Provides access to a Path to Column ItemCountValue.Cost
					/// </summary>
					public PathClass.PathToField Cost {
						get {
							if(_BasePath._Cost == null) {
								_BasePath._Cost = new PathClass.PathToField(_BasePath, Schema.T.ItemCountValue.F.Cost);
							}
							return _BasePath._Cost;
						}
					}
					/// <summary>
					/// Provides access to a Path between ItemCountValue.ItemAdjustmentCodeID and ItemAdjustmentCode Table Rows via through the Link
					/// with column ItemCountValue.ItemAdjustmentCodeID
					/// </summary>
					public PathClass.PathToItemAdjustmentCodeLink ItemAdjustmentCodeID {
						get {
							if(_BasePath._ItemAdjustmentCodeID == null) {
								_BasePath._ItemAdjustmentCodeID = new PathClass.PathToItemAdjustmentCodeLink(_BasePath, Schema.T.ItemCountValue.F.ItemAdjustmentCodeID);
							}
							return _BasePath._ItemAdjustmentCodeID;
						}
					}
					/// <summary>
					/// Provides access to a Path between ItemCountValue.VoidingItemCountValueVoidID and ItemCountValueVoid Table Rows via through the Link
					/// with column ItemCountValue.VoidingItemCountValueVoidID
					/// </summary>
					public PathClass.PathToItemCountValueVoidLink VoidingItemCountValueVoidID {
						get {
							if(_BasePath._VoidingItemCountValueVoidID == null) {
								_BasePath._VoidingItemCountValueVoidID = new PathClass.PathToItemCountValueVoidLink(_BasePath, Schema.T.ItemCountValue.F.VoidingItemCountValueVoidID);
							}
							return _BasePath._VoidingItemCountValueVoidID;
						}
					}
				}
				/// <summary>
				/// Provides accessors for Paths to individual columns within the PathToRow.
				/// </summary>
				public FAccessor F {
					get {
						if(_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
			}
			#endregion PathToItemCountValueRow
			#region PathToItemCountValueLink
			/// <summary>
			/// Represents a Path through a Link from a table containing the Link to Table ItemCountValue referenced by the Link.
			/// </summary>
			[Invariant]
			public class PathToItemCountValueLink:DBI_Path {
				internal PathToItemCountValueLink(DBI_PathToRow rootPath,DBI_Column c)
					: base(rootPath,c) {
				}
				private LAccessor? _L = null;
				/// <summary>
				/// Accessor for upwards links from Table ItemCountValue.
				/// </summary>
				public PathClass.LAccessor L {
					get {
						if(_L == null) {
							_L = new PathClass.LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// Provides accessors for Paths to individual columns within the PathToRow.
				/// </summary>
				public PathToItemCountValueRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// This method exists instead of directly setting RecordSchema so that strongly typed derivations
				/// may override it to create other than PathToRowBase instances.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema,DBI_Column[] columns) {
					return new PathToItemCountValueRow(rootTableSchema,columns);
				}
				/// <summary>
				/// This property is overridden to provide the expected reference type of the getter.
				/// </summary>
				public new PathToItemCountValueRow PathToReferencedRow {
					get {
						return (PathToItemCountValueRow)(base.PathToReferencedRow);
					}
				}
			};
			/// <summary>
			/// Provides Links implicit in extended properties defined in a a referencing Database Constraint
			/// </summary>
			public class LinkToItemCountValue {
				/// <summary>
				/// This gives access to a DBI_Path for Table ItemCountValue rooted in the constraint in which this class's
				/// owner is defined.
				/// </summary>
				public readonly PathToItemCountValueRow Id;
				/// <summary>
				/// Provides access to Paths through Links, as specified by extended properties.
				/// </summary>
				/// <param name="referencing_path">
				/// The path to this Link's parent table
				/// </param>
				public LinkToItemCountValue(DBI_Path referencing_path) {
					Id = new PathToItemCountValueRow(referencing_path.PathThroughLinkage(Schema.T.ItemCountValue.F.Id));
				}
			}
			#endregion PathToItemCountValueLink
			#endregion PathToItemCountValue
			#region PathToItemCountValueVoid
			#region PathToItemCountValueVoidRow
			/// <summary>
			/// Represents a path of zero or more Links further identified by columns in the ending
			/// record type of the path. Explicitly enumerated Paths conclude with field identifiers.
			/// </summary>
			[Invariant]
			public class PathToItemCountValueVoidRow:DBI_PathToRow {
				private FAccessor? _F = null;
				private PathClass.PathToField? _Id = null;
				private PathClass.PathToAccountingTransactionLink? _AccountingTransactionID = null;
				private PathClass.PathToVoidCodeLink? _VoidCodeID = null;
				private PathClass.PathToItemCountValueLink? _VoidedItemCountValueID = null;
				internal PathToItemCountValueVoidRow(DBI_Table t,DBI_Column[] cols)
					: base(t,cols) {
				}
				internal PathToItemCountValueVoidRow(DBI_Table t)
					: base(t) {
				}
				internal PathToItemCountValueVoidRow(DBI_PathToRow p)
					: base(p) {
				}
				/// <summary>
				/// Provides accessors for Paths to individual columns within the PathToRow.
				/// </summary>
				[Invariant]
				public class FAccessor {
					private readonly PathToItemCountValueVoidRow _BasePath;
					public FAccessor(PathToItemCountValueVoidRow basePath) {
						_BasePath = basePath;
					}
					/// <summary>
					/// Provides access to a Path to Column ItemCountValueVoid.Id
					/// </summary>
					public PathClass.PathToField Id {
						get {
							if(_BasePath._Id == null) {
								_BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.ItemCountValueVoid.F.Id);
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Provides access to a Path between ItemCountValueVoid.AccountingTransactionID and AccountingTransaction Table Rows via through the Link
					/// with column ItemCountValueVoid.AccountingTransactionID
					/// </summary>
					public PathClass.PathToAccountingTransactionLink AccountingTransactionID {
						get {
							if(_BasePath._AccountingTransactionID == null) {
								_BasePath._AccountingTransactionID = new PathClass.PathToAccountingTransactionLink(_BasePath, Schema.T.ItemCountValueVoid.F.AccountingTransactionID);
							}
							return _BasePath._AccountingTransactionID;
						}
					}
					/// <summary>
					/// Provides access to a Path between ItemCountValueVoid.VoidCodeID and VoidCode Table Rows via through the Link
					/// with column ItemCountValueVoid.VoidCodeID
					/// </summary>
					public PathClass.PathToVoidCodeLink VoidCodeID {
						get {
							if(_BasePath._VoidCodeID == null) {
								_BasePath._VoidCodeID = new PathClass.PathToVoidCodeLink(_BasePath, Schema.T.ItemCountValueVoid.F.VoidCodeID);
							}
							return _BasePath._VoidCodeID;
						}
					}
					/// <summary>
					/// Provides access to a Path between ItemCountValueVoid.VoidedItemCountValueID and ItemCountValue Table Rows via through the Link
					/// with column ItemCountValueVoid.VoidedItemCountValueID
					/// </summary>
					public PathClass.PathToItemCountValueLink VoidedItemCountValueID {
						get {
							if(_BasePath._VoidedItemCountValueID == null) {
								_BasePath._VoidedItemCountValueID = new PathClass.PathToItemCountValueLink(_BasePath, Schema.T.ItemCountValueVoid.F.VoidedItemCountValueID);
							}
							return _BasePath._VoidedItemCountValueID;
						}
					}
				}
				/// <summary>
				/// Provides accessors for Paths to individual columns within the PathToRow.
				/// </summary>
				public FAccessor F {
					get {
						if(_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
			}
			#endregion PathToItemCountValueVoidRow
			#region PathToItemCountValueVoidLink
			/// <summary>
			/// Represents a Path through a Link from a table containing the Link to Table ItemCountValueVoid referenced by the Link.
			/// </summary>
			[Invariant]
			public class PathToItemCountValueVoidLink:DBI_Path {
				internal PathToItemCountValueVoidLink(DBI_PathToRow rootPath,DBI_Column c)
					: base(rootPath,c) {
				}
				private LAccessor? _L = null;
				/// <summary>
				/// Accessor for upwards links from Table ItemCountValueVoid.
				/// </summary>
				public PathClass.LAccessor L {
					get {
						if(_L == null) {
							_L = new PathClass.LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// Provides accessors for Paths to individual columns within the PathToRow.
				/// </summary>
				public PathToItemCountValueVoidRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// This method exists instead of directly setting RecordSchema so that strongly typed derivations
				/// may override it to create other than PathToRowBase instances.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema,DBI_Column[] columns) {
					return new PathToItemCountValueVoidRow(rootTableSchema,columns);
				}
				/// <summary>
				/// This property is overridden to provide the expected reference type of the getter.
				/// </summary>
				public new PathToItemCountValueVoidRow PathToReferencedRow {
					get {
						return (PathToItemCountValueVoidRow)(base.PathToReferencedRow);
					}
				}
			};
			/// <summary>
			/// Provides Links implicit in extended properties defined in a a referencing Database Constraint
			/// </summary>
			public class LinkToItemCountValueVoid {
				/// <summary>
				/// This gives access to a DBI_Path for Table ItemCountValueVoid rooted in the constraint in which this class's
				/// owner is defined.
				/// </summary>
				public readonly PathToItemCountValueVoidRow Id;
				/// <summary>
				/// This gives access to a DBI_Path for Table ItemCountValueVoid rooted in the constraint in which this class's
				/// owner is defined.
				/// </summary>
				public readonly PathToItemCountValueVoidRow VoidedItemCountValueID;
				/// <summary>
				/// Provides access to Paths through Links, as specified by extended properties.
				/// </summary>
				/// <param name="referencing_path">
				/// The path to this Link's parent table
				/// </param>
				public LinkToItemCountValueVoid(DBI_Path referencing_path) {
					Id = new PathToItemCountValueVoidRow(referencing_path.PathThroughLinkage(Schema.T.ItemCountValueVoid.F.Id));
					VoidedItemCountValueID = new PathToItemCountValueVoidRow(referencing_path.PathThroughLinkage(Schema.T.ItemCountValueVoid.F.VoidedItemCountValueID));
				}
			}
			#endregion PathToItemCountValueVoidLink
			#endregion PathToItemCountValueVoid
			#region PathToItemIssue
			#region PathToItemIssueRow
			/// <summary>
			/// Represents a path of zero or more Links further identified by columns in the ending
			/// record type of the path. Explicitly enumerated Paths conclude with field identifiers.
			/// </summary>
			[Invariant]
			public partial class PathToItemIssueRow:DBI_PathToRow {
				private FAccessor? _F = null;
				private PathClass.PathToField? _Id = null;
				private PathClass.PathToAccountingTransactionLink? _AccountingTransactionID = null;
				private PathClass.PathToItemLocationLink? _ItemLocationID = null;
				private PathClass.PathToItemIssueCodeLink? _ItemIssueCodeID = null;
				private PathClass.PathToEmployeeLink? _EmployeeID = null;
				private PathClass.PathToField? _Quantity = null;
				private PathClass.PathToItemIssueLink? _CorrectionID = null;
				private PathClass.PathToField? _CorrectedQuantity = null;
				private PathClass.PathToField? _CorrectedCost = null;
				private PathClass.PathToField? _TotalQuantity = null;
				private PathClass.PathToField? _TotalCost = null;
				internal PathToItemIssueRow(DBI_Table t,DBI_Column[] cols)
					: base(t,cols) {
				}
				internal PathToItemIssueRow(DBI_Table t)
					: base(t) {
				}
				internal PathToItemIssueRow(DBI_PathToRow p)
					: base(p) {
				}
				/// <summary>
				/// Provides accessors for Paths to individual columns within the PathToRow.
				/// </summary>
				[Invariant]
				public partial class FAccessor {
					private readonly PathToItemIssueRow _BasePath;
					public FAccessor(PathToItemIssueRow basePath) {
						_BasePath = basePath;
					}
				}
				/// <summary>
				/// Provides accessors for Paths to individual columns within the PathToRow.
				/// </summary>
				public FAccessor F {
					get {
						if(_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
			}
			#endregion PathToItemIssueRow
			#endregion PathToItemIssue
		}
		#endregion PathClass
	}
}
