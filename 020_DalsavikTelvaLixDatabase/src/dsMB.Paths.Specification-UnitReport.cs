using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
namespace Dalsavik.TelvaLix.Database {
#pragma warning disable 1591
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
		#region Path Classes
		/// <summary>
		/// An expanded namespace version of classes designed for each table to construct Paths to columns and relationships starting from a row.
		/// </summary>
		public partial class PathClass {
			#region Specification
			/// <summary>
			/// A class to provide type-safe and refactor-friendly access to a Path to a row of the Specification table.
			/// </summary>
			public partial class PathToSpecificationRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				public partial class FAccessor {
					/// <summary>
					/// Access Column Desc via this Path
					/// </summary>
					public PathClass.PathToField Desc {
						// Built on first use and stored on the owning row path rather than in this
						// accessor. Every FAccessor for the same row path therefore returns the
						// same PathToField instance.
						get {
							if (_BasePath._Desc == null) {
								_BasePath._Desc = new PathClass.PathToField(_BasePath, Schema.T.Specification.F.Desc);
							}
							return _BasePath._Desc;
						}
					}
			
					/// <summary>
					/// Access Column Comment via this Path
					/// </summary>
					public PathClass.PathToField Comment {
						get {
							if (_BasePath._Comment == null) {
								_BasePath._Comment = new PathClass.PathToField(_BasePath, Schema.T.Specification.F.Comment);
							}
							return _BasePath._Comment;
						}
					}
			
					/// <summary>
					/// Access Column UnitLocationID via this Path
					/// </summary>
					public PathClass.PathToLocationLink UnitLocationID {
						// A foreign-key column is exposed as a link path, not a plain field.
						// Callers can keep navigating into the referenced Location row through it.
						get {
							if (_BasePath._UnitLocationID == null) {
								_BasePath._UnitLocationID = new PathClass.PathToLocationLink(_BasePath, Schema.T.Specification.F.UnitLocationID);
							}
							return _BasePath._UnitLocationID;
						}
					}
			
					/// <summary>
					/// Access Column SpecificationFormID via this Path
					/// </summary>
					public PathClass.PathToSpecificationFormLink SpecificationFormID {
						// A link path, so F on the result reaches the SpecificationForm columns
						// through this reference.
						get {
							if (_BasePath._SpecificationFormID == null) {
								_BasePath._SpecificationFormID = new PathClass.PathToSpecificationFormLink(_BasePath, Schema.T.Specification.F.SpecificationFormID);
							}
							return _BasePath._SpecificationFormID;
						}
					}
			
					/// <summary>
					/// Access Column ReportText via this Path
					/// </summary>
					public PathClass.PathToField ReportText {
						get {
							if (_BasePath._ReportText == null) {
								_BasePath._ReportText = new PathClass.PathToField(_BasePath, Schema.T.Specification.F.ReportText);
							}
							return _BasePath._ReportText;
						}
					}
				}
			}
			/// <summary>
			/// A class to provide type-safe and refactor-friendly access to a Path to a row (possibly null) of the Specification table.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToSpecificationLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				#region LAccessor class
				/// <summary>
				/// Created on first request and then reused, so repeated L calls on one link path
				/// return the same accessor.
				/// </summary>
				private PathClass.LAccessor _L = null;
				public PathClass.LAccessor L {
					get {
						if (_L == null) 
							_L = new PathClass.LAccessor(this);
						return _L;
					}
				}
				#endregion
				/// <summary>
				/// Forwards to the referenced row's accessor, so a column reached through this link
				/// is cached on that row path and is the same instance that PathToReferencedRow.F
				/// gives.
				/// </summary>
				public PathClass.PathToSpecificationRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// The cast holds only because NewPathToRow below always builds a
				/// PathToSpecificationRow. If that override returned another DBI_PathToRow type,
				/// this getter would throw InvalidCastException.
				/// </summary>
				public new PathClass.PathToSpecificationRow PathToReferencedRow {
					get {
						return (PathClass.PathToSpecificationRow)base.PathToReferencedRow;
					}
				}
				internal PathToSpecificationLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
				/// <summary>
				/// The base class calls this to build the row at the far end of the link. It must
				/// return the row type that PathToReferencedRow casts to.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathClass.PathToSpecificationRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// A utility class to provide type-safe refactor friendly access to the Row specification for the join Link expression of the current table to the Specification table.
			/// (It is a name scoping tool)
			/// </summary>
			public class LinkToSpecification {
				public readonly PathToSpecificationRow Id;
				/// <summary>
				/// Builds a row path whose target is the Specification row that referencing_path
				/// reaches by joining on Specification.Id. The path is built once here and kept in
				/// the readonly Id field.
				/// </summary>
				public LinkToSpecification(DBI_Path referencing_path) {
					Id = new PathToSpecificationRow(referencing_path.PathThroughLinkage(Schema.T.Specification.F.Id));
				}
			}
			#endregion
			#region SpecificationForm
			/// <summary>
			/// A class to provide type-safe and refactor-friendly access to a Path to a row of the SpecificationForm table.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToSpecificationFormRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// The F accessor is created once per row path. The column caches it fills live in
				/// the private fields below, so all columns share one lifetime with this path.
				/// </summary>
				private FAccessor _F = null;
				public FAccessor F {
					get {
						if (_F == null) 
							_F = new FAccessor(this);
						return _F;
					}
				}
			
				/// <summary>
				/// One cache slot for each column. A slot stays null until its accessor is first
				/// read and afterward is never reset.
				/// </summary>
				private PathToField _Id = null;
				private PathToField _Code = null;
				private PathToField _Hidden = null;
				private PathToField _Desc = null;
				private PathToField _Comment = null;
				private PathToField _DefaultReportLayout = null;
				private PathToField _CustomizedReportLayout = null;
				private PathToField _EditAllowed = null;
				/// <summary>
				/// Row path rooted at table t, followed through the given column chain.
				/// NewPathToRow in the matching link class uses this form.
				/// </summary>
				internal PathToSpecificationFormRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {}
				/// <summary>
				/// Row path for table t with no column chain.
				/// </summary>
				internal PathToSpecificationFormRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {}
				/// <summary>
				/// Wraps an existing row path. The LinkTo classes use this to type the path
				/// returned by PathThroughLinkage.
				/// </summary>
				internal PathToSpecificationFormRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {}
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					/// <summary>
					/// Readonly, so an accessor is tied to one row path for its whole life. The
					/// column caches are on that path, not here.
					/// </summary>
					private readonly PathToSpecificationFormRow _BasePath;
					public FAccessor(PathToSpecificationFormRow basePath) {
						_BasePath = basePath;
					}
			
					/// <summary>
					/// Access Column Id via this Path
					/// </summary>
					public PathClass.PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.SpecificationForm.F.Id);
							}
							return _BasePath._Id;
						}
					}
			
					/// <summary>
					/// Access Column Code via this Path
					/// </summary>
					public PathClass.PathToField Code {
						get {
							if (_BasePath._Code == null) {
								_BasePath._Code = new PathClass.PathToField(_BasePath, Schema.T.SpecificationForm.F.Code);
							}
							return _BasePath._Code;
						}
					}
			
					/// <summary>
					/// Access Column Hidden via this Path
					/// </summary>
					public PathClass.PathToField Hidden {
						get {
							if (_BasePath._Hidden == null) {
								_BasePath._Hidden = new PathClass.PathToField(_BasePath, Schema.T.SpecificationForm.F.Hidden);
							}
							return _BasePath._Hidden;
						}
					}
			
					/// <summary>
					/// Access Column Desc via this Path
					/// </summary>
					public PathClass.PathToField Desc {
						get {
							if (_BasePath._Desc == null) {
								_BasePath._Desc = new PathClass.PathToField(_BasePath, Schema.T.SpecificationForm.F.Desc);
							}
							return _BasePath._Desc;
						}
					}
			
					/// <summary>
					/// Access Column Comment via this Path
					/// </summary>
					public PathClass.PathToField Comment {
						get {
							if (_BasePath._Comment == null) {
								_BasePath._Comment = new PathClass.PathToField(_BasePath, Schema.T.SpecificationForm.F.Comment);
							}
							return _BasePath._Comment;
						}
					}
			
					/// <summary>
					/// Access Column DefaultReportLayout via this Path
					/// </summary>
					public PathClass.PathToField DefaultReportLayout {
						get {
							if (_BasePath._DefaultReportLayout == null) {
								_BasePath._DefaultReportLayout = new PathClass.PathToField(_BasePath, Schema.T.SpecificationForm.F.DefaultReportLayout);
							}
							return _BasePath._DefaultReportLayout;
						}
					}
			
					/// <summary>
					/// Access Column CustomizedReportLayout via this Path
					/// </summary>
					public PathClass.PathToField CustomizedReportLayout {
						get {
							if (_BasePath._CustomizedReportLayout == null) {
								_BasePath._CustomizedReportLayout = new PathClass.PathToField(_BasePath, Schema.T.SpecificationForm.F.CustomizedReportLayout);
							}
							return _BasePath._CustomizedReportLayout;
						}
					}
			
					/// <summary>
					/// Access Column EditAllowed via this Path
					/// </summary>
					public PathClass.PathToField EditAllowed {
						get {
							if (_BasePath._EditAllowed == null) {
								_BasePath._EditAllowed = new PathClass.PathToField(_BasePath, Schema.T.SpecificationForm.F.EditAllowed);
							}
							return _BasePath._EditAllowed;
						}
					}
				}
			}
			/// <summary>
			/// A class to provide type-safe and refactor-friendly access to a Path to a row (possibly null) of the SpecificationForm table.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToSpecificationFormLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				#region LAccessor class
				/// <summary>
				/// Created on first use and reused for this link path.
				/// </summary>
				private PathClass.LAccessor _L = null;
				public PathClass.LAccessor L {
					get {
						if (_L == null) 
							_L = new PathClass.LAccessor(this);
						return _L;
					}
				}
				#endregion
				public PathClass.PathToSpecificationFormRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// The cast relies on NewPathToRow returning a PathToSpecificationFormRow. Changing
				/// that override without changing this cast throws at run time.
				/// </summary>
				public new PathClass.PathToSpecificationFormRow PathToReferencedRow {
					get {
						return (PathClass.PathToSpecificationFormRow)base.PathToReferencedRow;
					}
				}
				internal PathToSpecificationFormLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
				/// <summary>
				/// Must build the same row type that PathToReferencedRow casts to.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathClass.PathToSpecificationFormRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// A utility class to provide type-safe refactor friendly access to the Row specification for the join Link expression of the current table to the SpecificationForm table.
			/// (It is a name scoping tool)
			/// </summary>
			public class LinkToSpecificationForm {
				public readonly PathToSpecificationFormRow Id;
				/// <summary>
				/// Joins through SpecificationForm.Id from referencing_path. Id is fixed once it is
				/// constructed.
				/// </summary>
				public LinkToSpecificationForm(DBI_Path referencing_path) {
					Id = new PathToSpecificationFormRow(referencing_path.PathThroughLinkage(Schema.T.SpecificationForm.F.Id));
				}
			}
			#endregion
			#region SpecificationFormField
			/// <summary>
			/// A class to provide type-safe and refactor-friendly access to a Path to a row of the SpecificationFormField table.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToSpecificationFormFieldRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// Created on first use and reused for the life of this row path.
				/// </summary>
				private FAccessor _F = null;
				public FAccessor F {
					get {
						if (_F == null) 
							_F = new FAccessor(this);
						return _F;
					}
				}
			
				private PathToField _Id = null;
				/// <summary>
				/// Typed as a link and not a field, because SpecificationFormID references
				/// SpecificationForm rows.
				/// </summary>
				private PathToSpecificationFormLink _SpecificationFormID = null;
				private PathToField _FieldName = null;
				private PathToField _FieldSize = null;
				private PathToField _EditLabel = null;
				private PathToField _FieldOrder = null;
				internal PathToSpecificationFormFieldRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {}
				internal PathToSpecificationFormFieldRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {}
				internal PathToSpecificationFormFieldRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {}
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToSpecificationFormFieldRow _BasePath;
					public FAccessor(PathToSpecificationFormFieldRow basePath) {
						_BasePath = basePath;
					}
			
					/// <summary>
					/// Access Column Id via this Path
					/// </summary>
					public PathClass.PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.SpecificationFormField.F.Id);
							}
							return _BasePath._Id;
						}
					}
			
					/// <summary>
					/// Access Column SpecificationFormID via this Path
					/// </summary>
					public PathClass.PathToSpecificationFormLink SpecificationFormID {
						// Cached on the row path. A second read returns the same link, and with it
						// the same L accessor and the same referenced-row caches.
						get {
							if (_BasePath._SpecificationFormID == null) {
								_BasePath._SpecificationFormID = new PathClass.PathToSpecificationFormLink(_BasePath, Schema.T.SpecificationFormField.F.SpecificationFormID);
							}
							return _BasePath._SpecificationFormID;
						}
					}
			
					/// <summary>
					/// Access Column FieldName via this Path
					/// </summary>
					public PathClass.PathToField FieldName {
						get {
							if (_BasePath._FieldName == null) {
								_BasePath._FieldName = new PathClass.PathToField(_BasePath, Schema.T.SpecificationFormField.F.FieldName);
							}
							return _BasePath._FieldName;
						}
					}
			
					/// <summary>
					/// Access Column FieldSize via this Path
					/// </summary>
					public PathClass.PathToField FieldSize {
						get {
							if (_BasePath._FieldSize == null) {
								_BasePath._FieldSize = new PathClass.PathToField(_BasePath, Schema.T.SpecificationFormField.F.FieldSize);
							}
							return _BasePath._FieldSize;
						}
					}
			
					/// <summary>
					/// Access Column EditLabel via this Path
					/// </summary>
					public PathClass.PathToField EditLabel {
						get {
							if (_BasePath._EditLabel == null) {
								_BasePath._EditLabel = new PathClass.PathToField(_BasePath, Schema.T.SpecificationFormField.F.EditLabel);
							}
							return _BasePath._EditLabel;
						}
					}
			
					/// <summary>
					/// Access Column FieldOrder via this Path
					/// </summary>
					public PathClass.PathToField FieldOrder {
						get {
							if (_BasePath._FieldOrder == null) {
								_BasePath._FieldOrder = new PathClass.PathToField(_BasePath, Schema.T.SpecificationFormField.F.FieldOrder);
							}
							return _BasePath._FieldOrder;
						}
					}
				}
			}
			/// <summary>
			/// A class to provide type-safe and refactor-friendly access to a Path to a row (possibly null) of the SpecificationFormField table.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToSpecificationFormFieldLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				#region LAccessor class
				/// <summary>
				/// Created on first use and reused for this link path.
				/// </summary>
				private PathClass.LAccessor _L = null;
				public PathClass.LAccessor L {
					get {
						if (_L == null) 
							_L = new PathClass.LAccessor(this);
						return _L;
					}
				}
				#endregion
				/// <summary>
				/// Same instance as PathToReferencedRow.F, so columns get cached on the referenced
				/// row path.
				/// </summary>
				public PathClass.PathToSpecificationFormFieldRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Valid only while NewPathToRow returns a PathToSpecificationFormFieldRow.
				/// </summary>
				public new PathClass.PathToSpecificationFormFieldRow PathToReferencedRow {
					get {
						return (PathClass.PathToSpecificationFormFieldRow)base.PathToReferencedRow;
					}
				}
				internal PathToSpecificationFormFieldLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
				/// <summary>
				/// Must return the row type that PathToReferencedRow casts to.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathClass.PathToSpecificationFormFieldRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// A utility class to provide type-safe refactor friendly access to the Row specification for the join Link expression of the current table to the SpecificationFormField table.
			/// (It is a name scoping tool)
			/// </summary>
			public class LinkToSpecificationFormField {
				public readonly PathToSpecificationFormFieldRow Id;
				/// <summary>
				/// Joins through SpecificationFormField.Id from referencing_path.
				/// </summary>
				public LinkToSpecificationFormField(DBI_Path referencing_path) {
					Id = new PathToSpecificationFormFieldRow(referencing_path.PathThroughLinkage(Schema.T.SpecificationFormField.F.Id));
				}
			}
			#endregion
			#region SpecificationData
			/// <summary>
			/// A class to provide type-safe and refactor-friendly access to a Path to a row of the SpecificationData table.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToSpecificationDataRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// Created on first use and reused for the life of this row path.
				/// </summary>
				private FAccessor _F = null;
				public FAccessor F {
					get {
						if (_F == null) 
							_F = new FAccessor(this);
						return _F;
					}
				}
			
				private PathToField _Id = null;
				/// <summary>
				/// Both foreign keys of a SpecificationData row are link paths. One leads to the
				/// owning Specification and the other to the form field whose value the row holds.
				/// </summary>
				private PathToSpecificationLink _SpecificationID = null;
				private PathToSpecificationFormFieldLink _SpecificationFormFieldID = null;
				private PathToField _FieldValue = null;
				internal PathToSpecificationDataRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {}
				internal PathToSpecificationDataRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {}
				internal PathToSpecificationDataRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {}
				[Dalsavik.Libraries.Translation.Invariant]
				public class FAccessor {
					private readonly PathToSpecificationDataRow _BasePath;
					public FAccessor(PathToSpecificationDataRow basePath) {
						_BasePath = basePath;
					}
			
					/// <summary>
					/// Access Column Id via this Path
					/// </summary>
					public PathClass.PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.SpecificationData.F.Id);
							}
							return _BasePath._Id;
						}
					}
			
					/// <summary>
					/// Access Column SpecificationID via this Path
					/// </summary>
					public PathClass.PathToSpecificationLink SpecificationID {
						// Returns a link path, so callers can go on into the Specification columns
						// through F or into linkages through L.
						get {
							if (_BasePath._SpecificationID == null) {
								_BasePath._SpecificationID = new PathClass.PathToSpecificationLink(_BasePath, Schema.T.SpecificationData.F.SpecificationID);
							}
							return _BasePath._SpecificationID;
						}
					}
			
					/// <summary>
					/// Access Column SpecificationFormFieldID via this Path
					/// </summary>
					public PathClass.PathToSpecificationFormFieldLink SpecificationFormFieldID {
						// Link to the form field. Reading its F gives the field definition, such
						// as FieldName or FieldOrder, for this data row.
						get {
							if (_BasePath._SpecificationFormFieldID == null) {
								_BasePath._SpecificationFormFieldID = new PathClass.PathToSpecificationFormFieldLink(_BasePath, Schema.T.SpecificationData.F.SpecificationFormFieldID);
							}
							return _BasePath._SpecificationFormFieldID;
						}
					}
			
					/// <summary>
					/// Access Column FieldValue via this Path
					/// </summary>
					public PathClass.PathToField FieldValue {
						get {
							if (_BasePath._FieldValue == null) {
								_BasePath._FieldValue = new PathClass.PathToField(_BasePath, Schema.T.SpecificationData.F.FieldValue);
							}
							return _BasePath._FieldValue;
						}
					}
				}
			}
			/// <summary>
			/// A class to provide type-safe and refactor-friendly access to a Path to a row (possibly null) of the SpecificationData table.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class PathToSpecificationDataLink : Dalsavik.Libraries.DBILibrary.DBI_Path {
				#region LAccessor class
				/// <summary>
				/// Created on first use and reused for this link path.
				/// </summary>
				private PathClass.LAccessor _L = null;
				public PathClass.LAccessor L {
					get {
						if (_L == null) 
							_L = new PathClass.LAccessor(this);
						return _L;
					}
				}
				#endregion
				/// <summary>
				/// Delegates to the referenced row, sharing its column caches.
				/// </summary>
				public PathClass.PathToSpecificationDataRow.FAccessor F {
					get {
						return PathToReferencedRow.F;
					}
				}
				/// <summary>
				/// Valid only while NewPathToRow returns a PathToSpecificationDataRow.
				/// </summary>
				public new PathClass.PathToSpecificationDataRow PathToReferencedRow {
					get {
						return (PathClass.PathToSpecificationDataRow)base.PathToReferencedRow;
					}
				}
				internal PathToSpecificationDataLink(DBI_PathToRow rootPath, DBI_Column c) : base(rootPath, c) {}
				/// <summary>
				/// Must return the row type that PathToReferencedRow casts to.
				/// </summary>
				protected override DBI_PathToRow NewPathToRow(DBI_Table rootTableSchema, DBI_Column[] columns) {
					return new PathClass.PathToSpecificationDataRow(rootTableSchema, columns);
				}
			}
			/// <summary>
			/// A utility class to provide type-safe refactor friendly access to the Row specification for the join Link expression of the current table to the SpecificationData table.
			/// (It is a name scoping tool)
			/// </summary>
			public class LinkToSpecificationData {
				public readonly PathToSpecificationDataRow Id;
				/// <summary>
				/// Joins through SpecificationData.Id from referencing_path.
				/// </summary>
				public LinkToSpecificationData(DBI_Path referencing_path) {
					Id = new PathToSpecificationDataRow(referencing_path.PathThroughLinkage(Schema.T.SpecificationData.F.Id));
				}
			}
			#endregion
			#region UnitReport
			/// <summary>
			/// A class to provide type-safe and refactor-friendly access to a Path to a row of the UnitReport table.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public partial class PathToUnitReportRow : Dalsavik.Libraries.DBILibrary.DBI_PathToRow {
				/// <summary>
				/// Created on first use and reused, as in the other row path classes.
				/// </summary>
				private FAccessor _F = null;
				public FAccessor F {
					get {
						if (_F == null) 
							_F = new FAccessor(this);
						return _F;
					}
				}
			
				private PathToField _Id = null;
				/// <summary>
				/// UnitID and UnitPostalAddressID are link paths into the Unit and PostalAddress
				/// tables. All other slots are plain column fields.
				/// </summary>
				private PathToUnitLink _UnitID = null;
				private PathToPostalAddressLink _UnitPostalAddressID = null;
				private PathToField _UnitPostalAddress = null;
				private PathToField _UnitSpecification = null;
				private PathToField _UnitAttachment = null;
				private PathToField _UnitRelationship = null;
				private PathToField _CostDate = null;
				private PathToField _CostBasis = null;
				private PathToField _Lifetime = null;
				private PathToField _EndOfLife = null;
				private PathToField _WorkingEndOfLife = null;
				private PathToField _TimeSinceCostBasis = null;
				private PathToField _LifetimeAfterCostBasis = null;
				private PathToField _RemainingLifetime = null;
				internal PathToUnitReportRow(Dalsavik.Libraries.DBILibrary.DBI_Table t, Dalsavik.Libraries.DBILibrary.DBI_Column[] cols) : base(t, cols) {}
				internal PathToUnitReportRow(Dalsavik.Libraries.DBILibrary.DBI_Table t) : base(t) {}
				internal PathToUnitReportRow(Dalsavik.Libraries.DBILibrary.DBI_PathToRow p) : base(p) {}
				[Dalsavik.Libraries.Translation.Invariant]
				public partial class FAccessor {
					/// <summary>
					/// Readonly, so an accessor is tied to one row path. The column caches are kept
					/// on that path.
					/// </summary>
					private readonly PathToUnitReportRow _BasePath;
					public FAccessor(PathToUnitReportRow basePath) {
						_BasePath = basePath;
					}
			
					/// <summary>
					/// Access Column Id via this Path
					/// </summary>
					public PathClass.PathToField Id {
						get {
							if (_BasePath._Id == null) {
								_BasePath._Id = new PathClass.PathToField(_BasePath, Schema.T.UnitReport.F.Id);
							}
							return _BasePath._Id;
						}
					}
			
					/// <summary>
					/// Access Column UnitID via this Path
					/// </summary>
					public PathClass.PathToUnitLink UnitID {
						// Cached link path. Reading F on it gives the Unit row's own columns.
						get {
							if (_BasePath._UnitID == null) {
								_BasePath._UnitID = new PathClass.PathToUnitLink(_BasePath, Schema.T.UnitReport.F.UnitID);
							}
							return _BasePath._UnitID;
						}
					}
			
					/// <summary>
					/// Access Column UnitPostalAddressID via this Path
					/// </summary>
					public PathClass.PathToPostalAddressLink UnitPostalAddressID {
						// Link path into PostalAddress. UnitPostalAddress below is a separate
						// plain column on the UnitReport row.
						get {
							if (_BasePath._UnitPostalAddressID == null) {
								_BasePath._UnitPostalAddressID = new PathClass.PathToPostalAddressLink(_BasePath, Schema.T.UnitReport.F.UnitPostalAddressID);
							}
							return _BasePath._UnitPostalAddressID;
						}
					}
			
					/// <summary>
					/// Access Column UnitPostalAddress via this Path
					/// </summary>
					public PathClass.PathToField UnitPostalAddress {
						get {
							if (_BasePath._UnitPostalAddress == null) {
								_BasePath._UnitPostalAddress = new PathClass.PathToField(_BasePath, Schema.T.UnitReport.F.UnitPostalAddress);
							}
							return _BasePath._UnitPostalAddress;
						}
					}
			
					/// <summary>
					/// Access Column UnitSpecification via this Path
					/// </summary>
					public PathClass.PathToField UnitSpecification {
						get {
							if (_BasePath._UnitSpecification == null) {
								_BasePath._UnitSpecification = new PathClass.PathToField(_BasePath, Schema.T.UnitReport.F.UnitSpecification);
							}
							return _BasePath._UnitSpecification;
						}
					}
			
					/// <summary>
					/// Access Column UnitAttachment via this Path
					/// </summary>
					public PathClass.PathToField UnitAttachment {
						get {
							if (_BasePath._UnitAttachment == null) {
								_BasePath._UnitAttachment = new PathClass.PathToField(_BasePath, Schema.T.UnitReport.F.UnitAttachment);
							}
							return _BasePath._UnitAttachment;
						}
					}
			
					/// <summary>
					/// Access Column UnitRelationship via this Path
					/// </summary>
					public PathClass.PathToField UnitRelationship {
						get {
							if (_BasePath._UnitRelationship == null) {
								_BasePath._UnitRelationship = new PathClass.PathToField(_BasePath, Schema.T.UnitReport.F.UnitRelationship);
							}
							return _BasePath._UnitRelationship;
						}
					}
			
					/// <summary>
					/// Access Column CostDate via this Path
					/// </summary>
					public PathClass.PathToField CostDate {
						get {
							if (_BasePath._CostDate == null) {
								_BasePath._CostDate = new PathClass.PathToField(_BasePath, Schema.T.UnitReport.F.CostDate);
							}
							return _BasePath._CostDate;
						}
					}
			
					/// <summary>
					/// Access Column CostBasis via this Path
					/// </summary>
					public PathClass.PathToField CostBasis {
						get {
							if (_BasePath._CostBasis == null) {
								_BasePath._CostBasis = new PathClass.PathToField(_BasePath, Schema.T.UnitReport.F.CostBasis);
							}
							return _BasePath._CostBasis;
						}
					}
			
					/// <summary>
					/// Access Column Lifetime via this Path
					/// </summary>
					public PathClass.PathToField Lifetime {
						get {
							if (_BasePath._Lifetime == null) {
								_BasePath._Lifetime = new PathClass.PathToField(_BasePath, Schema.T.UnitReport.F.Lifetime);
							}
							return _BasePath._Lifetime;
						}
					}
			
					/// <summary>
					/// Access Column EndOfLife via this Path
					/// </summary>
					public PathClass.PathToField EndOfLife {
						get {
							if (_BasePath._EndOfLife == null) {
								_BasePath._EndOfLife = new PathClass.PathToField(_BasePath, Schema.T.UnitReport.F.EndOfLife);
							}
							return _BasePath._EndOfLife;
						}
					}
				}
			}
			#endregion
		}
		#endregion
#pragma warning restore 1591
	}
}
