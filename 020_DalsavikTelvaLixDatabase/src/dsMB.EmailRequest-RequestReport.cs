//lint -e9070

using System;

namespace Dalsavik.TelvaLix.Database {

	/// <summary>
	/// Strongly-typed definitions of the generated parts of a DataSet representing the application database.
	/// </summary>
	public partial class dsMB : global::Dalsavik.Libraries.DBAccess.XAFDataSet {
		#region Typed Tables
		/// <summary>
		/// A collection of DataRow descendants that enable access to the connected data using named properties
		/// </summary>
		public partial class EmailRequestRow : global::System.Data.DataRow {
			/// <summary>
			/// Writes DBNull into this row's RequestID cell, reaching the column through the owning
			/// EmailRequestDataTable's cached accessor F. The Table cast throws if the row belongs
			/// to a table of any other type. After this call the RequestID property below reads the
			/// cell with a Guid? target, whose cast accepts a null result.
			/// </summary>
			public void SetRequestIDNull() {
				this[((EmailRequestDataTable)Table).F.RequestID] = System.Convert.DBNull;
			}
			/// <summary>
			/// The stored ProcessingState values; a new (not yet processed) request is 0.
			/// </summary>
			public enum ProcessingStateEnum : short { PNew, PCompleted, PRejected, PNoRequestors }

#pragma warning disable 0169
#pragma warning disable 0649
			public partial class FAccessor {
				/// <summary>
				/// The getter converts the stored column value through the schema type's
				/// GenericAsNativeType and then casts it to short and the enum. If the schema type ever yields
				/// null or another boxed type, the cast throws.
				/// </summary>
				public ProcessingStateEnum ProcessingState {
					// Example: a stored short of 1 gives PCompleted and 3 gives PNoRequestors. A
					// stored short outside 0 to 3, such as 7, still casts without error and
					// becomes an unnamed ProcessingStateEnum value.
					get {
						return (ProcessingStateEnum)(short)global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.EmailRequest.F.ProcessingState.EffectiveType.GenericAsNativeType(
							this_table.F.ProcessingState[this_row]
							, typeof(short)
						);
					}
					// The setter stores the enum's short value, the column's native type.
					set {
						// Example: assigning PRejected stores 2. The cell then holds a short, the
						// same type the getter asks the converter for.
						this_table.F.ProcessingState[this_row] = (short)value;
					}
				}

				/// <summary>
				/// Reads the Comment cell through the schema's converter with a string target. The
				/// string cast lets a null result through unchanged, so callers can receive null
				/// here.
				/// </summary>
				public string Comment {
					// The converter is looked up on the static schema entry for EmailRequest, not
					// on this row's table. Row values therefore depend on that shared schema
					// definition.
					get {
						return (string)global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.EmailRequest.F.Comment.EffectiveType.GenericAsNativeType(
							this_table.F.Comment[this_row]
							, typeof(string)
						);
					}
					// Stores the given string as is, null included. Any mapping of null to DBNull
					// is left to the column indexer.
					set {
						this_table.F.Comment[this_row] = value;
					}
				}

				/// <summary>
				/// The target type is non-nullable DateTime, so the unboxing cast only succeeds
				/// when the converter returns a boxed DateTime. ProcessedDate below asks for
				/// DateTime?, and its cast also accepts null.
				/// </summary>
				public global::System.DateTime ReceiveDate {
					get {
						return (global::System.DateTime)global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.EmailRequest.F.ReceiveDate.EffectiveType.GenericAsNativeType(
							this_table.F.ReceiveDate[this_row]
							, typeof(global::System.DateTime)
						);
					}
					// The DateTime is boxed and passed to the column indexer unchanged.
					set {
						this_table.F.ReceiveDate[this_row] = value;
					}
				}

				/// <summary>
				/// The nullable counterpart of ReceiveDate. Both the requested type and the cast
				/// are DateTime?, so a null from the converter becomes a null property value
				/// instead of an exception.
				/// </summary>
				public global::System.DateTime? ProcessedDate {
					get {
						return (global::System.DateTime?)global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.EmailRequest.F.ProcessedDate.EffectiveType.GenericAsNativeType(
							this_table.F.ProcessedDate[this_row]
							, typeof(global::System.DateTime?)
						);
					}
					// Assigning null boxes to a null reference, which is what reaches the column
					// indexer.
					set {
						this_table.F.ProcessedDate[this_row] = value;
					}
				}

				/// <summary>
				/// Same read path as Comment and Subject: string target, and null passes through
				/// the cast.
				/// </summary>
				public string MailHeader {
					get {
						return (string)global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.EmailRequest.F.MailHeader.EffectiveType.GenericAsNativeType(
							this_table.F.MailHeader[this_row]
							, typeof(string)
						);
					}
					set {
						this_table.F.MailHeader[this_row] = value;
					}
				}

				/// <summary>
				/// Uses the same string conversion as MailHeader, but through the MailMessage
				/// column and its own schema entry.
				/// </summary>
				public string MailMessage {
					get {
						return (string)global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.EmailRequest.F.MailMessage.EffectiveType.GenericAsNativeType(
							this_table.F.MailMessage[this_row]
							, typeof(string)
						);
					}
					set {
						this_table.F.MailMessage[this_row] = value;
					}
				}

				/// <summary>
				/// The typed view of the cell that SetRequestIDNull clears. The Guid? target and
				/// cast let an empty reference come back as null.
				/// </summary>
				public Guid? RequestID {
					get {
						return (Guid?)global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.EmailRequest.F.RequestID.EffectiveType.GenericAsNativeType(
							this_table.F.RequestID[this_row]
							, typeof(Guid?)
						);
					}
					// Writing null here passes a null reference to the indexer. SetRequestIDNull
					// instead writes DBNull explicitly.
					set {
						this_table.F.RequestID[this_row] = value;
					}
				}

				/// <summary>
				/// Nullable int read through the schema converter. The int? cast accepts both a
				/// boxed int and null.
				/// </summary>
				public int? PreferredLanguage {
					get {
						return (int?)global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.EmailRequest.F.PreferredLanguage.EffectiveType.GenericAsNativeType(
							this_table.F.PreferredLanguage[this_row]
							, typeof(int?)
						);
					}
					set {
						this_table.F.PreferredLanguage[this_row] = value;
					}
				}

				/// <summary>
				/// String column read and written the same way as Comment.
				/// </summary>
				public string Subject {
					get {
						return (string)global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.EmailRequest.F.Subject.EffectiveType.GenericAsNativeType(
							this_table.F.Subject[this_row]
							, typeof(string)
						);
					}
					set {
						this_table.F.Subject[this_row] = value;
					}
				}
			}
		}
#pragma warning restore 0169
#pragma warning restore 0649
		#endregion
		#region Typed Tables
		/// <summary>
		/// A collection of DataTable descendants that enable access to the connected data using named properties
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class RequestAssigneeProspectDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Schema.InitColumns must run first, because the F accessor looks columns up by name
			/// and would find nothing without them. The CollectionChanged handler then drops the
			/// cached accessor whenever columns are added or removed, so its stored column
			/// references never outlive the collection they came from.
			/// </summary>
			internal RequestAssigneeProspectDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) => { _F = null; };
			}
			/// <summary>
			/// Cache for the column accessor. It is null until F is first read, and null again
			/// after any column change.
			/// </summary>
			FAccessor _F;
			/// <summary>
			/// Builds the accessor on first use and reuses it afterwards. Each build looks up the
			/// columns by name again, so a rebuild after a column change picks up the current
			/// DataColumn objects.
			/// </summary>
			internal FAccessor F => _F ?? (_F = new FAccessor(this));
			/// <summary>
			/// DataTable.Clone and Copy create the new table through CreateInstance. Passing the
			/// same Schema and Server makes the copy this typed class, with its columns initialised
			/// by the constructor above.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new RequestAssigneeProspectDataTable(Schema, Server);
			}
			/// <summary>
			/// Browsable(false) keeps this property out of designer property grids. The value is
			/// simply the row count of Rows.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// Casts the row at the given position to the typed row class. An out-of-range index
			/// throws from Rows before the cast runs.
			/// </summary>
			public RequestAssigneeProspectRow this[int index] {
				get {
					return ((RequestAssigneeProspectRow)(Rows[index]));
				}
			}
			/// <summary>
			/// Adds an already created row. The row must come from this table, for example through
			/// NewRow, as DataRowCollection.Add requires.
			/// </summary>
			public void AddRequestAssigneeProspectRow(RequestAssigneeProspectRow row) {
				Rows.Add(row);
			}

			/// <summary>
			/// Unlike AddRequestAssigneeProspectRow, this builds the row itself. It calls
			/// AddNewRowAndBases on the DB of the containing DBDataSet with this table's schema
			/// entry, and casts the result to the typed row. The table must sit in a DBDataSet:
			/// with no DataSet the .DB access throws NullReferenceException, and a DataSet of
			/// another type makes the cast throw.
			/// </summary>
			public RequestAssigneeProspectRow AddNewRequestAssigneeProspectRow() {
				return (RequestAssigneeProspectRow)((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.RequestAssigneeProspect);
			}

			/// <summary>
			/// DataTable.NewRow and row loading call this override, so every row this table builds
			/// is a RequestAssigneeProspectRow. The typed indexer cast depends on that.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new RequestAssigneeProspectRow(builder);
			}

			/// <summary>
			/// Reports the typed row class to DataTable, matching what NewRowFromBuilder builds.
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(RequestAssigneeProspectRow);
			}

			/// <summary>
			/// Removes the row from Rows, as DataRowCollection.Remove does.
			/// </summary>
			public void RemoveRequestAssigneeProspectRow(RequestAssigneeProspectRow row) {
				Rows.Remove(row);
			}
#pragma warning disable 0169
#pragma warning disable 0649
			/// <summary>
			/// Holds one DBIDataColumn reference per column, resolved by name once when the
			/// accessor is built. Row accessors index these columns with a row to read and write
			/// cells, which avoids a name lookup on every access.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "Private names in fields mirror the naming in generated field name constants to which they're assigned")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Id")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "F")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", MessageId = "Collection")]
			internal class FAccessor {
				/// <summary>
				/// DataColumnCollection's string indexer returns null for an unknown name, so a
				/// column missing from the table leaves this field null. The field is not filled
				/// until later code indexes it.
				/// </summary>
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn TableEnum;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn RequestID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn ContactID;

				/// <summary>
				/// Runs from the table's F getter on first use, or after a column change has
				/// cleared the cache.
				/// </summary>
				public FAccessor(global::Dalsavik.TelvaLix.Database.dsMB.RequestAssigneeProspectDataTable t) {
					Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					TableEnum = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TableEnum"];
					RequestID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RequestID"];
					ContactID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ContactID"];
				}
			}
		}
#pragma warning restore 0169
#pragma warning restore 0649
		#endregion
		#region Typed Tables
		/// <summary>
		/// A collection of DataRow descendants that enable access to the connected data using named properties
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		public class RequestAssigneeProspectRow : global::System.Data.DataRow {
			/// <summary>
			/// Per-row cache of the typed accessor, filled by F on first access.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// The accessor captures this row and its Table when it is built. Since nothing clears
			/// this cache, the captured table stays fixed for the row's lifetime.
			/// </summary>
			public FAccessor F => _F ?? (_F = new FAccessor(this));
			/// <summary>
			/// Internal, so rows come only from the table's NewRowFromBuilder override, not from
			/// outside code.
			/// </summary>
			internal RequestAssigneeProspectRow(global::System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Looks up the RequestRow this row's RequestID points at, through the relationship
			/// path stored for RequestAssigneeProspect.RequestID. The result is cast to RequestRow,
			/// so the path must yield rows of that class.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#", Justification = "These properties return the parent and grandparent rows of some other relationship")]
			public global::Dalsavik.TelvaLix.Database.dsMB.RequestRow RequestIDParentRow {
				get {
					return (global::Dalsavik.TelvaLix.Database.dsMB.RequestRow)global::Dalsavik.TelvaLix.Database.dsMB.Path.T.RequestAssigneeProspect.F.RequestID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Same lookup as RequestIDParentRow, but follows the ContactID path and casts the
			/// result to ContactRow.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#", Justification = "These properties return the parent and grandparent rows of some other relationship")]
			public global::Dalsavik.TelvaLix.Database.dsMB.ContactRow ContactIDParentRow {
				get {
					return (global::Dalsavik.TelvaLix.Database.dsMB.ContactRow)global::Dalsavik.TelvaLix.Database.dsMB.Path.T.RequestAssigneeProspect.F.ContactID.GetParentRow(this);
				}
			}

#pragma warning disable 0169
#pragma warning disable 0649
			/// <summary>
			/// Typed per-row view of the cells. Each getter takes the raw cell through the table's
			/// column accessor, then converts it with GenericAsNativeType from the static schema
			/// column to the property's CLR type. Each setter writes the value straight into the
			/// cell.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "F")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", MessageId = "Collection")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "Private names in fields mirror the naming in generated field name constants to which they're assigned")]
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor {
				/// <summary>
				/// Cast from this_row.Table in the constructor and used to reach the table's column
				/// accessor.
				/// </summary>
				private readonly global::Dalsavik.TelvaLix.Database.dsMB.RequestAssigneeProspectDataTable this_table;
				private readonly global::Dalsavik.TelvaLix.Database.dsMB.RequestAssigneeProspectRow this_row;
				/// <summary>
				/// The Table cast requires the row to belong to a RequestAssigneeProspectDataTable.
				/// Any other table makes the cast throw.
				/// </summary>
				public FAccessor(global::Dalsavik.TelvaLix.Database.dsMB.RequestAssigneeProspectRow this_row) {
					this_table = (global::Dalsavik.TelvaLix.Database.dsMB.RequestAssigneeProspectDataTable)this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// Read-only, with no setter. The Id can be read through this accessor but not
				/// assigned.
				/// </summary>
				public Guid Id => (Guid)global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.RequestAssigneeProspect.F.Id.EffectiveType.GenericAsNativeType(
							this_table.F.Id[this_row]
							, typeof(Guid)
						);
				/// <summary>
				/// TableEnum is read as sbyte, so the unboxing cast needs the converter to return a
				/// boxed sbyte. The setter stores the sbyte as given.
				/// </summary>
				public sbyte TableEnum {
					get {
						return (sbyte)global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.RequestAssigneeProspect.F.TableEnum.EffectiveType.GenericAsNativeType(
							this_table.F.TableEnum[this_row]
							, typeof(sbyte)
						);
					}
					set {
						this_table.F.TableEnum[this_row] = value;
					}
				}

				/// <summary>
				/// A non-nullable Guid reference. An empty cell cannot be represented here, unlike
				/// the Guid? properties on EmailRequest.
				/// </summary>
				public Guid RequestID {
					get {
						return (Guid)global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.RequestAssigneeProspect.F.RequestID.EffectiveType.GenericAsNativeType(
							this_table.F.RequestID[this_row]
							, typeof(Guid)
						);
					}
					set {
						this_table.F.RequestID[this_row] = value;
					}
				}

				/// <summary>
				/// Read and written the same way as RequestID, through the ContactID column. It is
				/// the value ContactIDParentRow follows.
				/// </summary>
				public Guid ContactID {
					get {
						return (Guid)global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.RequestAssigneeProspect.F.ContactID.EffectiveType.GenericAsNativeType(
							this_table.F.ContactID[this_row]
							, typeof(Guid)
						);
					}
					set {
						this_table.F.ContactID[this_row] = value;
					}
				}
			}
		}
#pragma warning restore 0169
#pragma warning restore 0649
		#endregion
		#region Typed Tables
		/// <summary>
		/// A collection of DataTable descendants that enable access to the connected data using named properties
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class RequestsWithAssignmentsDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Same setup order as the other tables: create the columns, then clear the cached
			/// accessor whenever the column set changes.
			/// </summary>
			internal RequestsWithAssignmentsDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) => { _F = null; };
			}
			/// <summary>
			/// Null until first use of F, and reset by the CollectionChanged handler.
			/// </summary>
			FAccessor _F;
			/// <summary>
			/// Resolves Id, RequestID and RequestAssignmentID by name on first use.
			/// </summary>
			internal FAccessor F => _F ?? (_F = new FAccessor(this));
			/// <summary>
			/// Lets Clone and Copy produce a RequestsWithAssignmentsDataTable sharing this table's
			/// schema entry and server.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new RequestsWithAssignmentsDataTable(Schema, Server);
			}
			/// <summary>
			/// Hidden from property grids. Equal to Rows.Count.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// The typed cast always succeeds here, because NewRowFromBuilder only builds
			/// RequestsWithAssignmentsRow.
			/// </summary>
			public RequestsWithAssignmentsRow this[int index] {
				get {
					return ((RequestsWithAssignmentsRow)(Rows[index]));
				}
			}
			/// <summary>
			/// Takes a row already created for this table and appends it to Rows.
			/// </summary>
			public void AddRequestsWithAssignmentsRow(RequestsWithAssignmentsRow row) {
				Rows.Add(row);
			}

			/// <summary>
			/// Builds and adds the row through the containing DBDataSet's DB, using the
			/// RequestsWithAssignments schema entry. It fails the same way as the other AddNew
			/// methods when the table is outside a DBDataSet.
			/// </summary>
			public RequestsWithAssignmentsRow AddNewRequestsWithAssignmentsRow() {
				return (RequestsWithAssignmentsRow)((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.RequestsWithAssignments);
			}

			/// <summary>
			/// Where DataTable creates its rows, which keeps them all of the typed class.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new RequestsWithAssignmentsRow(builder);
			}

			/// <summary>
			/// Matches the class built by NewRowFromBuilder.
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(RequestsWithAssignmentsRow);
			}

			/// <summary>
			/// Removes the given row from Rows.
			/// </summary>
			public void RemoveRequestsWithAssignmentsRow(RequestsWithAssignmentsRow row) {
				Rows.Remove(row);
			}
#pragma warning disable 0169
#pragma warning disable 0649
			/// <summary>
			/// Column references for this table, looked up by name once per accessor build.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "Private names in fields mirror the naming in generated field name constants to which they're assigned")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Id")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "F")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", MessageId = "Collection")]
			internal class FAccessor {
				/// <summary>
				/// Null if the table has no column named Id.
				/// </summary>
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn RequestID;
				/// <summary>
				/// Looked up like the other two fields. A missing RequestAssignmentID column would
				/// leave it null.
				/// </summary>
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn RequestAssignmentID;

				/// <summary>
				/// Built lazily by the table's F getter.
				/// </summary>
				public FAccessor(global::Dalsavik.TelvaLix.Database.dsMB.RequestsWithAssignmentsDataTable t) {
					Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					RequestID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RequestID"];
					RequestAssignmentID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RequestAssignmentID"];
				}
			}
		}
#pragma warning restore 0169
#pragma warning restore 0649
		#endregion
		#region Typed Tables
		/// <summary>
		/// A collection of DataRow descendants that enable access to the connected data using named properties
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		public class RequestsWithAssignmentsRow : global::System.Data.DataRow {
			/// <summary>
			/// Lazily built typed accessor for this row.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// Built once per row and then reused.
			/// </summary>
			public FAccessor F => _F ?? (_F = new FAccessor(this));
			/// <summary>
			/// Called only from the table's NewRowFromBuilder.
			/// </summary>
			internal RequestsWithAssignmentsRow(global::System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Follows the RequestsWithAssignments.RequestID path to its RequestRow.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#", Justification = "These properties return the parent and grandparent rows of some other relationship")]
			public global::Dalsavik.TelvaLix.Database.dsMB.RequestRow RequestIDParentRow {
				get {
					return (global::Dalsavik.TelvaLix.Database.dsMB.RequestRow)global::Dalsavik.TelvaLix.Database.dsMB.Path.T.RequestsWithAssignments.F.RequestID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Follows the RequestAssignmentID path and casts the result to RequestAssignmentRow.
			/// The column is nullable below, so a row may carry no such reference.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#", Justification = "These properties return the parent and grandparent rows of some other relationship")]
			public global::Dalsavik.TelvaLix.Database.dsMB.RequestAssignmentRow RequestAssignmentIDParentRow {
				get {
					return (global::Dalsavik.TelvaLix.Database.dsMB.RequestAssignmentRow)global::Dalsavik.TelvaLix.Database.dsMB.Path.T.RequestsWithAssignments.F.RequestAssignmentID.GetParentRow(this);
				}
			}

#pragma warning disable 0169
#pragma warning disable 0649
			/// <summary>
			/// Same read and write pattern as the other row accessors, over Id, RequestID and
			/// RequestAssignmentID.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "F")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", MessageId = "Collection")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "Private names in fields mirror the naming in generated field name constants to which they're assigned")]
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor {
				/// <summary>
				/// Captured from this_row.Table, so every property read goes through this table's
				/// cached columns.
				/// </summary>
				private readonly global::Dalsavik.TelvaLix.Database.dsMB.RequestsWithAssignmentsDataTable this_table;
				private readonly global::Dalsavik.TelvaLix.Database.dsMB.RequestsWithAssignmentsRow this_row;
				/// <summary>
				/// The row must belong to a RequestsWithAssignmentsDataTable, or the cast throws.
				/// </summary>
				public FAccessor(global::Dalsavik.TelvaLix.Database.dsMB.RequestsWithAssignmentsRow this_row) {
					this_table = (global::Dalsavik.TelvaLix.Database.dsMB.RequestsWithAssignmentsDataTable)this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// Read-only Guid, with no setter.
				/// </summary>
				public Guid Id => (Guid)global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.RequestsWithAssignments.F.Id.EffectiveType.GenericAsNativeType(
							this_table.F.Id[this_row]
							, typeof(Guid)
						);
				/// <summary>
				/// A non-nullable Guid, so the converter must return a boxed Guid.
				/// </summary>
				public Guid RequestID {
					get {
						return (Guid)global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.RequestsWithAssignments.F.RequestID.EffectiveType.GenericAsNativeType(
							this_table.F.RequestID[this_row]
							, typeof(Guid)
						);
					}
					set {
						this_table.F.RequestID[this_row] = value;
					}
				}

				/// <summary>
				/// Guid? target and cast, so a null result from the converter surfaces as null
				/// rather than throwing.
				/// </summary>
				public Guid? RequestAssignmentID {
					get {
						return (Guid?)global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.RequestsWithAssignments.F.RequestAssignmentID.EffectiveType.GenericAsNativeType(
							this_table.F.RequestAssignmentID[this_row]
							, typeof(Guid?)
						);
					}
					// Writing null passes a null reference to the column indexer.
					set {
						this_table.F.RequestAssignmentID[this_row] = value;
					}
				}
			}
		}
#pragma warning restore 0169
#pragma warning restore 0649
		#endregion
		#region Typed Tables
		/// <summary>
		/// A collection of DataTable descendants that enable access to the connected data using named properties
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class RequestAssignmentReportDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Creates the columns from the schema, then clears the cached accessor whenever the
			/// column set changes.
			/// </summary>
			internal RequestAssignmentReportDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) => { _F = null; };
			}
			/// <summary>
			/// Cleared by the CollectionChanged handler so that the next F access looks the columns
			/// up again.
			/// </summary>
			FAccessor _F;
			/// <summary>
			/// Builds the accessor for Id, RequestAssignmentID and RequestReportID on demand.
			/// </summary>
			internal FAccessor F => _F ?? (_F = new FAccessor(this));
			/// <summary>
			/// Keeps clones and copies of this table typed, with the same schema entry and server.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new RequestAssignmentReportDataTable(Schema, Server);
			}
			/// <summary>
			/// Hidden from designers. The value is the row count.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// An out-of-range index throws from Rows.
			/// </summary>
			public RequestAssignmentReportRow this[int index] {
				get {
					return ((RequestAssignmentReportRow)(Rows[index]));
				}
			}
			/// <summary>
			/// Appends a row that was created for this table.
			/// </summary>
			public void AddRequestAssignmentReportRow(RequestAssignmentReportRow row) {
				Rows.Add(row);
			}

			/// <summary>
			/// Delegates creation to the DB of the containing DBDataSet with the
			/// RequestAssignmentReport schema entry.
			/// </summary>
			public RequestAssignmentReportRow AddNewRequestAssignmentReportRow() {
				return (RequestAssignmentReportRow)((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.RequestAssignmentReport);
			}

			/// <summary>
			/// Supplies the typed row class to DataTable's row creation.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new RequestAssignmentReportRow(builder);
			}

			/// <summary>
			/// Keeps DataTable's row type consistent with NewRowFromBuilder.
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(RequestAssignmentReportRow);
			}

			/// <summary>
			/// Removes the row from Rows.
			/// </summary>
			public void RemoveRequestAssignmentReportRow(RequestAssignmentReportRow row) {
				Rows.Remove(row);
			}
#pragma warning disable 0169
#pragma warning disable 0649
			/// <summary>
			/// One column reference per column, resolved by name.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "Private names in fields mirror the naming in generated field name constants to which they're assigned")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Id")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "F")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", MessageId = "Collection")]
			internal class FAccessor {
				/// <summary>
				/// Null if no Id column exists when the accessor is built.
				/// </summary>
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn RequestAssignmentID;
				/// <summary>
				/// The column that RequestReportRow's child-row lookup follows in the opposite
				/// direction.
				/// </summary>
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn RequestReportID;

				/// <summary>
				/// Runs on first F access and after any column change.
				/// </summary>
				public FAccessor(global::Dalsavik.TelvaLix.Database.dsMB.RequestAssignmentReportDataTable t) {
					Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					RequestAssignmentID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RequestAssignmentID"];
					RequestReportID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RequestReportID"];
				}
			}
		}
#pragma warning restore 0169
#pragma warning restore 0649
		#endregion
		#region Typed Tables
		/// <summary>
		/// A collection of DataRow descendants that enable access to the connected data using named properties
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		public class RequestAssignmentReportRow : global::System.Data.DataRow {
			/// <summary>
			/// Cache of the per-row accessor.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// Built on first access, capturing the row and its table.
			/// </summary>
			public FAccessor F => _F ?? (_F = new FAccessor(this));
			/// <summary>
			/// Called only from this table's NewRowFromBuilder.
			/// </summary>
			internal RequestAssignmentReportRow(global::System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Parent lookup along RequestAssignmentReport.RequestAssignmentID, cast to
			/// RequestAssignmentRow.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#", Justification = "These properties return the parent and grandparent rows of some other relationship")]
			public global::Dalsavik.TelvaLix.Database.dsMB.RequestAssignmentRow RequestAssignmentIDParentRow {
				get {
					return (global::Dalsavik.TelvaLix.Database.dsMB.RequestAssignmentRow)global::Dalsavik.TelvaLix.Database.dsMB.Path.T.RequestAssignmentReport.F.RequestAssignmentID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Parent lookup along RequestAssignmentReport.RequestReportID, cast to
			/// RequestReportRow. RequestReportRow walks the same path back to its children.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#", Justification = "These properties return the parent and grandparent rows of some other relationship")]
			public global::Dalsavik.TelvaLix.Database.dsMB.RequestReportRow RequestReportIDParentRow {
				get {
					return (global::Dalsavik.TelvaLix.Database.dsMB.RequestReportRow)global::Dalsavik.TelvaLix.Database.dsMB.Path.T.RequestAssignmentReport.F.RequestReportID.GetParentRow(this);
				}
			}

#pragma warning disable 0169
#pragma warning disable 0649
			/// <summary>
			/// Typed view over Id, RequestAssignmentID and RequestReportID, each converted through
			/// the schema column's EffectiveType.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "F")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", MessageId = "Collection")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "Private names in fields mirror the naming in generated field name constants to which they're assigned")]
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor {
				/// <summary>
				/// The table whose cached columns index this row's cells.
				/// </summary>
				private readonly global::Dalsavik.TelvaLix.Database.dsMB.RequestAssignmentReportDataTable this_table;
				private readonly global::Dalsavik.TelvaLix.Database.dsMB.RequestAssignmentReportRow this_row;
				/// <summary>
				/// Throws if the row's Table is not a RequestAssignmentReportDataTable.
				/// </summary>
				public FAccessor(global::Dalsavik.TelvaLix.Database.dsMB.RequestAssignmentReportRow this_row) {
					this_table = (global::Dalsavik.TelvaLix.Database.dsMB.RequestAssignmentReportDataTable)this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// Read-only Guid.
				/// </summary>
				public Guid Id => (Guid)global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.RequestAssignmentReport.F.Id.EffectiveType.GenericAsNativeType(
							this_table.F.Id[this_row]
							, typeof(Guid)
						);
				/// <summary>
				/// Nullable Guid, matching the RequestAssignmentID column on
				/// RequestsWithAssignments. Null passes through the cast.
				/// </summary>
				public Guid? RequestAssignmentID {
					get {
						return (Guid?)global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.RequestAssignmentReport.F.RequestAssignmentID.EffectiveType.GenericAsNativeType(
							this_table.F.RequestAssignmentID[this_row]
							, typeof(Guid?)
						);
					}
					// Writing null passes a null reference to the indexer.
					set {
						this_table.F.RequestAssignmentID[this_row] = value;
					}
				}

				/// <summary>
				/// A non-nullable Guid, so each row of this kind carries a RequestReportID value
				/// for the converter to return.
				/// </summary>
				public Guid RequestReportID {
					get {
						return (Guid)global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.RequestAssignmentReport.F.RequestReportID.EffectiveType.GenericAsNativeType(
							this_table.F.RequestReportID[this_row]
							, typeof(Guid)
						);
					}
					// Writes the Guid boxed into the cell.
					set {
						this_table.F.RequestReportID[this_row] = value;
					}
				}
			}
		}
#pragma warning restore 0169
#pragma warning restore 0649
		#endregion
		#region Typed Tables
		/// <summary>
		/// A collection of DataTable descendants that enable access to the connected data using named properties
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class RequestReportDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Column setup and accessor invalidation follow the same order as the other tables.
			/// </summary>
			internal RequestReportDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) => { _F = null; };
			}
			/// <summary>
			/// Null until F is read, and reset by any column change.
			/// </summary>
			FAccessor _F;
			/// <summary>
			/// Resolves all six columns, including StateEndDate and StateDuration, by name on first
			/// use.
			/// </summary>
			internal FAccessor F => _F ?? (_F = new FAccessor(this));
			/// <summary>
			/// Clones and copies stay RequestReportDataTable, with the same schema entry and
			/// server.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new RequestReportDataTable(Schema, Server);
			}
			/// <summary>
			/// Hidden from property grids. Returns Rows.Count.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// Typed access by position. An out-of-range index throws from Rows.
			/// </summary>
			public RequestReportRow this[int index] {
				get {
					return ((RequestReportRow)(Rows[index]));
				}
			}
			/// <summary>
			/// Adds a row already created for this table.
			/// </summary>
			public void AddRequestReportRow(RequestReportRow row) {
				Rows.Add(row);
			}

			/// <summary>
			/// Builds the row through the DBDataSet's DB with the RequestReport schema entry, then
			/// casts it to RequestReportRow.
			/// </summary>
			public RequestReportRow AddNewRequestReportRow() {
				return (RequestReportRow)((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.RequestReport);
			}

			/// <summary>
			/// Makes every row this table creates a RequestReportRow, which is a partial class.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new RequestReportRow(builder);
			}

			/// <summary>
			/// Matches the row class built above.
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(RequestReportRow);
			}

			/// <summary>
			/// Removes the row from Rows.
			/// </summary>
			public void RemoveRequestReportRow(RequestReportRow row) {
				Rows.Remove(row);
			}
#pragma warning disable 0169
#pragma warning disable 0649
			/// <summary>
			/// Holds the six column references of RequestReport, looked up once per accessor build.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "Private names in fields mirror the naming in generated field name constants to which they're assigned")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Id")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "F")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", MessageId = "Collection")]
			internal class FAccessor {
				/// <summary>
				/// Null if no Id column exists.
				/// </summary>
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn RequestStateHistoryID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn RequestID;
				/// <summary>
				/// StateStartDate, StateEndDate and StateDuration are each resolved by their exact
				/// column names. Renaming a column leaves its field null.
				/// </summary>
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn StateStartDate;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn StateEndDate;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn StateDuration;

				/// <summary>
				/// Built lazily by the table's F getter.
				/// </summary>
				public FAccessor(global::Dalsavik.TelvaLix.Database.dsMB.RequestReportDataTable t) {
					Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					RequestStateHistoryID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RequestStateHistoryID"];
					RequestID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RequestID"];
					StateStartDate = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["StateStartDate"];
					StateEndDate = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["StateEndDate"];
					StateDuration = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["StateDuration"];
				}
			}
		}
#pragma warning restore 0169
#pragma warning restore 0649
		#endregion
		#region Typed Tables
		/// <summary>
		/// A collection of DataRow descendants that enable access to the connected data using named properties
		/// </summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		public partial class RequestReportRow : global::System.Data.DataRow {
			/// <summary>
			/// Per-row accessor cache.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// Built on first access and reused afterwards.
			/// </summary>
			public FAccessor F => _F ?? (_F = new FAccessor(this));
			/// <summary>
			/// Internal, so rows come only from RequestReportDataTable.NewRowFromBuilder.
			/// </summary>
			internal RequestReportRow(global::System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Follows RequestReport.RequestStateHistoryID to its parent and casts it to
			/// RequestStateHistoryRow.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#", Justification = "These properties return the parent and grandparent rows of some other relationship")]
			public global::Dalsavik.TelvaLix.Database.dsMB.RequestStateHistoryRow RequestStateHistoryIDParentRow {
				get {
					return (global::Dalsavik.TelvaLix.Database.dsMB.RequestStateHistoryRow)global::Dalsavik.TelvaLix.Database.dsMB.Path.T.RequestReport.F.RequestStateHistoryID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Follows RequestReport.RequestID to its parent RequestRow.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#", Justification = "These properties return the parent and grandparent rows of some other relationship")]
			public global::Dalsavik.TelvaLix.Database.dsMB.RequestRow RequestIDParentRow {
				get {
					return (global::Dalsavik.TelvaLix.Database.dsMB.RequestRow)global::Dalsavik.TelvaLix.Database.dsMB.Path.T.RequestReport.F.RequestID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Child rows are found through the RequestAssignmentReport.RequestReportID path, the
			/// reverse of RequestAssignmentReportRow.RequestReportIDParentRow. The result holds
			/// every RequestAssignmentReportRow whose RequestReportID refers to this row.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
			public global::Dalsavik.TelvaLix.Database.dsMB.RequestAssignmentReportRow[] GetRequestAssignmentReportRequestReportIDChildRows() {
				// The GetChildRows result is cast to the typed row array before it is returned.
				return (global::Dalsavik.TelvaLix.Database.dsMB.RequestAssignmentReportRow[])global::Dalsavik.TelvaLix.Database.dsMB.Path.T.RequestAssignmentReport.F.RequestReportID.GetChildRows(this);
			}

#pragma warning disable 0169
#pragma warning disable 0649
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "F")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", MessageId = "Collection")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "Private names in fields mirror the naming in generated field name constants to which they're assigned")]
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public partial class FAccessor {
				/// <summary>
				/// The table whose column accessor is used for each cell read and write.
				/// </summary>
				private readonly global::Dalsavik.TelvaLix.Database.dsMB.RequestReportDataTable this_table;
				private readonly global::Dalsavik.TelvaLix.Database.dsMB.RequestReportRow this_row;
				/// <summary>
				/// The row must belong to a RequestReportDataTable, or the cast throws.
				/// </summary>
				public FAccessor(global::Dalsavik.TelvaLix.Database.dsMB.RequestReportRow this_row) {
					this_table = (global::Dalsavik.TelvaLix.Database.dsMB.RequestReportDataTable)this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// Read-only Guid, with no setter.
				/// </summary>
				public Guid Id => (Guid)global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.RequestReport.F.Id.EffectiveType.GenericAsNativeType(
							this_table.F.Id[this_row]
							, typeof(Guid)
						);
				/// <summary>
				/// Non-nullable Guid, matching the non-nullable parent reference that
				/// RequestStateHistoryIDParentRow follows.
				/// </summary>
				public Guid RequestStateHistoryID {
					get {
						return (Guid)global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.RequestReport.F.RequestStateHistoryID.EffectiveType.GenericAsNativeType(
							this_table.F.RequestStateHistoryID[this_row]
							, typeof(Guid)
						);
					}
					set {
						this_table.F.RequestStateHistoryID[this_row] = value;
					}
				}

				/// <summary>
				/// A non-nullable Guid read through the RequestReport schema's RequestID converter.
				/// </summary>
				public Guid RequestID {
					get {
						return (Guid)global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.RequestReport.F.RequestID.EffectiveType.GenericAsNativeType(
							this_table.F.RequestID[this_row]
							, typeof(Guid)
						);
					}
					set {
						this_table.F.RequestID[this_row] = value;
					}
				}

				/// <summary>
				/// Nullable DateTime. Both the converter target and the cast are DateTime?, so an
				/// empty start date can come back as null.
				/// </summary>
				public DateTime? StateStartDate {
					get {
						return (DateTime?)global::Dalsavik.TelvaLix.Database.dsMB.Schema.T.RequestReport.F.StateStartDate.EffectiveType.GenericAsNativeType(
							this_table.F.StateStartDate[this_row]
							, typeof(DateTime?)
						);
					}
					// Assigning null passes a null reference to the column indexer.
					set {
						this_table.F.StateStartDate[this_row] = value;
					}
				}
			}
		}
#pragma warning restore 0169
#pragma warning restore 0649
		#endregion
	}
}
