using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Base for database-specific TblRegistry classes, which require a database-specific route to the Tbl and the DataFlow source, so cannot call GetTbl from here.
	/// </summary>
	public class TblRegistry {
		/// <summary>
		/// This is housed in the base class so it can access the protected FindTbl for all flavours of database connection.
		/// Attempting to make this a virtual function hangs off the wrong radius arm, as the way to get the Tbl depends only on the caller and not any special context.
		/// Making this type generic is an alternative but then would require specification of two type parameters,
		///  or one plus a construct to constrain the type parameter to the derived type, which is the same 2 type parameters,
		/// Inner classes or class stacking are the other 'clean' alternatives.
		/// Unfortunately, WCF does not support generic base classes...
		/// </summary>
		protected TblRegistry() {
		}
		/// <summary>
		/// Wraps the plain delegate and defers to the DelayedCreateTbl overload, so one delayed
		/// creator serves both the edit and browse registrations.
		/// </summary>
		public static void DefineTbl(DBI_Table key, DelayedConstruction<Tbl>.Delegate delayed) {
			DefineTbl(key, new DelayedCreateTbl(delayed));
		}
		public static void DefineTbl(DBI_Table key, DelayedCreateTbl delayed) {
			// The same DelayedCreateTbl instance goes into both dictionaries, so the edit and
			// browse lookups for this table share one Tbl.
			DefineEditTbl(key, delayed);
			DefineBrowseTbl(key, delayed);
		}
		public static void DefineEditTbl(DBI_Table key, DelayedConstruction<Tbl>.Delegate delayed) {
			DefineEditTbl(key, new DelayedCreateTbl(delayed));
		}
		public static void DefineEditTbl(DBI_Table key, DelayedCreateTbl delayed) {
			// Indexer assignment: registering the same table again replaces the earlier editor
			// without throwing.
			registeredEditors[key] = delayed;
		}
		public static void DefineBrowseTbl(DBI_Table key, DelayedConstruction<Tbl>.Delegate delayed) {
			DefineBrowseTbl(key, new DelayedCreateTbl(delayed));
		}
		public static void DefineBrowseTbl(DBI_Table key, DelayedCreateTbl delayed) {
			// Indexer assignment: a later registration for the same table replaces the earlier
			// browser.
			registeredBrowsers[key] = delayed;
		}

		/// <summary>
		/// The dictionary of DBI_Table's we have registered an editor for.
		/// </summary>
		private static readonly Dictionary<DBI_Table, DelayedCreateTbl> registeredEditors = new Dictionary<DBI_Table, DelayedCreateTbl>();
		protected static Tbl FindEditTbl(DBI_Table t) {
			DelayedCreateTbl editor = null;
			// Returns null for an unregistered table; reading .Tbl on a registered one runs the
			// delayed construction.
			return registeredEditors.TryGetValue(t, out editor) ? editor.Tbl : null;
		}
		protected internal static DelayedCreateTbl FindDelayedEditTbl(DBI_Table t) {
			DelayedCreateTbl editor = null;
			// Returns the unevaluated creator, or null when nothing is registered, so callers can
			// register it elsewhere without building the Tbl.
			registeredEditors.TryGetValue(t, out editor);
			return editor;
		}

		/// <summary>
		/// The dictionary of DBI_Table's we have registered a browser for.
		/// </summary>
		private static readonly Dictionary<DBI_Table, DelayedCreateTbl> registeredBrowsers = new Dictionary<DBI_Table, DelayedCreateTbl>();
		protected static Tbl FindBrowseTbl(DBI_Table t) {
			DelayedCreateTbl browser = null;
			return registeredBrowsers.TryGetValue(t, out browser) ? browser.Tbl : null;
		}
		protected internal static DelayedCreateTbl FindDelayedBrowseTbl(DBI_Table t) {
			DelayedCreateTbl browser = null;
			registeredBrowsers.TryGetValue(t, out browser);
			return browser;
		}
		/// <summary>
		/// Add a tidbit to help debug where a tbl comes from in a stack trace (e.g. via debug output strings in AdoHighLevelDataReader.cs)
		/// But don't add this debugging code into non-debug builds.
		/// </summary>
		[Conditional("DEBUG")]
		public static void AddTblDebugAnnotation(Tbl tbl, System.Text.StringBuilder sb) {
			sb.Append(tbl.Identification.DebugIdentification);
			if (tbl.Schema == null) {
				return;
			}
			// ReferenceEquals matters because another Tbl with the same Schema is not the
			// registered instance and must not be labelled as such; reading .Tbl here can trigger
			// construction.
			bool registeredEditor = registeredEditors.ContainsKey(tbl.Schema) && ReferenceEquals(tbl, registeredEditors[tbl.Schema].Tbl);
			bool registeredBrowser = registeredBrowsers.ContainsKey(tbl.Schema) && ReferenceEquals(tbl, registeredBrowsers[tbl.Schema].Tbl);
			if (registeredEditor && registeredBrowser) {
				sb.Append(GeneralKeyBuilder.I(", registered Edit/Browse Tbl for "));
				sb.Append(tbl.Schema.Name);
			} else if (registeredEditor) {
				sb.Append(GeneralKeyBuilder.I(", registered Edit Tbl for "));
				sb.Append(tbl.Schema.Name);
			} else if (registeredBrowser) {
				sb.Append(GeneralKeyBuilder.I(", registered Browse Tbl for "));
				sb.Append(tbl.Schema.Name);
			}
		}

		/// <summary>
		/// Defines this identity's table as a recognized import target table with the table's identification local component specified
		/// as a case-insensitive utf8 key and where the tbl is provided by the delayed delegate.
		/// Only to be used when the imported name differs from the table's deployed name.
		/// </summary>
		public static void RegisterForImportExport(Tbl.TblIdentification identity, DelayedConstruction<Tbl>.Delegate editTbl) {
			RegisterForImportExport(identity, new DelayedCreateTbl(editTbl));
		}

		/// <summary>
		/// Defines this identity's table as a recognized import target table with the table's identification local component specified
		/// as a case-insensitive utf8 key and where the tbl is provided by the delayed delegate.
		/// Only to be used when the imported name differs from the table's deployed name.
		/// </summary>
		public static void RegisterForImportExport(Tbl.TblIdentification identity, DelayedCreateTbl editTbl) {
			// Add throws on a duplicate name, so each import name can be registered only once.
			registeredImports.Add(identity.TableNameKeyLocalPart, editTbl);
		}

		/// <summary>
		/// Register this existing table for import and export.
		/// </summary>
		public static void RegisterExistingForImportExport(Tbl.TblIdentification identity, DBI_Table t) {
			// If the table has no registered editor this passes null as the creator, and the
			// import entry is stored with no Tbl behind it.
			RegisterForImportExport(identity, FindDelayedEditTbl(t));
		}

		/// <summary>
		/// Associate the values in the given collection to the Dictionary RegisteredImportKeys such that lower versions
		/// of a schemaIdentification can be used to lookup table names that identify tables in a possibly "future" or unknown "version" schema.
		/// </summary>
		/// <returns>The corresponding table name key that represents the compatible table in a different verision.</returns>
		protected static string FindImportNameFromSchemaIdentification(string schemaIdentification) {
			string r;
			// The lookup goes through the caseless translated comparer, so an identification that
			// differs only in case, after translation, still finds the table name.
			return RegisteredImportKeys.TryGetValue(GeneralKeyBuilder.T(schemaIdentification), out r) ? r : null;
		}

		/// <summary>
		/// Return the table info for the identifying name.
		/// </summary>
		protected static Tuple<string, DelayedCreateTbl> FindImport([Translated] string identifyingName) {
			// Throws KeyNotFoundException for an unknown name, unlike the identity overload, which
			// returns null.
			return new Tuple<string, DelayedCreateTbl>(identifyingName, registeredImports[identifyingName]);
		}

		/// <summary>
		/// Find the import registered for the table name of the given identity.
		/// </summary>
		/// <returns>null if there is no import for a table with the specified identity</returns>
		protected static Tuple<string, DelayedCreateTbl> FindImport(Tbl.TblIdentification tid) {
			DelayedCreateTbl schema = null;
			return registeredImports.TryGetValue(tid.TableNameKeyLocalPart, out schema)
				? new Tuple<string, DelayedCreateTbl>(tid.TableNameKeyLocalPart, schema)
				: null;
		}

		/// <summary>
		/// Get the dictionary of import key names mapping back to the table names.
		/// </summary>
		protected static Dictionary<Key, string> RegisteredImportKeys {
			get {
				// The dictionary is rebuilt on every access, so it always matches
				// registeredImports, at the cost of translating each name again.
				Dictionary<Key, string> keys = new Dictionary<Key, string>(new CaselessTranslatedKeyComparer());
				foreach (string name in registeredImports.Keys) {
					// Throws if two import names translate to text equal ignoring case, for
					// example "Item" and "ITEM".
					keys.Add(ImportObjectContext.K(name), name);
				}
				return keys;
			}
		}

		/// <summary>
		/// Allow the debugger to list all tables that have been registered (i.e. all LIT Tbl's that have been initialized and for which a Schema object has been passed to the database to get a Tbl instance from).
		/// </summary>
		[Conditional("DEBUG")]
		public static void CheckTblRegistration() {
			foreach (KeyValuePair<DBI_Table, DelayedCreateTbl> browseTable in registeredBrowsers) {
				// Each result is discarded; the loop only forces construction of every registered
				// Tbl so that a missing browse, edit or import definition shows up in a debug
				// session.
				_ = BTbl.Find(browseTable.Value.Tbl);
			}
			foreach (KeyValuePair<DBI_Table, DelayedCreateTbl> editTable in registeredEditors) {
				_ = editTable.Value.Tbl as CompositeTbl;
			}
			foreach (KeyValuePair<string, DelayedCreateTbl> importTable in registeredImports) {
				_ = ETbl.Find(importTable.Value.Tbl);
			}
		}
		/// <summary>
		/// The dictionary of names we have registered imports for.
		/// </summary>
		private static readonly Dictionary<string, DelayedCreateTbl> registeredImports = new Dictionary<string, DelayedCreateTbl>();

		/// <summary>
		/// Compares Keys by their translated text, ignoring case.
		/// </summary>
		public class CaselessTranslatedKeyComparer : IEqualityComparer<Key> {
			public bool Equals(Key x, Key y) {
				// Case-insensitive comparison of the translated text; the hash below lowercases to
				// match, so keys that compare equal also hash equally.
				return string.Compare(x.Translate(), y.Translate(), true) == 0;
			}

			public int GetHashCode(Key obj) {
				// ToLower uses the current culture, while the comparison above uses its own case
				// rules; the two must stay consistent or equal keys could land in different
				// buckets.
				return obj.Translate().ToLower().GetHashCode();
			}
		}
	}
}
