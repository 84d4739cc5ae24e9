namespace Dalsavik.TelvaLix.Database {
	using DBI = Dalsavik.Libraries.DBILibrary;
	using Db = Dalsavik.Libraries.DBAccess;
	/// <summary>
	/// The utility class used to reference the tables and columns of the DataSet <see cref="dsMB"/>.
	/// </summary>
	public partial class dsMB : Db.XAFDataSet {
		/// <summary>
		/// A class providing building blocks for constructing paths starting from <see cref="dsMB"/>.
		/// </summary>
		public partial class PathClass {
			/// <summary>
			/// A class providing building blocks for constructing paths starting from <see cref="dsMB.Types.ItemLocationAndContainersRow"/>.
			/// </summary>
			new public partial class PathToItemLocationAndContainersRow : DBI.DBI_PathToRow {
				/// <summary>
				/// A class providing access to fields and links indexed by name.
				/// </summary>
				public partial class FAccessor {
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField Id {
						get {
							// The path is created on first read and stored on the base row path
							// rather than on this accessor. Every later read, through any accessor
							// for the same base path, gets the same instance.
							if (_BasePath._Id == null) {
								// The column comes from the ItemLocationAndContainers schema.
								// Pairing it with a column from another table would build a path
								// whose field does not belong to the row being extended.
								_BasePath._Id = new PathToField(_BasePath, Schema.T.ItemLocationAndContainers.F.Id)
;
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToLocationDerivationsAndItemLocationsLink"/> for the named link by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToLocationDerivationsAndItemLocationsLink FilterID {
						get {
							// FilterID and DisplayID have the same link type but separate cache
							// fields. Each column keeps its own path, so the two are never
							// interchangeable even though their types match.
							if (_BasePath._FilterID == null) {
								// The link is built from the base path and the FilterID column.
								// That column's linkage must not be null, as the link constructor
								// requires.
								_BasePath._FilterID = new PathToLocationDerivationsAndItemLocationsLink(_BasePath, Schema.T.ItemLocationAndContainers.F.FilterID)
;
							}
							return _BasePath._FilterID;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToLocationDerivationsAndItemLocationsLink"/> for the named link by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToLocationDerivationsAndItemLocationsLink DisplayID {
						get {
							if (_BasePath._DisplayID == null) {
								// This follows the same rule as FilterID, built on the DisplayID
								// column. Storing it in _FilterID instead would make both
								// properties return the FilterID path.
								_BasePath._DisplayID = new PathToLocationDerivationsAndItemLocationsLink(_BasePath, Schema.T.ItemLocationAndContainers.F.DisplayID)
;
							}
							return _BasePath._DisplayID;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField IsPrimary {
						get {
							if (_BasePath._IsPrimary == null) {
								// IsPrimary is a plain field of this row, not a link, so it is
								// wrapped in a PathToField and cannot be extended further.
								_BasePath._IsPrimary = new PathToField(_BasePath, Schema.T.ItemLocationAndContainers.F.IsPrimary)
;
							}
							return _BasePath._IsPrimary;
						}
					}
				};
			};
			/// <summary>
			/// A class providing building blocks for constructing paths starting from <see cref="dsMB.Types.ItemLocationAndContainersLink"/>.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToItemLocationAndContainersLink : DBI.DBI_Path {
				/// <summary>
				/// This stays null until L is first read. A link path that is never indexed through
				/// L never allocates an LAccessor.
				/// </summary>
				LAccessor _L;
				/// <summary>
				/// Access an object that allows deriving paths similar to this <see cref="PathToItemLocationAndContainersLink"/> by extending the referenced link.
				/// </summary>
				new public LAccessor L {
					get {
						// The LAccessor is made once per link path and then reused. Repeated reads
						// of L return the same object.
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// Access an object that provides access to fields and links of <see cref="PathToReferencedRow"/> indexed by name.
				/// </summary>
				new public PathToItemLocationAndContainersRow.FAccessor F {
					get {
						// This delegates to the referenced row's F. Field paths reached through a
						// link share the row path's cache instead of keeping their own, so the
						// same field through the same link is one object.
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Access the leaf <see cref="DBI_PathToRow"/> referenced by this <see cref="PathToItemLocationAndContainersLink"/>.
				/// </summary>
				new public PathToItemLocationAndContainersRow PathToReferencedRow {
					get {
						// The cast holds because the base creates the referenced row through
						// NewPathToRow, and this class overrides that method to return a
						// PathToItemLocationAndContainersRow.
						return (PathToItemLocationAndContainersRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// The constructor supplies a default value (<see cref="_L"/>) for the indexer <see cref="L"/> and invokes the base class constructor.
				/// </summary>
				/// <param name="rootPath">The path of <see cref="Libraries.DBILibrary.DBI_Path.PathToExistingRow"/>.</param>
				/// <param name="c">The linkage to extend with <see cref="Libraries.DBILibrary.DBI_PathToRow.PathThroughLinkage"/>. <paramref name="c"/>.<see cref="Libraries.DBILibrary.DBI_Column.Linkage">Linkage</see> must not be null.</param>
				internal PathToItemLocationAndContainersLink(DBI.DBI_PathToRow rootPath, DBI.DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// This function is used for <see cref="Libraries.DBILibrary.DBI_Path.L">L</see> indexing and only expected to be called when <c>this</c> has NULL values for those referenced fields that are part of the QuerySelect linkage.
				/// </summary>
				/// <param name="rootTableSchema">The table of <see cref="Libraries.DBILibrary.DBI_Path.PathToExistingRow"/>.<see cref="Libraries.DBILibrary.DBI_PathToRow.RowTable">RowTable</see>.</param>
				/// <param name="columns">The set of columns in the row pathed to by extending <see cref="Libraries.DBILibrary.DBI_Path.PathToExistingRow"/>.</param>
				/// <returns>A <see cref="PathToItemLocationAndContainersRow"/>.</returns>
				protected override DBI.DBI_PathToRow NewPathToRow(DBI.DBI_Table rootTableSchema, DBI.DBI_Column[] columns) {
					// This must return this table's row path type. The PathToReferencedRow getter
					// casts the base result to this type and would throw on any other.
					return new PathToItemLocationAndContainersRow(rootTableSchema, columns)
;
				}
			};
			/// <summary>
			/// A collection of <see cref="DBI.DBI_PathTo"/> instances referenced by the linkages in <see cref="dsMB.Types.ItemLocationAndContainersLink"/>.
			/// </summary>
			public class LinkToItemLocationAndContainers {
				/// <summary>
				/// Initialize <see cref="Id"/>.
				/// </summary>
				public LinkToItemLocationAndContainers(DBI.DBI_Path referencing_path) {
					// Id is computed once, eagerly, in the constructor. It is readonly, so it
					// always reflects the referencing path given here. A different referencing
					// path needs a new LinkToItemLocationAndContainers.
					Id = new PathToItemLocationAndContainersRow(referencing_path.PathThroughLinkage(Schema.T.ItemLocationAndContainers.F.Id))
;
				}
				/// <summary>
				/// The path member <see cref="dsMB.Types.ItemLocationAndContainersLink.Id"/> extended with any new paths on top of the QuerySelect linkage defined by <see cref="PathThroughLink"/>.
				/// </summary>
				public readonly PathToItemLocationAndContainersRow Id;
			};
			/// <summary>
			/// A class providing building blocks for constructing paths starting from <see cref="dsMB.Types.PurchaseOrderTemplateRow"/>.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			new public class PathToPurchaseOrderTemplateRow : DBI.DBI_PathToRow {
				/// <summary>
				/// A class providing access to fields and links indexed by name.
				/// </summary>
				new public FAccessor F {
					get {
						// The accessor is created on first use and kept, so every caller of F on
						// this row path works against the same field cache.
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// The fields below cache the paths handed out by FAccessor. Each starts null and
				/// is set at most once by its getter. FAccessor, as a nested class, writes them
				/// directly.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				PathToField _Code;
				PathToField _Hidden;
				PathToField _Desc;
				PathToField _Subject;
				PathToField _Comment;
				PathToField _RequiredByInterval;
				/// <summary>
				/// From here the cached entries are link paths. Each can be extended further
				/// through its own L and F, unlike the PathToField entries.
				/// </summary>
				PathToPurchaseOrderStateLink _PurchaseOrderStateID;
				PathToVendorLink _VendorID;
				PathToLocationLink _ShipToLocationID;
				PathToShippingModeLink _ShippingModeID;
				PathToPaymentTermLink _PaymentTermID;
				PathToPurchaseOrderCategoryLink _PurchaseOrderCategoryID;
				PathToProjectLink _ProjectID;
				PathToField _CommentToVendor;
				PathToField _SelectPrintFlag;
				/// <summary>
				/// This constructor is the one NewPathToRow uses, taking the table and the column
				/// set of the row reached through a link.
				/// </summary>
				internal PathToPurchaseOrderTemplateRow(DBI.DBI_Table t, DBI.DBI_Column[] cols) : base(t, cols) {
				}
				/// <summary>
				/// This constructor starts a path at the table itself.
				/// </summary>
				internal PathToPurchaseOrderTemplateRow(DBI.DBI_Table t) : base(t) {
				}
				/// <summary>
				/// This constructor wraps an existing row path, as the LinkTo classes do with the
				/// result of PathThroughLinkage.
				/// </summary>
				internal PathToPurchaseOrderTemplateRow(DBI.DBI_PathToRow p) : base(p) {
				}
				/// <summary>
				/// A class providing access to fields and links indexed by name.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				new public class FAccessor {
					public FAccessor(PathToPurchaseOrderTemplateRow basePath) {
						// The accessor keeps no state of its own. All caching goes through this
						// base path, so two accessors on one path share results.
						_BasePath = basePath;
					}
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								// Id is a plain field here, not a link. Each table's accessor uses
								// its own table's Id column from the schema.
								_BasePath._Id = new PathToField(_BasePath, Schema.T.PurchaseOrderTemplate.F.Id)
;
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField Code {
						get {
							if (_BasePath._Code == null) {
								_BasePath._Code = new PathToField(_BasePath, Schema.T.PurchaseOrderTemplate.F.Code)
;
							}
							return _BasePath._Code;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField Hidden {
						get {
							if (_BasePath._Hidden == null) {
								_BasePath._Hidden = new PathToField(_BasePath, Schema.T.PurchaseOrderTemplate.F.Hidden)
;
							}
							return _BasePath._Hidden;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField Desc {
						get {
							if (_BasePath._Desc == null) {
								_BasePath._Desc = new PathToField(_BasePath, Schema.T.PurchaseOrderTemplate.F.Desc)
;
							}
							return _BasePath._Desc;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField Subject {
						get {
							if (_BasePath._Subject == null) {
								_BasePath._Subject = new PathToField(_BasePath, Schema.T.PurchaseOrderTemplate.F.Subject)
;
							}
							return _BasePath._Subject;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField Comment {
						get {
							if (_BasePath._Comment == null) {
								_BasePath._Comment = new PathToField(_BasePath, Schema.T.PurchaseOrderTemplate.F.Comment)
;
							}
							return _BasePath._Comment;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField RequiredByInterval {
						get {
							if (_BasePath._RequiredByInterval == null) {
								// RequiredByInterval is a plain field and gets no link type, so it
								// cannot be extended further.
								_BasePath._RequiredByInterval = new PathToField(_BasePath, Schema.T.PurchaseOrderTemplate.F.RequiredByInterval)
;
							}
							return _BasePath._RequiredByInterval;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToPurchaseOrderStateLink"/> for the named link by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToPurchaseOrderStateLink PurchaseOrderStateID {
						get {
							if (_BasePath._PurchaseOrderStateID == null) {
								// Each link getter pairs a typed link path with its foreign-key
								// column on this table. The link class chosen decides which row
								// type its F and L lead to.
								_BasePath._PurchaseOrderStateID = new PathToPurchaseOrderStateLink(_BasePath, Schema.T.PurchaseOrderTemplate.F.PurchaseOrderStateID)
;
							}
							return _BasePath._PurchaseOrderStateID;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToVendorLink"/> for the named link by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToVendorLink VendorID {
						get {
							if (_BasePath._VendorID == null) {
								_BasePath._VendorID = new PathToVendorLink(_BasePath, Schema.T.PurchaseOrderTemplate.F.VendorID)
;
							}
							return _BasePath._VendorID;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToLocationLink"/> for the named link by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToLocationLink ShipToLocationID {
						get {
							if (_BasePath._ShipToLocationID == null) {
								// ShipToLocationID is typed as a general location link, not an
								// item-location link. Paths through it reach location fields.
								_BasePath._ShipToLocationID = new PathToLocationLink(_BasePath, Schema.T.PurchaseOrderTemplate.F.ShipToLocationID)
;
							}
							return _BasePath._ShipToLocationID;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToShippingModeLink"/> for the named link by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToShippingModeLink ShippingModeID {
						get {
							if (_BasePath._ShippingModeID == null) {
								// A path built here leads to PathToShippingModeRow. Its fields
								// then come from that row's own cache, not from this template row.
								_BasePath._ShippingModeID = new PathToShippingModeLink(_BasePath, Schema.T.PurchaseOrderTemplate.F.ShippingModeID)
;
							}
							return _BasePath._ShippingModeID;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToPaymentTermLink"/> for the named link by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToPaymentTermLink PaymentTermID {
						get {
							if (_BasePath._PaymentTermID == null) {
								// A path built here leads to PathToPaymentTermRow, so its F gives
								// the payment term accessor.
								_BasePath._PaymentTermID = new PathToPaymentTermLink(_BasePath, Schema.T.PurchaseOrderTemplate.F.PaymentTermID)
;
							}
							return _BasePath._PaymentTermID;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToPurchaseOrderCategoryLink"/> for the named link by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToPurchaseOrderCategoryLink PurchaseOrderCategoryID {
						get {
							if (_BasePath._PurchaseOrderCategoryID == null) {
								// A path built here leads to PathToPurchaseOrderCategoryRow.
								_BasePath._PurchaseOrderCategoryID = new PathToPurchaseOrderCategoryLink(_BasePath, Schema.T.PurchaseOrderTemplate.F.PurchaseOrderCategoryID)
;
							}
							return _BasePath._PurchaseOrderCategoryID;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToProjectLink"/> for the named link by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToProjectLink ProjectID {
						get {
							if (_BasePath._ProjectID == null) {
								_BasePath._ProjectID = new PathToProjectLink(_BasePath, Schema.T.PurchaseOrderTemplate.F.ProjectID)
;
							}
							return _BasePath._ProjectID;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField CommentToVendor {
						get {
							if (_BasePath._CommentToVendor == null) {
								// CommentToVendor is a separate column from Comment and has its
								// own cache field. Mixing them up would return the wrong column's
								// path.
								_BasePath._CommentToVendor = new PathToField(_BasePath, Schema.T.PurchaseOrderTemplate.F.CommentToVendor)
;
							}
							return _BasePath._CommentToVendor;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField SelectPrintFlag {
						get {
							if (_BasePath._SelectPrintFlag == null) {
								// SelectPrintFlag is a plain field, cached like the others.
								_BasePath._SelectPrintFlag = new PathToField(_BasePath, Schema.T.PurchaseOrderTemplate.F.SelectPrintFlag)
;
							}
							return _BasePath._SelectPrintFlag;
						}
					}
					/// <summary>
					/// Construct a <see cref="FAccessor"/> to provide convenient indexing for the named fields and links on the given <paramref name="basePath"/>.
					/// </summary>
					/// <param name="basePath">The <see cref="PathToPurchaseOrderTemplateRow"/> to index into.</param>
					readonly dsMB.PathClass.PathToPurchaseOrderTemplateRow _BasePath;
				};
			};
			/// <summary>
			/// A class providing building blocks for constructing paths starting from <see cref="dsMB.Types.PurchaseOrderTemplateLink"/>.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToPurchaseOrderTemplateLink : DBI.DBI_Path {
				LAccessor _L;
				/// <summary>
				/// Access an object that allows deriving paths similar to this <see cref="PathToPurchaseOrderTemplateLink"/> by extending the referenced link.
				/// </summary>
				new public LAccessor L {
					get {
						// L is created once per link path and reused on later reads.
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// Access an object that provides access to fields and links of <see cref="PathToReferencedRow"/> indexed by name.
				/// </summary>
				new public PathToPurchaseOrderTemplateRow.FAccessor F {
					get {
						// Field access through the template link resolves to the referenced row's
						// accessor and cache.
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Access the leaf <see cref="DBI_PathToRow"/> referenced by this <see cref="PathToPurchaseOrderTemplateLink"/>.
				/// </summary>
				new public PathToPurchaseOrderTemplateRow PathToReferencedRow {
					get {
						// The cast relies on NewPathToRow below returning
						// PathToPurchaseOrderTemplateRow.
						return (PathToPurchaseOrderTemplateRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// The constructor supplies a default value (<see cref="_L"/>) for the indexer <see cref="L"/> and invokes the base class constructor.
				/// </summary>
				/// <param name="rootPath">The path of <see cref="Libraries.DBILibrary.DBI_Path.PathToExistingRow"/>.</param>
				/// <param name="c">The linkage to extend with <see cref="Libraries.DBILibrary.DBI_PathToRow.PathThroughLinkage"/>. <paramref name="c"/>.<see cref="Libraries.DBILibrary.DBI_Column.Linkage">Linkage</see> must not be null.</param>
				internal PathToPurchaseOrderTemplateLink(DBI.DBI_PathToRow rootPath, DBI.DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// This function is used for <see cref="Libraries.DBILibrary.DBI_Path.L">L</see> indexing and only expected to be called when <c>this</c> has NULL values for those referenced fields that are part of the QuerySelect linkage.
				/// </summary>
				/// <param name="rootTableSchema">The table of <see cref="Libraries.DBILibrary.DBI_Path.PathToExistingRow"/>.<see cref="Libraries.DBILibrary.DBI_PathToRow.RowTable">RowTable</see>.</param>
				/// <param name="columns">The set of columns in the row pathed to by extending <see cref="Libraries.DBILibrary.DBI_Path.PathToExistingRow"/>.</param>
				/// <returns>A <see cref="PathToPurchaseOrderTemplateRow"/>.</returns>
				protected override DBI.DBI_PathToRow NewPathToRow(DBI.DBI_Table rootTableSchema, DBI.DBI_Column[] columns) {
					// Returning any other row type would make the PathToReferencedRow cast fail.
					return new PathToPurchaseOrderTemplateRow(rootTableSchema, columns)
;
				}
			};
			/// <summary>
			/// A collection of <see cref="DBI.DBI_PathTo"/> instances referenced by the linkages in <see cref="dsMB.Types.PurchaseOrderTemplateLink"/>.
			/// </summary>
			public class LinkToPurchaseOrderTemplate {
				/// <summary>
				/// Initialize <see cref="Id"/>.
				/// </summary>
				public LinkToPurchaseOrderTemplate(DBI.DBI_Path referencing_path) {
					// Id is fixed at construction from the referencing path through the template's
					// Id column.
					Id = new PathToPurchaseOrderTemplateRow(referencing_path.PathThroughLinkage(Schema.T.PurchaseOrderTemplate.F.Id))
;
				}
				/// <summary>
				/// The path member <see cref="dsMB.Types.PurchaseOrderTemplateLink.Id"/> extended with any new paths on top of the QuerySelect linkage defined by <see cref="PathThroughLink"/>.
				/// </summary>
				public readonly PathToPurchaseOrderTemplateRow Id;
			};
			/// <summary>
			/// A class providing building blocks for constructing paths starting from <see cref="dsMB.Types.ShippingModeRow"/>.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			new public class PathToShippingModeRow : DBI.DBI_PathToRow {
				/// <summary>
				/// A class providing access to fields and links indexed by name.
				/// </summary>
				new public FAccessor F {
					get {
						// The accessor is created lazily and shared by all readers of F on this
						// shipping mode row path.
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// These caches start null. They are filled once by the accessor getters below.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				PathToField _Code;
				PathToField _Hidden;
				PathToField _Desc;
				PathToField _Comment;
				/// <summary>
				/// This constructor is used by PathToShippingModeLink.NewPathToRow.
				/// </summary>
				internal PathToShippingModeRow(DBI.DBI_Table t, DBI.DBI_Column[] cols) : base(t, cols) {
				}
				internal PathToShippingModeRow(DBI.DBI_Table t) : base(t) {
				}
				internal PathToShippingModeRow(DBI.DBI_PathToRow p) : base(p) {
				}
				/// <summary>
				/// A class providing access to fields and links indexed by name.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				new public class FAccessor {
					public FAccessor(PathToShippingModeRow basePath) {
						// Caching goes through this base path, so accessors on the same path share
						// results.
						_BasePath = basePath;
					}
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								// Shipping mode columns are all plain fields, and none of them is
								// a link.
								_BasePath._Id = new PathToField(_BasePath, Schema.T.ShippingMode.F.Id)
;
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField Code {
						get {
							if (_BasePath._Code == null) {
								_BasePath._Code = new PathToField(_BasePath, Schema.T.ShippingMode.F.Code)
;
							}
							return _BasePath._Code;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField Hidden {
						get {
							if (_BasePath._Hidden == null) {
								_BasePath._Hidden = new PathToField(_BasePath, Schema.T.ShippingMode.F.Hidden)
;
							}
							return _BasePath._Hidden;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField Desc {
						get {
							if (_BasePath._Desc == null) {
								_BasePath._Desc = new PathToField(_BasePath, Schema.T.ShippingMode.F.Desc)
;
							}
							return _BasePath._Desc;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField Comment {
						get {
							if (_BasePath._Comment == null) {
								_BasePath._Comment = new PathToField(_BasePath, Schema.T.ShippingMode.F.Comment)
;
							}
							return _BasePath._Comment;
						}
					}
					/// <summary>
					/// Construct a <see cref="FAccessor"/> to provide convenient indexing for the named fields and links on the given <paramref name="basePath"/>.
					/// </summary>
					/// <param name="basePath">The <see cref="PathToShippingModeRow"/> to index into.</param>
					readonly dsMB.PathClass.PathToShippingModeRow _BasePath;
				};
			};
			/// <summary>
			/// A class providing building blocks for constructing paths starting from <see cref="dsMB.Types.ShippingModeLink"/>.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToShippingModeLink : DBI.DBI_Path {
				LAccessor _L;
				/// <summary>
				/// Access an object that allows deriving paths similar to this <see cref="PathToShippingModeLink"/> by extending the referenced link.
				/// </summary>
				new public LAccessor L {
					get {
						// Lazy creation means L is built once per link path.
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// Access an object that provides access to fields and links of <see cref="PathToReferencedRow"/> indexed by name.
				/// </summary>
				new public PathToShippingModeRow.FAccessor F {
					get {
						// This shares the referenced row's field cache.
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Access the leaf <see cref="DBI_PathToRow"/> referenced by this <see cref="PathToShippingModeLink"/>.
				/// </summary>
				new public PathToShippingModeRow PathToReferencedRow {
					get {
						// The cast is valid because NewPathToRow below creates
						// PathToShippingModeRow.
						return (PathToShippingModeRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// The constructor supplies a default value (<see cref="_L"/>) for the indexer <see cref="L"/> and invokes the base class constructor.
				/// </summary>
				/// <param name="rootPath">The path of <see cref="Libraries.DBILibrary.DBI_Path.PathToExistingRow"/>.</param>
				/// <param name="c">The linkage to extend with <see cref="Libraries.DBILibrary.DBI_PathToRow.PathThroughLinkage"/>. <paramref name="c"/>.<see cref="Libraries.DBILibrary.DBI_Column.Linkage">Linkage</see> must not be null.</param>
				internal PathToShippingModeLink(DBI.DBI_PathToRow rootPath, DBI.DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// This function is used for <see cref="Libraries.DBILibrary.DBI_Path.L">L</see> indexing and only expected to be called when <c>this</c> has NULL values for those referenced fields that are part of the QuerySelect linkage.
				/// </summary>
				/// <param name="rootTableSchema">The table of <see cref="Libraries.DBILibrary.DBI_Path.PathToExistingRow"/>.<see cref="Libraries.DBILibrary.DBI_PathToRow.RowTable">RowTable</see>.</param>
				/// <param name="columns">The set of columns in the row pathed to by extending <see cref="Libraries.DBILibrary.DBI_Path.PathToExistingRow"/>.</param>
				/// <returns>A <see cref="PathToShippingModeRow"/>.</returns>
				protected override DBI.DBI_PathToRow NewPathToRow(DBI.DBI_Table rootTableSchema, DBI.DBI_Column[] columns) {
					// This must match the type cast in PathToReferencedRow.
					return new PathToShippingModeRow(rootTableSchema, columns)
;
				}
			};
			/// <summary>
			/// A collection of <see cref="DBI.DBI_PathTo"/> instances referenced by the linkages in <see cref="dsMB.Types.ShippingModeLink"/>.
			/// </summary>
			public class LinkToShippingMode {
				/// <summary>
				/// Initialize <see cref="Id"/>.
				/// </summary>
				public LinkToShippingMode(DBI.DBI_Path referencing_path) {
					// Id is computed once, from the referencing path given to the constructor.
					Id = new PathToShippingModeRow(referencing_path.PathThroughLinkage(Schema.T.ShippingMode.F.Id))
;
				}
				/// <summary>
				/// The path member <see cref="dsMB.Types.ShippingModeLink.Id"/> extended with any new paths on top of the QuerySelect linkage defined by <see cref="PathThroughLink"/>.
				/// </summary>
				public readonly PathToShippingModeRow Id;
			};
			/// <summary>
			/// A class providing building blocks for constructing paths starting from <see cref="dsMB.Types.PaymentTermRow"/>.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			new public class PathToPaymentTermRow : DBI.DBI_PathToRow {
				/// <summary>
				/// A class providing access to fields and links indexed by name.
				/// </summary>
				new public FAccessor F {
					get {
						// The accessor is created lazily and shared by all readers of F on this
						// payment term row path.
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// These caches start null. They are filled once by the accessor getters below.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				PathToField _Code;
				PathToField _Hidden;
				PathToField _Desc;
				PathToField _Comment;
				/// <summary>
				/// This constructor is used by PathToPaymentTermLink.NewPathToRow.
				/// </summary>
				internal PathToPaymentTermRow(DBI.DBI_Table t, DBI.DBI_Column[] cols) : base(t, cols) {
				}
				internal PathToPaymentTermRow(DBI.DBI_Table t) : base(t) {
				}
				internal PathToPaymentTermRow(DBI.DBI_PathToRow p) : base(p) {
				}
				/// <summary>
				/// A class providing access to fields and links indexed by name.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				new public class FAccessor {
					public FAccessor(PathToPaymentTermRow basePath) {
						// Caching goes through this base path, so accessors on the same path share
						// results.
						_BasePath = basePath;
					}
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								// Payment term columns are all plain fields, and none of them is a
								// link.
								_BasePath._Id = new PathToField(_BasePath, Schema.T.PaymentTerm.F.Id)
;
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField Code {
						get {
							if (_BasePath._Code == null) {
								_BasePath._Code = new PathToField(_BasePath, Schema.T.PaymentTerm.F.Code)
;
							}
							return _BasePath._Code;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField Hidden {
						get {
							if (_BasePath._Hidden == null) {
								_BasePath._Hidden = new PathToField(_BasePath, Schema.T.PaymentTerm.F.Hidden)
;
							}
							return _BasePath._Hidden;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField Desc {
						get {
							if (_BasePath._Desc == null) {
								_BasePath._Desc = new PathToField(_BasePath, Schema.T.PaymentTerm.F.Desc)
;
							}
							return _BasePath._Desc;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField Comment {
						get {
							if (_BasePath._Comment == null) {
								_BasePath._Comment = new PathToField(_BasePath, Schema.T.PaymentTerm.F.Comment)
;
							}
							return _BasePath._Comment;
						}
					}
					/// <summary>
					/// Construct a <see cref="FAccessor"/> to provide convenient indexing for the named fields and links on the given <paramref name="basePath"/>.
					/// </summary>
					/// <param name="basePath">The <see cref="PathToPaymentTermRow"/> to index into.</param>
					readonly dsMB.PathClass.PathToPaymentTermRow _BasePath;
				};
			};
			/// <summary>
			/// A class providing building blocks for constructing paths starting from <see cref="dsMB.Types.PaymentTermLink"/>.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToPaymentTermLink : DBI.DBI_Path {
				LAccessor _L;
				/// <summary>
				/// Access an object that allows deriving paths similar to this <see cref="PathToPaymentTermLink"/> by extending the referenced link.
				/// </summary>
				new public LAccessor L {
					get {
						// Lazy creation means L is built once per link path.
						if (_L == null) {
							_L = new LAccessor(this);
						}
						return _L;
					}
				}
				/// <summary>
				/// Access an object that provides access to fields and links of <see cref="PathToReferencedRow"/> indexed by name.
				/// </summary>
				new public PathToPaymentTermRow.FAccessor F {
					get {
						// This shares the referenced row's field cache.
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Access the leaf <see cref="DBI_PathToRow"/> referenced by this <see cref="PathToPaymentTermLink"/>.
				/// </summary>
				new public PathToPaymentTermRow PathToReferencedRow {
					get {
						// The cast is valid because NewPathToRow below creates
						// PathToPaymentTermRow.
						return (PathToPaymentTermRow)base.PathToReferencedRow;
					}
				}
				/// <summary>
				/// The constructor supplies a default value (<see cref="_L"/>) for the indexer <see cref="L"/> and invokes the base class constructor.
				/// </summary>
				/// <param name="rootPath">The path of <see cref="Libraries.DBILibrary.DBI_Path.PathToExistingRow"/>.</param>
				/// <param name="c">The linkage to extend with <see cref="Libraries.DBILibrary.DBI_PathToRow.PathThroughLinkage"/>. <paramref name="c"/>.<see cref="Libraries.DBILibrary.DBI_Column.Linkage">Linkage</see> must not be null.</param>
				internal PathToPaymentTermLink(DBI.DBI_PathToRow rootPath, DBI.DBI_Column c)
					: base(rootPath, c) {
				}
				/// <summary>
				/// This function is used for <see cref="Libraries.DBILibrary.DBI_Path.L">L</see> indexing and only expected to be called when <c>this</c> has NULL values for those referenced fields that are part of the QuerySelect linkage.
				/// </summary>
				/// <param name="rootTableSchema">The table of <see cref="Libraries.DBILibrary.DBI_Path.PathToExistingRow"/>.<see cref="Libraries.DBILibrary.DBI_PathToRow.RowTable">RowTable</see>.</param>
				/// <param name="columns">The set of columns in the row pathed to by extending <see cref="Libraries.DBILibrary.DBI_Path.PathToExistingRow"/>.</param>
				/// <returns>A <see cref="PathToPaymentTermRow"/>.</returns>
				protected override DBI.DBI_PathToRow NewPathToRow(DBI.DBI_Table rootTableSchema, DBI.DBI_Column[] columns) {
					// This must match the type cast in PathToReferencedRow.
					return new PathToPaymentTermRow(rootTableSchema, columns)
;
				}
			};
			/// <summary>
			/// A collection of <see cref="DBI.DBI_PathTo"/> instances referenced by the linkages in <see cref="dsMB.Types.PaymentTermLink"/>.
			/// </summary>
			public class LinkToPaymentTerm {
				/// <summary>
				/// Initialize <see cref="Id"/>.
				/// </summary>
				public LinkToPaymentTerm(DBI.DBI_Path referencing_path) {
					// Id is computed once, from the referencing path given to the constructor.
					Id = new PathToPaymentTermRow(referencing_path.PathThroughLinkage(Schema.T.PaymentTerm.F.Id))
;
				}
				/// <summary>
				/// The path member <see cref="dsMB.Types.PaymentTermLink.Id"/> extended with any new paths on top of the QuerySelect linkage defined by <see cref="PathThroughLink"/>.
				/// </summary>
				public readonly PathToPaymentTermRow Id;
			};
			/// <summary>
			/// A class providing building blocks for constructing paths starting from <see cref="dsMB.Types.PurchaseOrderCategoryRow"/>.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			new public partial class PathToPurchaseOrderCategoryRow : DBI.DBI_PathToRow {
				/// <summary>
				/// A class providing access to fields and links indexed by name.
				/// </summary>
				new public FAccessor F {
					get {
						// The accessor is created lazily and shared by all readers of F on this
						// category row path.
						if (_F == null) {
							_F = new FAccessor(this);
						}
						return _F;
					}
				}
				/// <summary>
				/// These caches start null and are filled once by the accessor getters.
				/// </summary>
				FAccessor _F;
				PathToField _Id;
				PathToField _Code;
				PathToField _Hidden;
				PathToField _Desc;
				PathToField _Comment;
				/// <summary>
				/// This constructor is used when a purchase order category link builds its
				/// referenced row.
				/// </summary>
				internal PathToPurchaseOrderCategoryRow(DBI.DBI_Table t, DBI.DBI_Column[] cols) : base(t, cols) {
				}
				internal PathToPurchaseOrderCategoryRow(DBI.DBI_Table t) : base(t) {
				}
				internal PathToPurchaseOrderCategoryRow(DBI.DBI_PathToRow p) : base(p) {
				}
				/// <summary>
				/// A class providing access to fields and links indexed by name.
				/// </summary>
				[Dalsavik.Libraries.Translation.Invariant]
				new public partial class FAccessor {
					public FAccessor(PathToPurchaseOrderCategoryRow basePath) {
						// Caching goes through this base path, so accessors on the same path share
						// results.
						_BasePath = basePath;
					}
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField Id {
						get {
							if (_BasePath._Id == null) {
								// Category columns shown here are plain fields, each cached on
								// first read.
								_BasePath._Id = new PathToField(_BasePath, Schema.T.PurchaseOrderCategory.F.Id)
;
							}
							return _BasePath._Id;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField Code {
						get {
							if (_BasePath._Code == null) {
								_BasePath._Code = new PathToField(_BasePath, Schema.T.PurchaseOrderCategory.F.Code)
;
							}
							return _BasePath._Code;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField Hidden {
						get {
							if (_BasePath._Hidden == null) {
								_BasePath._Hidden = new PathToField(_BasePath, Schema.T.PurchaseOrderCategory.F.Hidden)
;
							}
							return _BasePath._Hidden;
						}
					}
					/// <summary>
					/// Form a <see cref="PathToField"/> for the named field by extending the path <see cref="_BasePath"/>.
					/// </summary>
					public PathToField Desc {
						get {
							if (_BasePath._Desc == null) {
								_BasePath._Desc = new PathToField(_BasePath, Schema.T.PurchaseOrderCategory.F.Desc)
;
							}
							return _BasePath._Desc;
						}
					}
					/// <summary>
					/// Construct a <see cref="FAccessor"/> to provide convenient indexing for the named fields and links on the given <paramref name="basePath"/>.
					/// </summary>
					/// <param name="basePath">The <see cref="PathToPurchaseOrderCategoryRow"/> to index into.</param>
					readonly dsMB.PathClass.PathToPurchaseOrderCategoryRow _BasePath;
				};
			};
		};
	}
}
