#pragma warning disable 1591
using System.Runtime.CompilerServices;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Translation;
namespace Dalsavik.TelvaLix.Database {
	#region dsMB
	#if false
/// <summary>
///Represents a strongly typed in-memory cache of data.
///</summary>
	#endif
	public partial class dsMB: Libraries.DBAccess.XAFDataSet{
		#region PathClass
		public partial class PathClass {

			#region PathToActualLaborOutsidePORow
			[Invariant]
			#if false
	/// <summary>
	///See <see cref="Schema.T.ActualLaborOutsidePO"/>
	///</summary>
			#endif
			public partial class PathToActualLaborOutsidePORow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToAccountingTransactionLink _AccountingTransactionID;
				private PathToPOLineLaborLink _POLineLaborID;
				private PathToReceiptLink _ReceiptID;
				private PathToField _Quantity;
				private PathToActualLaborOutsidePOLink _CorrectionID;
				private PathToField _CorrectedQuantity;
				private PathToField _CorrectedCost;
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				internal PathToActualLaborOutsidePORow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToActualLaborOutsidePORow(DBI_Table t)
					: base(t) {
				}
				internal PathToActualLaborOutsidePORow(DBI_PathToRow p)
					: base(p) {
				}
				[Invariant]
				public class FAccessor {
					private readonly PathToActualLaborOutsidePORow	_BasePath;
					public FAccessor(PathToActualLaborOutsidePORow basePath) {
						_BasePath = basePath;
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualLaborOutsidePO"/>
		///</summary>
					#endif
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.ActualLaborOutsidePO.F.Id);
							}
							return _BasePath._Id;
						}
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualLaborOutsidePO"/>
		///</summary>
					#endif
					public PathToAccountingTransactionLink AccountingTransactionID {
						get {
							if (_BasePath._AccountingTransactionID == null) {
								_BasePath._AccountingTransactionID = new PathToAccountingTransactionLink(_BasePath, Schema.T.ActualLaborOutsidePO.F.AccountingTransactionID);
							}
							return _BasePath._AccountingTransactionID;
						}
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualLaborOutsidePO"/>
		///</summary>
					#endif
					public PathToPOLineLaborLink POLineLaborID {
						get {
							if (_BasePath._POLineLaborID == null) {
								_BasePath._POLineLaborID = new PathToPOLineLaborLink(_BasePath, Schema.T.ActualLaborOutsidePO.F.POLineLaborID);
							}
							return _BasePath._POLineLaborID;
						}
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualLaborOutsidePO"/>
		///</summary>
					#endif
					public PathToReceiptLink ReceiptID {
						get {
							if (_BasePath._ReceiptID == null) {
								_BasePath._ReceiptID = new PathToReceiptLink(_BasePath, Schema.T.ActualLaborOutsidePO.F.ReceiptID);
							}
							return _BasePath._ReceiptID;
						}
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualLaborOutsidePO"/>
		///</summary>
					#endif
					public PathToField Quantity {
						get {
							if (_BasePath._Quantity == null) {
								_BasePath._Quantity = new PathToField(_BasePath, Schema.T.ActualLaborOutsidePO.F.Quantity);
							}
							return _BasePath._Quantity;
						}
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualLaborOutsidePO"/>
		///</summary>
					#endif
					public PathToActualLaborOutsidePOLink CorrectionID {
						get {
							if (_BasePath._CorrectionID == null) {
								_BasePath._CorrectionID = new PathToActualLaborOutsidePOLink(_BasePath, Schema.T.ActualLaborOutsidePO.F.CorrectionID);
							}
							return _BasePath._CorrectionID;
						}
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualLaborOutsidePO"/>
		///</summary>
					#endif
					public PathToField CorrectedQuantity {
						get {
							if (_BasePath._CorrectedQuantity == null) {
								_BasePath._CorrectedQuantity = new PathToField(_BasePath, Schema.T.ActualLaborOutsidePO.F.CorrectedQuantity);
							}
							return _BasePath._CorrectedQuantity;
						}
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualLaborOutsidePO"/>
		///</summary>
					#endif
					public PathToField CorrectedCost {
						get {
							if (_BasePath._CorrectedCost == null) {
								_BasePath._CorrectedCost = new PathToField(_BasePath, Schema.T.ActualLaborOutsidePO.F.CorrectedCost);
							}
							return _BasePath._CorrectedCost;
						}
					}
				}
			}
			#endregion PathToActualLaborOutsidePORow

			#region PathToActualLaborOutsidePOLink
			[Invariant]
			#if false
	/// <summary>
	///Used to point at a row of the <see cref="Schema.T.ActualLaborOutsidePO"/> through a linkage.
	///</summary>
			#endif
			public partial  class PathToActualLaborOutsidePOLink : DBI_Path{ 
				private LAccessor _L;
				#if false
		/// <summary>
		///<para>Builds the paths to colums in the.</para>
		///<para><see cref="Schema.T.ActualLaborOutsidePO"/></para>
		///<para> using a parallel tree structure to <see cref="Schema.T.ActualLaborOutsidePO"/> that allows for a single N-ary selection or sorting operation (via <see cref="DBI_Path.N"/>) when reading and sorting from this table.</para>
		///</summary>
				#endif
				public LAccessor L{ 
					get { 
						if (_L == null)             {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				public PathToActualLaborOutsidePORow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public PathToActualLaborOutsidePORow PathToReferencedRow {
					get {
						return (PathToActualLaborOutsidePORow)base.PathToReferencedRow;
					}
				}
				internal PathToActualLaborOutsidePOLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				protected override	DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToActualLaborOutsidePORow(rootTableSchema, columns);
				}
			}
			#endregion PathToActualLaborOutsidePOLink

			#region LinkToActualLaborOutsidePO
			#if false
	/// <summary>
	///Used to point from a decomposed link via the <see cref="Schema.T.ActualLaborOutsidePO"/> to the row it points at.
	///</summary>
			#endif
			public partial  class LinkToActualLaborOutsidePO{ 
				#if false
		/// <summary>
		///See <see cref="Schema.T.ActualLaborOutsidePO"/>
		///</summary>
				#endif
				public readonly	PathToActualLaborOutsidePORow Id;
			#if false
		/// <summary>
		///Create a record path referencing the row for the specified externally referenced <paramref name="referencing_path"/>.
		///</summary>
			#endif
				public LinkToActualLaborOutsidePO(DBI_Path referencing_path) {
					Id = new PathToActualLaborOutsidePORow(referencing_path.PathThroughLinkage(Schema.T.ActualLaborOutsidePO.F.Id));
				}
			}
			#endregion LinkToActualLaborOutsidePO

			#region PathToActualMiscellaneousWorkOrderCostRow
			[Invariant]
			#if false
	/// <summary>
	///See <see cref="Schema.T.ActualMiscellaneousWorkOrderCost"/>
	///</summary>
			#endif
			public partial class PathToActualMiscellaneousWorkOrderCostRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToAccountingTransactionLink _AccountingTransactionID;
				private PathToDemandMiscellaneousWorkOrderCostLink _DemandMiscellaneousWorkOrderCostID;
				private PathToActualMiscellaneousWorkOrderCostLink _CorrectionID;
				private PathToField _CorrectedCost;
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				internal PathToActualMiscellaneousWorkOrderCostRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToActualMiscellaneousWorkOrderCostRow(DBI_Table t)
					: base(t) {
				}
				internal PathToActualMiscellaneousWorkOrderCostRow(DBI_PathToRow p)
					: base(p) {
				}
				[Invariant]
				public class FAccessor {
					private readonly PathToActualMiscellaneousWorkOrderCostRow	_BasePath;
					public FAccessor(PathToActualMiscellaneousWorkOrderCostRow basePath) {
						_BasePath = basePath;
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualMiscellaneousWorkOrderCost"/>
		///</summary>
					#endif
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.ActualMiscellaneousWorkOrderCost.F.Id);
							}
							return _BasePath._Id;
						}
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualMiscellaneousWorkOrderCost"/>
		///</summary>
					#endif
					public PathToAccountingTransactionLink AccountingTransactionID {
						get {
							if (_BasePath._AccountingTransactionID == null) {
								_BasePath._AccountingTransactionID = new PathToAccountingTransactionLink(_BasePath, Schema.T.ActualMiscellaneousWorkOrderCost.F.AccountingTransactionID);
							}
							return _BasePath._AccountingTransactionID;
						}
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualMiscellaneousWorkOrderCost"/>
		///</summary>
					#endif
					public PathToDemandMiscellaneousWorkOrderCostLink DemandMiscellaneousWorkOrderCostID {
						get {
							if (_BasePath._DemandMiscellaneousWorkOrderCostID == null) {
								_BasePath._DemandMiscellaneousWorkOrderCostID = new PathToDemandMiscellaneousWorkOrderCostLink(_BasePath, Schema.T.ActualMiscellaneousWorkOrderCost.F.DemandMiscellaneousWorkOrderCostID);
							}
							return _BasePath._DemandMiscellaneousWorkOrderCostID;
						}
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualMiscellaneousWorkOrderCost"/>
		///</summary>
					#endif
					public PathToActualMiscellaneousWorkOrderCostLink CorrectionID {
						get {
							if (_BasePath._CorrectionID == null) {
								_BasePath._CorrectionID = new PathToActualMiscellaneousWorkOrderCostLink(_BasePath, Schema.T.ActualMiscellaneousWorkOrderCost.F.CorrectionID);
							}
							return _BasePath._CorrectionID;
						}
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualMiscellaneousWorkOrderCost"/>
		///</summary>
					#endif
					public PathToField CorrectedCost {
						get {
							if (_BasePath._CorrectedCost == null) {
								_BasePath._CorrectedCost = new PathToField(_BasePath, Schema.T.ActualMiscellaneousWorkOrderCost.F.CorrectedCost);
							}
							return _BasePath._CorrectedCost;
						}
					}
				}
			}
			#endregion PathToActualMiscellaneousWorkOrderCostRow

			#region PathToActualMiscellaneousWorkOrderCostLink
			[Invariant]
			#if false
	/// <summary>
	///Used to point at a row of the <see cref="Schema.T.ActualMiscellaneousWorkOrderCost"/> through a linkage.
	///</summary>
			#endif
			public partial  class PathToActualMiscellaneousWorkOrderCostLink : DBI_Path{ 
				private LAccessor _L;
				#if false
		/// <summary>
		///<para>Builds the paths to colums in the.</para>
		///<para><see cref="Schema.T.ActualMiscellaneousWorkOrderCost"/></para>
		///<para> using a parallel tree structure to <see cref="Schema.T.ActualMiscellaneousWorkOrderCost"/> that allows for a single N-ary selection or sorting operation (via <see cref="DBI_Path.N"/>) when reading and sorting from this table.</para>
		///</summary>
				#endif
				public LAccessor L{ 
					get { 
						if (_L == null)             {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				public PathToActualMiscellaneousWorkOrderCostRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public PathToActualMiscellaneousWorkOrderCostRow PathToReferencedRow {
					get {
						return (PathToActualMiscellaneousWorkOrderCostRow)base.PathToReferencedRow;
					}
				}
				internal PathToActualMiscellaneousWorkOrderCostLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				protected override	DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToActualMiscellaneousWorkOrderCostRow(rootTableSchema, columns);
				}
			}
			#endregion PathToActualMiscellaneousWorkOrderCostLink

			#region LinkToActualMiscellaneousWorkOrderCost
			#if false
	/// <summary>
	///Used to point from a decomposed link via the <see cref="Schema.T.ActualMiscellaneousWorkOrderCost"/> to the row it points at.
	///</summary>
			#endif
			public partial  class LinkToActualMiscellaneousWorkOrderCost{ 
				#if false
		/// <summary>
		///See <see cref="Schema.T.ActualMiscellaneousWorkOrderCost"/>
		///</summary>
				#endif
				public readonly	PathToActualMiscellaneousWorkOrderCostRow Id;
			#if false
		/// <summary>
		///Create a record path referencing the row for the specified externally referenced <paramref name="referencing_path"/>.
		///</summary>
			#endif
				public LinkToActualMiscellaneousWorkOrderCost(DBI_Path referencing_path) {
					Id = new PathToActualMiscellaneousWorkOrderCostRow(referencing_path.PathThroughLinkage(Schema.T.ActualMiscellaneousWorkOrderCost.F.Id));
				}
			}
			#endregion LinkToActualMiscellaneousWorkOrderCost

			#region PathToActualOtherWorkInsideRow
			[Invariant]
			#if false
	/// <summary>
	///See <see cref="Schema.T.ActualOtherWorkInside"/>
	///</summary>
			#endif
			public partial class PathToActualOtherWorkInsideRow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToAccountingTransactionLink _AccountingTransactionID;
				private PathToDemandOtherWorkInsideLink _DemandOtherWorkInsideID;
				private PathToField _Quantity;
				private PathToActualOtherWorkInsideLink _CorrectionID;
				private PathToField _CorrectedQuantity;
				private PathToField _CorrectedCost;
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				internal PathToActualOtherWorkInsideRow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToActualOtherWorkInsideRow(DBI_Table t)
					: base(t) {
				}
				internal PathToActualOtherWorkInsideRow(DBI_PathToRow p)
					: base(p) {
				}
				[Invariant]
				public class FAccessor {
					private readonly PathToActualOtherWorkInsideRow	_BasePath;
					public FAccessor(PathToActualOtherWorkInsideRow basePath) {
						_BasePath = basePath;
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualOtherWorkInside"/>
		///</summary>
					#endif
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.ActualOtherWorkInside.F.Id);
							}
							return _BasePath._Id;
						}
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualOtherWorkInside"/>
		///</summary>
					#endif
					public PathToAccountingTransactionLink AccountingTransactionID {
						get {
							if (_BasePath._AccountingTransactionID == null) {
								_BasePath._AccountingTransactionID = new PathToAccountingTransactionLink(_BasePath, Schema.T.ActualOtherWorkInside.F.AccountingTransactionID);
							}
							return _BasePath._AccountingTransactionID;
						}
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualOtherWorkInside"/>
		///</summary>
					#endif
					public PathToDemandOtherWorkInsideLink DemandOtherWorkInsideID {
						get {
							if (_BasePath._DemandOtherWorkInsideID == null) {
								_BasePath._DemandOtherWorkInsideID = new PathToDemandOtherWorkInsideLink(_BasePath, Schema.T.ActualOtherWorkInside.F.DemandOtherWorkInsideID);
							}
							return _BasePath._DemandOtherWorkInsideID;
						}
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualOtherWorkInside"/>
		///</summary>
					#endif
					public PathToField Quantity {
						get {
							if (_BasePath._Quantity == null) {
								_BasePath._Quantity = new PathToField(_BasePath, Schema.T.ActualOtherWorkInside.F.Quantity);
							}
							return _BasePath._Quantity;
						}
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualOtherWorkInside"/>
		///</summary>
					#endif
					public PathToActualOtherWorkInsideLink CorrectionID {
						get {
							if (_BasePath._CorrectionID == null) {
								_BasePath._CorrectionID = new PathToActualOtherWorkInsideLink(_BasePath, Schema.T.ActualOtherWorkInside.F.CorrectionID);
							}
							return _BasePath._CorrectionID;
						}
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualOtherWorkInside"/>
		///</summary>
					#endif
					public PathToField CorrectedQuantity {
						get {
							if (_BasePath._CorrectedQuantity == null) {
								_BasePath._CorrectedQuantity = new PathToField(_BasePath, Schema.T.ActualOtherWorkInside.F.CorrectedQuantity);
							}
							return _BasePath._CorrectedQuantity;
						}
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualOtherWorkInside"/>
		///</summary>
					#endif
					public PathToField CorrectedCost {
						get {
							if (_BasePath._CorrectedCost == null) {
								_BasePath._CorrectedCost = new PathToField(_BasePath, Schema.T.ActualOtherWorkInside.F.CorrectedCost);
							}
							return _BasePath._CorrectedCost;
						}
					}
				}
			}
			#endregion PathToActualOtherWorkInsideRow

			#region PathToActualOtherWorkInsideLink
			[Invariant]
			#if false
	/// <summary>
	///Used to point at a row of the <see cref="Schema.T.ActualOtherWorkInside"/> through a linkage.
	///</summary>
			#endif
			public partial  class PathToActualOtherWorkInsideLink : DBI_Path{ 
				private LAccessor _L;
				#if false
		/// <summary>
		///<para>Builds the paths to colums in the.</para>
		///<para><see cref="Schema.T.ActualOtherWorkInside"/></para>
		///<para> using a parallel tree structure to <see cref="Schema.T.ActualOtherWorkInside"/> that allows for a single N-ary selection or sorting operation (via <see cref="DBI_Path.N"/>) when reading and sorting from this table.</para>
		///</summary>
				#endif
				public LAccessor L{ 
					get { 
						if (_L == null)             {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				public PathToActualOtherWorkInsideRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public PathToActualOtherWorkInsideRow PathToReferencedRow {
					get {
						return (PathToActualOtherWorkInsideRow)base.PathToReferencedRow;
					}
				}
				internal PathToActualOtherWorkInsideLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				protected override	DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToActualOtherWorkInsideRow(rootTableSchema, columns);
				}
			}
			#endregion PathToActualOtherWorkInsideLink

			#region LinkToActualOtherWorkInside
			#if false
	/// <summary>
	///Used to point from a decomposed link via the <see cref="Schema.T.ActualOtherWorkInside"/> to the row it points at.
	///</summary>
			#endif
			public partial  class LinkToActualOtherWorkInside{ 
				#if false
		/// <summary>
		///See <see cref="Schema.T.ActualOtherWorkInside"/>
		///</summary>
				#endif
				public readonly	PathToActualOtherWorkInsideRow Id;
			#if false
		/// <summary>
		///Create a record path referencing the row for the specified externally referenced <paramref name="referencing_path"/>.
		///</summary>
			#endif
				public LinkToActualOtherWorkInside(DBI_Path referencing_path) {
					Id = new PathToActualOtherWorkInsideRow(referencing_path.PathThroughLinkage(Schema.T.ActualOtherWorkInside.F.Id));
				}
			}
			#endregion LinkToActualOtherWorkInside

			#region PathToActualOtherWorkOutsideNonPORow
			[Invariant]
			#if false
	/// <summary>
	///See <see cref="Schema.T.ActualOtherWorkOutsideNonPO"/>
	///</summary>
			#endif
			public partial class PathToActualOtherWorkOutsideNonPORow : DBI_PathToRow {
				private FAccessor _F;
				private PathToField _Id;
				private PathToAccountingTransactionLink _AccountingTransactionID;
				private PathToDemandOtherWorkOutsideLink _DemandOtherWorkOutsideID;
				private PathToVendorLink _VendorID;
				private PathToField _Quantity;
				private PathToActualOtherWorkOutsideNonPOLink _CorrectionID;
				private PathToField _CorrectedQuantity;
				private PathToField _CorrectedCost;
				public FAccessor F {
					get {
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				internal PathToActualOtherWorkOutsideNonPORow(DBI_Table t, DBI_Column[] cols)
					: base(t, cols) {
				}
				internal PathToActualOtherWorkOutsideNonPORow(DBI_Table t)
					: base(t) {
				}
				internal PathToActualOtherWorkOutsideNonPORow(DBI_PathToRow p)
					: base(p) {
				}
				[Invariant]
				public class FAccessor {
					private readonly PathToActualOtherWorkOutsideNonPORow	_BasePath;
					public FAccessor(PathToActualOtherWorkOutsideNonPORow basePath) {
						_BasePath = basePath;
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualOtherWorkOutsideNonPO"/>
		///</summary>
					#endif
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathToField(_BasePath, Schema.T.ActualOtherWorkOutsideNonPO.F.Id);
							}
							return _BasePath._Id;
						}
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualOtherWorkOutsideNonPO"/>
		///</summary>
					#endif
					public PathToAccountingTransactionLink AccountingTransactionID {
						get {
							if (_BasePath._AccountingTransactionID == null) {
								_BasePath._AccountingTransactionID = new PathToAccountingTransactionLink(_BasePath, Schema.T.ActualOtherWorkOutsideNonPO.F.AccountingTransactionID);
							}
							return _BasePath._AccountingTransactionID;
						}
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualOtherWorkOutsideNonPO"/>
		///</summary>
					#endif
					public PathToDemandOtherWorkOutsideLink DemandOtherWorkOutsideID {
						get {
							if (_BasePath._DemandOtherWorkOutsideID == null) {
								_BasePath._DemandOtherWorkOutsideID = new PathToDemandOtherWorkOutsideLink(_BasePath, Schema.T.ActualOtherWorkOutsideNonPO.F.DemandOtherWorkOutsideID);
							}
							return _BasePath._DemandOtherWorkOutsideID;
						}
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualOtherWorkOutsideNonPO"/>
		///</summary>
					#endif
					public PathToVendorLink VendorID {
						get {
							if (_BasePath._VendorID == null) {
								_BasePath._VendorID = new PathToVendorLink(_BasePath, Schema.T.ActualOtherWorkOutsideNonPO.F.VendorID);
							}
							return _BasePath._VendorID;
						}
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualOtherWorkOutsideNonPO"/>
		///</summary>
					#endif
					public PathToField Quantity {
						get {
							if (_BasePath._Quantity == null) {
								_BasePath._Quantity = new PathToField(_BasePath, Schema.T.ActualOtherWorkOutsideNonPO.F.Quantity);
							}
							return _BasePath._Quantity;
						}
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualOtherWorkOutsideNonPO"/>
		///</summary>
					#endif
					public PathToActualOtherWorkOutsideNonPOLink CorrectionID {
						get {
							if (_BasePath._CorrectionID == null) {
								_BasePath._CorrectionID = new PathToActualOtherWorkOutsideNonPOLink(_BasePath, Schema.T.ActualOtherWorkOutsideNonPO.F.CorrectionID);
							}
							return _BasePath._CorrectionID;
						}
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualOtherWorkOutsideNonPO"/>
		///</summary>
					#endif
					public PathToField CorrectedQuantity {
						get {
							if (_BasePath._CorrectedQuantity == null) {
								_BasePath._CorrectedQuantity = new PathToField(_BasePath, Schema.T.ActualOtherWorkOutsideNonPO.F.CorrectedQuantity);
							}
							return _BasePath._CorrectedQuantity;
						}
					}
					#if false
		/// <summary>
		///See <see cref="Schema.T.ActualOtherWorkOutsideNonPO"/>
		///</summary>
					#endif
					public PathToField CorrectedCost {
						get {
							if (_BasePath._CorrectedCost == null) {
								_BasePath._CorrectedCost = new PathToField(_BasePath, Schema.T.ActualOtherWorkOutsideNonPO.F.CorrectedCost);
							}
							return _BasePath._CorrectedCost;
						}
					}
				}
			}
			#endregion PathToActualOtherWorkOutsideNonPORow

			#region PathToActualOtherWorkOutsideNonPOLink
			[Invariant]
			#if false
	/// <summary>
	///Used to point at a row of the <see cref="Schema.T.ActualOtherWorkOutsideNonPO"/> through a linkage.
	///</summary>
			#endif
			public partial  class PathToActualOtherWorkOutsideNonPOLink : DBI_Path{ 
				private LAccessor _L;
				#if false
		/// <summary>
		///<para>Builds the paths to colums in the.</para>
		///<para><see cref="Schema.T.ActualOtherWorkOutsideNonPO"/></para>
		///<para> using a parallel tree structure to <see cref="Schema.T.ActualOtherWorkOutsideNonPO"/> that allows for a single N-ary selection or sorting operation (via <see cref="DBI_Path.N"/>) when reading and sorting from this table.</para>
		///</summary>
				#endif
				public LAccessor L{ 
					get { 
						if (_L == null)             {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				public PathToActualOtherWorkOutsideNonPORow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				public PathToActualOtherWorkOutsideNonPORow PathToReferencedRow {
					get {
						return (PathToActualOtherWorkOutsideNonPORow)base.PathToReferencedRow;
					}
				}
				internal PathToActualOtherWorkOutsideNonPOLink(DBI_PathToRow rootPath, DBI_Column c)
					: base(rootPath, c) {
				}
				protected override	DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathToActualOtherWorkOutsideNonPORow(rootTableSchema, columns);
				}
			}
			#endregion PathToActualOtherWorkOutsideNonPOLink

			#region LinkToActualOtherWorkOutsideNonPO
			#if false
	/// <summary>
	///Used to point from a decomposed link via the <see cref="Schema.T.ActualOtherWorkOutsideNonPO"/> to the row it points at.
	///</summary>
			#endif
			public partial  class LinkToActualOtherWorkOutsideNonPO{ 
				#if false
		/// <summary>
		///See <see cref="Schema.T.ActualOtherWorkOutsideNonPO"/>
		///</summary>
				#endif
				public readonly	PathToActualOtherWorkOutsideNonPORow Id;
			#if false
		/// <summary>
		///Create a record path referencing the row for the specified externally referenced <paramref name="referencing_path"/>.
		///</summary>
			#endif
				public LinkToActualOtherWorkOutsideNonPO(DBI_Path referencing_path) {
					Id = new PathToActualOtherWorkOutsideNonPORow(referencing_path.PathThroughLinkage(Schema.T.ActualOtherWorkOutsideNonPO.F.Id));
				}
			}
			#endregion LinkToActualOtherWorkOutsideNonPO
		}
		#endregion PathClass
	}
	#endregion dsMB
}
#pragma warning restore 1591
