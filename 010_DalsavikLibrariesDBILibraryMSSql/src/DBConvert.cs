using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Schema;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Diagnostics;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.Xml;

namespace Dalsavik.Libraries.DBILibrary.MSSql {
	/// <summary>
	/// Converts a database by running a set of conversion steps in dependency order.
	/// </summary>
	public partial class DBConverter {
		/// <summary>
		/// An XML namespace identifying statements in conversion script XML.
		/// </summary>
		public static readonly string XmlNamespace = GeneralKeyBuilder.I("http://www.dalsavik.ca/XmlNamespaces/DBConversion");
		/// <summary>
		/// A TableCollection maps identifiers to Table objects.
		/// </summary>
		public class TableCollection : Dictionary<string, Table> {
			/// <summary>
			/// Create a new Table entry and return it
			/// </summary>
			/// <param name="name">None</param>
			/// <returns>None</returns>
			public Table Add(string name) {
				// Keys are stored lower-cased so lookups ignore case. A second name that differs
				// only in case makes Dictionary.Add throw ArgumentException.
				Table t = new Table(name);
				Add(name.ToLower(), t);
				return t;
			}
			/// <summary>
			/// Look up the Table with the given name.
			/// </summary>
			/// <param name="name">None</param>
			/// <returns>None</returns>
			public new Table this[string name] {
				get {
					Table t;
					// Unlike the base Dictionary indexer, a missing name gives null instead of
					// throwing, so callers must check for null.
					return TryGetValue(name.ToLower(), out t) ? t : null;
				}
			}
		}
		/// <summary>
		/// A Table describes a single conversion step.
		/// </summary>
		public class Table {
			#region Table Construction

			/// <summary>
			/// Internal constructor; only use it via TableCollection.Add.
			/// </summary>
			/// <param name="name">The name of the conversion step.</param>
			public Table(string name) {
				pName = name;
				Directive = "";
				// Dependency keys are compared against lower-cased table keys, so the dependency
				// names only need to match ignoring case.
				dependencies = new Dictionary<string, object>();
			}
			#endregion

			#region Attributes

			string pName;
			/// <summary>
			/// The script belonging to this Table.
			/// </summary>
			public string Directive;
			/// <summary>
			/// The names of all the Tables that should be converted before this one.
			/// </summary>
			public Dictionary<string, object> dependencies;
			/// <summary>
			/// The named script.
			/// </summary>
			public string Name { get { return pName; } }
			#endregion
		}

		#region Converter Construction
		/// <summary>
		/// Construct one of these objects, eh?
		/// </summary>
		/// <param name="dest_dbname">The name of the destination database.</param>
		public DBConverter(string dest_dbname) {
			ODBname = dest_dbname;
			pTables = new TableCollection();
		}
		#endregion

		#region Attributes

		/// <summary>
		/// The name of the destination database.
		/// </summary>
		protected readonly string ODBname;
		TableCollection pTables;
		/// <summary>
		/// The name given to the conversion script.
		/// </summary>
		string Name;
		/// <summary>
		/// optional.  If specified, this is found as a dependency of all other tables.
		/// </summary>
		string First;
		/// <summary>
		/// optional.  If specified, all other tables are found as dependencies of this one.
		/// </summary>
		string Last;

		/// <summary>
		/// None
		/// </summary>
		public TableCollection Tables { get { return pTables; } }

		/// <summary>
		/// Run the conversion script against the database.
		/// </summary>
		/// <param name="IDBname">The name/path of the database to convert FROM.</param>
		/// <param name="exec">The client used to run the conversion commands.</param>
		/// <param name="conversion_script">The location of the conversion script XML.</param>
		/// <param name="res">The resolver used to read the conversion script.</param>
		/// <exception cref="OperationCanceledException">The user asked the conversion to stop.</exception>
		public void Convert(string IDBname, SqlClient exec, [Invariant] string conversion_script, XmlResolver res) {
			using (DebugTimer t = new DebugTimer("Convert")) {
				// Clearing first stops steps from an earlier call from mixing with this script and
				// causing duplicate-key errors.
				Tables.Clear();
				LoadScriptsFromXml(IDBname, conversion_script, res);
				// find all the independent scripts and issue them
				Dictionary<Table, bool> conversions = new Dictionary<Table, bool>();
				// Each pass runs every step whose dependencies are all recorded. Passes repeat
				// until every step has an entry. For example, with A, then B depending on A, then
				// C depending on B, in the worst order this takes three passes.
				while (conversions.Count < Tables.Count) {
					int done_one = 0;
					Table dependency_problem = null;
					foreach (Table table in Tables.Values) {
						if (!conversions.ContainsKey(table)) {
							// Table has not yet been converted.
							dependency_problem = null;
							// Check the dependency list
							foreach (string depend_name in table.dependencies.Keys) {
								Table depend;
								// Invalid dependency names are an error
								if (!Tables.TryGetValue(depend_name.ToLower(), out depend))
									throw new GeneralException(KB.K("Conversion step '{0}' refers to missing step '{1}' as a dependency"), table.Name, depend_name);
								// This only checks that a dependency has an entry, not that it
								// succeeded. A step that failed (recorded false) still lets the
								// steps that depend on it run.
								if (!conversions.ContainsKey(depend)) {
									dependency_problem = depend;
									break;
								}
							}
							if (dependency_problem == null) {
								done_one++;
								// Convert this directive.
								string currenttableconversionname = table.Name;
								string currenttableconversion = table.Directive;
								using (DebugTimer debugt = new DebugTimer(currenttableconversionname)) {
									// Messages is null before a step runs. After it runs, Messages
									// is an empty string on success.
									TableConverting?.Invoke(this, new TableConvertEventArgs(currenttableconversionname, null));
									StringBuilder messagesbuilder = new StringBuilder();
									try {
										// The timeout is set before every step because the same
										// client is shared, giving each step up to two hours.
										exec.Timeout = ConversionTimeout;
										exec.ExecuteCommandBatches(SqlClient.BuildBatchSpecificationListFromSqlScript(currenttableconversion));
										conversions[table] = true;
									} catch (System.Exception e) {
										// A failing step does not stop the conversion. Its error
										// only reaches listeners through the Messages of
										// TableConverted.
										messagesbuilder.AppendLine(Exception.FullMessage(e, false));
										conversions[table] = false;
									} finally {
										// This runs whether the step succeeded or failed, so each
										// TableConverting is always followed by a TableConverted.
										TableConverted?.Invoke(this, new TableConvertEventArgs(currenttableconversionname, messagesbuilder.ToString()));
									}
								}
							}
						}
					}
					// A full pass with no step run means every remaining step waits on another
					// remaining step, which includes a step that depends on itself.
					// dependency_problem is not null here, because the last unconverted step
					// checked in the pass found an unrecorded dependency.
					if (done_one == 0)
						// We did not find anything to convert just now, so we have a closed loop somewhere.
						throw new GeneralException(KB.K("Conversion step(s) including '{0}' have looped dependencies"), dependency_problem.Name);
				}
			}
		}

		#endregion

		#region private functions

		void LoadScriptsFromXml(string IDBname, string uri, XmlResolver res) {
			XmlDocument doc = Statics.ReadXmlDocument(DBConvertSchema, res, uri, "dbconversion", XmlNamespace);

			// The name attribute is optional. If it is missing, Name keeps its earlier value.
			XmlAttribute nameattr = doc.DocumentElement.Attributes[GeneralKeyBuilder.I("name")];
			if (nameattr != null)
				Name = nameattr.Value;
			ConvertXmlScriptToTables(IDBname, doc.DocumentElement, res);
			// First and Last are added as extra dependencies only after all steps are loaded, so
			// that every step gets them.
			if (First != null) {
				Table firsttable = Tables[First];
				if (firsttable == null)
					throw new GeneralException(KB.K("Table '{0}' marked as first does not exist"), First);
				foreach (Table depender in Tables.Values) {
					if (depender != firsttable)
						// Reference with "null" value. Otherwise difficult to call ContainsKey based on a string with different case.
						depender.dependencies[First.ToLower()] = null;
				}
			}
			if (Last != null) {
				Table lasttable = Tables[Last];
				if (lasttable == null)
					throw new GeneralException(KB.K("Table '{0}' marked as last does not exist"), Last);
				foreach (Table depender in Tables.Values) {
					if (depender != lasttable)
						lasttable.dependencies[depender.Name.ToLower()] = null;
				}
			}
		}
		#endregion

		#region event handlers
		/// <summary>
		/// Event sent after a table is converted
		/// </summary>
		public event TableConvertedEventHandler TableConverted;
		/// <summary>
		/// Event sent before a table is converted
		/// </summary>
		public event TableConvertedEventHandler TableConverting;
		/// <summary>
		/// Two hours per step, applied as the client timeout for each step.
		/// </summary>
		TimeSpan ConversionTimeout = new TimeSpan(2, 0, 0);
		readonly XmlSchemaSet DBConvertSchema = Statics.CreateSchemaValidationSchemaSet(new ManifestXmlResolver(System.Reflection.Assembly.GetExecutingAssembly()), "manifest://localhost/Dalsavik/Libraries/DBILibrary/MSSql/Conversion.Schema.xsd");
		#endregion
	}

	/// <summary>
	/// The event argument block for the table conversion events.
	/// </summary>
	public class TableConvertEventArgs : EventArgs {
		/// <summary>
		/// The name of the table being converted.
		/// </summary>
		public string TableName;

		/// <summary>
		/// The conversion messages for this table.
		/// </summary>
		public string Messages;

		/// <summary>
		/// An event argument block for the table convert events.
		/// </summary>
		/// <param name="tablename">The name of the table converted</param>
		/// <param name="messages">The conversion messages</param>
		public TableConvertEventArgs(string tablename, string messages) {
			this.TableName = tablename;
			this.Messages = messages;
		}
	}
}
