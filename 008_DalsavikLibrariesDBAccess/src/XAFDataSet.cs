using Dalsavik.Libraries.DBILibrary;
using static Dalsavik.Libraries.DBILibrary.Server;
using Dalsavik.Libraries.Diagnostics;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Security.Permissions;
using System.Xml.Schema;
using System.Xml.Serialization;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.DataFlow;

namespace Dalsavik.Libraries.DBAccess {
	/// <summary>
	/// A specialization of DataVariables for XAF applications
	/// </summary>
	public class DataVariable : IEditableObject {
		private Field pSchema;
		public Field Schema {
			get { return this.pSchema; }
		}
		private XAFDataSet.__VariablesDataTable _Variables;
		private DataRow _Row;
		private DataRow Row {
			get {
				// The cached row is refetched by name when it is null or detached, for example
				// after the table is cleared and refilled.
				if (_Row == null || _Row.RowState == DataRowState.Detached) {
					// Lost our row, go get another
					DataRow[] rows = _Variables.Select(Strings.IFormat("[Name] = '{0}'", Schema.Name));
					// With no matching row, Row is null; reads then return null, and writes or
					// edits will throw.
					_Row = rows.Length > 0 ? rows[0] : null;
				}
				return _Row;
			}
		}
		private IValueEncoder Encoder;
		public DataVariable(Field schema, XAFDataSet.__VariablesDataTable vt) {
			pSchema = schema;
			_Variables = vt;
			DBI_Database db = (DBI_Database)schema.Container.Database;
			// Values are stored in the database's variable storage type; the encoder converts
			// between that and the schema's effective type.
			Encoder = db.VariableEncoderProviderObject.GetValueEncoder(schema.EffectiveType, db.VariableStorageType);
		}
		private object RawValue {
			get {
				DataRow r = this.Row;
				return r != null ? this._Variables.F.Value[r] : null;
			}
			set {
				this._Variables.F.Value[this.Row] = value;
			}
		}
		public object Value {
			get {
				return Encoder.UnEncode(RawValue);
			}
			set {
				RawValue = Encoder.Encode(value);
			}
		}
		private object RawOriginalValue {
			get {
				DataRow r = this.Row;
				// Reading the Original version of a row with no original (an added row) throws
				// from DataRow.
				return r != null ? this._Variables.F.Value[r, DataRowVersion.Original] : null;
			}
		}
		public object OriginalValue {
			get {
				return Encoder.UnEncode(RawOriginalValue);
			}
		}
		#region IEditableObject Members

		public void EndEdit() {
			this.Row.EndEdit();
		}

		public void CancelEdit() {
			this.Row.CancelEdit();
		}

		public void BeginEdit() {
			this.Row.BeginEdit();
		}

		#endregion
		#region Source/Sink/Handler accessors for Value

		/// <summary>
		/// Read-only view of the committed value as last loaded or accepted, not the value being
		/// edited.
		/// </summary>
		sealed class VariableOriginalSource : Source, Handler {
			protected DataVariable Variable;
			public VariableOriginalSource(DataVariable var) {
				Variable = var;
			}
			#region Source Members

			public object GetValue() {
				return Variable.OriginalValue;
			}
			public TypeInfo.TypeInfo TypeInfo {
				get { return Variable.Schema.EffectiveType; }
			}

			#endregion
		}
		private Source pOriginalSource;
		public Source OriginalSource {
			get {
				if (this.pOriginalSource == null)
					this.pOriginalSource = new VariableOriginalSource(this);
				return pOriginalSource;
			}
		}
		/// <summary>
		/// Reads and writes the current, possibly uncommitted value through the encoder.
		/// </summary>
		sealed class VariableValue : Value, Source, Handler, Sink {
			protected DataVariable Variable;
			public VariableValue(DataVariable var) {
				Variable = var;
			}
			#region Source Members

			public object GetValue() {
				return Variable.Value;
			}
			public TypeInfo.TypeInfo TypeInfo {
				get { return Variable.Schema.EffectiveType; }
			}

			#endregion
			#region Sink members

			public void SetValue(object val) {
				Variable.Value = val;
			}

			#endregion
		}
		private Value pUncommittedValue;
		public Value UncommittedValue {
			get {
				if (pUncommittedValue == null)
					pUncommittedValue = new VariableValue(this);
				return pUncommittedValue;
			}
		}

		#region INotifyingValues accessors
		/// <summary>
		/// Each notifying wrapper subscribes to RowChanged on the whole table, so it must be
		/// disposed to unsubscribe and be released.
		/// </summary>
		sealed class NotifyingVariableValue : NotifyingValueWrapper, IDisposable {
			private DataVariable Variable;
			public NotifyingVariableValue(DataVariable var)
				: base(var.UncommittedValue) {
				Variable = var;
				Variable._Variables.RowChanged += DataChangedHandler;
			}
			void DataChangedHandler(object sender, DataRowChangeEventArgs ea) {
				// Only changes to this variable's own row trigger a recheck; the wrapper decides
				// whether the value actually changed.
				if (object.ReferenceEquals(ea.Row, Variable.Row))
					CheckForUnderlyingValueChange();
			}
			public void Dispose() {
				Variable._Variables.RowChanged -= DataChangedHandler;
			}
		}
		sealed class NotifyingVariableSource : NotifyingSourceWrapper, IDisposable {
			private DataVariable Variable;
			public NotifyingVariableSource(DataVariable var)
				: base(var.UncommittedValue) {
				Variable = var;
				Variable._Variables.RowChanged += DataChangedHandler;
			}
			void DataChangedHandler(object sender, DataRowChangeEventArgs ea) {
				if (object.ReferenceEquals(ea.Row, Variable.Row))
					CheckForUnderlyingValueChange();
			}
			public void Dispose() {
				Variable._Variables.RowChanged -= DataChangedHandler;
			}
		}
		sealed class OriginalNotifyingVariableSource : NotifyingSourceWrapper, IDisposable {
			private DataVariable Variable;
			public OriginalNotifyingVariableSource(DataVariable var)
				: base(var.OriginalSource) {
				Variable = var;
				Variable._Variables.RowChanged += DataChangedHandler;
			}
			void DataChangedHandler(object sender, DataRowChangeEventArgs ea) {
				if (object.ReferenceEquals(ea.Row, Variable.Row))
					CheckForUnderlyingValueChange();
			}
			public void Dispose() {
				Variable._Variables.RowChanged -= DataChangedHandler;
			}
		}
		/// <summary>
		/// Each call returns a new subscribed wrapper that the caller owns and must dispose.
		/// </summary>
		public NotifyingValue GetNotifyingValue() {
			return new NotifyingVariableValue(this);
		}
		public NotifyingSource GetOriginalNotifyingSource() {
			return new OriginalNotifyingVariableSource(this);
		}
		public NotifyingSource GetNotifyingSource() {
			return new NotifyingVariableSource(this);
		}
		#endregion

		#endregion
	}
	/// <summary>
	/// Derived generic type for nullable variables.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class NullableDataVariable<T> : DataVariable {
		public NullableDataVariable(Field schema, XAFDataSet.__VariablesDataTable vt)
			: base(schema, vt) {
		}

		public bool IsNull {
			// Checks the decoded value, so a stored value that decodes to null reads as null here.
			get { return base.Value == null; }
		}
		public void SetNull() {
			base.Value = null;
		}
		public new T Value {
			// Converts the decoded value to T; for a value type T a null decoded value cannot be
			// cast.
			get { return (T)Schema.EffectiveType.GenericAsNativeType(base.Value, typeof(T)); }
			set { base.Value = value; }
		}
	}
	/// <summary>
	/// Derived generic type for non-nullable variables.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class RequiredDataVariable<T> : DataVariable {
		public RequiredDataVariable(Field schema, XAFDataSet.__VariablesDataTable vt)
			: base(schema, vt) {
		}

		public new T Value {
			get { return (T)Schema.EffectiveType.GenericAsNativeType(base.Value, typeof(T)); }
			set { base.Value = value; }
		}
	}

	public class DataVariableCollection : IEnumerable<DataVariable> {
		private readonly Dictionary<string, DataVariable> InnerContainer = new Dictionary<string, DataVariable>();
		public DataVariable this[string name] {
			get {
				DataVariable ret;
				return InnerContainer.TryGetValue(name, out ret) ? ret : null;
			}
		}
		public DataVariable this[DBI_Variable v] {
			get {
				return this[v.Name];
			}
		}
		/// <summary>
		/// Occurs the the collection changes.
		/// </summary>
		public event CollectionChangeEventHandler CollectionChanged;
		internal DataVariable AddDataVariable(Field schema, XAFDataSet.__VariablesDataTable table) {
			// The variable class follows the field's nullability, and T is the field's minimal
			// native type; both constructors must keep the (Field, table) signature for
			// CreateInstance.
			Type container = schema.EffectiveType.AllowNull ? typeof(NullableDataVariable<>) : typeof(RequiredDataVariable<>);
			Type newtype = container.MakeGenericType(new Type[] { schema.EffectiveType.GenericMinimalNativeType() });
			object retval = Activator.CreateInstance(newtype, new object[] { schema, table });
			// A second add with the same name replaces the earlier entry and still raises an Add
			// event.
			InnerContainer[schema.Name] = (DataVariable)retval;
			if (CollectionChanged != null)
				CollectionChanged(this, new CollectionChangeEventArgs(CollectionChangeAction.Add, retval));
			return (DataVariable)retval;
		}
		#region IEnumerable<DataVariable> Members

		public IEnumerator<DataVariable> GetEnumerator() {
			return ((IEnumerable<DataVariable>)InnerContainer.Values).GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return InnerContainer.Values.GetEnumerator();
		}

		#endregion
	}

	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
#pragma warning restore CA2240 // Implement IDisposable
	public class XAFDataSet : DBDataSet {
#pragma warning disable CA2240 // Implement IDisposable
		/// <summary>
		/// A reference to the underlying (actually more specialized) connection that is the source of this dataset and to which updates are applied.
		/// </summary>
		new public XAFClient DB {
			// The cast throws if the base connection is not an XAFClient.
			get { return (XAFClient)base.DB; }
		}
		//! The variables table, looked up on first use.
		private __VariablesDataTable ptable__Variables;
		// The datavariables are allocated by the default constructor or the parameterized constructor
		//! A field that holds the data variables.
		public readonly DataVariableCollection DataVariables = new DataVariableCollection();

		/// <summary>
		/// Constructor public because Clone uses it
		/// </summary>
		[Obsolete("Do not call this, it is only here to support DataSet.Clone.", true)]
		public XAFDataSet()
			: base() {
			CommonCTOR(null, null);
		}
		/// <summary>
		/// used by custom datasets that have no databaseschema that the dataset is derived from
		/// </summary>
		/// <param name="schema"></param>
		/// <param name="server"></param>
		protected XAFDataSet(DBI_Database schema, IServer server)
			: base(schema, server) {
			CommonCTOR(schema, server);
		}

		/// <summary>
		/// Used by DBO classes (custom and not) to establish the base state of a DataSet
		/// </summary>
		/// <param name="schema"></param>
		/// <param name="db"></param>
		protected XAFDataSet(DBI_Database schema, XAFClient db)
			: base(schema, db) {
			CommonCTOR(schema, db != null ? db.Session.Server : null);
		}
		private void CommonCTOR(DBI_Database schema, IServer s) {
			if (schema != null && schema.VariablesTable != null) {
				// The variables table is added only when the schema defines one; otherwise
				// AddDataVariable finds no table.
				Tables.Add(new __VariablesDataTable(schema.VariablesTable, s));
			}
			// We use a hook like this because the table name of the variables table may not have been set correctly at CTor time
			Tables.CollectionChanged += delegate(object sender, CollectionChangeEventArgs ea) {
				// Any change to the table collection clears the cached variables table, so the
				// next AddDataVariable looks it up again by name.
				ptable__Variables = null;
			};
		}

		/// <summary>
		/// Overriden Clone operator that ensures all data variables also get propaged in the cloned dataset.
		/// </summary>
		public override DataSet Clone() {
			// base.Clone copies the structure but builds its DataVariables through the
			// parameterless constructor, leaving it empty; each variable is re-added against the
			// clone's own table.
			XAFDataSet ret = (XAFDataSet)base.Clone();
			// Ensure that after cloning the datset that the variables are the same (note that creating an empty clone destroys all variables in the clone)
			foreach (var v in DataVariables)
				ret.AddDataVariable(v.Schema);
			return ret;
		}
		/// <summary>
		/// For derived DataSets that need to re-establish global settings (after enforcing constraints would otherwise re-entrant the constructor ).
		/// </summary>
		protected virtual void InitClass() {
			// A fixed culture and case-insensitive comparison keep filters and sorting the same on
			// every machine.
			Locale = new System.Globalization.CultureInfo("en-US");
			CaseSensitive = false;
		}
		/// <summary>
		/// For derived Datasets that need to add data variables.
		/// </summary>
		/// <param name="varSchema"></param>
		protected DataVariable AddDataVariable(Field varSchema) {
			if (ptable__Variables == null)
				ptable__Variables = (__VariablesDataTable)Tables["__Variables"];
			return DataVariables.AddDataVariable(varSchema, ptable__Variables);
		}

		private bool ShouldSerialize__Variables() {
			return false;
		}

		/// <summary>
		/// add a variable to a schema dataset if it isn't already in the dataset
		/// </summary>
		/// <param name="ts"></param>
		public void EnsureDataVariableExists(params DBI_Variable[] ts) {
			// Iterates backwards; variables already present by name are skipped, so duplicates in
			// the arguments are added only once.
			for (int i = ts.Length; --i >= 0;) {
				if (DataVariables[ts[i].Name] == null) {
					AddDataVariable(ts[i]);
				}
			}
		}

		/// <summary>
		/// Create and return the typed customdataset schema-equivalent if so defined otherwise null.
		/// </summary>
		/// <param name="schema"></param>
		/// <returns></returns>
		public static XAFDataSet NewCustomDataSet(DBI_Database schema) {
			if (schema.CustomDataSetClass == null)
				return null;
			// The custom class must have a public constructor taking one XAFClient; null is passed
			// here, giving a dataset with no connection.
			return (XAFDataSet)schema.CustomDataSetClass.GetConstructor(dsCtorTypes).Invoke(new object[] { null });
		}
		/// <summary>
		/// Create and return the typed customdataset schema-equivalent if so defined otherwise null.
		/// </summary>
		/// <param name="schema"></param>
		/// <param name="db"></param>
		/// <returns></returns>
		public static XAFDataSet NewCustomDataSet(DBI_Database schema, XAFClient db) {
			if (schema.CustomDataSetClass == null)
				return null;
			return (XAFDataSet)schema.CustomDataSetClass.GetConstructor(dsCtorTypes).Invoke(new object[] { db });
		}
		private static readonly Type[] dsCtorTypes = new Type[] { typeof(XAFClient) };
		/// <summary>
		/// Compute the Schema-equivalent of a Schema, or null if not definable.
		/// The session of the Client may be null, but datasets acquired through a Client that has a null session cannot be udated.
		/// </summary>
		/// <param name="schema"></param>
		/// <param name="db"></param>
		public static XAFDataSet New(DBI_Database schema, XAFClient db) {
			// Don't call the default CTOR because we need to call with parameters so we can do the constraint setting
			XAFDataSet d = new XAFDataSet(schema, db);
			// Constraints are turned off before InitClass so the settings it applies are not
			// checked against constraints during construction.
			d.EnforceConstraints = false;
			d.InitClass();
			return d;
		}
		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		public class __VariablesDataTable : DBIDataTable {
			public __VariablesDataTable(DBI_Table schema, IServer s)
				: base(schema, s) {
				schema.InitColumns(this);
				// We use a hook like this because the data columns may not have been constructed at CTor time
				Columns.CollectionChanged += delegate(object sender, CollectionChangeEventArgs ea) {
					// Any column change clears the cached field accessors so they are rebuilt
					// against the current columns.
					_F = null;
				};
			}

			private FStruct _F = null;
			//! Shorthand for the tables fields, remembered across multiple calls to the table accessor.
			internal FStruct F {
				get {
					if (_F == null)
						_F = new FStruct(this);
					return _F;
				}
			}

			/// <summary>
			/// DataTable.Clone and Copy call this, so clones keep this type and its schema and
			/// server.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new __VariablesDataTable(this.Schema, this.Server);
			}
			//! A class that holds information about the underlying table fields.
			internal class FStruct {
				//! A refererence to the Name field.
				public readonly DBIDataColumn Name;
				//! A refererence to the Value field.
				public readonly DBIDataColumn Value;
				//! the constructor for the object.
				public FStruct(__VariablesDataTable t) {
					// Lookups are by column name; a missing column yields null, and using that
					// field later then fails.
					Name = (DBIDataColumn)t.Columns["Name"];
					Value = (DBIDataColumn)t.Columns["Value"];
				}
			}
		}
	}
}
