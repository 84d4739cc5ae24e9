using System;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Text;
using System.Collections;
using System.Collections.Generic;

using Dalsavik.Libraries;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Xml;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.Database.Layout;
using static Dalsavik.Libraries.XAF.Database.Layout.Calculation;
using Dalsavik.Libraries.Translation;
using static Dalsavik.Libraries.Translation.GeneralKeyBuilder;

namespace Dalsavik.Libraries.XAF.Database.Service.MSSql {
	public abstract class MSSqlSession {
		public class BuiltinDatabaseFunctionCollection : IEnumerable {
			private class FunctionDefinition {
				public readonly String ReturnType;
				public readonly string ArgDeclarations;
				public readonly string Body;
				public readonly bool SchemaBound;
				public FunctionDefinition(string returnType, string argDeclarations, string body, bool schemaBound = false) {
					ReturnType = returnType;
					ArgDeclarations = argDeclarations;
					Body = body;
					SchemaBound = schemaBound;
				}
			}

			readonly Dictionary<string, FunctionDefinition> Functions = new Dictionary<string, FunctionDefinition>();

			public String CreateCommand(string name) {
				return Strings.IFormat("CREATE FUNCTION dbo.{0}{1}",
					name,
					BuildFunctionBody(Functions[name])
				);
			}
			public String Alter(string name) {
				return Strings.IFormat("ALTER FUNCTION dbo.{0}{1}",
					name,
					BuildFunctionBody(Functions[name])
				);
			}
			public String Drop(string name) {
				return Strings.IFormat("DROP FUNCTION dbo.{0}",
					name
				);
			}

			/// <summary>
			/// SchemaBound adds WITH SCHEMABINDING just before AS, which is where T-SQL expects
			/// function options.
			/// </summary>
			private static String BuildFunctionBody(FunctionDefinition f) {
				return Strings.IFormat(@"
					(
						{1}
					)
					RETURNS {0}
					{3}AS
					BEGIN
					{2}
					END",
						f.ReturnType,
						f.ArgDeclarations,
						f.Body,
						f.SchemaBound ? I("WITH SCHEMABINDING ") : string.Empty
				);
			}
			/// <summary>
			/// retType, typedArgs and body are all format strings filled from args, so any literal
			/// brace in the SQL must be doubled. Defining a name a second time throws, because
			/// Dictionary.Add rejects duplicates.
			/// </summary>
			protected void DefineFunction([Invariant]string retType, [Invariant]string name, [Invariant]string typedArgs, [Invariant]string body, bool schemaBound = false, params object[] args) {
				Functions.Add(name, new FunctionDefinition(
					Strings.IFormat(retType, args),
					Strings.IFormat(typedArgs, args),
					Strings.IFormat(body, args),
					schemaBound
				));
			}

			#region IEnumerable Members
			public IEnumerator GetEnumerator() {
				return Functions.Keys.GetEnumerator();
			}
			#endregion

			public BuiltinDatabaseFunctionCollection() {
				DefineFunction("DATETIME", "_DMinValue", "",
					Strings.IFormat(@"RETURN CONVERT(DATETIME, '{0}', 126)",
						MSSqlServer.SqlMinDate.ToString(I(@"yyyy-MM-dd\THH\:mm\:ss.fff"))
					),
					true
				);
				DefineFunction("DATETIME", "_DMaxValue", "",
					Strings.IFormat(@"RETURN CONVERT(DATETIME, '{0}', 126)",
						MSSqlServer.SqlMaxDate.ToString(I(@"yyyy-MM-dd\THH\:mm\:ss.fff"))
					),
					true
				);
				// The seven parts are zero-padded and joined into an ISO 8601 text that style 126
				// parses, for example 2024, 3, 5, 7, 8, 9 gives '2024-03-05T07:08:09.000'. The
				// milliseconds are then added from @ticks.
				DefineFunction("DATETIME", "_DNew",
					@"
						@year int = 1900,
						@month int = 1,
						@day int = 1,
						@hour int = 0,
						@minute int = 0,
						@second int = 0,
						@ticks int = 0
					",
					@"
						DECLARE @datestr NVARCHAR(23)

						-- No parameter checking is done in the hopes if one provides crap, the CONVERT step
						-- will fail on the crap

						SET @datestr = REPLACE(STR(@YEAR,4,0),SPACE(1),'0')
						SET @datestr = @datestr + '-' + REPLACE(STR(@MONTH,2,0),SPACE(1),'0')
						SET @datestr = @datestr + '-' + REPLACE(STR(@DAY,2,0),SPACE(1),'0')
						SET @datestr = @datestr + 'T' + REPLACE(STR(@HOUR,2,0),SPACE(1),'0')
						SET @datestr = @datestr + ':' + REPLACE(STR(@MINUTE,2,0),SPACE(1),'0')
						SET @datestr = @datestr + ':' + REPLACE(STR(@SECOND,2,0),SPACE(1),'0')
						SET @datestr = @datestr + '.000' -- milliseconds will be added below

						RETURN DATEADD(millisecond, (@ticks * (2*10) + (300/100)) / (2*300/100), CONVERT(DATETIME, @datestr, 126))
					", schemaBound: true
				);
				// @epsType picks the rounding. 1 floors to a multiple of @epsilon months, 0 floors
				// to a multiple of @epsilon ticks of 100 ns, and any other value uses divisions of
				// a second. Ticks are counted from 1900-01-01 at 864000000000 per day and
				// converted back to whole milliseconds at the end.
				DefineFunction("DATETIME", "_DClosestValue", @"
						@v DATETIME,
						@epsType int,	-- 0 for TimeSpan Epsilon, 1 for MonthSpan Epsilon, 2 for UINT Epsilon
						@epsilon BIGINT	-- Value for epsilon, in TimeSpan.Ticks (i.e. 100ns), MonthSpan.Ticks (i.e. months), or divisions of a second.
						-- TimeSpan.Ticks can be produced using 10000 * dbo._IToMilliseconds(XAFIntervalValue)
					", @"
						if @epsType = 1
							return DATEADD(m, (DATEPART(year, @v)*12 + DATEPART(month, @v) - 1) / @epsilon * @epsilon - 12*2000, '2000-01-01T00:00:00.000')
						-- else begin
							declare @ticksNative decimal(38, 0)
							set @ticksNative = CONVERT(decimal(38, 0), DATEDIFF(day, '1900-01-01T00:00:00.000', @v)) * 864000000000 + CONVERT(decimal(38, 0), DATEDIFF(millisecond, cast(@v as date), @v)) * 10000
							if @epsType = 0
								-- The epsilon is a tick count
								set @ticksNative = @ticksNative - @ticksNative % @epsilon - case when @ticksNative % @epsilon < 0 then @epsilon else 0 end
							else if @epsType = 2 begin
								-- @epsilon is divisions of a second so the actual epsilon is (10 000 000 / @epsilon)
								set @ticksNative = (10000 + @ticksNative) * @epsilon
								set @ticksNative = @ticksNative - @ticksNative % 10000000 - case when @ticksNative % 10000000 < 0 then 10000000 else 0 end
								set @ticksNative = (@ticksNative - @ticksNative % @epsilon - case when @ticksNative % @epsilon < 0 then @epsilon else 0 end) / @epsilon
							end
							set @ticksNative = (@ticksNative - @ticksNative % 10000 - case when @ticksNative % 10000 < 0 then 10000 else 0 end) / 10000
							return dateadd(MILLISECOND, cast(@ticksNative as bigint) % 86400000, dateadd(DAY, cast(@ticksNative as bigint)/86400000, '1900-01-01T00:00:00.000'))
						-- end
					", schemaBound: true
				);
				// Floors @v to a multiple of 1/@epsilon second, working in 100 ns ticks. The ((x %
				// e) + e) % e form is needed because T-SQL % takes the sign of the dividend, so a
				// date before 1900 would otherwise round up instead of down.
				DefineFunction("DATETIME", "_DClosestDivisions", @"
						@v DATETIME,
						@epsilon BIGINT	-- divisions of a second.
					", @"
						declare @ticksNative decimal(38, 0)
						set @ticksNative = CONVERT(decimal(38, 0), DATEDIFF(day, '1900-01-01T00:00:00.000', @v)) * 864000000000 + CONVERT(decimal(38, 0), DATEDIFF(millisecond, cast(@v as date), @v)) * 10000
						-- @epsilon is divisions of a second so the actual epsilon, in ticks, is (10 000 000 / @epsilon)
						-- so what we do is truncate (ticks * @epsilon) to a multiple of 10 000 000, then divide again by @epsilon, and finally divide by 10000 to get milliseconds.
						set @ticksNative = (10000 + @ticksNative) * @epsilon
						set @ticksNative = @ticksNative - (@ticksNative % 10000000 + 10000000) % 10000000
						set @ticksNative = (@ticksNative - (@ticksNative % @epsilon + @epsilon) % @epsilon) / @epsilon
						set @ticksNative = (@ticksNative - (@ticksNative % 10000 + 10000) % 10000) / 10000
						return dateadd(MILLISECOND, cast(@ticksNative as bigint) % 86400000, dateadd(DAY, cast(@ticksNative as bigint)/86400000, '1900-01-01T00:00:00.000'))
					", schemaBound: true
				);
				// bigint is enough here because no step multiplies by @epsilon. A date before 1900
				// gives negative ticks, and ((x % e) + e) % e still floors them downward. An
				// @epsilon of 0 raises a divide-by-zero error.
				DefineFunction("DATETIME", "_DClosestTicks", @"
						@v DATETIME,
						@epsilon BIGINT	-- Value for epsilon, in TimeSpan.Ticks (i.e. 100ns)
						-- TimeSpan.Ticks can be produced using 10000 * dbo._IToMilliseconds(XAFIntervalValue)
					", @"
						declare @ticksNative bigint
						set @ticksNative = CONVERT(bigint, DATEDIFF(day, '1900-01-01T00:00:00.000', @v)) * 864000000000 + CONVERT(bigint, DATEDIFF(millisecond, cast(@v as date), @v)) * 10000
						set @ticksNative = @ticksNative - (@ticksNative % @epsilon + @epsilon) % @epsilon
						set @ticksNative = (@ticksNative - (@ticksNative % 10000 + 10000) % 10000) / 10000
						return dateadd(MILLISECOND, @ticksNative % 86400000, dateadd(DAY, @ticksNative / 86400000, '1900-01-01T00:00:00.000'))
					", schemaBound: true
				);
				// Counts months from year 0, floors to a multiple of @epsilon and rebases on
				// 2000-01-01 by removing 12*2000 months. For example May 2023 with @epsilon 3
				// gives 24280, floored to 24279, then 279 months after 2000-01 is April 2023.
				DefineFunction("DATETIME", "_DClosestMonths", @"
						@v DATETIME,
						@epsilon BIGINT	-- Value for epsilon, in MonthSpan.Ticks (i.e. months)
					", @"
						return DATEADD(m, (DATEPART(year, @v)*12 + DATEPART(month, @v) - 1) / @epsilon * @epsilon - 12*2000, '2000-01-01T00:00:00.000')
					", schemaBound: true
				);
				// Every interval helper below measures an interval as the whole days since this
				// epoch plus the milliseconds past midnight, so all of them have to be formatted
				// with this same string.
				string dateepochsql = MSSqlServer.SqlDateEpoch.ToString(I(@"yyyy-MM-dd\THH\:mm\:ss.fff"));
				// Converts an interval to the summable BIGINT in 1/300 second units, that is
				// milliseconds * 3 / 10, so 1000 ms gives 300. The DECIMAL(38, 0) arithmetic keeps
				// the day-to-millisecond product from overflowing.
				DefineFunction("{1}", "_IIToSum",
					@"
						@interval {0} NULL
						",
					@"
						RETURN CONVERT(DECIMAL(38, 0), (CONVERT(DECIMAL(38, 0), DATEDIFF(day, '{2}', @interval)) * 24 * 60 * 60 * 1000 + DATEDIFF(millisecond, CONVERT(DATE, @interval), @interval)) * {3} / 10)
					", 
					true,
					"DATETIME", // the SQL name of the DateTimeUniverse
					"BIGINT", // the SQL Type String of TimeSpanNativeType
					dateepochsql,
					3
				);
				DefineFunction("{1}", "_IIToMilliseconds",
					@"
						@interval {0} NULL
						",
					@"
						RETURN CONVERT(BIGINT, DATEDIFF(day, '{2}', @interval)) * 24 * 60 * 60 * 1000 + DATEDIFF(millisecond, CONVERT(DATE, @interval), @interval)
					",
					true,
					"DATETIME", // the SQL NAME of the DateTimeUniverse
					"BIGINT", // the SQL Type String of TimeSpanNativeType
					dateepochsql
				);
				// This is the inverse of _IIToSum: summable * 10 / 3 milliseconds are split into
				// whole days plus the remainder within a day. For example 300 gives 1000 ms. Any
				// fraction below one millisecond is truncated.
				DefineFunction("{0}", "_ISumToI",
					@"
						@summable {1} NULL
						",
					@"
						RETURN DATEADD(millisecond, (@summable * 10 / {3}) % (24 * 60 * 60 * 1000), DATEADD(day, @summable * 10 / {3} / (24 * 60 * 60 * 1000), '{2}'))
					",
					true,
					"DATETIME", // the SQL name of the DateTimeUniverse
					"BIGINT", // the SQL Type String of TimeSpanNativeType
					dateepochsql,
					3
				);
				DefineFunction("DATETIME", "_IAdd",
					@"
						@dt DATETIME,
						@interval {0} NULL
						",
					@"
						RETURN DATEADD(millisecond, DATEDIFF(millisecond, CONVERT(DATE, @interval), @interval), DATEADD(day, DATEDIFF(day, '{2}', @interval), @dt))
					",
					true,
					"DATETIME", // the SQL name of the DateTimeUniverse
					"BIGINT", // the SQL Type String of TimeSpanNativeType
					dateepochsql
				);
				DefineFunction("DATETIME", "_ISubtract",
					@"
						@dt DATETIME,
						@interval {0} NULL
						",
					@"
						RETURN DATEADD(millisecond, -DATEDIFF(millisecond, CONVERT(DATE, @interval), @interval), DATEADD(day, -DATEDIFF(day, '{2}', @interval), @dt))
					",
					true,
					"DATETIME", // the SQL name of the DateTimeUniverse
					"BIGINT", // the SQL Type String of TimeSpanNativeType
					dateepochsql
				);
				DefineFunction("{0}", "_ISum",
					@"
						@i1 {0} NULL,
						@i2 {0} NULL
						",
					@"
						RETURN DATEADD(millisecond, DATEDIFF(millisecond, CONVERT(DATE, @i2), @i2), DATEADD(day, DATEDIFF(day, '{2}', @i2), @i1))
					",
					true,
					"DATETIME", // the SQL name of the DateTimeUniverse
					"BIGINT", // the SQL Type String of TimeSpanNativeType
					dateepochsql
				);
				DefineFunction("{0}", "_IDiff",
					@"
						@i1 {0} NULL,
						@i2 {0} NULL
						",
					@"
						RETURN DATEADD(millisecond, -DATEDIFF(millisecond, CONVERT(DATE, @i2), @i2), DATEADD(day, -DATEDIFF(day, '{2}', @i2), @i1))
					",
					true,
					"DATETIME", // the SQL name of the DateTimeUniverse
					"BIGINT", // the SQL Type String of TimeSpanNativeType
					dateepochsql
				);
				DefineFunction("{0}", "_INegate",
					@"
						@i1 {0} NULL
						",
					@"
						RETURN DATEADD(millisecond, -DATEDIFF(millisecond, CONVERT(DATE, @i1), @i1), DATEADD(day, -DATEDIFF(day, '{2}', @i1), '{2}'))
					",
					true,
					"DATETIME", // the SQL name of the DateTimeUniverse
					"BIGINT", // the SQL Type String of TimeSpanNativeType
					dateepochsql
				);
				// Days and milliseconds are scaled separately, so a fractional @scale applied to
				// the day part does not carry over into milliseconds.
				DefineFunction("{0}", "_IScale",
					@"
						@i1 {0} NULL,
						@scale float
						",
					@"
						RETURN DATEADD(millisecond, @scale * DATEDIFF(millisecond, CONVERT(DATE, @i1), @i1), DATEADD(day, @scale * DATEDIFF(day, '{2}', @i1), '{2}'))
					",
					true,
					"DATETIME", // the SQL name of the DateTimeUniverse
					"BIGINT", // the SQL Type String of TimeSpanNativeType
					dateepochsql
				);
				// When @i2 equals the epoch, the divisor is 0 and the call raises a divide-by-zero
				// error.
				DefineFunction("FLOAT", "_IRatio",
					@"
						@i1 {0} NULL,
						@i2 {0} NULL
						",
					@"
						RETURN (CONVERT(FLOAT, DATEDIFF(day, '{2}', @i1)) * 24 * 60 * 60 * 1000 + DATEDIFF(millisecond, CONVERT(DATE, @i1), @i1))
								/ (CONVERT(FLOAT, DATEDIFF(day, '{2}', @i2)) * 24 * 60 * 60 * 1000 + DATEDIFF(millisecond, CONVERT(DATE, @i2), @i2))
					",
					true,
					"DATETIME", // the SQL name of the DateTimeUniverse
					"BIGINT", // the SQL Type String of TimeSpanNativeType
					dateepochsql
				);
				// @ticks is first widened to hold the seconds, minutes and hours as well, then
				// rounded to milliseconds with the same factor as _DNew. A negative total
				// subtracts the half-step instead of adding it, because T-SQL integer division
				// truncates toward zero, so -1 tick gives -23 / 6 = -3 ms.
				DefineFunction("{0}", "_INew",
					@"
						@days int,
						@hours int,
						@minutes int,
						@seconds int,
						@ticks int		-- SQL DateTime ticks == 1/300 of a second
						",
					@"
						DECLARE @epoch DATETIME
						DECLARE @ms INT
						SET @EPOCH = CONVERT(DATETIME, '{2}', 126)
						SET @TICKS = @TICKS + @seconds * {3}
						SET @TICKS = @TICKS + @minutes * 60 * {3}
						SET @TICKS = @TICKS + @hours * 60 * 60 * {3}
						if @ticks < 0
							SET @ms = (@ticks * (2*10) - ({3}/100)) / (2*{3}/100)
						else
							SET @ms = (@ticks * (2*10) + ({3}/100)) / (2*{3}/100)
						RETURN DATEADD(millisecond, @ms, DATEADD(day, @days, @EPOCH))
					",
					true,
					"DATETIME", // the SQL name of the DateTimeUniverse
					"BIGINT", // the SQL Type String of TimeSpanNativeType
					dateepochsql,
					MSSqlServer.SqlDateTimeSecondsDenominator
				);
				// The result is the day difference plus the difference of the times of day, and
				// that sum may be negative. The comment above notes that DATEDIFF(day) on its own
				// can be out by up to one day.
				DefineFunction("{0}", "_IDateDiff",
					@"
						@startDate DATETIME,
						@endDate DATETIME
						",
						// The error that would be made if only DATEDIFF(day) is used is at most 1 day.
					@"
						RETURN DATEADD(millisecond,
							DATEDIFF(millisecond, CONVERT(DATE, @endDate), @endDate) - DATEDIFF(millisecond, CONVERT(DATE, @startDate), @startDate),
							DATEADD(day, DATEDIFF(day, @startDate, @endDate), '{2}'))
					",
					true,
					"DATETIME", // the SQL name of the DateTimeUniverse
					"BIGINT", // the SQL Type String of TimeSpanNativeType
					dateepochsql
				);
			}
		}
		/// <summary>
		/// Built on first access and shared by all sessions.
		/// </summary>
		public static BuiltinDatabaseFunctionCollection BuiltinDatabaseFunctions {
			get {
				if (pBuiltinDatabaseFunctions == null)
					pBuiltinDatabaseFunctions = new BuiltinDatabaseFunctionCollection();
				return pBuiltinDatabaseFunctions;
			}
		}
		static BuiltinDatabaseFunctionCollection pBuiltinDatabaseFunctions;
		protected readonly StringBuilder Buffer = new StringBuilder();

		/// <summary>
		/// The order matters. The types come before the functions whose parameters use them. Tables
		/// come before default records, and default records come before foreign keys, so those
		/// inserts cannot be rejected by a reference constraint.
		/// </summary>
		protected void CreateDatabaseStructure(Layout.Database root) {
			// FIRST we have to create the custom data types that are used to return XAF Interval and summable values as database types
			// The interval is stored as a DATETIME value and the summable interval as a BIGINT value.
			Execute(Strings.IFormat("CREATE TYPE dbo.XAFInterval FROM {0} NULL",
				"DATETIME" // the SQL name of the DateTimeUniverse
			));
			Execute(Strings.IFormat("CREATE TYPE dbo.XAFSummableInterval FROM {0} NULL",
				"BIGINT" // the SQL Type String of TimeSpanNativeType
			));
			// NEXT we create the standard database functions
			foreach (string i in BuiltinDatabaseFunctions)
				Execute(BuiltinDatabaseFunctions.CreateCommand(i));

			// NEXT we have to create all the primary database tables and their local unique constraints
			foreach (Table t in root.Tables)
				CreatePrimaryTableWithUniqueConstraints(t);

			// NEXT We CANNOT create the local columns constraints at the same time as we create the records.
			// but we can now create the default records without worrying about record constraints or foreign-constrained columns.
			foreach (Table t in root.Tables)
				CreateDefaultRecords(t);

			// NEXT we have to create any variables tables and their records (and related stored procedures)
			foreach (Field v in root.Variables)
				CreateVariable(v);

			// NEXT we have to create all the foreign key constraint columns on the tables.
			foreach (Table t in root.Tables)
				CreateForeignReferencesFromTable(t);
		}
		/// <summary>
		/// Adds a row named after the variable to the variables table with a NULL value, then
		/// generates a getter function plus set and update procedures named with the variable name
		/// as a suffix. v.Name is also placed directly inside quotes in their WHERE clauses.
		/// </summary>
		protected void CreateVariable(Field v) {
			// We're going to insert a one-time record into the __GLOBALS table. We'll use quoting
			// defined for the field (i.e. same as usable as a column name) and the type
			Execute(Strings.IFormat("INSERT INTO {0} VALUES ({1}, NULL);", MSSqlServer.SqlIdentifier(MSSqlServer.VariablesTableName()), MSSqlServer.SqlLiteral(v.Name)));
			// and create a pair of stored procedures to manipulate the variable
			MSSqlServer.MappingEntry MapInfo = MSSqlServer.FindMappingEntry(v.EffectiveType);
			// Value conversion to and from the server is taken into account by use of _vget and _vset and _vupdate.
			// The encoding/decoding here does not involve stored-string values
			string SVALUE = MapInfo.GetServerSideUnEncoder(v.EffectiveType, "VALUE");
			string ASVALUE = MapInfo.GetServerSideEncoder(v.EffectiveType, "@v");

			Execute(Strings.IFormat(@"
				CREATE function dbo._vget{0}()
				RETURNS {1}
				AS
				BEGIN
					DECLARE @retValue {1}
					SELECT @retValue = {3} from {2} where NAME = '{0}'
					return @retValue
				END",
				v.Name,
				MSSqlServer.SqlTypeStr(v.EffectiveType),
				MSSqlServer.SqlIdentifier(MSSqlServer.VariablesTableName()),
				SVALUE)
			);
			Execute(Strings.IFormat(@"
				CREATE procedure dbo._vset{0}(@v {1})
				AS
				BEGIN
					UPDATE {2} SET VALUE = {3} where NAME = '{0}'
				END",
				v.Name,
				MSSqlServer.SqlTypeStr(v.EffectiveType),
				MSSqlServer.SqlIdentifier(MSSqlServer.VariablesTableName()),
				ASVALUE)
			);
			// The update changes the row only while the stored value still equals @oldV, so a
			// concurrent change makes it affect no rows instead of overwriting.
			Execute(Strings.IFormat(@"
				create procedure dbo._vupdate{0}(@oldV {1}, @v {1})
				AS
				BEGIN
					UPDATE {2} SET VALUE = {3} where NAME = '{0}' and {4} = @oldV
				END",
				v.Name,
				MSSqlServer.SqlTypeStr(v.EffectiveType),
				MSSqlServer.SqlIdentifier(MSSqlServer.VariablesTableName()),
				ASVALUE,
				SVALUE)
			);
		}
		/// <summary>
		/// The columns are created in one CREATE TABLE statement, and the unique keys are added
		/// afterwards.
		/// </summary>
		protected virtual void CreatePrimaryTableWithUniqueConstraints(Table t) {
			bool isFirst = true;
			Append(Strings.IFormat("CREATE TABLE dbo.{0} (", MSSqlServer.SqlIdentifier(t)));
			foreach (Field f in t.Fields) {
				// Omit fields that are Calculation.HostingOptions.Client or Cached;
				// we won't try to specify insert values for them and the column would be required
				if (f.Value == null || (f.Value.Hosting != HostingOptions.Client && f.Value.Hosting != HostingOptions.Cached)) {
					if (isFirst)
						isFirst = false;
					else
						Append(",");
					Newline(1);
					Append(GetFieldColumnDefinition(f, false));
				}
			}
			Append(");");
			Execute();
			foreach (Constraint c in t.Constraints) {
				UniqueConstraint uc = c as UniqueConstraint;
				if (uc != null) {
					// Issue only if no constrained field is an EFO field, since we cannot load records in
					// that do not yet contain all 'local' field values...
					foreach (Field f in uc.ConstrainedFields) {
						// A unique key over any field that is not plainly local is never created
						// here.
						if (f.Value != null && f.Value.Hosting != HostingOptions.Server) {
							uc = null;
							break;
						}
					}
					if (uc != null) {
						CreateUniqueConstraint(uc);
					}
				}
			}
		}
		protected void CreateColumnWithoutConstraints(Field c) {
			// Since we are being called to create the column due to the constraint being introduced later,
			// we cannot enforce the constraint now. We have to defer that.
			Execute(Strings.IFormat("ALTER TABLE dbo.{0} ADD {1};", MSSqlServer.SqlIdentifier(c.Container.OwnerTable), GetFieldColumnDefinition(c, true)));
		}
		protected void FinalizeColumnType(Field c) {
			// We now try to change the column type to its final constrained type.
			Execute(Strings.IFormat("ALTER TABLE dbo.{0} ALTER COLUMN {1};", MSSqlServer.SqlIdentifier(c.Container.OwnerTable), GetFieldColumnDefinition(c, false)));
		}
		protected void CreateUniqueConstraint(UniqueConstraint uc) {
			// A filtered unique index needs server version 10 or later. On older servers the
			// constraint is skipped without any error.
			if (EffectiveDBServerVersion < new Version(10, 0, 0, 0) && uc.WhereAttribute != null) {
				//UniqueConstraint with where attribute was not supported prior to SQL Server 2008
				return;
			}
			if (uc.WhereAttribute != null) {
				//Conditional uniqueness creates a Unique index WITH A CONDITION IN THE WHERE CLAUSE
				Append(Strings.IFormat("CREATE UNIQUE INDEX {0} ON dbo.{1} (", MSSqlServer.SqlIdentifier(!String.IsNullOrEmpty(uc.Name) ? uc.Name : I("UQ") + uc.ConstrainedFields[0].Name), MSSqlServer.SqlIdentifier(uc.Container.Owner)));
			}
			else {
				//ALTER TABLE dbo.<tablename> ADD PRIMARY KEY (<fieldname1>, <fieldname2> ... <fieldnameN>)
				Append(Strings.IFormat("ALTER TABLE dbo.{0} ADD {1} (", MSSqlServer.SqlIdentifier(uc.Container.Owner), uc.IsPrimary ? "PRIMARY KEY" : "UNIQUE"));
			}
			bool isFirst = true;
			foreach (Field f in uc.ConstrainedFields) {
				if (isFirst)
					isFirst = false;
				else
					Append(",");
				Newline(2);
				Append(MSSqlServer.SqlIdentifier(f));
			}
			if (uc.WhereAttribute != null) {
				Append(Strings.IFormat(") WHERE {0};", uc.WhereAttribute));
			}
			else {
				Append(");");
			}
			Execute();
		}
		/// <summary>
		/// The key is skipped entirely if any field on either side is computed and not hosted only
		/// locally.
		/// </summary>
		protected void CreateForeignConstraint(ForeignConstraint fc) {
			// If any of the columns involved are EFO fields, we cannot specify the constraint
			foreach (Field f in fc.ConstrainedFields) {
				if (f.Value != null && f.Value.Hosting != HostingOptions.Server)
					return;
			}
			foreach (Field f in fc.Target.ConstrainedFields) {
				if (f.Value != null && f.Value.Hosting != HostingOptions.Server)
					return;
			}
			//ALTER TABLE dbo.<tablename> ADD FOREIGN KEY (<fieldname1>) REFERENCES dbo.<tablename2> (<fieldname2> [, <fieldname3]) ON UPDATE NO ACTION ON DELETE [NO ACTION|CASCADE];
			Append(Strings.IFormat("ALTER TABLE dbo.{0} ADD ", MSSqlServer.SqlIdentifier(fc.Container.Owner)));
			// Here isFirst is true once the first column has been written, so a comma goes before
			// every later column.
			bool isFirst = false;
			Append(I("FOREIGN KEY ("));
			foreach (Field f in fc.ConstrainedFields) {
				if (!isFirst)
					isFirst = true;
				else
					Append(",");
				Newline(2);
				Append(MSSqlServer.SqlIdentifier(f));
			}
			UniqueConstraint pc = fc.Target;
			Newline(1);
			Append(I(") REFERENCES dbo."));
			Append(MSSqlServer.SqlIdentifier(pc.Container.Owner));
			if (pc.IsPrimary) {
				// Primary key constraints do not need specification of the columns to which we refer, since
				// there is only one possibility
				Newline(1);
			}
			else {
				isFirst = false;
				Append(I(" ("));
				foreach (Field f in pc.ConstrainedFields) {
					if (!isFirst)
						isFirst = true;
					else
						Append(",");
					Newline(2);
					Append(MSSqlServer.SqlIdentifier(f));
				}
				Newline(1);
				Append(I(") "));
			}
			// Updates of the referenced key are never cascaded. Deletes cascade for any Cascade
			// value other than False.
			Append(I("ON UPDATE NO ACTION ON DELETE "));

			if (fc.Cascade == BoolOption.False)
				Append(I("NO ACTION"));
			else
				Append(I("CASCADE"));
			Execute();
		}
		protected virtual void CreateForeignReferencesFromTable(Table t) {
			foreach (Constraint c in t.Constraints) {
				ForeignConstraint fc = c as ForeignConstraint;
				if (fc != null) {
					CreateForeignConstraint(fc);
				}
			}
		}
		protected void CreateDefaultRecords(Table t) {
			// The InsertDefaults cannot reference EFO fields so delay until constraints are all in place.
			if (t.Defaults != BoolOption.False)
				CreateDefaultRecord(t);
		}
		/// <summary>
		/// Returns the new Id so that a caller following a many-to-one link can store it. Only the
		/// first many-to-one constraint is followed, and only its first field is used.
		/// </summary>
		protected object CreateDefaultRecord(Table t) {
			object idValue = GetNewId(t.Id.EffectiveType);
			Table OINsOwner = null;
			object OINsOwnerIdValue = null;
			// We create a new record with a fresh Id in the default table and an INSERT statement to populate it
			string ids = MSSqlServer.SqlIdentifier(t.Id);
			string values = IdLiteral(idValue);

			// For a many-to-one linkage we first create the default record in the target table
			// and reference its Id from the constrained field of this record.
			foreach (Constraint c in t.Constraints) {
				ForeignConstraint fc = c as ForeignConstraint;
				if (fc != null && fc.LinkageType == ForeignConstraint.LinkageTypes.Base) {
					// For now we only support a single-field constraint here, and we expect that to
					// be one of the One-To-Many pair of linkages.
					ids += I(", ") + MSSqlServer.SqlIdentifier(fc.ConstrainedFields[0]);
					OINsOwner = fc.Target.Container.Owner;
					// The recursion inserts the target's default record before this one, so the
					// reference is valid once constraints are added. A cycle of many-to-one links
					// would never end.
					OINsOwnerIdValue = CreateDefaultRecord(OINsOwner);
					values += I(", ") + IdLiteral(OINsOwnerIdValue);
					break;
				}
			}
			Execute(Strings.IFormat(@"INSERT INTO dbo.{0} ({1}) VALUES({2});",
				MSSqlServer.SqlIdentifier(MSSqlServer.DefaultTableName(t)),
				ids,
				values));
			// When the target table points back here through a one-to-many field, its default
			// record is updated to reference this new Id. An externally hosted back field is left
			// unset.
			if (OINsOwnerIdValue != null) {
				// For a one-to-many linkage, we have to set the value in the "master"
				// record we inserted so that it refers back to this new record.
				foreach (ForeignConstraint fc in t.Id.UConstrainedBy.References) {
					if (fc.LinkageType == ForeignConstraint.LinkageTypes.Derived && fc.Container.Owner == OINsOwner) {
						Field f = fc.ConstrainedFields[0];
						if (f.Value != null && (f.Value.Hosting == HostingOptions.Client || f.Value.Hosting == HostingOptions.Cached)) {
							break;
						}
						Execute(Strings.IFormat(@"UPDATE dbo.{0} SET {1} = {2} WHERE {3} = {4};",
							MSSqlServer.SqlIdentifier(MSSqlServer.DefaultTableName(OINsOwner)),
							MSSqlServer.SqlIdentifier(f),
							IdLiteral(idValue),
							MSSqlServer.SqlIdentifier(OINsOwner.Id),
							IdLiteral(OINsOwnerIdValue))
						);
						break;
					}
				}
			}
			return idValue;
		}
		protected static string IdLiteral(object idValue) {
			byte[] bytes = idValue as byte[];
			if (bytes == null)
				return MSSqlServer.SqlLiteral(idValue.ToString());
			StringBuilder sb = new StringBuilder(I("0x"));
			foreach (byte b in bytes)
				sb.Append(b.ToString(I("X2"), System.Globalization.CultureInfo.InvariantCulture));
			return sb.ToString();
		}
		public void DeleteVariable(Field v) {
			Execute(Strings.IFormat("DELETE FROM dbo.{0} WHERE Name = {1};",
				MSSqlServer.SqlIdentifier(MSSqlServer.VariablesTableName()),
				MSSqlServer.SqlLiteral(v.Name))
			);
			Execute(Strings.IFormat("DROP function dbo._vget{0}",
				v.Name
			));
			Execute(Strings.IFormat("DROP procedure dbo._vset{0}",
				v.Name
			));
			Execute(Strings.IFormat("DROP procedure dbo._vupdate{0}",
				v.Name
			));
		}
		protected void DeletePrimaryTable(Table t) {
			Execute(Strings.IFormat("DROP TABLE dbo.{0};", MSSqlServer.SqlIdentifier(t)));
		}
		protected void DeleteColumn(Field c) {
			Execute(Strings.IFormat("ALTER TABLE dbo.{0} DROP COLUMN {1};", MSSqlServer.SqlIdentifier(c.Container.OwnerTable), MSSqlServer.SqlIdentifier(c)));
		}
		/// <summary>
		/// FOR XML PATH joins the names into one string, and STUFF removes the leading separator. A
		/// NULL result means nothing was found, and then no command is run.
		/// </summary>
		protected void DeleteColumnUniqueConstraints(Field c) {
			// Before we can drop a column, we need to make sure we drop any uniquenesses that constrain it,
			// since we may have more than the one-field uniquenesses constructed automatically as a result
			// of an association definition (i.e. ColumnName/MultiColumnAssociation attribute combinations).
			// We find the constraints by accessing the SQL system tables, which we are promised will work
			// under MS SQL. Granted, it took a while to find all necessary MSSQL special table tags that does it
			// 1) 	Delete the keys actually created as constraints if they only constrain just this column
			// 2)	Delete the UNIQUE INDEXES trailing back to this column
			Execute(Strings.IFormat(@"
				declare @cmd nvarchar(max);
				declare @constraints nvarchar(max);
				-- find all unique constraints on {0}.{1}
				set @constraints = STUFF((select distinct ','+ '""' + ccu.constraint_name + '""' 
					from information_schema.constraint_column_usage as ccu	-- ccu for the column being dropped
					join information_schema.key_Column_Usage as kcu	    -- (unique) constraint for the column
					on ccu.constraint_catalog = kcu.constraint_catalog
						and ccu.constraint_schema = kcu.constraint_schema
						and ccu.constraint_name = kcu.constraint_name
					join information_schema.table_constraints as tc
					on tc.constraint_name = ccu.constraint_name
						and tc.constraint_schema = ccu.constraint_schema
						and tc.constraint_name = ccu.constraint_name
				where ccu.table_schema = 'dbo'
					and ccu.table_name = '{0}'
					and ccu.column_name = '{1}'
					and tc.constraint_type = 'UNIQUE'
					for xml path(''), TYPE).value('.','varchar(max)'), 1, 1, '')
			    if @constraints is not null
				begin
					SET @CMD = 'ALTER TABLE ""{0}"" DROP CONSTRAINT ' + @constraints;
					exec sp_executesql @cmd;
				end
				-- find all unique indexes
				set @cmd =  stuff( (select ';' + 'DROP INDEX ""' + ix.name + '"" ON [{0}]' 
					from sys.indexes as ix
					join sys.objects as o on o.object_id = ix.object_id
					join sys.index_columns as ic on ic.object_id = ix.object_id and ic.index_id = ix.index_id
					join sys.columns as c on c.object_id = ix.object_id and c.column_id = ic.column_id
					join sys.schemas as s on s.schema_id = o.schema_id
					where
						s.name = 'dbo'
						and o.name = '{0}'
						and c.name = '{1}'
						and ix.is_unique = 1
						and ix.is_unique_constraint = 0
					for xml path(''), TYPE).value('.','varchar(max)'), 1, 1, '')
				if @cmd is not null
				begin
					exec sp_executesql @cmd;
				end",
				c.Container.OwnerTable.Name,
				c.Name)
			);
		}
		protected void DeleteColumnConstrainingForeignConstraints(Field c) {
			// The 'local unique constraints' are the ones above, and the 'foreign constraints' reference columns
			// defined to contain values constrained in the owning field by a 'local unique constraint'. Here we
			// delete the foreign constraints that constrain our column in this table.
			Execute(Strings.IFormat(@"
				declare @cmd nvarchar(max);
				declare @constraints nvarchar(max);
				-- drop any foreign constraints constraining {0}.{1}
				set @constraints = stuff((select distinct ',' + '""' + ccu.constraint_name + '""' 
					from information_schema.constraint_column_usage as ccu	-- ccu for the column being dropped
					join information_schema.referential_constraints as rc	-- referencing foreign constraint
						on ccu.constraint_catalog = rc.constraint_catalog
							and ccu.constraint_schema = rc.constraint_schema
							and ccu.constraint_name = rc.constraint_name
					where ccu.table_schema = 'dbo'
						and ccu.table_name = '{0}'
						and ccu.column_name = '{1}'
					for xml path(''), TYPE).value('.','varchar(max)'), 1, 1, '')
				if @constraints is not null
				begin
					SET @CMD = 'ALTER TABLE ""{0}"" DROP CONSTRAINT ' + @constraints;
					exec sp_executesql @cmd;
				end",
				c.Container.OwnerTable.Name,
				c.Name)
			);
		}
		/// <summary>
		/// The joins reach from the column through its unique key to the foreign keys that
		/// reference that key, producing one ALTER for each, all concatenated into a single batch.
		/// </summary>
		protected void DeleteColumnReferencingForeignConstraints(Field c) {
			Execute(Strings.IFormat(@"
				declare @cmd nvarchar(max);
				-- drop any foreign constraints referencing {0}.{1}
				set @cmd = (select 'alter table ""'+ctu.table_name+'"" drop constraint ""'+ctu.constraint_name+'""'
					from information_schema.constraint_column_usage as ccu	-- ccu for the column being dropped
					join information_schema.key_Column_Usage as kcu			-- (unique) constraint for the column
						on ccu.constraint_catalog = kcu.constraint_catalog
							and ccu.constraint_schema = kcu.constraint_schema
							and ccu.constraint_name = kcu.constraint_name
					join information_schema.referential_constraints as rc	-- referencing foreign constraint
						on kcu.constraint_catalog = rc.unique_constraint_catalog
							and kcu.constraint_schema = rc.unique_constraint_schema
							and kcu.constraint_name = rc.unique_constraint_name
					join information_schema.constraint_table_usage as ctu	-- table owning the foreign constraint
						on ctu.constraint_catalog = rc.constraint_catalog
							and ctu.constraint_schema = rc.constraint_schema
							and ctu.constraint_name = rc.constraint_name
					where ccu.table_schema = 'dbo'
						and ccu.table_name = '{0}'
						and ccu.column_name = '{1}'
					for xml path(''), TYPE).value('.','varchar(max)')
				if @cmd is not null exec sp_executesql @cmd;",
				c.Container.OwnerTable.Name,
				c.Name)
			);
		}
		/// <summary>
		/// Follows the chain of many-to-one links from t. Each back-link on the way is cleared, and
		/// then the rows of the last table in the chain are deleted through the joins built along
		/// it.
		/// </summary>
		protected void DeleteTableDefaultRecords(Table t) {
			if (t.Defaults == BoolOption.False)
				return;
			StringBuilder fromText = new StringBuilder(MSSqlServer.SqlIdentifier(MSSqlServer.DefaultTableName(t)));
			Table d;
			Table c = t;
			for (; ; ) {
				d = c;
				// Find a linkage chain to follow. For each linkage we follow, we write out the qualified JOIN clause,
				// and we find the "next" table to follow.
				Field FC = null;
				foreach (Field f  in d.Fields) {
					if (f.FConstrainedBy != null && f.FConstrainedBy.LinkageType == ForeignConstraint.LinkageTypes.Base) {
						FC = f;
						break;
					}
				}
				if (FC == null) {
					// Nothing to follow
					break;
				}
				c = FC.FConstrainedBy.Target.Container.Owner; // Next table to join with
				fromText.Append(Strings.IFormat(" JOIN dbo.{0} ON dbo.{0}.ID = dbo.{1}.{2}",
				MSSqlServer.SqlIdentifier(MSSqlServer.DefaultTableName(c)),
				MSSqlServer.SqlIdentifier(MSSqlServer.DefaultTableName(d)),
				MSSqlServer.SqlIdentifier(FC)));
				// Undo the stuff set up in CreateDefaults if we found a one-to-many linkage and we are not undoing an EFO field's value.
				foreach (ForeignConstraint fc in d.Id.UConstrainedBy.References) {
					if (fc.Container.Owner == c && fc.LinkageType == ForeignConstraint.LinkageTypes.Derived) {
						// Set up an update to remove the link from "Detail" to "Master"
						Field f = fc.ConstrainedFields[0];
						if (f.Value != null && (f.Value.Hosting == HostingOptions.Client || f.Value.Hosting == HostingOptions.Cached)) {
							break;
						}
						// The back-link is cleared before any delete, so the records no longer
						// reference each other.
						Execute(Strings.IFormat(@"UPDATE dbo.{0} SET {1} = NULL FROM {2};",
							MSSqlServer.SqlIdentifier(MSSqlServer.DefaultTableName(c)),
							MSSqlServer.SqlIdentifier(f),
							fromText)
						);
						break;
					}
				}
			}
			Execute(Strings.IFormat(@"DELETE FROM dbo.{0} FROM {1};",
				MSSqlServer.SqlIdentifier(MSSqlServer.DefaultTableName(d)),
				fromText)
			);
		}
		/// <summary>
		/// The column is nullable when the type allows null, when it is a locally hosted field with
		/// a foreign constraint, or when force_nullable is set.
		/// </summary>
		static string GetFieldColumnDefinition(Field f, bool force_nullable) {
			bool FieldNullable = f.EffectiveType.AllowNull;
			// For local constraint fields, we have to allow short periods of intermediate state to exist for null, since
			// if the last value inserted/updated does not co-operate with the local unique constraint the insert/update
			// will fail, and
			// within a table's insert and update by its PRE/POST records we may move values across to resolve local
			// constraints.
			if (f.Value != null && f.Value.Hosting == HostingOptions.Server && f.FConstrainedBy != null)
				FieldNullable = true;
			if (force_nullable)
				FieldNullable = true;
			return MSSqlServer.SqlIdentifier(f) + " "
				+ MSSqlServer.SqlTypeStr(f.EffectiveType)
				+ ((FieldNullable) ? "" : I(" NOT")) + I(" NULL");
		}
		#region ID Creation.
		protected virtual Guid GetGuidId() {
			return Guid.NewGuid();
		}
		static readonly IValueEncoder GuidEncoder = MSSqlServer.GetValueEncoder(IdTypeInfo.NonNullUniverse);
		protected object GetNewId(TypeInfo.TypeInfo idType) {
			object idValue;
			if (idType is IdTypeInfo) {
				idValue = GetGuidId();
			}
			else if (idType is BlobTypeInfo) {
				// A blob Id begins with the encoded Guid and is padded with zero bytes up to the
				// size type's minimum length. When the encoded Guid is already at least that long,
				// it is used unchanged.
				int goalMinLimitLen = (int)((BlobTypeInfo)idType).SizeType.NativeMinLimit(typeof(int));
				byte[] guidBytes = (byte[])GuidEncoder.Encode(GetGuidId());
				if (goalMinLimitLen <= guidBytes.Length)
					idValue = guidBytes;
				else {
					byte[] v = new byte[goalMinLimitLen];
					Array.Copy(guidBytes, v, guidBytes.Length);
					idValue = v;
				}
			}
			else if (idType is IntegralTypeInfo) {
				throw new NotImplementedException(I("MSSqlSession does not support creation of records with integral Ids"));
			}
			else {
				throw new NotImplementedException(Strings.IFormat("Unable to create row Ids of type '{0}'", idType.ToString()));
			}
			return idValue;
		}
		#endregion
		protected MSSqlSession() {}

		#region Abstract and Virtual Methods
		public abstract Version EffectiveDBServerVersion {
			get;
			set;
		}
		public abstract void Execute();
		#endregion

		// Both SqlSession and DefaultTableSession need versions of these
		public void Append([Invariant]string s) {
			Buffer.Append(s);
		}
		/// <summary>
		/// Starts a new line indented by the given number of tabs.
		/// </summary>
		public void Newline(int indent) {
			Buffer.AppendLine();
			Buffer.Append('\t', indent);
		}
		/// <summary>
		/// Any text already in the buffer is sent first, so that s runs as a statement on its own
		/// and is not joined to earlier text.
		/// </summary>
		public void Execute([Invariant]string s) {
			if (Buffer.Length > 0)
				Execute();
			Append(s);
			if (Buffer.Length > 0)
				Execute();
		}
	}
}
