//------------------------------------------------------------------------------
// Definition of XAF typed DataSet derived class and row column member accessors defined inside MBData.Design.XAFMBData.tt
// The only extensible elements of the generated dsX.cs file is embedded inside metadata matching MBData.DataSet file
// base.ClassName and inside dsXRow and dsXTable by matching partial class dsX:MBData.DataSet itself and then nested class names.
// Other direct modifications are liable to be lost.
//
// Arrange to use your own custom editing tool to edit the metadata in this file if you don't want to modify the tt file itself.
//
// See Guidelines.docx for part naming conventions.
// Any modification made MUST follow the part naming conventions documented there.
//------------------------------------------------------------------------------
using System;
using System.CodeDom;
using System.ComponentModel;
using System.Data;
using System.Security;
using System.Security.Permissions;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.GIS;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : XAFDataSet {
		[Invariant]
		public partial class LocationDataTable : DBIDataTable {
			/// <summary>
			/// Cached column accessor, built on first use and cleared whenever the column
			/// collection changes.
			/// </summary>
			private FAccessor _F;
			internal LocationDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				// Columns are created from the schema before the cache-reset handler is attached,
				// so building them raises no reset; every later add or remove does.
				Schema.InitColumns(this);
				// Any change to the column collection drops the cached accessor, so the next use
				// of F rebuilds it against the current columns instead of holding column objects
				// that may no longer belong to this table.
				this.Columns.CollectionChanged += (sender, ea) => _F = null;
			}

			/// <summary>
			/// Built on demand. If a named column is absent, the lookup by name yields null and the
			/// matching accessor field stays null until the columns change and it is rebuilt.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			/// <summary>
			/// A copy made by DataTable.Clone or Copy is built with the same schema and server, so
			/// it keeps this typed class and its columns.
			/// </summary>
			protected  override DataTable CreateInstance() {
				return new LocationDataTable((DBI_Table)Schema, Server);
			}

			[Browsable(false)]
			public Int32 Count => Rows.Count;

			/// <summary>
			/// Throws if index is outside zero to Count minus one, as the underlying Rows indexer
			/// does.
			/// </summary>
			public LocationRow this[Int32 index] => (LocationRow)Rows[index];

			/// <summary>
			/// Adds an already constructed row; unlike AddNewLocationRow it creates no base
			/// records.
			/// </summary>
			public void AddLocationRow(LocationRow row) {
				Rows.Add(row);
			}

			public LocationRow AddNewLocationRow() {
				// The new row is created through the database layer together with its base records
				// rather than by Rows.Add, so callers should use this method rather than building
				// a row themselves when a complete new record is needed.
				return (LocationRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet,dsMB.Schema.T.Location);
			}

			/// <summary>
			/// Makes every row this table creates a LocationRow, which the casts in the indexer and
			/// the typed accessors depend on.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new LocationRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(LocationRow);
			}

			public void RemoveLocationRow(LocationRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Holds the table's columns looked up once by name, so the row accessors avoid a name
			/// lookup on each read or write. The string names must match the schema column names
			/// exactly.
			/// </summary>
			internal class FAccessor {
			public readonly DBIDataColumn Id;
			public readonly DBIDataColumn Code;
			public readonly DBIDataColumn Desc;
			public readonly DBIDataColumn Comment;
			public readonly DBIDataColumn GISLocation;
			public readonly DBIDataColumn GISZoom;
			public readonly DBIDataColumn RelativeLocationID;
			public readonly DBIDataColumn TemporaryStorageID;
			public readonly DBIDataColumn PostalAddressID;
			public readonly DBIDataColumn TemplateTemporaryStorageID;
				/// <summary>
				/// Each cast assumes the column was created as a DBIDataColumn by
				/// Schema.InitColumns.
				/// </summary>
				public FAccessor(LocationDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					Code = (DBIDataColumn)t.Columns["Code"];
					Desc = (DBIDataColumn)t.Columns["Desc"];
					Comment = (DBIDataColumn)t.Columns["Comment"];
					GISLocation = (DBIDataColumn)t.Columns["GISLocation"];
					GISZoom = (DBIDataColumn)t.Columns["GISZoom"];
					RelativeLocationID = (DBIDataColumn)t.Columns["RelativeLocationID"];
					TemporaryStorageID = (DBIDataColumn)t.Columns["TemporaryStorageID"];
					PostalAddressID = (DBIDataColumn)t.Columns["PostalAddressID"];
					TemplateTemporaryStorageID = (DBIDataColumn)t.Columns["TemplateTemporaryStorageID"];
				}
			}
		}

		[Invariant]
		public partial class LocationRow : DataRow {
			/// <summary>
			/// Row-level accessor, created on first use and kept for the life of the row; it holds
			/// no values itself and reads the table columns on each access.
			/// </summary>
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			internal LocationRow(DataRowBuilder rb) : base(rb) {
			}

			/// <summary>
			/// Follows the RelativeLocationID link through the column's parent relation; the result
			/// is null when the row has no parent for that link.
			/// </summary>
			public RelativeLocationRow RelativeLocationIDParentRow {
				get {
					// Uses the column description from Path rather than this table's own F, so the
					// lookup goes through the relation defined for the whole dataset.
					return (RelativeLocationRow)Path.T.Location.F.RelativeLocationID.GetParentRow(this);
				}
			}

			public TemporaryStorageRow TemporaryStorageIDParentRow {
				get {
					return (TemporaryStorageRow)Path.T.Location.F.TemporaryStorageID.GetParentRow(this);
				}
			}

			public PostalAddressRow PostalAddressIDParentRow {
				get {
					return (PostalAddressRow)Path.T.Location.F.PostalAddressID.GetParentRow(this);
				}
			}

			public TemplateTemporaryStorageRow TemplateTemporaryStorageIDParentRow {
				get {
					return (TemplateTemporaryStorageRow)Path.T.Location.F.TemplateTemporaryStorageID.GetParentRow(this);
				}
			}

			/// <summary>
			///Select row set having ExternalTag.LocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related ExternalTagRow objects</returns>
			public ExternalTagRow[] GetExternalTagLocationIDChildRows() {
				// Each child row lookup returns the rows whose reference column holds this row's
				// Id; an empty array, not null, is the expected result when none refer to it.
				return (ExternalTagRow[])Path.T.ExternalTag.F.LocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having ItemLocation.LocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related ItemLocationRow objects</returns>
			public ItemLocationRow[] GetItemLocationLocationIDChildRows() {
				return (ItemLocationRow[])Path.T.ItemLocation.F.LocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having LocationDerivationsAndItemLocations.ContainingLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related LocationDerivationsAndItemLocationsRow objects</returns>
			public LocationDerivationsAndItemLocationsRow[] GetLocationDerivationsAndItemLocationsContainingLocationIDChildRows() {
				// Two lookups exist for this table and for several others below because each has
				// two separate columns that can refer to a location, for example the location
				// itself and its containing location.
				return (LocationDerivationsAndItemLocationsRow[])Path.T.LocationDerivationsAndItemLocations.F.ContainingLocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having LocationDerivationsAndItemLocations.LocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related LocationDerivationsAndItemLocationsRow objects</returns>
			public LocationDerivationsAndItemLocationsRow[] GetLocationDerivationsAndItemLocationsLocationIDChildRows() {
				return (LocationDerivationsAndItemLocationsRow[])Path.T.LocationDerivationsAndItemLocations.F.LocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having PurchaseOrderTemplate.ShipToLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related PurchaseOrderTemplateRow objects</returns>
			public PurchaseOrderTemplateRow[] GetPurchaseOrderTemplateShipToLocationIDChildRows() {
				return (PurchaseOrderTemplateRow[])Path.T.PurchaseOrderTemplate.F.ShipToLocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having PurchaseOrder.ShipToLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related PurchaseOrderRow objects</returns>
			public PurchaseOrderRow[] GetPurchaseOrderShipToLocationIDChildRows() {
				return (PurchaseOrderRow[])Path.T.PurchaseOrder.F.ShipToLocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having Request.UnitLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related RequestRow objects</returns>
			public RequestRow[] GetRequestUnitLocationIDChildRows() {
				return (RequestRow[])Path.T.Request.F.UnitLocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having WorkOrderTemporaryStorage.LocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related WorkOrderTemporaryStorageRow objects</returns>
			public WorkOrderTemporaryStorageRow[] GetWorkOrderTemporaryStorageLocationIDChildRows() {
				return (WorkOrderTemporaryStorageRow[])Path.T.WorkOrderTemporaryStorage.F.LocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having WorkOrder.UnitLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related WorkOrderRow objects</returns>
			public WorkOrderRow[] GetWorkOrderUnitLocationIDChildRows() {
				return (WorkOrderRow[])Path.T.WorkOrder.F.UnitLocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having WorkOrderTemplateStorage.LocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related WorkOrderTemplateStorageRow objects</returns>
			public WorkOrderTemplateStorageRow[] GetWorkOrderTemplateStorageLocationIDChildRows() {
				return (WorkOrderTemplateStorageRow[])Path.T.WorkOrderTemplateStorage.F.LocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having Contact.LocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related ContactRow objects</returns>
			public ContactRow[] GetContactLocationIDChildRows() {
				return (ContactRow[])Path.T.Contact.F.LocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having LocationContainment.ContainedLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related LocationContainmentRow objects</returns>
			public LocationContainmentRow[] GetLocationContainmentContainedLocationIDChildRows() {
				return (LocationContainmentRow[])Path.T.LocationContainment.F.ContainedLocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having LocationContainment.ContainingLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related LocationContainmentRow objects</returns>
			public LocationContainmentRow[] GetLocationContainmentContainingLocationIDChildRows() {
				return (LocationContainmentRow[])Path.T.LocationContainment.F.ContainingLocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having LocationReport.LocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related LocationReportRow objects</returns>
			public LocationReportRow[] GetLocationReportLocationIDChildRows() {
				return (LocationReportRow[])Path.T.LocationReport.F.LocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having LocationReport.ContainingLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related LocationReportRow objects</returns>
			public LocationReportRow[] GetLocationReportContainingLocationIDChildRows() {
				return (LocationReportRow[])Path.T.LocationReport.F.ContainingLocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having LocationDerivations.ContainingLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related LocationDerivationsRow objects</returns>
			public LocationDerivationsRow[] GetLocationDerivationsContainingLocationIDChildRows() {
				return (LocationDerivationsRow[])Path.T.LocationDerivations.F.ContainingLocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having LocationDerivations.LocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related LocationDerivationsRow objects</returns>
			public LocationDerivationsRow[] GetLocationDerivationsLocationIDChildRows() {
				return (LocationDerivationsRow[])Path.T.LocationDerivations.F.LocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having PostalAddress.LocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related PostalAddressRow objects</returns>
			public PostalAddressRow[] GetPostalAddressLocationIDChildRows() {
				return (PostalAddressRow[])Path.T.PostalAddress.F.LocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having RelativeLocation.ContainingLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related RelativeLocationRow objects</returns>
			public RelativeLocationRow[] GetRelativeLocationContainingLocationIDChildRows() {
				return (RelativeLocationRow[])Path.T.RelativeLocation.F.ContainingLocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having RelativeLocation.LocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related RelativeLocationRow objects</returns>
			public RelativeLocationRow[] GetRelativeLocationLocationIDChildRows() {
				return (RelativeLocationRow[])Path.T.RelativeLocation.F.LocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having TemporaryStorage.LocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related TemporaryStorageRow objects</returns>
			public TemporaryStorageRow[] GetTemporaryStorageLocationIDChildRows() {
				return (TemporaryStorageRow[])Path.T.TemporaryStorage.F.LocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having TemporaryStorage.ContainingLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related TemporaryStorageRow objects</returns>
			public TemporaryStorageRow[] GetTemporaryStorageContainingLocationIDChildRows() {
				return (TemporaryStorageRow[])Path.T.TemporaryStorage.F.ContainingLocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having TemplateTemporaryStorage.LocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related TemplateTemporaryStorageRow objects</returns>
			public TemplateTemporaryStorageRow[] GetTemplateTemporaryStorageLocationIDChildRows() {
				return (TemplateTemporaryStorageRow[])Path.T.TemplateTemporaryStorage.F.LocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having TemplateTemporaryStorage.ContainingLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related TemplateTemporaryStorageRow objects</returns>
			public TemplateTemporaryStorageRow[] GetTemplateTemporaryStorageContainingLocationIDChildRows() {
				return (TemplateTemporaryStorageRow[])Path.T.TemplateTemporaryStorage.F.ContainingLocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having ActiveTemporaryStorageWithItemAssignments.LocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related ActiveTemporaryStorageWithItemAssignmentsRow objects</returns>
			public ActiveTemporaryStorageWithItemAssignmentsRow[] GetActiveTemporaryStorageWithItemAssignmentsLocationIDChildRows() {
				return (ActiveTemporaryStorageWithItemAssignmentsRow[])Path.T.ActiveTemporaryStorageWithItemAssignments.F.LocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having ActiveTemporaryStorageWithItemAssignments.ContainingLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related ActiveTemporaryStorageWithItemAssignmentsRow objects</returns>
			public ActiveTemporaryStorageWithItemAssignmentsRow[] GetActiveTemporaryStorageWithItemAssignmentsContainingLocationIDChildRows() {
				return (ActiveTemporaryStorageWithItemAssignmentsRow[])Path.T.ActiveTemporaryStorageWithItemAssignments.F.ContainingLocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having ScheduledWorkOrder.UnitLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related ScheduledWorkOrderRow objects</returns>
			public ScheduledWorkOrderRow[] GetScheduledWorkOrderUnitLocationIDChildRows() {
				return (ScheduledWorkOrderRow[])Path.T.ScheduledWorkOrder.F.UnitLocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having PMGenerationDetailAndScheduledWorkOrderAndLocation.LocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related PMGenerationDetailAndScheduledWorkOrderAndLocationRow objects</returns>
			public PMGenerationDetailAndScheduledWorkOrderAndLocationRow[] GetPMGenerationDetailAndScheduledWorkOrderAndLocationLocationIDChildRows() {
				return (PMGenerationDetailAndScheduledWorkOrderAndLocationRow[])Path.T.PMGenerationDetailAndScheduledWorkOrderAndLocation.F.LocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having MaintenanceForecastReport.UnitLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related MaintenanceForecastReportRow objects</returns>
			public MaintenanceForecastReportRow[] GetMaintenanceForecastReportUnitLocationIDChildRows() {
				return (MaintenanceForecastReportRow[])Path.T.MaintenanceForecastReport.F.UnitLocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having ExistingAndForecastResources.UnitLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related ExistingAndForecastResourcesRow objects</returns>
			public ExistingAndForecastResourcesRow[] GetExistingAndForecastResourcesUnitLocationIDChildRows() {
				return (ExistingAndForecastResourcesRow[])Path.T.ExistingAndForecastResources.F.UnitLocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having UnitRelatedUnit.AUnitLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related UnitRelatedUnitRow objects</returns>
			public UnitRelatedUnitRow[] GetUnitRelatedUnitAUnitLocationIDChildRows() {
				// UnitRelatedUnit refers to a location from both sides of a pair, so a full set of
				// related units needs both the A and B lookups.
				return (UnitRelatedUnitRow[])Path.T.UnitRelatedUnit.F.AUnitLocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having UnitRelatedUnit.BUnitLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related UnitRelatedUnitRow objects</returns>
			public UnitRelatedUnitRow[] GetUnitRelatedUnitBUnitLocationIDChildRows() {
				return (UnitRelatedUnitRow[])Path.T.UnitRelatedUnit.F.BUnitLocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having UnitRelatedContact.UnitLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related UnitRelatedContactRow objects</returns>
			public UnitRelatedContactRow[] GetUnitRelatedContactUnitLocationIDChildRows() {
				return (UnitRelatedContactRow[])Path.T.UnitRelatedContact.F.UnitLocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having UnitRelatedRecords.ThisUnitLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related UnitRelatedRecordsRow objects</returns>
			public UnitRelatedRecordsRow[] GetUnitRelatedRecordsThisUnitLocationIDChildRows() {
				return (UnitRelatedRecordsRow[])Path.T.UnitRelatedRecords.F.ThisUnitLocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having Attachment.UnitLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related AttachmentRow objects</returns>
			public AttachmentRow[] GetAttachmentUnitLocationIDChildRows() {
				return (AttachmentRow[])Path.T.Attachment.F.UnitLocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having SparePart.UnitLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related SparePartRow objects</returns>
			public SparePartRow[] GetSparePartUnitLocationIDChildRows() {
				return (SparePartRow[])Path.T.SparePart.F.UnitLocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having Specification.UnitLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related SpecificationRow objects</returns>
			public SpecificationRow[] GetSpecificationUnitLocationIDChildRows() {
				return (SpecificationRow[])Path.T.Specification.F.UnitLocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having UnitServiceContract.UnitLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related UnitServiceContractRow objects</returns>
			public UnitServiceContractRow[] GetUnitServiceContractUnitLocationIDChildRows() {
				return (UnitServiceContractRow[])Path.T.UnitServiceContract.F.UnitLocationID.GetChildRows(this);
			}

			/// <summary>
			///Select row set having Meter.UnitLocationID referring to current Location.Id
			/// </summary>
			/// <returns>Array of related MeterRow objects</returns>
			public MeterRow[] GetMeterUnitLocationIDChildRows() {
				return (MeterRow[])Path.T.Meter.F.UnitLocationID.GetChildRows(this);
			}
			/// <summary>
			/// Typed view over one row. Every getter converts the raw column value through the
			/// schema's effective type, so database null comes back as null for nullable types
			/// rather than as DBNull.
			/// </summary>
			[Invariant]
			public class FAccessor {
				readonly LocationDataTable this_table;
				readonly LocationRow this_row;
				public FAccessor(LocationRow this_row) {
					// The table is captured once when the accessor is built; a row that has not
					// been added to a table may make this cast or later column reads fail.
					this_table = (LocationDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public Guid Id {
					get {
						// Id, Code and the four link IDs have getters only, so this accessor never
						// changes them; they must be set through the columns directly.
						return (Guid)((TypedObject)Schema.T.Location.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
					}
				}
				public String Code {
					get {
						return (String)((TypedObject)Schema.T.Location.F.Code).EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(String));
					}
				}
				public String Desc {
					get {
						return (String)((TypedObject)Schema.T.Location.F.Desc).EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(String));
					}
					// Setters store the value as given with no conversion; the column's own type
					// rules apply when it is assigned.
					set {
						this_table.F.Desc[this_row] = value;
					}
				}
				public String Comment {
					get {
						return (String)((TypedObject)Schema.T.Location.F.Comment).EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(String));
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}
				/// <summary>
				/// The position is kept as a geography value of the GIS library; null leaves the
				/// location without a map position.
				/// </summary>
				public GeoGeography GISLocation {
					get {
						return (GeoGeography)((TypedObject)Schema.T.Location.F.GISLocation).EffectiveType.GenericAsNativeType(this_table.F.GISLocation[this_row], typeof(GeoGeography));
					}
					set {
						this_table.F.GISLocation[this_row] = value;
					}
				}
				/// <summary>
				/// Stored as a signed byte, so only values from -128 to 127 fit; null means no zoom
				/// is stored.
				/// </summary>
				public SByte? GISZoom {
					get {
						return (SByte?)((TypedObject)Schema.T.Location.F.GISZoom).EffectiveType.GenericAsNativeType(this_table.F.GISZoom[this_row], typeof(SByte?));
					}
					set {
						this_table.F.GISZoom[this_row] = value;
					}
				}
				/// <summary>
				/// The link IDs are nullable, so a location may have no relative location, storage,
				/// postal address or template storage; the matching ParentRow properties then
				/// return null.
				/// </summary>
				public Guid? RelativeLocationID {
					get {
						return (Guid?)((TypedObject)Schema.T.Location.F.RelativeLocationID).EffectiveType.GenericAsNativeType(this_table.F.RelativeLocationID[this_row], typeof(Guid?));
					}
				}
				public Guid? TemporaryStorageID {
					get {
						return (Guid?)((TypedObject)Schema.T.Location.F.TemporaryStorageID).EffectiveType.GenericAsNativeType(this_table.F.TemporaryStorageID[this_row], typeof(Guid?));
					}
				}
				public Guid? PostalAddressID {
					get {
						return (Guid?)((TypedObject)Schema.T.Location.F.PostalAddressID).EffectiveType.GenericAsNativeType(this_table.F.PostalAddressID[this_row], typeof(Guid?));
					}
				}
				public Guid? TemplateTemporaryStorageID {
					get {
						return (Guid?)((TypedObject)Schema.T.Location.F.TemplateTemporaryStorageID).EffectiveType.GenericAsNativeType(this_table.F.TemplateTemporaryStorageID[this_row], typeof(Guid?));
					}
				}
			}
		}

		[Invariant]
		public partial class BackupFileNameDataTable : DBIDataTable {
			/// <summary>
			/// Same lazily built, reset-on-change column cache as the location table.
			/// </summary>
			private FAccessor _F;
			internal BackupFileNameDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				this.Columns.CollectionChanged += (sender, ea) => _F = null;
			}

			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			protected  override DataTable CreateInstance() {
				return new BackupFileNameDataTable((DBI_Table)Schema, Server);
			}

			[Browsable(false)]
			public Int32 Count => Rows.Count;

			public BackupFileNameRow this[Int32 index] => (BackupFileNameRow)Rows[index];

			public void AddBackupFileNameRow(BackupFileNameRow row) {
				Rows.Add(row);
			}

			public BackupFileNameRow AddNewBackupFileNameRow() {
				// Creates the backup history row and its base records through the database layer.
				return (BackupFileNameRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet,dsMB.Schema.T.BackupFileName);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new BackupFileNameRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(BackupFileNameRow);
			}

			public void RemoveBackupFileNameRow(BackupFileNameRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Column names must match the backup history schema exactly; a missing name leaves its
			/// field null.
			/// </summary>
			internal class FAccessor {
			public readonly DBIDataColumn Id;
			public readonly DBIDataColumn LastBackupDate;
			public readonly DBIDataColumn FileName;
			public readonly DBIDataColumn Comment;
			public readonly DBIDataColumn Message;
			public readonly DBIDataColumn DatabaseVersion;
				public FAccessor(BackupFileNameDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					LastBackupDate = (DBIDataColumn)t.Columns["LastBackupDate"];
					FileName = (DBIDataColumn)t.Columns["FileName"];
					Comment = (DBIDataColumn)t.Columns["Comment"];
					Message = (DBIDataColumn)t.Columns["Message"];
					DatabaseVersion = (DBIDataColumn)t.Columns["DatabaseVersion"];
				}
			}
		}

		[Invariant]
		public partial class BackupFileNameRow : DataRow {
			/// <summary>
			/// Row accessor for backup history, created once per row on first use.
			/// </summary>
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			internal BackupFileNameRow(DataRowBuilder rb) : base(rb) {
			}
			[Invariant]
			public class FAccessor {
				readonly BackupFileNameDataTable this_table;
				readonly BackupFileNameRow this_row;
				public FAccessor(BackupFileNameRow this_row) {
					this_table = (BackupFileNameDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Read-only here; the Id is assigned when the row is created and never changed
				/// through this accessor.
				/// </summary>
				public Guid Id {
					get {
						return (Guid)((TypedObject)Schema.T.BackupFileName.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid));
					}
				}
				/// <summary>
				/// Nullable, so a record with no backup yet reads as null rather than a default
				/// date.
				/// </summary>
				public DateTime? LastBackupDate {
					get {
						return (DateTime?)((TypedObject)Schema.T.BackupFileName.F.LastBackupDate).EffectiveType.GenericAsNativeType(this_table.F.LastBackupDate[this_row], typeof(DateTime?));
					}
					set {
						this_table.F.LastBackupDate[this_row] = value;
					}
				}
				public String FileName {
					get {
						return (String)((TypedObject)Schema.T.BackupFileName.F.FileName).EffectiveType.GenericAsNativeType(this_table.F.FileName[this_row], typeof(String));
					}
					set {
						this_table.F.FileName[this_row] = value;
					}
				}
				public String Comment {
					get {
						return (String)((TypedObject)Schema.T.BackupFileName.F.Comment).EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(String));
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}
				public String Message {
					get {
						return (String)((TypedObject)Schema.T.BackupFileName.F.Message).EffectiveType.GenericAsNativeType(this_table.F.Message[this_row], typeof(String));
					}
					set {
						this_table.F.Message[this_row] = value;
					}
				}
				/// <summary>
				/// Held as text rather than a numeric version, so comparisons on it are string
				/// comparisons unless the caller parses it.
				/// </summary>
				public String DatabaseVersion {
					get {
						return (String)((TypedObject)Schema.T.BackupFileName.F.DatabaseVersion).EffectiveType.GenericAsNativeType(this_table.F.DatabaseVersion[this_row], typeof(String));
					}
					set {
						this_table.F.DatabaseVersion[this_row] = value;
					}
				}
			}
		}

		[Invariant]
		public partial class SessionDataTable : DBIDataTable {
			/// <summary>
			/// Same lazily built, reset-on-change column cache as the other tables.
			/// </summary>
			private FAccessor _F;
			internal SessionDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				this.Columns.CollectionChanged += (sender, ea) => _F = null;
			}

			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			/// <summary>
			/// Clones keep the session table type, schema and server.
			/// </summary>
			protected  override DataTable CreateInstance() {
				return new SessionDataTable((DBI_Table)Schema, Server);
			}

			[Browsable(false)]
			public Int32 Count => Rows.Count;

			public SessionRow this[Int32 index] => (SessionRow)Rows[index];

			/// <summary>
			/// Adds a row created elsewhere, with no base records made for it.
			/// </summary>
			public void AddSessionRow(SessionRow row) {
				Rows.Add(row);
			}
		}
	}
}
