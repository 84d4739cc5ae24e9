/*
 * Defines the typed row of the DefaultSettings table, which points at three parent rows: a
 * SettingsName, a User and a Settings row, each found through the matching column reached via
 * Path.T. Its FAccessor reads each value from the DefaultSettingsDataTable's cached columns and
 * converts it to a native Guid through the schema column's EffectiveType.
 */
namespace Dalsavik.TelvaLix.Database {
	using System;
	using System.IO;
	using System.ComponentModel;
	using System.Xml.Schema;
	using System.Diagnostics;
	using Dalsavik.Libraries;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.Xml;
	using Dalsavik.Libraries.Translation;
	using Dalsavik.Libraries.TypeInfo;
	using Dalsavik.Libraries.XAF.Database.Service;
	using Dalsavik.Libraries.XAF.Database.Layout;
	using static Dalsavik.Libraries.Application;
	using System.Data;
	[Invariant]
	public partial class dsMB : XAFDataSet {
		[Invariant]
		public class DefaultSettingsRow : global::System.Data.DataRow {
			private FAccessor _F;
			/// <summary>
			/// Created once per row, on first use.
			/// </summary>
			public FAccessor F {
				[DebuggerStepThrough]
				get { return _F??=new FAccessor(this); }
			}
			[DebuggerStepThrough]
			internal DefaultSettingsRow(global::System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Each parent getter returns one row typed to its parent table, cast from the column's
			/// GetParentRow result.
			/// </summary>
			public SettingsNameRow SettingsNameIDParentRow {
				[DebuggerStepThrough]
				get { return (SettingsNameRow)Path.T.DefaultSettings.F.SettingsNameID.GetParentRow(this); }
			}
			public UserRow UserIDParentRow {
				[DebuggerStepThrough]
				get { return (UserRow)Path.T.DefaultSettings.F.UserID.GetParentRow(this); }
			}
			public SettingsRow SettingsIDParentRow {
				[DebuggerStepThrough]
				get { return (SettingsRow)Path.T.DefaultSettings.F.SettingsID.GetParentRow(this); }
			}
			[Invariant]
			public class FAccessor {
				readonly DefaultSettingsDataTable this_table;
				readonly DefaultSettingsRow this_row;
				/// <summary>
				/// Casts the row's Table once, so the row must come from a
				/// DefaultSettingsDataTable.
				/// </summary>
				[DebuggerStepThrough]
				public FAccessor(DefaultSettingsRow this_row) {
					this_table = (DefaultSettingsDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Id has no setter, so it can be read but not changed through this accessor.
				/// Unboxing to Guid throws when the converted value is null.
				/// </summary>
				public System.Guid Id {
				    [DebuggerStepThrough]
				    get { return (System.Guid)Schema.T.DefaultSettings.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); }
				}
				public System.Guid SettingsNameID {
				    [DebuggerStepThrough]
				    get { return (System.Guid)Schema.T.DefaultSettings.F.SettingsNameID.EffectiveType.GenericAsNativeType(this_table.F.SettingsNameID[this_row], typeof(System.Guid)); }
				    // The setter stores the Guid as given, while the getter converts on each read.
				    [DebuggerStepThrough]
				    set { this_table.F.SettingsNameID[this_row] = value; }
				}
				public System.Guid UserID {
				    [DebuggerStepThrough]
				    get { return (System.Guid)Schema.T.DefaultSettings.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(System.Guid)); }
				    [DebuggerStepThrough]
				    set { this_table.F.UserID[this_row] = value; }
				}
				public System.Guid SettingsID {
				    [DebuggerStepThrough]
				    get { return (System.Guid)Schema.T.DefaultSettings.F.SettingsID.EffectiveType.GenericAsNativeType(this_table.F.SettingsID[this_row], typeof(System.Guid)); }
				    [DebuggerStepThrough]
				    set { this_table.F.SettingsID[this_row] = value; }
				}
			}
		}
	}
}
