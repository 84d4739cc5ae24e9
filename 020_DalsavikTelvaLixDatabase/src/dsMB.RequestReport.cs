/*
 * Adds two nullable properties to the RequestReport row accessor. StateEndDate and StateDuration
 * each read their cell through the table's cached column, convert it through the schema field's
 * effective type, and write raw values back on set.
 */
using System;
using System.Data;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database {
	partial class dsMB {
		public partial class RequestReportRow : DataRow {
			public partial class FAccessor {
				public DateTime? StateEndDate {
					get {
						return (DateTime?)Schema.T.RequestReport.F.StateEndDate.EffectiveType.GenericAsNativeType(this_table.F.StateEndDate[this_row], typeof(DateTime?));
					}
					set {
						this_table.F.StateEndDate[this_row] = value;
					}
				}
				public TimeSpan? StateDuration {
					get {
						// Same path as StateEndDate, but asks for TimeSpan?, so the value comes
						// back as an interval rather than a date.
						return (TimeSpan?)Schema.T.RequestReport.F.StateDuration.EffectiveType.GenericAsNativeType(this_table.F.StateDuration[this_row], typeof(TimeSpan?));
					}
					set {
						this_table.F.StateDuration[this_row] = value;
					}
				}
			}
		}
	}
}
