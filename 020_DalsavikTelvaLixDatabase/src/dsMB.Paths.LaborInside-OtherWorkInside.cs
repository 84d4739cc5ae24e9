namespace Dalsavik.TelvaLix.Database {
	// For XMLSerializable classes
	using System.Xml.Serialization;

	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
		public partial class PathClass {
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToLaborInsideRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				private dsMB.PathClass.PathToLaborInsideRow.FAccessor _F;
				private dsMB.PathClass.PathToField _Id;
				private dsMB.PathClass.PathToField _Code;
				private dsMB.PathClass.PathToEmployeeLink _EmployeeID;
				private dsMB.PathClass.PathToTradeLink _TradeID;
				private dsMB.PathClass.PathToField _Hidden;
				private dsMB.PathClass.PathToField _Desc;
				private dsMB.PathClass.PathToField _Comment;
				private dsMB.PathClass.PathToCostCenterLink _CostCenterID;
				private dsMB.PathClass.PathToField _Cost;
				public dsMB.PathClass.PathToLaborInsideRow.FAccessor F {
					get {
						if (_F == null) {
							_F = new dsMB.PathClass.PathToLaborInsideRow.FAccessor(this);
						}
						return _F;
					}
				}
				internal PathToLaborInsideRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {}
				internal PathToLaborInsideRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {}
				internal PathToLaborInsideRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {}
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
						private readonly dsMB.PathClass.PathToLaborInsideRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToLaborInsideRow basePath) {
							this._BasePath = basePath;
					}
					public dsMB.PathClass.PathToField Id {
						get {
							if (this._BasePath._Id == null) {
								this._BasePath._Id = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.LaborInside.F.Id);
							}
							return this._BasePath._Id;
						}
					}
					public dsMB.PathClass.PathToField Code {
						get {
							if (this._BasePath._Code == null) {
								this._BasePath._Code = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.LaborInside.F.Code);
							}
							return this._BasePath._Code;
						}
					}
					public dsMB.PathClass.PathToEmployeeLink EmployeeID {
						get {
							if (this._BasePath._EmployeeID == null) {
								this._BasePath._EmployeeID = new dsMB.PathClass.PathToEmployeeLink(this._BasePath, dsMB.Schema.T.LaborInside.F.EmployeeID);
							}
							return this._BasePath._EmployeeID;
						}
					}
					public dsMB.PathClass.PathToTradeLink TradeID {
						get {
							if (this._BasePath._TradeID == null) {
								this._BasePath._TradeID = new dsMB.PathClass.PathToTradeLink(this._BasePath, dsMB.Schema.T.LaborInside.F.TradeID);
							}
							return this._BasePath._TradeID;
						}
					}
					public dsMB.PathClass.PathToField Hidden {
						get {
							if (this._BasePath._Hidden == null) {
								this._BasePath._Hidden = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.LaborInside.F.Hidden);
							}
							return this._BasePath._Hidden;
						}
					}
					public dsMB.PathClass.PathToField Desc {
						get {
							if (this._BasePath._Desc == null) {
								this._BasePath._Desc = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.LaborInside.F.Desc);
							}
							return this._BasePath._Desc;
						}
					}
					public dsMB.PathClass.PathToField Comment {
						get {
							if (this._BasePath._Comment == null) {
								this._BasePath._Comment = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.LaborInside.F.Comment);
							}
							return this._BasePath._Comment;
						}
					}
					public dsMB.PathClass.PathToCostCenterLink CostCenterID {
						get {
							if (this._BasePath._CostCenterID == null) {
								this._BasePath._CostCenterID = new dsMB.PathClass.PathToCostCenterLink(this._BasePath, dsMB.Schema.T.LaborInside.F.CostCenterID);
							}
							return this._BasePath._CostCenterID;
						}
					}
					public dsMB.PathClass.PathToField Cost {
						get {
							if (this._BasePath._Cost == null) {
								this._BasePath._Cost = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.LaborInside.F.Cost);
							}
							return this._BasePath._Cost;
						}
					}
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToLaborInsideLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				private dsMB.PathClass.LAccessor _L;
				public dsMB.PathClass.LAccessor L {
					get {
						if (_L == null) {
							_L = new dsMB.PathClass.LAccessor(this);
						}
						return _L;
					}
				}
				public  dsMB.PathClass.PathToLaborInsideRow.FAccessor F {
					get {
						return this.PathToReferencedRow.F;
					}
				}
				public  dsMB.PathClass.PathToLaborInsideRow PathToReferencedRow {
					get {return (dsMB.PathClass.PathToLaborInsideRow) base.PathToReferencedRow;}
				}
				internal PathToLaborInsideLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {}
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToLaborInsideRow(rootTableSchema, columns);
				}
			}
			public class LinkToLaborInside {
				public readonly dsMB.PathClass.PathToLaborInsideRow Id;
				public LinkToLaborInside(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					this.Id = new dsMB.PathClass.PathToLaborInsideRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.LaborInside.F.Id));
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToLaborOutsideRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				private dsMB.PathClass.PathToLaborOutsideRow.FAccessor _F;
				private dsMB.PathClass.PathToField _Id;
				private dsMB.PathClass.PathToField _Code;
				private dsMB.PathClass.PathToVendorLink _VendorID;
				private dsMB.PathClass.PathToTradeLink _TradeID;
				private dsMB.PathClass.PathToField _Hidden;
				private dsMB.PathClass.PathToField _Desc;
				private dsMB.PathClass.PathToField _Comment;
				private dsMB.PathClass.PathToField _Cost;
				private dsMB.PathClass.PathToField _PurchaseOrderText;
				public dsMB.PathClass.PathToLaborOutsideRow.FAccessor F {
					get {
						if (_F == null) {
							_F = new dsMB.PathClass.PathToLaborOutsideRow.FAccessor(this);
						}
						return _F;
					}
				}
				internal PathToLaborOutsideRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {}
				internal PathToLaborOutsideRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {}
				internal PathToLaborOutsideRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {}
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
						private readonly dsMB.PathClass.PathToLaborOutsideRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToLaborOutsideRow basePath) {
							this._BasePath = basePath;
					}
					public dsMB.PathClass.PathToField Id {
						get {
							if (this._BasePath._Id == null) {
								this._BasePath._Id = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.LaborOutside.F.Id);
							}
							return this._BasePath._Id;
						}
					}
					public dsMB.PathClass.PathToField Code {
						get {
							if (this._BasePath._Code == null) {
								this._BasePath._Code = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.LaborOutside.F.Code);
							}
							return this._BasePath._Code;
						}
					}
					public dsMB.PathClass.PathToVendorLink VendorID {
						get {
							if (this._BasePath._VendorID == null) {
								this._BasePath._VendorID = new dsMB.PathClass.PathToVendorLink(this._BasePath, dsMB.Schema.T.LaborOutside.F.VendorID);
							}
							return this._BasePath._VendorID;
						}
					}
					public dsMB.PathClass.PathToTradeLink TradeID {
						get {
							if (this._BasePath._TradeID == null) {
								this._BasePath._TradeID = new dsMB.PathClass.PathToTradeLink(this._BasePath, dsMB.Schema.T.LaborOutside.F.TradeID);
							}
							return this._BasePath._TradeID;
						}
					}
					public dsMB.PathClass.PathToField Hidden {
						get {
							if (this._BasePath._Hidden == null) {
								this._BasePath._Hidden = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.LaborOutside.F.Hidden);
							}
							return this._BasePath._Hidden;
						}
					}
					public dsMB.PathClass.PathToField Desc {
						get {
							if (this._BasePath._Desc == null) {
								this._BasePath._Desc = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.LaborOutside.F.Desc);
							}
							return this._BasePath._Desc;
						}
					}
					public dsMB.PathClass.PathToField Comment {
						get {
							if (this._BasePath._Comment == null) {
								this._BasePath._Comment = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.LaborOutside.F.Comment);
							}
							return this._BasePath._Comment;
						}
					}
					public dsMB.PathClass.PathToField Cost {
						get {
							if (this._BasePath._Cost == null) {
								this._BasePath._Cost = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.LaborOutside.F.Cost);
							}
							return this._BasePath._Cost;
						}
					}
					public dsMB.PathClass.PathToField PurchaseOrderText {
						get {
							if (this._BasePath._PurchaseOrderText == null) {
								this._BasePath._PurchaseOrderText = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.LaborOutside.F.PurchaseOrderText);
							}
							return this._BasePath._PurchaseOrderText;
						}
					}
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToLaborOutsideLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				private dsMB.PathClass.LAccessor _L;
				public dsMB.PathClass.LAccessor L {
					get {
						if (_L == null) {
							_L = new dsMB.PathClass.LAccessor(this);
						}
						return _L;
					}
				}
				public  dsMB.PathClass.PathToLaborOutsideRow.FAccessor F {
					get {
						return this.PathToReferencedRow.F;
					}
				}
				public  dsMB.PathClass.PathToLaborOutsideRow PathToReferencedRow {
					get {return (dsMB.PathClass.PathToLaborOutsideRow) base.PathToReferencedRow;}
				}
				internal PathToLaborOutsideLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {}
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToLaborOutsideRow(rootTableSchema, columns);
				}
			}
			public class LinkToLaborOutside {
				public readonly dsMB.PathClass.PathToLaborOutsideRow Id;
				public LinkToLaborOutside(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					this.Id = new dsMB.PathClass.PathToLaborOutsideRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.LaborOutside.F.Id));
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToMiscellaneousRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				private dsMB.PathClass.PathToMiscellaneousRow.FAccessor _F;
				private dsMB.PathClass.PathToField _Id;
				private dsMB.PathClass.PathToField _Code;
				private dsMB.PathClass.PathToField _Hidden;
				private dsMB.PathClass.PathToField _Desc;
				private dsMB.PathClass.PathToField _Comment;
				private dsMB.PathClass.PathToField _PurchaseOrderText;
				private dsMB.PathClass.PathToCostCenterLink _CostCenterID;
				private dsMB.PathClass.PathToField _Cost;
				public dsMB.PathClass.PathToMiscellaneousRow.FAccessor F {
					get {
						if (_F == null) {
							_F = new dsMB.PathClass.PathToMiscellaneousRow.FAccessor(this);
						}
						return _F;
					}
				}
				internal PathToMiscellaneousRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {}
				internal PathToMiscellaneousRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {}
				internal PathToMiscellaneousRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {}
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
						private readonly dsMB.PathClass.PathToMiscellaneousRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToMiscellaneousRow basePath) {
							this._BasePath = basePath;
					}
					public dsMB.PathClass.PathToField Id {
						get {
							if (this._BasePath._Id == null) {
								this._BasePath._Id = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.Miscellaneous.F.Id);
							}
							return this._BasePath._Id;
						}
					}
					public dsMB.PathClass.PathToField Code {
						get {
							if (this._BasePath._Code == null) {
								this._BasePath._Code = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.Miscellaneous.F.Code);
							}
							return this._BasePath._Code;
						}
					}
					public dsMB.PathClass.PathToField Hidden {
						get {
							if (this._BasePath._Hidden == null) {
								this._BasePath._Hidden = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.Miscellaneous.F.Hidden);
							}
							return this._BasePath._Hidden;
						}
					}
					public dsMB.PathClass.PathToField Desc {
						get {
							if (this._BasePath._Desc == null) {
								this._BasePath._Desc = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.Miscellaneous.F.Desc);
							}
							return this._BasePath._Desc;
						}
					}
					public dsMB.PathClass.PathToField Comment {
						get {
							if (this._BasePath._Comment == null) {
								this._BasePath._Comment = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.Miscellaneous.F.Comment);
							}
							return this._BasePath._Comment;
						}
					}
					public dsMB.PathClass.PathToField PurchaseOrderText {
						get {
							if (this._BasePath._PurchaseOrderText == null) {
								this._BasePath._PurchaseOrderText = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.Miscellaneous.F.PurchaseOrderText);
							}
							return this._BasePath._PurchaseOrderText;
						}
					}
					public dsMB.PathClass.PathToCostCenterLink CostCenterID {
						get {
							if (this._BasePath._CostCenterID == null) {
								this._BasePath._CostCenterID = new dsMB.PathClass.PathToCostCenterLink(this._BasePath, dsMB.Schema.T.Miscellaneous.F.CostCenterID);
							}
							return this._BasePath._CostCenterID;
						}
					}
					public dsMB.PathClass.PathToField Cost {
						get {
							if (this._BasePath._Cost == null) {
								this._BasePath._Cost = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.Miscellaneous.F.Cost);
							}
							return this._BasePath._Cost;
						}
					}
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToMiscellaneousLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				private dsMB.PathClass.LAccessor _L;
				public dsMB.PathClass.LAccessor L {
					get {
						if (_L == null) {
							_L = new dsMB.PathClass.LAccessor(this);
						}
						return _L;
					}
				}
				public  dsMB.PathClass.PathToMiscellaneousRow.FAccessor F {
					get {
						return this.PathToReferencedRow.F;
					}
				}
				public  dsMB.PathClass.PathToMiscellaneousRow PathToReferencedRow {
					get {return (dsMB.PathClass.PathToMiscellaneousRow) base.PathToReferencedRow;}
				}
				internal PathToMiscellaneousLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {}
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToMiscellaneousRow(rootTableSchema, columns);
				}
			}
			public class LinkToMiscellaneous {
				public readonly dsMB.PathClass.PathToMiscellaneousRow Id;
				public LinkToMiscellaneous(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					this.Id = new dsMB.PathClass.PathToMiscellaneousRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.Miscellaneous.F.Id));
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToMiscellaneousWorkOrderCostRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				private dsMB.PathClass.PathToMiscellaneousWorkOrderCostRow.FAccessor _F;
				private dsMB.PathClass.PathToField _Id;
				private dsMB.PathClass.PathToField _Code;
				private dsMB.PathClass.PathToField _Hidden;
				private dsMB.PathClass.PathToField _Desc;
				private dsMB.PathClass.PathToField _Comment;
				private dsMB.PathClass.PathToField _Cost;
				private dsMB.PathClass.PathToCostCenterLink _CostCenterID;
				public dsMB.PathClass.PathToMiscellaneousWorkOrderCostRow.FAccessor F {
					get {
						if (_F == null) {
							_F = new dsMB.PathClass.PathToMiscellaneousWorkOrderCostRow.FAccessor(this);
						}
						return _F;
					}
				}
				internal PathToMiscellaneousWorkOrderCostRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {}
				internal PathToMiscellaneousWorkOrderCostRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {}
				internal PathToMiscellaneousWorkOrderCostRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {}
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
						private readonly dsMB.PathClass.PathToMiscellaneousWorkOrderCostRow _BasePath;
					public FAccessor(dsMB.PathClass.PathToMiscellaneousWorkOrderCostRow basePath) {
							this._BasePath = basePath;
					}
					public dsMB.PathClass.PathToField Id {
						get {
							if (this._BasePath._Id == null) {
								this._BasePath._Id = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.MiscellaneousWorkOrderCost.F.Id);
							}
							return this._BasePath._Id;
						}
					}
					public dsMB.PathClass.PathToField Code {
						get {
							if (this._BasePath._Code == null) {
								this._BasePath._Code = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.MiscellaneousWorkOrderCost.F.Code);
							}
							return this._BasePath._Code;
						}
					}
					public dsMB.PathClass.PathToField Hidden {
						get {
							if (this._BasePath._Hidden == null) {
								this._BasePath._Hidden = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.MiscellaneousWorkOrderCost.F.Hidden);
							}
							return this._BasePath._Hidden;
						}
					}
					public dsMB.PathClass.PathToField Desc {
						get {
							if (this._BasePath._Desc == null) {
								this._BasePath._Desc = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.MiscellaneousWorkOrderCost.F.Desc);
							}
							return this._BasePath._Desc;
						}
					}
					public dsMB.PathClass.PathToField Comment {
						get {
							if (this._BasePath._Comment == null) {
								this._BasePath._Comment = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.MiscellaneousWorkOrderCost.F.Comment);
							}
							return this._BasePath._Comment;
						}
					}
					public dsMB.PathClass.PathToField Cost {
						get {
							if (this._BasePath._Cost == null) {
								this._BasePath._Cost = new dsMB.PathClass.PathToField(this._BasePath, dsMB.Schema.T.MiscellaneousWorkOrderCost.F.Cost);
							}
							return this._BasePath._Cost;
						}
					}
					public dsMB.PathClass.PathToCostCenterLink CostCenterID {
						get {
							if (this._BasePath._CostCenterID == null) {
								this._BasePath._CostCenterID = new dsMB.PathClass.PathToCostCenterLink(this._BasePath, dsMB.Schema.T.MiscellaneousWorkOrderCost.F.CostCenterID);
							}
							return this._BasePath._CostCenterID;
						}
					}
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToMiscellaneousWorkOrderCostLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				private dsMB.PathClass.LAccessor _L;
				public dsMB.PathClass.LAccessor L {
					get {
						if (_L == null) {
							_L = new dsMB.PathClass.LAccessor(this);
						}
						return _L;
					}
				}
				public  dsMB.PathClass.PathToMiscellaneousWorkOrderCostRow.FAccessor F {
					get {
						return this.PathToReferencedRow.F;
					}
				}
				public  dsMB.PathClass.PathToMiscellaneousWorkOrderCostRow PathToReferencedRow {
					get {return (dsMB.PathClass.PathToMiscellaneousWorkOrderCostRow) base.PathToReferencedRow;}
				}
				internal PathToMiscellaneousWorkOrderCostLink(Dalsavik.Libraries.DBILibrary.DBI_PathToRow rootPath, Dalsavik.Libraries.DBILibrary.DBI_Column c) : base(rootPath, c) {}
				protected override Dalsavik.Libraries.DBILibrary.DBI_PathToRow NewPathToRow(Dalsavik.Libraries.DBILibrary.DBI_Table rootTableSchema, Dalsavik.Libraries.DBILibrary.DBI_Column[] columns) {
					return new PathToMiscellaneousWorkOrderCostRow(rootTableSchema, columns);
				}
			}
			public class LinkToMiscellaneousWorkOrderCost {
				public readonly dsMB.PathClass.PathToMiscellaneousWorkOrderCostRow Id;
				public LinkToMiscellaneousWorkOrderCost(Dalsavik.Libraries.DBILibrary.DBI_Path referencing_path) {
					this.Id = new dsMB.PathClass.PathToMiscellaneousWorkOrderCostRow(referencing_path.PathThroughLinkage(dsMB.Schema.T.MiscellaneousWorkOrderCost.F.Id));
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public partial class PathToOtherWorkInsideRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				private dsMB.PathClass.PathToOtherWorkInsideRow.FAccessor _F;
				private dsMB.PathClass.PathToField _Id;
				private dsMB.PathClass.PathToField _Code;
				private dsMB.PathClass.PathToEmployeeLink _EmployeeID;
				private dsMB.PathClass.PathToTradeLink _TradeID;
				private dsMB.PathClass.PathToField _Hidden;
				private dsMB.PathClass.PathToField _Desc;
				private dsMB.PathClass.PathToField _Comment;
				private dsMB.PathClass.PathToCostCenterLink _CostCenterID;
				private dsMB.PathClass.PathToField _Cost;
				public dsMB.PathClass.PathToOtherWorkInsideRow.FAccessor F {
					get {
						if (_F == null) {
							_F = new dsMB.PathClass.PathToOtherWorkInsideRow.FAccessor(this);
						}
						return _F;
					}
				}
				internal PathToOtherWorkInsideRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {}
				internal PathToOtherWorkInsideRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {}
				internal PathToOtherWorkInsideRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {}
			}
		}
	}
}
