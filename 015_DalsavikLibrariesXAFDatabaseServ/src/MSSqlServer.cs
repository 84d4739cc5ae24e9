/*
 * Maps the library's TypeInfo descriptions to SQL Server column types, and converts values between
 * their in-memory form, the DataSet cell form and a VARBINARY byte form. FindMappingEntry is the
 * hub: it unwraps linked types, widens unlimited dates and intervals, and returns the first
 * matching entry of the static MappingEntries table. Each public lookup (SqlTypeStr, SqlDbType,
 * DbType, DataColumnType, GetConverters, GetValueEncoder) then reads one facet of that entry. Each
 * entry pairs a byte encoder and unencoder, wrapped as an IValueEncoder, with DataSet converters
 * that swap null and DBNull. The nested ParseTreeGenerator registers CONTAINS and FREETEXT,
 * inserts casts between predicate booleans and BIT booleans, and prints parse trees as
 * Transact-SQL text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.GIS;
using Dalsavik.Libraries.Sql;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.ValueTypes;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.XAF.Database.Service.MSSql {
	public class MSSqlServer : IValueEncoderProvider{
		/// <summary>
		/// This is the only instance member; everything else in the class is static. An encoder is
		/// returned only when the caller accepts VARBINARY(MAX) blobs, because both encoder classes
		/// here report EncodedType as their encoded side. Any other request gets null, leaving the
		/// type to another provider.
		/// </summary>
		public IValueEncoder GetValueEncoder(TypeInfo.TypeInfo typeToEncode, TypeInfo.TypeInfo encodedType) {
			if (EncodedType.SubtypeOf(encodedType))
				return (GetValueEncoder(typeToEncode));
			else//EncodedType requested for type that encodes elsewhere
				return null;
		}
		/// <summary>
		/// Day zero of the eight-byte DATETIME encoding. It is also the base of the interval
		/// mapping, which stores a TimeSpan as this date plus the span.
		/// </summary>
		public static readonly DateTime SqlDateEpoch = new DateTime(1900, 1, 1, 0, 0, 0, 0);
		public static readonly DateTime SqlMinDate = new DateTime(1753, 1, 1, 0, 0, 0);
		/// <summary>
		/// The added 9966666 ticks are 996.6666 ms, the last whole 1/300-second step (299/300 s) of
		/// the final second, so the maximum falls on a step the encoding can hold.
		/// </summary>
		public static readonly DateTime SqlMaxDate = new DateTime(9999, 12, 31, 23, 59, 59) + new TimeSpan(9966666); // 23:59:59.99796666
		/// <summary>
		/// Largest NVARCHAR(MAX) length in characters, 2^30 - 1; the VARBINARY bound below is 2^31
		/// - 1 bytes.
		/// </summary>
		public const uint NVARCHAR_MAX_SIZE = 1073741823;
		public const uint VARBINARY_MAX_SIZE = 2147483647;
		public const int SqlDateTimeSecondsDenominator = 300;	// In SQL Server, we encode date+time as as a count of 3.33 ms intervals
								// This is unfortunate but is the best accommodation between SQLServer's DateTime with 3.3ms resoultion vs Dalsavik's with a 100ns resolution.
								// Hence, any minimum date has to start on a 3.3ms above 1/1/1900 as well as any maximum date needing to end on such as well.
								// Not doing so produces out-of-range errors for the min and max when encoding the date to the server and storing it.
		public static readonly DateTimeTypeInfo SqlDateTimeTypeInfo = new DateTimeTypeInfo(SqlDateTimeSecondsDenominator, SqlMinDate, SqlMaxDate, true);
		/// <summary>
		/// The single encoded type shared by every encoder here: a nullable blob from zero to
		/// VARBINARY_MAX_SIZE bytes.
		/// </summary>
		public static readonly TypeInfo.TypeInfo EncodedType = new BlobTypeInfo(0, VARBINARY_MAX_SIZE, true);
		public static readonly TypeInfo.TypeInfo NVARCHAR_MAX_TypeInfo = new StringTypeInfo(0, NVARCHAR_MAX_SIZE, uint.MaxValue, false, false, false);
		public static readonly TypeInfo.TypeInfo NVARCHAR_MAX_NULLABLE_TypeInfo = new StringTypeInfo(0, NVARCHAR_MAX_SIZE, uint.MaxValue, true, false, false);
		public static readonly TypeInfo.TypeInfo INT_NULLABLE_TypeInfo = new IntegralTypeInfo(true, int.MinValue, int.MaxValue);
		/// <summary>
		/// Non-null, non-negative int range, used for counts.
		/// </summary>
		public static readonly TypeInfo.TypeInfo COUNT_TypeInfo = new IntegralTypeInfo(false, 0, int.MaxValue);
		/// <summary>
		/// Text result of at most 128 characters; the integer form reuses the nullable INT type.
		/// </summary>
		public static readonly TypeInfo.TypeInfo SERVERPROPERTY_Text_TypeInfo = new StringTypeInfo(0, 128, 0, false, false, false);
		public static readonly TypeInfo.TypeInfo SERVERPROPERTY_Int_TypeInfo = INT_NULLABLE_TypeInfo;

		public static string DefaultTableName(Table t) {
			return DatabaseServices.DefaultTableName(t);
		}
		public const int SqlParameterCountLimit = 2098;
		/// <summary>
		/// Drops the first two characters whatever they are. A name shorter than two characters
		/// makes Substring throw ArgumentOutOfRangeException.
		/// </summary>
		public static string MainTableNameFromDefaultTableName(string dtn) {
			// We defaultly prefix a '_' before the name to indicate the main table, this says there really is no prefix
			return dtn.Substring(2);
		}
		/// <summary>
		/// A table named Orders gives _LOrders; MainTableNameFromLogTableName undoes this by
		/// dropping the two prefix characters.
		/// </summary>
		public static string LogTableName(Table t) {
			// We defaultly prefix a '_L' before the name to indicate the log table for a main table name (must start with a '_' if specified via the database configuration)
			return KB.I("_L") + t.Name;
		}
		public static string MainTableNameFromLogTableName(string dtn) {
			// We defaultly prefix a '_L' before the name to indicate the main table, this says there really is no prefix
			return dtn.Substring(2);
		}
		public static string VariablesTableName() {
			// We defaultly prefix a '_' before the name to indicate the system's variables table, there really is no prefix
			return DatabaseServices.VariablesTableName();
		}
		public static string LayoutVariableName() {
			// We defaultly prefix a '_' before the name to indicate the system's layout_version variable in the Variables table, here we add a second one to indicate that its for our internal use
			return DatabaseServices.LayoutVariableName();
		}
		public static string SqlIdentifier(NamedObject o) {
			return SqlIdentifier(o.Name);
		}
		public static string SqlIdentifier([Invariant] string s) {
			return Sql.SqlUtilities.SqlIdentifier(s);
		}
		public static string SqlLiteral(string s) {
			return Sql.SqlUtilities.SqlLiteral(s);
		}
		public const string XAFIntervalType = "DATETIME";
		public const string XAFSummableIntervalType = "BIGINT";
		/// <summary>
		/// Culture-independent text with a literal T separator and a three-digit millisecond
		/// fraction.
		/// </summary>
		public const string SqlInvariantDateTimeNumberFormat = @"yyyy-MM-dd\THH\:mm\:ss.fff";

		/// <summary>
		/// Ordered table searched by FindMappingEntry, where the first entry whose Match accepts a
		/// type wins. Narrower entries must therefore precede wider ones of the same kind: TINYINT
		/// before SMALLINT before INT before BIGINT, and SMALLMONEY before MONEY. The interval
		/// DATETIME entry also comes before the plain date one. Entries built with the
		/// seven-argument constructor get the general DBNull converters.
		/// </summary>
		private static MappingEntry[] MappingEntries = new MappingEntry[] {
			new MappingEntry          (new BoolTypeInfo(true), typeof(bool),   "BIT",            System.Data.DbType.Boolean, System.Data.SqlDbType.Bit,
				delegate (object trueValue) {
					// BIT values become one byte, 1 for true and 0 for false; null stays null.
					if (trueValue == null)
						return null;
					else
						return ((bool)trueValue) ? new byte[1]{1} : new byte[1]{0};
				},
				delegate (byte[] encodedValue) {
					// Any non-zero first byte reads back as true.
					if (encodedValue == null)
						return null;
					else
						return (encodedValue[0] != 0);
				}
			),
			new StringTypeMappingEntry(),

			new MappingEntry          (new IntegralTypeInfo(true, byte.MinValue, byte.MaxValue), typeof(byte), "TINYINT", System.Data.DbType.Byte, System.Data.SqlDbType.TinyInt,
				delegate (object trueValue) {
					// One big-endian byte. IntegralUnEncoder does not sign-extend a single byte,
					// so 0..255 round-trip unchanged.
					return IntegralEncoder(trueValue, 1);
				},
				delegate (byte[] encodedValue) {
					if (encodedValue == null)
						return null;
					else
						return IntegralUnEncoder(encodedValue, 1);
				}
			),
			new MappingEntry          (new IntegralTypeInfo(true, short.MinValue, short.MaxValue), typeof(short), "SMALLINT", System.Data.DbType.Int16, System.Data.SqlDbType.SmallInt,
				delegate (object trueValue) {
					return IntegralEncoder(trueValue, 2);
				},
				delegate (byte[] encodedValue) {
					if (encodedValue == null)
						return null;
					else
						return IntegralUnEncoder(encodedValue, 2);
				}
			),
			new MappingEntry          (new IntegralTypeInfo(true, int.MinValue, int.MaxValue), typeof(int), "INT", System.Data.DbType.Int32, System.Data.SqlDbType.Int,
				delegate (object trueValue) {
					return IntegralEncoder(trueValue, 4);
				},
				delegate (byte[] encodedValue) {
					if (encodedValue == null)
						return null;
					else
						return IntegralUnEncoder(encodedValue, 4);
				}
			),
			new MappingEntry          (new IntegralTypeInfo(true, long.MinValue, long.MaxValue), typeof(long), "BIGINT", System.Data.DbType.Int64, System.Data.SqlDbType.BigInt,
				delegate (object trueValue) {
					return IntegralEncoder(trueValue, 8);
				},
				delegate (byte[] encodedValue) {
					if (encodedValue == null)
						return null;
					else
						return IntegralUnEncoder(encodedValue, 8);
				}
			),
			new MappingEntry          (new IdTypeInfo(true), typeof(Guid), "UNIQUEIDENTIFIER", System.Data.DbType.Guid, System.Data.SqlDbType.UniqueIdentifier,
				delegate (object trueValue) {
					// Guid.ToByteArray gives the 16 bytes in the order the Guid(byte[])
					// constructor reads back.
					if (trueValue == null)
						return null;
					else
						return ((Guid)trueValue).ToByteArray();
				},
				delegate (byte[] encodedValue) {
					if (encodedValue == null)
						return null;
					else
						return new Guid(encodedValue);
				}
			),

			new MappingEntry          (new CurrencyTypeInfo(new decimal(1, 0, 0, false, 4), new decimal(int.MinValue, 0, 0, true, 4), new decimal(int.MaxValue, 0, 0, false, 4), true), typeof(decimal), "SMALLMONEY", System.Data.DbType.Currency, System.Data.SqlDbType.SmallMoney,
				delegate (object trueValue) {
					// The amount is scaled to ten-thousandths and stored as a four-byte integer,
					// so 12.3456 becomes 123456. The entry's limits, built as 96-bit integers with
					// scale 4, are -214748.3648 and 214748.3647.
					if (trueValue == null)
						return null;
					else
						return IntegralEncoder((int) (new decimal(10000)*(decimal)CurrencyTypeInfo.AsNativeType(trueValue, typeof(decimal))), 4);
				},
				delegate (byte[] encodedValue) {
					// Dividing by 10000 restores the four decimal places: 123456 reads back as
					// 12.3456.
					if (encodedValue == null)
						return null;
					else
						return ((decimal) IntegralUnEncoder(encodedValue, 4))/new decimal(10000);
				}
			),
			new MappingEntry          (new CurrencyTypeInfo(new decimal(1, 0, 0, false, 4), new decimal(0, int.MinValue, 0, true, 4), new decimal(-1, int.MaxValue, 0, false, 4), true), typeof(decimal), "MONEY", System.Data.DbType.Currency, System.Data.SqlDbType.Money,
				delegate (object trueValue) {
					// Same scaling into eight bytes. In the limits the middle 32 bits form the
					// high word, giving -922337203685477.5808 and 922337203685477.5807.
					if (trueValue == null)
						return null;
					else
						return IntegralEncoder((long) (new decimal(10000)*(decimal)CurrencyTypeInfo.AsNativeType(trueValue, typeof(decimal))), 8);
				},
				delegate (byte[] encodedValue) {
					if (encodedValue == null)
						return null;
					else
						return ((decimal) IntegralUnEncoder(encodedValue, 8))/new decimal(10000);
				}
			),
			new MappingEntry          (new IntervalTypeInfo(SqlDateTimeSecondsDenominator, SqlMinDate - SqlDateEpoch, SqlMaxDate - SqlDateEpoch, true), typeof(DateTime), "DATETIME", System.Data.DbType.DateTime, System.Data.SqlDbType.DateTime,
				delegate (object trueValue) {
					// An interval is stored as the DATETIME that lies that span after
					// SqlDateEpoch, so a span of two days encodes as SqlDateEpoch plus two days.
					if (trueValue == null)
						return null;
					else
						return DateTimeEncoder(SqlDateEpoch + (TimeSpan)trueValue);
				},
				delegate (byte[] encodedValue) {
					// Subtracting the epoch turns the stored DATETIME back into the span.
					if (encodedValue == null)
						return null;
					else
						return DateTimeUnEncoder(encodedValue) - SqlDateEpoch;
				},
				new FromDSType(IntervalFromConverter),
				new ToDSType(IntervalToConverter)
			),
			new MappingEntry          (SqlDateTimeTypeInfo, typeof(DateTime), "DATETIME", System.Data.DbType.DateTime, System.Data.SqlDbType.DateTime,
				new Encoder(DateTimeEncoder),
				delegate (byte[] encodedValue) {
					if (encodedValue == null)
						return null;
					else
						return DateTimeUnEncoder(encodedValue);
				}
			),
			new MappingEntry          (new MonthIntervalTypeInfo(new MonthSpan(1), new MonthSpan(0), new MonthSpan(byte.MaxValue), true), typeof(byte), "TINYINT", System.Data.DbType.Byte, System.Data.SqlDbType.TinyInt,
				delegate (object trueValue) {
					// The encoder writes the MonthSpan's Ticks value as the integer. The unencoder
					// hands the integer it reads to the MonthSpan(int) constructor.
					return IntegralEncoder((long) (((MonthSpan)trueValue).Ticks), 1);
				},
				delegate (byte[] encodedValue) {
					if (encodedValue == null)
						return null;
					else
						return new MonthSpan((int) IntegralUnEncoder(encodedValue, 1));
				},
				new FromDSType(MonthIntervalFromConverter),
				new ToDSType(MonthIntervalToConverter)
			),
			new MappingEntry          (new MonthIntervalTypeInfo(new MonthSpan(1), new MonthSpan(short.MinValue), new MonthSpan(short.MaxValue), true), typeof(short), "SMALLINT", System.Data.DbType.Int16, System.Data.SqlDbType.SmallInt,
				delegate (object trueValue) {
					return IntegralEncoder((long) (((MonthSpan)trueValue).Ticks), 2);
				},
				delegate (byte[] encodedValue) {
					if (encodedValue == null)
						return null;
					else
						return new MonthSpan((int) IntegralUnEncoder(encodedValue, 2));
				},
				new FromDSType(MonthIntervalFromConverter),
				new ToDSType(MonthIntervalToConverter)
			),
			new MappingEntry          (new MonthIntervalTypeInfo(new MonthSpan(1), new MonthSpan(int.MinValue), new MonthSpan(int.MaxValue), true), typeof(int), "INT", System.Data.DbType.Int32, System.Data.SqlDbType.Int,
				delegate (object trueValue) {
					return IntegralEncoder((long) (((MonthSpan)trueValue).Ticks), 4);
				},
				delegate (byte[] encodedValue) {
					if (encodedValue == null)
						return null;
					else
						return new MonthSpan((int) IntegralUnEncoder(encodedValue, 4));
				},
				new FromDSType(MonthIntervalFromConverter),
				new ToDSType(MonthIntervalToConverter)
			),
			new BlobTypeMappingEntry(),
			new PercentTypeMappingEntry(),
			new GeographyTypeMappingEntry(),
			new TranslationKeyTypeMappingEntry(),
			new SetTypeMappingEntry()
		};
		public delegate byte[] Encoder(object trueValue);
		public delegate object UnEncoder(byte[] encodedValue);
		/// <summary>
		/// Follows BaseType links until it reaches a non-linked TypeInfo, so an aliased type maps
		/// exactly like the type it links to.
		/// </summary>
		private static Dalsavik.Libraries.TypeInfo.TypeInfo GetLinkedToType(Dalsavik.Libraries.TypeInfo.TypeInfo type) {
			while (type is LinkedTypeInfo)
				type = ((LinkedTypeInfo)type).BaseType;
			return type;
		}
		/// <summary>
		/// Throws GeneralException naming the type specification when no entry matches.
		/// </summary>
		public static MappingEntry FindMappingEntry(Dalsavik.Libraries.TypeInfo.TypeInfo type) {
			type = GetLinkedToType(type);
			// An interval without limits (a date difference, which SqlExpression types so) is computed here as DATETIME minus DATETIME, a DATETIME: the DATETIME interval.
			// A date without limits (a report grouping's date by hours or months, which the classifier types before the date is put in) is a DATETIME too.
			if ((type is IntervalTypeInfo || type is DateTimeTypeInfo) && ((OrderedTypeInfo)type).NativeMinLimit(null) == null && ((OrderedTypeInfo)type).NativeMaxLimit(null) == null)
				type = type.IntersectCompatible(Array.Find(MappingEntries, e => e.TypeInfoType.GetType() == type.GetType()).TypeInfoType);
			// Linear scan in table order; the first match is returned, so the ordering of
			// MappingEntries decides between overlapping entries.
			for (int i = 0; i < MappingEntries.Length; ++i) {
				if (MappingEntries[i].Match(type))
					return  MappingEntries[i];
			}
			throw new GeneralException(KB.K("TypeInfo '{0}' cannot be represented in the underlying database"), type.ToTypeSpecification());
		}
		/// <summary>
		/// One row of the mapping: the TypeInfo it covers, the DataColumn and parameter types, the
		/// SQL type text, the value encoder and the DataSet converters. The virtual members let
		/// subclasses make the SQL type text, the matching and the encoder depend on the exact
		/// requested type.
		/// </summary>
		public class MappingEntry {
			public TypeInfo.TypeInfo TypeInfoType;
			public System.Type DataColumnType;
			/// <summary>
			/// Fixed SQL type text returned by the base SqlTypeStr. Subclasses that pass null here
			/// compute the text in an override instead.
			/// </summary>
			private string SqlTypeStrResult;
			public System.Data.DbType SqlParamType;
			private System.Data.SqlDbType SqlDbTypeResult;
			/// <summary>
			/// Stays null when no encoder delegate is given; PercentTypeMappingEntry then builds
			/// its encoder in its ValueEncoder override.
			/// </summary>
			private IValueEncoder pValueEncoder;
			public FromDSType FromDSConverter;
			public ToDSType ToDSConverter;

			public MappingEntry(TypeInfo.TypeInfo typeInfo, System.Type dcType, [Invariant]string sqlType, System.Data.DbType sqlParamType, System.Data.SqlDbType sqlDbType, Encoder encoder, UnEncoder unencoder, FromDSType fromDSConverter, ToDSType toDSConverter) {
				TypeInfoType=typeInfo;
				DataColumnType=dcType;
				SqlTypeStrResult=sqlType;
				SqlParamType=sqlParamType;
				SqlDbTypeResult=sqlDbType;
				FromDSConverter = fromDSConverter;
				ToDSConverter = toDSConverter;
				// Only a non-null encoder creates the IValueEncoder; the unencoder is stored
				// alongside it.
				if (encoder != null)
					pValueEncoder = new DelegateValueEncoder(typeInfo, encoder, unencoder);
			}
			public MappingEntry(TypeInfo.TypeInfo typeInfo, System.Type dcType, [Invariant]string sqlType, System.Data.DbType sqlParamType, System.Data.SqlDbType sqlDbType, Encoder encoder, UnEncoder unencoder)
				: this(typeInfo,dcType,sqlType,sqlParamType,sqlDbType,encoder,unencoder,new FromDSType(GeneralFromConverter),new ToDSType(GeneralToConverter)) {
			}
			/// <summary>
			/// Matching is TypeInfo.SubtypeOf against this entry's type; overrides can add further
			/// conditions.
			/// </summary>
			public virtual bool Match(TypeInfo.TypeInfo ty) {
				return ty.SubtypeOf(TypeInfoType);
			}
			public virtual string SqlTypeStr(TypeInfo.TypeInfo ty) {
				return SqlTypeStrResult;
			}
			public virtual System.Data.SqlDbType SqlDbType(TypeInfo.TypeInfo ty) {
				return SqlDbTypeResult;
			}
			public virtual IValueEncoder ValueEncoder(TypeInfo.TypeInfo ty) {
				return pValueEncoder;
			}
			/// <summary>
			/// Server-side conversion of a column expression into the shared VARBINARY(MAX) form.
			/// GetServerSideUnEncoder converts back using this entry's SQL type text for the
			/// requested type.
			/// </summary>
			public virtual string GetServerSideEncoder(TypeInfo.TypeInfo tinfo, [Invariant] string operandExpression) {
				return Strings.IFormat("CONVERT(VARBINARY(MAX), {0})", operandExpression);
			}
			public virtual string GetServerSideUnEncoder(TypeInfo.TypeInfo tinfo, [Invariant] string operandExpression) {
				return Strings.IFormat("CONVERT({0}, {1})", SqlTypeStr(tinfo), operandExpression);
			}
		}
		/// <summary>
		/// Covers nullable strings up to NVARCHAR_MAX_SIZE characters. The null SQL type text
		/// passed to the base is replaced by the override below.
		/// </summary>
		private class StringTypeMappingEntry : MappingEntry {
			public StringTypeMappingEntry() : base(new StringTypeInfo(0, NVARCHAR_MAX_SIZE, uint.MaxValue, true, false, false), typeof(string), null, System.Data.DbType.String, System.Data.SqlDbType.NVarChar,
				delegate (object trueValue) {
					return Encode(trueValue);
				},
				delegate (byte[] encodedValue) {
					return UnEncode(encodedValue);
				}) {
			}
			public override string SqlTypeStr(TypeInfo.TypeInfo ty) {
				var sti = (StringTypeInfo)GetLinkedToType(ty);
				// Any allowed length above 4000 needs NVARCHAR(MAX). Otherwise the declared
				// maximum length becomes the size, so a maximum of 50 gives NVARCHAR (50).
				if (sti.SizeType.AnyGreaterThan(4000))
					return KB.I("NVARCHAR(MAX)");
				return Strings.IFormat("NVARCHAR ({0})", (uint)sti.SizeType.NativeMaxLimit(typeof(uint)));
			}
			public static byte[] Encode(Object trueValue) {
				if (trueValue == null)
					return null;
				else {
					// Each UTF-16 code unit becomes two bytes, low byte first, so "Ab" encodes as
					// 41 00 62 00.
					char[] encoded = ((string)trueValue).ToCharArray();
					byte[] wrapped = new byte[encoded.Length*2];
					for (int i=encoded.Length; --i>=0; ) {
						ushort v = encoded[i];
						wrapped[i*2] = (byte) v;
						wrapped[i*2+1] = (byte) (v>>8);
					}
					return wrapped;
				}
			}
			public static string UnEncode(byte[] encodedValue) {
				if (encodedValue == null)
					return null;
				else {
					// The integer division drops an odd trailing byte.
					char[] unencoded = new char[encodedValue.Length/2];
					for (int i=unencoded.Length; --i >= 0; ) {
						// Rebuilds each code unit from its low byte plus its high byte shifted
						// left by 8, mirroring Encode.
						uint c = (uint) (encodedValue[i*2] | encodedValue[i*2+1]<<8);
						unencoded[i] = (char) c;
					}
					return new string(unencoded);
				}
			}
		}
		/// <summary>
		/// Sets are stored as BinaryFormatter output in VARBINARY(MAX). The DataSet converters do
		/// the serialization, and the server-side conversions leave the expression unchanged
		/// because the column already holds bytes.
		/// </summary>
		private class SetTypeMappingEntry : MappingEntry {
			public SetTypeMappingEntry()
				: base(new SetTypeInfo(true, ObjectTypeInfo.Universe, 0, null), typeof(byte[]), null, System.Data.DbType.Binary, System.Data.SqlDbType.VarBinary,
				delegate (object trueValue) {
					return SetEncoder(trueValue);
				},
				delegate (byte[] encodedValue) {
					return SetUnEncoder(encodedValue);
				}, new FromDSType(SetFromConverter), new ToDSType(SetToConverter)) {
			}
			public override string SqlTypeStr(TypeInfo.TypeInfo ty) {
				return KB.I("VARBINARY(MAX)");
			}
			public override string GetServerSideEncoder(TypeInfo.TypeInfo tinfo, string o) {
				return o;
			}
			public override string GetServerSideUnEncoder(TypeInfo.TypeInfo tinfo, string o) {
				return o;
			}
		}
		/// <summary>
		/// Byte arrays pass through both ways unchanged, and the server-side conversions are
		/// identities.
		/// </summary>
		private class BlobTypeMappingEntry : MappingEntry {
			public BlobTypeMappingEntry() : base(new BlobTypeInfo(0, VARBINARY_MAX_SIZE, true), typeof(byte[]), null, System.Data.DbType.Binary, System.Data.SqlDbType.VarBinary,
				delegate (object trueValue) {
					return (byte[])trueValue;
				},
				delegate (byte[] encodedValue) {
					return encodedValue;
				}) {
			}
			public override string SqlTypeStr(TypeInfo.TypeInfo ty) {
				var bti = (BlobTypeInfo)GetLinkedToType(ty);
				// Same 4000 rule as strings: a declared maximum of 16 bytes gives VARBINARY(16),
				// and anything larger than 4000 gives VARBINARY(MAX).
				if (bti.SizeType.AnyGreaterThan(4000))
					return KB.I("VARBINARY(MAX)");
				return Strings.IFormat("VARBINARY({0})", (uint)bti.SizeType.NativeMaxLimit(typeof(uint)));
			}
			public override string GetServerSideEncoder(TypeInfo.TypeInfo tinfo, string o) {
				return o;
			}
			public override string GetServerSideUnEncoder(TypeInfo.TypeInfo tinfo, string o) {
				return o;
			}
		}
		/// <summary>
		/// Geography values go to the database as bytes. The byte encoder passes arrays through,
		/// while the DataSet converters build and read the byte layout in GeographyEncoder and
		/// GeographyUnEncoder.
		/// </summary>
		private class GeographyTypeMappingEntry : MappingEntry {
			public GeographyTypeMappingEntry() : base(new GeographyTypeInfo(true, 4326, true, false),
						typeof(byte[]), null, System.Data.DbType.Binary, System.Data.SqlDbType.VarBinary,
						new Encoder(
							delegate (object trueValue) {
								return (byte[]) trueValue;
							}
						), new UnEncoder(
							delegate (byte[] encodedValue) {
								return encodedValue;
							}
						), new FromDSType(GeographyFromConverter), new ToDSType(GeographyToConverter)
			) {
			}
			public override string SqlTypeStr(TypeInfo.TypeInfo ty) {
				GeographyTypeInfo gti = (GeographyTypeInfo)GetLinkedToType(ty);
				return KB.I("VARBINARY(MAX)");
			}
			public override string GetServerSideEncoder(TypeInfo.TypeInfo tinfo, string operandExpression) {
				return operandExpression;
			}
			public override string GetServerSideUnEncoder(TypeInfo.TypeInfo tinfo, string operandExpression) {
				return operandExpression;
			}
		}
		private class TranslationKeyTypeMappingEntry : MappingEntry {
			/// <summary>
			/// A translation key is stored as its SimpleKey.UnParse text. The byte encoder wraps
			/// that text in the string entry's UTF-16 layout, and the unencoder parses the text
			/// back with SimpleKey.Parse.
			/// </summary>
			public TranslationKeyTypeMappingEntry() : base(new TranslationKeyTypeInfo(true, uint.MaxValue, NVARCHAR_MAX_SIZE), typeof(string), null, System.Data.DbType.String, System.Data.SqlDbType.NVarChar,
				new Encoder(
					delegate (object trueValue) {
						return MSSqlServer.StringTypeMappingEntry.Encode(MSSqlServer.TranslationKeyEncoder((SimpleKey)trueValue));
					}
				),
				new UnEncoder(
					delegate (byte[] encodedValue) {
						return MSSqlServer.TranslationKeyUnEncoder(MSSqlServer.StringTypeMappingEntry.UnEncode(encodedValue));
					}
				), new FromDSType(TranslationKeyFromConverter), new ToDSType(TranslationKeyToConverter)) {
			}
			public override string SqlTypeStr(TypeInfo.TypeInfo ty) {
				var tti = (TranslationKeyTypeInfo)GetLinkedToType(ty);
				// The column width is the type's MaxKeyLength.
				return Strings.IFormat("NVARCHAR({0})", tti.MaxKeyLength);
			}
			public override string GetServerSideEncoder(TypeInfo.TypeInfo tinfo, string operandExpression) {
				return operandExpression;
			}
			public override string GetServerSideUnEncoder(TypeInfo.TypeInfo tinfo, string operandExpression) {
				return operandExpression;
			}
		}
		#region PercentTypeMappingEntry
		/// <summary>
		/// Maps PercentTypeInfo to DECIMAL, with precision and scale worked out from the type's
		/// limits and step by GetSP. A type needing more than 38 digits fails Match, so
		/// FindMappingEntry looks further down the table for it.
		/// </summary>
		private class PercentTypeMappingEntry : MappingEntry {
			/// <summary>
			/// Powers 10, 10^2, 10^4, 10^8 and 10^16 with doubling exponents, paired index by index
			/// with their reciprocals in Fractions. Together they count digits by binary
			/// decomposition.
			/// </summary>
			private readonly decimal[] WholeNumbers = new decimal[] {new decimal(10),new decimal(100),new decimal(10000),new decimal(100000000),new decimal(10000000000000000)};
			private readonly decimal[] Fractions = new decimal[] {new decimal(1, 0, 0, false, 1),new decimal(1, 0, 0, false, 2),new decimal(1, 0, 0, false, 4),new decimal(1, 0, 0, false, 8),new decimal(1, 0, 0, false, 16)};
			/// <summary>
			/// The default type has step 1e-28 and the full decimal range. For it GetSP gives 28
			/// integer and 28 fraction digits, precision 56, so this entry's own type fails Match.
			/// The null encoder and unencoder are replaced by the ValueEncoder override.
			/// </summary>
			public PercentTypeMappingEntry () : base(
				new PercentTypeInfo(new decimal(1, 0, 0, false, 28), new decimal(-1,-1,-1,true,0), new decimal(-1,-1,-1,false,0), true),
				typeof(decimal), null, System.Data.DbType.Decimal, System.Data.SqlDbType.Decimal, null, null) {
			}
			/// <summary>
			/// Returns false when the total precision exceeds 38, DECIMAL's limit.
			/// </summary>
			private bool GetSP(TypeInfo.TypeInfo ty, out int scale, out int precision) {
				PercentTypeInfo pti = (PercentTypeInfo)ty;
				int p = 0;
				decimal lb = (decimal)pti.NativeMinLimit(null);
				// The full decimal range counts as 28 integer digits without further calculation.
				if (lb == new decimal(-1, -1,-1,true,0))
					p = 28;	// Full range
				else {
					// Ends up with the larger of the minimum's magnitude and the maximum, and
					// counts the digits of that value.
					lb = -lb; // Take the smaller absolute range for calculations since we need to determine max number of digits.
					if (lb < (decimal)pti.NativeMaxLimit(null))
						lb = (decimal)pti.NativeMaxLimit(null);
					// Divides out 10^16, 10^8, 10^4, 10^2 and 10 in turn, adding each exponent.
					// For 250 only 10^2 applies, leaving 2.5, so p = 1 + 2 = 3.
					if (lb >= 1) {
						p = 1;
						for (int i=WholeNumbers.Length; --i>=0; ) {
							if (lb >= WholeNumbers[i]) {
								lb *= Fractions[i];
								p += 1<<i;
							}
						}
					}
				}
				int s = 0;
				// The scale comes from the step: each time the step is below a fraction, it is
				// multiplied up and that exponent is added. A step of 0.01 passes only the 0.1
				// test, giving s = 1 + 1 = 2, so a range of ±250 in steps of 0.01 needs precision
				// 5 and scale 2.
				lb = (decimal)pti.NativeEpsilon(null);
				if (lb < 1) {
					s = 1;
					for (int i=Fractions.Length; --i>=0; ) {
						if (lb < Fractions[i]) {
							lb *= WholeNumbers[i];
							s += 1<<i;
						}
					}
				}
				precision = p + s;
				scale = s;
				return precision <= 38;
			}
			public override bool Match(TypeInfo.TypeInfo ty) {
				int p, s;
				return base.Match(ty) && GetSP(ty, out p, out s);
			}
			public override string SqlTypeStr(TypeInfo.TypeInfo ty) {
				int p, s;
				// The out arguments are named the other way round: p receives the scale and s the
				// precision. The text therefore reads DECIMAL (precision, scale), for example
				// DECIMAL (5, 2).
				GetSP(GetLinkedToType(ty), out p, out s);
				return Strings.IFormat("DECIMAL ({0}, {1})", s, p);
			}
			public override IValueEncoder ValueEncoder(TypeInfo.TypeInfo ty) {
				int s, p;
				// Here s receives the scale and p the precision, matching the DecimalValueEncoder
				// constructor's order. A new encoder is built for each requested type.
				GetSP(GetLinkedToType(ty), out s, out p);
				return new DecimalValueEncoder(ty, s, p);
			}
			class DecimalValueEncoder : IValueEncoder {
				private int Scale;
				private int Precision;
				private TypeInfo.TypeInfo pUnEncoded;
				public DecimalValueEncoder(TypeInfo.TypeInfo unencodedType, int  scale, int  precision) {
					Scale = scale;
					Precision = precision;
					pUnEncoded = unencodedType;
				}
				#region IValueEncoder Members

				object IValueEncoder.Encode(object trueValue) {
					// The scale is the number of digits to the right of the decimal
					// precision is total number of digits, can be between 1 and 38

					// The encoding is [38] [scale] [0] [sign] [right packed integer value (could be as big as 16 bytes for precision of 38)]
					if (trueValue == null)
						return null;
					// Decimal.GetBits returns the 96-bit integer in words 0 to 2, low word first.
					// Word 3 holds the scale in bits 16-23 and the sign in bit 31.
					int[] bits = Decimal.GetBits((decimal)PercentTypeInfo.AsNativeType(trueValue, typeof(decimal)));
					int nnn = (bits[3]>>16)&0xff;
					int len = 3;
					while (--len >= 0 && bits[len] == 0) ;
					if (len < 0)
						len = 1; // Leave the lsb 4 bytes alone
					else
						++len;
					byte[] result = new byte[len*4+4];
					// Byte 0 is always 38, whatever the Precision field holds.
					result[0] = 38;
					result[1] = (byte)nnn;
					result[2] = 0;
					// The sign byte is 1 for non-negative values and 0 for negative ones.
					result[3] = (bits[3]&int.MinValue)==0 ? (byte)1 :(byte)0;
					for (int i=0;i<len*4;i++) {
						// Each integer word is written low byte first after the four-byte header.
						result[i+4]=(byte)(bits[i/4]>>(8*(i%4)));
					}
					return result;
				}

				object IValueEncoder.UnEncode(object encodedValue) {
					if (encodedValue == null)
						return null;

					byte[] data = (byte[])encodedValue;
					int[] bits = new int[4];
					// Byte 1 of the encoded value has the scale (exponent) and byte 3 has the sign
					bits[3] = (data[3] == 0 ? int.MinValue : 0) | data[1]<<16;	// flags: bits 16-23 scale (exponent), bit 31 sign
					for (int i=4; i < data.Length; ++i) {
						// Byte i belongs to word i/4 - 1 at bit offset 8*(i%4), so the payload
						// rebuilds the 96-bit integer word by word.
						if (data[i] != 0)
							bits[i/4-1] |= data[i]<<(8*(i%4));
					}
					return new decimal(bits);
				}

				TypeInfo.TypeInfo IValueEncoder.Encoded {
					get {
						return EncodedType;
					}
				}

				TypeInfo.TypeInfo IValueEncoder.UnEncoded {
					get {
						return pUnEncoded;
					}
				}
				#endregion
			}
		}
		#endregion

		/// <summary>
		/// Adapts an entry's Encoder and UnEncoder delegates to IValueEncoder. The encoded side is
		/// the shared VARBINARY(MAX) type, and the unencoded side is the entry's TypeInfo.
		/// </summary>
		private class DelegateValueEncoder : IValueEncoder {
			Encoder encoder;
			UnEncoder unencoder;
			TypeInfo.TypeInfo pUnEncoded;
			public DelegateValueEncoder(TypeInfo.TypeInfo unencodedType, Encoder encoder, UnEncoder unencoder) {
				this.encoder = encoder;
				this.unencoder = unencoder;
				pUnEncoded = unencodedType;
			}
			#region IValueEncoder Members

			object IValueEncoder.Encode(object trueValue) {
				return encoder(trueValue);
			}

			object IValueEncoder.UnEncode(object encodedValue) {
				// The cast requires the encoded value to be a byte array or null.
				return unencoder((byte[])encodedValue);
			}

			TypeInfo.TypeInfo IValueEncoder.Encoded {
				get {
					return EncodedType;
				}
			}

			TypeInfo.TypeInfo IValueEncoder.UnEncoded {
				get {
					return pUnEncoded;
				}
			}
			#endregion
		}
		/// <summary>
		/// Return the DataColumn type corresponding to the given type (declared type or subtype of an declared type)
		/// </summary>
		/// <param name="type">The Type(appinfo) object who's DataColumn type will be returned</param>
		public static System.Type DataColumnType(TypeInfo.TypeInfo type) {
			return FindMappingEntry(type).DataColumnType;
		}
		public static string SqlTypeStr(TypeInfo.TypeInfo type) {
			return FindMappingEntry(type).SqlTypeStr(type);
		}
		public static System.Data.SqlDbType SqlDbType(TypeInfo.TypeInfo type) {
			return FindMappingEntry(type).SqlDbType(type);
		}
		public static  System.Data.DbType DbType(TypeInfo.TypeInfo type) {
			return FindMappingEntry(type).SqlParamType;
		}

		/// <summary>
		/// Get the converter to/from the dataset repsentation to use a given declared type.
		/// </summary>
		public static void GetConverters(TypeInfo.TypeInfo vt, out FromDSType from, out ToDSType to) {
			var me = FindMappingEntry(vt);
			from = me.FromDSConverter;
			to = me.ToDSConverter;
		}

		/// <summary>
		/// Get the ValueEncoder for the given type
		/// </summary>
		public static IValueEncoder GetValueEncoder(TypeInfo.TypeInfo vt) {
			return FindMappingEntry(vt).ValueEncoder(vt);
		}

		/// <summary>
		/// Layout written by BinaryWriter in little-endian order: the SRID, the version byte 1, a
		/// record byte, y and x as doubles, then z and m only when their flag bits are set.
		/// GeographyUnEncoder reads the fields back in the same order.
		/// </summary>
		private static byte[] GeographyEncoder(object trueValue) {
			if (trueValue == null)
				return null;
			else {
				GeoGeography geo = (GeoGeography)GeographyTypeInfo.AsNativeType(trueValue, typeof(GeoGeography));
				var stream = new MemoryStream();
				var writer = new BinaryWriter(stream);

				// Write the geography out to the stream in the format expected by SQLServer 2008.
				writer.Write(geo.SRID);

				// Version number
				writer.Write((byte)1);

				// Record byte that indexes
				// which data is available in the record.
				byte record = 12;
				// The record byte starts at 12. It gains bit 1 only when a 3D geography actually
				// has z, and bit 2 only when a measured one actually has m.
				if (geo.Is3D)
					if (geo.z != null)
						record |= 1;
				if (geo.IsMeasured)
					if (geo.m != null)
						record |= 2;
				writer.Write(record);

				// Write Y,X
				writer.Write(geo.y);
				writer.Write(geo.x);

				// are there 3 dimensions (x,y,z)
				if ((record & 1) == 1)
					writer.Write((double)geo.z);

				// are there measured points besides the 'standard' XYZ dimensions that can be recorded
				if ((record & 2) == 2)
					writer.Write((double)geo.m);

				// GetBuffer can return more than the written length, so only stream.Length bytes
				// are copied out.
				var buf = new byte[stream.Length];
				System.Array.Copy(stream.GetBuffer(), buf, stream.Length);
				writer.Close();
				stream.Close();
				return buf;
			}
		}
		/// <summary>
		/// Reads the GeographyEncoder layout in the same order. A version other than 1, or a record
		/// byte lacking either bit of 12, throws. Running out of bytes raises an IOException such
		/// as EndOfStreamException, which yields an empty GeoGeography instead.
		/// </summary>
		private static GeoGeography GeographyUnEncoder(byte[] encodedValue) {
			using (MemoryStream stream = new MemoryStream(encodedValue)) {
				using (BinaryReader reader = new BinaryReader(stream)) {
					try {
						int srid = reader.ReadInt32();
						if (reader.ReadSByte() != 1)
							throw new System.Exception(KB.I("Unexpected geography version; expected 1"));
						byte record = reader.ReadByte();
						if ((record & 12) != 12)
							// For now only points are supported. and fail that assumption.
							throw new System.Exception(KB.I("multiple point geographic structures not supported"));
						double y = reader.ReadDouble();
						double x = reader.ReadDouble();
						double? z = null;
						if ((record & 1) == 1)
							z = reader.ReadDouble();
						double? m = null;
						if ((record & 2) == 2)
							m = reader.ReadDouble();
						reader.Close();
						stream.Close();
						return new GeoGeography(srid, x, y, z, m);
					} catch (IOException) {
						return new GeoGeography();
					}
				}
			}
		}

		/// <summary>
		/// Splits the offset from SqlDateEpoch into whole days and a count of 1/300-second steps
		/// within the day. For example, one day, 12 hours and 10 ms after the epoch gives days 1
		/// and count 43200*300 + 3 = 12960003.
		/// </summary>
		private static byte[] DateTimeEncoder(object trueValue) {
			if (trueValue == null)
				return null;
			else {
				TimeSpan ts = ((DateTime)trueValue) - SqlDateEpoch;
				// Truncate moves toward zero, so a date before the epoch can leave a negative
				// remainder, which is corrected below.
				int days = (int) Math.Truncate(ts.TotalDays);
				ts -= new TimeSpan(days, 0, 0, 0);
				// Multiplying before dividing keeps the full tick precision until the final floor:
				// 10 ms is 100000 ticks, and 100000*300/10000000 = 3.
				long seconds = ts.Ticks * SqlDateTimeSecondsDenominator / TimeSpan.TicksPerSecond;	// Floor and not round as less than 3.33ms still belongs to that 3.33ms interval
				// Six hours before the epoch gives days 0 and count -6480000. The correction makes
				// days -1 and count 25920000 - 6480000 = 19440000.
				if (seconds<0) {
					--days;
					seconds+= 3600*24*SqlDateTimeSecondsDenominator;	// 3600*24 is 1 day in seconds.
				}
				// Days first, then the step count, each as four big-endian bytes.
				return new byte[8]{(byte)(days>>24), (byte)(days>>16), (byte)(days>>8), (byte)days, (byte)(seconds>>24), (byte)(seconds>>16), (byte)(seconds>>8), (byte)seconds};
			}
		}

		private static DateTime DateTimeUnEncoder(byte[] encodedValue) {
			// Reads the two big-endian words back. Multiplying the count by ticks per second over
			// 300 restores the time of day, so a count of 3 gives 100000 ticks, 10 ms.
			int days = encodedValue[0]<<24 | encodedValue[1]<<16 | encodedValue[2]<<8 | encodedValue[3];
			long seconds = encodedValue[4]<<24 | encodedValue[5]<<16 | encodedValue[6]<<8 | encodedValue[7];
			return (SqlDateEpoch + new TimeSpan(days,0,0,0) + new TimeSpan(seconds*TimeSpan.TicksPerSecond/SqlDateTimeSecondsDenominator));
		}

		/// <summary>
		/// Converts the value through long, then writes its lowest byteCount bytes big-endian. For
		/// example, -2 over two bytes gives FF FE.
		/// </summary>
		private static byte[] IntegralEncoder(object trueValue, int byteCount) {
			if (trueValue == null)
				return null;
			long val = (long)IntegralTypeInfo.AsNativeType(trueValue, typeof(long));
			byte[] buildValue = new byte[byteCount];
			for (int j = byteCount; --j>=0; ) {
				buildValue[j] = (byte)val;
				val>>=8;
			}
			return buildValue;
		}

		private static long IntegralUnEncoder(byte[] encodedValue, int byteCount) {
			long unencoded = 0;
			for (int j = byteCount; --j>=0; ) {
				unencoded |= ((long)encodedValue[j])<<(8*(byteCount - j - 1));
			}
			// Widths 2 and 4 are sign-extended by shifting left and then arithmetically right, so
			// FF FE over two bytes reads as -2. A single byte stays unsigned (0..255), and eight
			// bytes already fill the long.
			if (byteCount > 1 && byteCount < 8) {
				int shift = 64 - 8*byteCount;
				unencoded = (unencoded << shift) >> shift;
			}
			return unencoded;
		}
		private static string TranslationKeyEncoder(SimpleKey val) {
			return SimpleKey.UnParse(val);
		}
		private static SimpleKey TranslationKeyUnEncoder(string encodedValue) {
			return SimpleKey.Parse(encodedValue);
		}
		/// <summary>
		/// Serializes the whole set object with BinaryFormatter. SetUnEncoder reads it back through
		/// SetBinder.
		/// </summary>
		private static byte[] SetEncoder(object val) {
			if (val == null)
				return null;
			BinaryFormatter b = new BinaryFormatter();
			MemoryStream out1 = new MemoryStream();
			b.Serialize(out1, val);
			return out1.ToArray();
		}
		/// <summary>
		/// Binds only the types SetEncoder writes for a set: a Set of one of the element types the TypeInfos hold natively, that Set's
		/// default equality comparer, and the element types themselves. Any other type named by the stored bytes is refused, not made.
		/// </summary>
		private class SetBinder : SerializationBinder {
			private static readonly Type[] ElementTypes = new Type[] {
				typeof(object), typeof(string), typeof(bool), typeof(char), typeof(sbyte), typeof(byte), typeof(short), typeof(ushort), typeof(int), typeof(uint),
				typeof(long), typeof(ulong), typeof(float), typeof(double), typeof(decimal), typeof(DateTime), typeof(TimeSpan), typeof(Guid), typeof(MonthSpan), typeof(byte[])
			};
			/// <summary>
			/// For each element type T, three types are allowed: T itself, Set&lt;T&gt;, and the
			/// runtime class of EqualityComparer&lt;T&gt;.Default. That class is found by reading
			/// the static Default property once, when this class initialises.
			/// </summary>
			private static readonly Set<Type> AllowedTypes = new Set<Type>(ElementTypes.SelectMany(t => new Type[] {
				t, typeof(Set<>).MakeGenericType(t), typeof(EqualityComparer<>).MakeGenericType(t).GetProperty(KB.I("Default")).GetValue(null, null).GetType()
			}));
			public override Type BindToType(string assemblyName, string typeName) {
				// Rebuilds the assembly-qualified name from the two parts. A name that resolves to
				// nothing, or to a type outside the list, throws GeneralException naming the type.
				Type t = Type.GetType(Strings.IFormat("{0}, {1}", typeName, assemblyName));
				if (t == null || !AllowedTypes.Contains(t))
					throw new GeneralException(KB.K("Type '{0}' cannot be read from a stored set"), typeName);
				return t;
			}
		}
		private static object SetUnEncoder(byte[] encodedValue) {
			if (encodedValue == null)
				return null;
			BinaryFormatter b = new BinaryFormatter();
			// The binder is set before Deserialize so that every type named in the stream passes
			// through BindToType.
			b.Binder = new SetBinder();
			MemoryStream in1 = new MemoryStream(encodedValue);
			return b.Deserialize(in1);
		}
		/// <summary>
		/// DataSet cells hold DBNull for missing values. This converter and the next swap DBNull
		/// with null and pass every other value through.
		/// </summary>
		protected static object GeneralFromConverter(object val) {
			return (val == DBNull.Value) ? null : val;
		}
		protected static object GeneralToConverter(object val) {
			return (val == null) ? DBNull.Value : val;
		}
		/// <summary>
		/// Besides mapping DBNull to null, this removes trailing whitespace from the string.
		/// </summary>
		protected static object TrimStringFromConverter(object val) {
			return val == DBNull.Value ? null : ((string) val).TrimEnd();
		}
		/// <summary>
		/// A DATETIME cell read as an interval becomes its span after SqlDateEpoch; the next method
		/// adds the epoch back.
		/// </summary>
		protected static object IntervalFromConverter(object val) {
			if (val == DBNull.Value)
				return null;
			else
				return ((DateTime) val) - SqlDateEpoch;
		}
		protected static object IntervalToConverter(object val) {
			if (val == null)
				return DBNull.Value;
			else
				return SqlDateEpoch + (TimeSpan)val;
		}
		/// <summary>
		/// Accepts the boxed byte, short or int that a TINYINT, SMALLINT or INT column returns. Any
		/// other value goes through the unboxing cast to int and throws unless it is an int.
		/// </summary>
		protected static object MonthIntervalFromConverter(object val) {
			if (val == DBNull.Value)
				return null;
			else if (val is byte)
				return new MonthSpan((int) (byte) val);
			else if (val is short)
				return new MonthSpan((int) (short) val);
			else
				return new MonthSpan((int) val);
		}
		/// <summary>
		/// Writes whole months: Ticks divided by TicksPerMonth.
		/// </summary>
		protected static object MonthIntervalToConverter(object val) {
			if (val == null)
				return DBNull.Value;
			else
				return ((MonthSpan)val).Ticks/MonthSpan.TicksPerMonth;
		}
		/// <summary>
		/// A geography goes to the DataSet as the GeographyEncoder bytes, and the next method
		/// parses those bytes back.
		/// </summary>
		protected static object GeographyToConverter(object val) {
			if (val == null)
				return DBNull.Value;
			else
				return GeographyEncoder(val);
		}
		protected static object GeographyFromConverter(object val) {
			if (val == DBNull.Value)
				return null;
			else
				return GeographyUnEncoder((byte[]) val);
		}
		/// <summary>
		/// A translation key goes to the DataSet as its unparsed text, and the next method parses
		/// that text back.
		/// </summary>
		protected static object TranslationKeyToConverter(object val) {
			if (val == null)
				return DBNull.Value;
			else
				return TranslationKeyEncoder((SimpleKey) val);
		}
		protected static object TranslationKeyFromConverter(object val) {
			if (val == DBNull.Value)
				return null;
			else
				return TranslationKeyUnEncoder((string) val);
		}
		protected static object SetFromConverter(object val) {
			if (val == DBNull.Value)
				return null;
			return SetUnEncoder((byte[])val);
		}
		protected static object SetToConverter(object val) {
			if (val == null)
				return DBNull.Value;
			// The cast requires the value to be a Set<object>.
			return SetEncoder((Set<object>)val);
		}

		/// <summary>
		/// Adds SQL Server handling to the layout ParseTreeGenerator. TransformForTransactSQL
		/// inserts casts between predicate and BIT booleans, and GenerateTransactSQLCommand prints
		/// a tree as text.
		/// </summary>
		protected class ParseTreeGenerator : Dalsavik.Libraries.XAF.Database.Layout.ParseTreeGenerator {
			#region TrueBoolTypeInfo
			/// <summary>
			/// Labels an expression as a SQL predicate rather than a BIT value. Because it only
			/// labels nodes, every value operation throws. Copy, intersection and union just
			/// produce another TrueBoolTypeInfo with the requested nullability.
			/// </summary>
			private class TrueBoolTypeInfo : NullTypeInfo {
				private static TrueBoolTypeInfo pUniverse;
				public TrueBoolTypeInfo()
					: this(true) {
				}
				public TrueBoolTypeInfo(bool allow_null)
					: base(allow_null) {
				}

				public override bool GenericAcceptedNativeType(Type to_test) {
					throw new GeneralException(KB.K("TrueBoolTypeInfo cannot be used for value manipulation"));
				}

				public override object GenericAsNativeType(Object to_convert, Type convert_to) {
					throw new GeneralException(KB.K("TrueBoolTypeInfo cannot be used for value manipulation"));
				}

				public override bool GenericEquals(object first, object second) {
					throw new GeneralException(KB.K("TrueBoolTypeInfo cannot be used for value manipulation"));
				}

				public override bool GenericGreaterThan(object first, object second) {
					throw new GeneralException(KB.K("TrueBoolTypeInfo cannot be used for value manipulation"));
				}

				public override TypeInfo.TypeInfo GenericUniverse {
					get {
						return Universe;
					}
				}

				/// <summary>
				/// Created on first use and reused afterwards.
				/// </summary>
				public static TypeInfo.TypeInfo Universe {
					get {
						if (pUniverse == null)
							pUniverse = new TrueBoolTypeInfo();
						return pUniverse;
					}
				}

				public override string GenericFormatValue(object val) {
					throw new GeneralException(KB.K("TrueBoolTypeInfo cannot be used for value manipulation"));
				}
				public override string GenericFormatValue(object val, CultureInfo cultureInfo) {
					throw new GeneralException(KB.K("TrueBoolTypeInfo cannot be used for value manipulation"));
				}

				public override bool AnyGreaterThan(object to_compare) {
					throw new GeneralException(KB.K("TrueBoolTypeInfo cannot be used for value manipulation"));
				}

				public override bool AnyLessThan(object to_compare) {
					throw new GeneralException(KB.K("TrueBoolTypeInfo cannot be used for value manipulation"));
				}

				public override object ClosestValueTo(object between_adjacent_values) {
					throw new GeneralException(KB.K("TrueBoolTypeInfo cannot be used for value manipulation"));
				}

				public override System.Exception CheckMembership(object to_test) {
					throw new GeneralException(KB.K("TrueBoolTypeInfo cannot be used for value manipulation"));
				}

				public override System.Exception CheckClosestMembership(object to_test) {
					throw new GeneralException(KB.K("TrueBoolTypeInfo cannot be used for value manipulation"));
				}

				protected override TypeInfo.TypeInfo GenerateCopy(bool allowNull) {
					return new TrueBoolTypeInfo(allowNull);
				}

				protected override TypeInfo.TypeInfo GenerateCompatibleIntersection(bool allowNull, TypeInfo.TypeInfo with) {
					return new TrueBoolTypeInfo(allowNull);
				}

				protected override TypeInfo.TypeInfo GenerateCompatibleUnion(bool allowNull, TypeInfo.TypeInfo with) {
					return new TrueBoolTypeInfo(allowNull);
				}
			public override TypeInfoBuilderFromValues GetBuilderFromValues () {
				throw new GeneralException (KB.K ("TrueBoolTypeInfo cannot be used for value manipulation"));
			}
			}
			#endregion
			public ParseTreeGenerator(XAF.Database.Layout.Database layout)
				: base(layout) {
			}
			#region Parse Tree Definitions
			/// <summary>
			/// Registers CONTAINS and FREETEXT as two-argument keyword functions whose result type
			/// comes from GT_ContainsFreetext. This runs once, before the class is first used.
			/// </summary>
			static ParseTreeGenerator() {
				Dalsavik.Libraries.Sql.ParseTreeGenerator.AddKwdFunction(Dalsavik.Libraries.Sql.Parser.yyToken.K_CONTAINS, 2, Dalsavik.Libraries.Sql.CalleeInfo.SpecialParsings.Normal, GT_ContainsFreetext);
				Dalsavik.Libraries.Sql.ParseTreeGenerator.AddKwdFunction(Dalsavik.Libraries.Sql.Parser.yyToken.K_FREETEXT, 2, Dalsavik.Libraries.Sql.CalleeInfo.SpecialParsings.Normal, GT_ContainsFreetext);
			}
			/// <summary>
			/// Both functions are typed as BoolTypeInfo(false), whatever their arguments.
			/// </summary>
			private static TypeInfo.TypeInfo GT_ContainsFreetext(Dalsavik.Libraries.Sql.ScalarNode n) {
				return new Dalsavik.Libraries.TypeInfo.BoolTypeInfo(false);
			}
			#endregion
			#region Methods for casting bool to/from a true bool type
			/// <summary>
			/// Unwraps a cast that turned a predicate into a BIT, so converting back and forth does
			/// not stack casts. Otherwise n is wrapped in a cast to a predicate that keeps n's
			/// nullability.
			/// </summary>
			public ScalarNode ToTrueBool(ScalarNode n) {
				if (n is CastScalarNode && n.ResultType is TypeInfo.BoolTypeInfo && ((CastScalarNode)n).Operand.ResultType is TrueBoolTypeInfo)
					return ((CastScalarNode)n).Operand;
				else
					return new CastScalarNode(n, new TrueBoolTypeInfo(n.ResultType.AllowNull));
			}
			/// <summary>
			/// The reverse of ToTrueBool. A nullable input gives BoolTypeInfo.Universe and a
			/// non-null one gives NonNullUniverse.
			/// </summary>
			public ScalarNode ToBitBool(ScalarNode n) {
				if (n is CastScalarNode && n.ResultType is TrueBoolTypeInfo && ((CastScalarNode)n).Operand.ResultType is TypeInfo.BoolTypeInfo)
					return ((CastScalarNode)n).Operand;
				else
					return new CastScalarNode(n, n.ResultType.AllowNull ? TypeInfo.BoolTypeInfo.Universe : TypeInfo.BoolTypeInfo.NonNullUniverse);
			}
			#endregion
			#region Methods that convert/generate Transact code for pure SQL server queries
			[Obsolete("GenerateTransactSQLCommand and TransformForTransactSQLGeneric are broken")]
			public string GenerateTransactSQLCommand(TableNode query) {
				System.Text.StringBuilder sql = new System.Text.StringBuilder();
				// Prints the tree into one StringBuilder through the GenerateSQL dispatchers.
				this.GenerateSQL(query, sql);
				return sql.ToString();
			}
			[Obsolete("GenerateTransactSQLCommand and TransformForTransactSQL are broken")]
			public string GenerateTransactSQLCommand(ScalarNode expr) {
				System.Text.StringBuilder sql = new System.Text.StringBuilder();
				this.GenerateSQL(expr, sql);
				return sql.ToString();
			}
			[Obsolete("GenerateTransactSQLCommand and TransformForTransactSQL are broken")]
			public TableNode TransformForTransactSQL(TableNode node) {
				return TransformForTransactSQLGeneric(node);
			}
			[Obsolete("GenerateTransactSQLCommand and TransformForTransactSQL are broken")]
			public ScalarNode TransformForTransactSQL(ScalarNode node) {
				return TransformForTransactSQLGeneric(node);
			}
			private void GenerateSQLID(System.Text.StringBuilder sb, string id) {
				// Wraps the name in double quotes, writing the name as given.
				sb.Append("\"");
				sb.Append(id);
				sb.Append("\"");
			}
			private void AppendQuantifierToString(System.Text.StringBuilder sb, OperationScalarNode.Quantifiers q) {
				// Unspecified and any other quantifier add nothing.
				switch (q) {
				default:
					return;
				case OperationScalarNode.Quantifiers.All:
					sb.Append(KB.I(" ALL"));
					return;
				case OperationScalarNode.Quantifiers.Some:
					sb.Append(KB.I(" SOME"));
					return;
				case OperationScalarNode.Quantifiers.Distinct:
					sb.Append(KB.I(" DISTINCT"));
					return;
				}
			}
			/// <summary>
			/// Dispatches on the node's runtime class. A class not listed adds no text.
			/// </summary>
			private void GenerateSQL(TableNode node, System.Text.StringBuilder outsb) {
				if (node is ExplicitTableNode) {
					this.GenerateSQLSpecific(outsb, (ExplicitTableNode)node);
					return;
				}
				if (node is JoinedTableNode) {
					this.GenerateSQLSpecific(outsb, (JoinedTableNode)node);
					return;
				}
				if (node is QueryExpressionNode) {
					this.GenerateSQLSpecific(outsb, (QueryExpressionNode)node);
					return;
				}
				if (node is QuerySpecificationNode) {
					this.GenerateSQLSpecific(outsb, (QuerySpecificationNode)node);
					return;
				}
				if (node is RowValueConstructorNode) {
					this.GenerateSQLSpecific(outsb, (RowValueConstructorNode)node);
					return;
				}
				if (node is TableReferenceNode) {
					this.GenerateSQLSpecific(outsb, (TableReferenceNode)node);
					return;
				}
				if (node is TableValueConstructorNode) {
					this.GenerateSQLSpecific(outsb, (TableValueConstructorNode)node);
					return;
				}
			}
			private void GenerateSQL(ScalarNode node, System.Text.StringBuilder outsb) {
				if (node is OperationScalarNode) {
					this.GenerateSQLSpecific(outsb, (OperationScalarNode)node);
					return;
				}
				if (node is ColumnReferenceScalarNode) {
					this.GenerateSQLSpecific(outsb, (ColumnReferenceScalarNode)node);
					return;
				}
				if (node is ConstantScalarNode) {
					this.GenerateSQLSpecific(outsb, (ConstantScalarNode)node);
					return;
				}
				if (node is SubqueryResultScalarNode) {
					this.GenerateSQLSpecific(outsb, (SubqueryResultScalarNode)node);
					return;
				}
				if (node is CastScalarNode) {
					this.GenerateSQLSpecific(outsb, (CastScalarNode)node);
					return;
				}
				if (node is VariableScalarNode) {
					this.GenerateSQLSpecific(outsb, (VariableScalarNode)node);
					return;
				}
			}
			private void GenerateSQLSpecific(System.Text.StringBuilder sb, OperationScalarNode node) {
				// A calculation hosted on the client cannot be printed and throws. The cast
				// requires every callee here to be a FunctionAdaptor.
				if (((FunctionAdaptor)node.CalleeDef).Callee.Value.Hosting == XAF.Database.Layout.Calculation.HostingOptions.Client)
					throw new GeneralException(KB.K("Client-side function definitions are not implemented, function '{0}'"), node.CalleeDef.Name);
				if (node.CalleeDef is Sql.ParseTreeGenerator.TokenCalleeInfo)
					switch (((Sql.ParseTreeGenerator.TokenCalleeInfo)node.CalleeDef).TName) {
					case Dalsavik.Libraries.Sql.Parser.yyToken.K_NULL:
						// IS NULL applied to the first table argument. The Some quantifier writes
						// NOT both before the parenthesis and after IS.
						if (node.ArgQuantifier == OperationScalarNode.Quantifiers.Some)	// 'some' translates to 'not'
							sb.Append(KB.I("NOT "));
						sb.Append("(");
						this.GenerateSQL(node.TableArgs[0], sb);
						sb.Append(KB.I(") IS "));
						if (node.ArgQuantifier == OperationScalarNode.Quantifiers.Some)	// 'some' translates to 'not'
							sb.Append(KB.I("NOT "));
						sb.Append(KB.I("NULL "));
						return;
					case Dalsavik.Libraries.Sql.Parser.yyToken.K_EXISTS:
					case Dalsavik.Libraries.Sql.Parser.yyToken.K_UNIQUE:
						// EXISTS and UNIQUE print their keyword followed by the parenthesised
						// table argument.
						Dalsavik.Libraries.Sql.Parser.AppendTokenToString(sb, ((Sql.ParseTreeGenerator.TokenCalleeInfo)node.CalleeDef).TName);
						sb.Append("(");
						this.GenerateSQL(node.TableArgs[0], sb);
						sb.Append(")");
						return;
					case Dalsavik.Libraries.Sql.Parser.yyToken.K_OVERLAPS:
						throw new GeneralException(KB.K("FIX: Cannot rewrite OVERLAPS predicate, need new node type"));	// can && must rewrite A OVERLAPS B
					case Dalsavik.Libraries.Sql.Parser.yyToken.K_BETWEEN:
						throw new GeneralException(KB.K("FIX: Cannot rewrite BETWEEN predicate, need new node type"));	// can && must rewrite A BETWEEN B AND C
					case Dalsavik.Libraries.Sql.Parser.yyToken.K_CASE: {
							sb.Append(KB.I("CASE "));
							// An even argument count means the last argument is the CASE operand.
							// The rest are pairs of result then condition, with any leftover
							// argument printed as ELSE. For example, five arguments r0, c0, r1,
							// c1, e print as WHEN c0 THEN r0 WHEN c1 THEN r1 ELSE e.
							if ((node.Args.Length & 1) == 0)
								this.GenerateSQL(node.Args[node.Args.Length - 1], sb);
							int i = 0;

							for (; i < node.Args.Length - 2; i += 2) {
								sb.Append(KB.I("WHEN "));
								this.GenerateSQL(node.Args[i + 1], sb);
								sb.Append(KB.I("THEN "));
								this.GenerateSQL(node.Args[i], sb);
							}
							if (node.Args[i] != null) {
								sb.Append(KB.I("ELSE "));
								this.GenerateSQL(node.Args[i], sb);
							}
							sb.Append(KB.I("END "));
						}
						return;
					case Dalsavik.Libraries.Sql.Parser.yyToken.K_LIKE:
						// Only the three-argument form gets ESCAPE; other LIKE forms fall through
						// to the generic printing below.
						if (node.Args.Length == 3) {
							sb.Append("(");
							this.GenerateSQL(node.Args[0], sb);
							sb.Append(KB.I(" LIKE "));
							this.GenerateSQL(node.Args[1], sb);
							sb.Append(KB.I(" ESCAPE "));
							this.GenerateSQL(node.Args[2], sb);
							sb.Append(")");
							return;
						}
						break;
					}
				// Function-style callees, and operators with a single argument, print their name
				// first. Operators with more arguments print only what Delimiter returns between
				// their arguments.
				if (node.CalleeDef.SpecialParsing != CalleeInfo.SpecialParsings.Operator || node.Args.Length + node.TableArgs.Length == 1)
					sb.Append(node.CalleeDef.Name);
				if (node.Args.Length == 0 && node.TableArgs.Length == 0) {
					sb.Append(KB.I("()"));
				} else {
					if (node.CalleeDef.SpecialParsing != CalleeInfo.SpecialParsings.Operator)
						sb.Append("(");
					// i counts arguments across both lists, so delimiters and the quantifier
					// position continue from the table arguments into the scalar ones.
					int i = 0;
					for (int j = 0; j < node.TableArgs.Length; ++j) {
						if (i > 0)
							sb.Append(node.CalleeDef.Delimiter(i));
						if (i == node.CalleeDef.QuantifierAppliesToArgNumber && node.ArgQuantifier != OperationScalarNode.Quantifiers.Unspecified)
							AppendQuantifierToString(sb, node.ArgQuantifier);
						++i;
						// A first table argument that is a table reference prints as Name.*, and
						// an explicit table prints as *, as in COUNT(*). Any other table argument
						// prints as a parenthesised subquery.
						if (j == 0 && node.TableArgs[j] is TableReferenceNode) {
							sb.Append(((TableReferenceNode)node.TableArgs[j]).ExposedName);
							sb.Append(KB.I(".*"));
						} else if (j == 0 && node.TableArgs[j] is ExplicitTableNode) {
							sb.Append("*");
						} else {
							sb.Append("(");
							this.GenerateSQL(node.TableArgs[j], sb);
							sb.Append(")");
						}
					}
					for (int j = 0; j < node.Args.Length; ++j) {
						if (i > 0)
							sb.Append(node.CalleeDef.Delimiter(i));
						if (i == node.CalleeDef.QuantifierAppliesToArgNumber && node.ArgQuantifier != OperationScalarNode.Quantifiers.Unspecified)
							AppendQuantifierToString(sb, node.ArgQuantifier);
						this.GenerateSQL(node.Args[j], sb);
						++i;
					}
					if (node.CalleeDef.SpecialParsing != CalleeInfo.SpecialParsings.Operator)
						sb.Append(")");
				}
			}
			private void GenerateSQLSpecific(System.Text.StringBuilder sb, ColumnReferenceScalarNode node) {
				// Columns print as "table"."column" using the reference's exposed name or the
				// table's own name. Under a joined table only the quoted column name is printed.
				if (node.Reference.Container is TableReferenceNode) {
					this.GenerateSQLID(sb, ((TableReferenceNode)node.Reference.Container).ExposedName);
					sb.Append(".");
					this.GenerateSQLID(sb, node.Reference.Name);
				} else if (node.Reference.Container is ExplicitTableNode) {
					this.GenerateSQLID(sb, ((ExplicitTableNode)node.Reference.Container).TableObject.Name);
					sb.Append(".");
					this.GenerateSQLID(sb, node.Reference.Name);
				} else if (node.Reference.Container is JoinedTableNode) {
					this.GenerateSQLID(sb, node.Reference.Name);
				} else
					throw new GeneralException(KB.K("Cannot build text for column reference"));
			}
			private void GenerateSQLSpecific(System.Text.StringBuilder sb, ConstantScalarNode node) {
				if (node.ResultType is IntegralTypeInfo) {
					// Positive integers print bare with a trailing space. Zero and negatives print
					// in parentheses, such as (-5), which keeps the sign attached to the number
					// whatever precedes it.
					if (IntegralTypeInfo.GreaterThan(node.Value, 0)) {
						sb.Append((ulong)IntegralTypeInfo.AsNativeType(node.Value, typeof(ulong)));
						sb.Append(" ");
					} else
						sb.Append("(" + (long)IntegralTypeInfo.AsNativeType(node.Value, typeof(long)) + ")");
				} else if (node.ResultType is BoolTypeInfo)
					sb.Append(((bool)node.Value) ? "1" : "0");
				else if (node.ResultType is Dalsavik.Libraries.TypeInfo.StringTypeInfo) {
					// Strings become N'...' literals with each quote doubled, so O'Neil prints as
					// N'O''Neil'.
					sb.Append(KB.I("N'"));
					sb.Append(((string)node.Value)?.Replace("'", "''"));
					sb.Append("'");
				} else
					throw new GeneralException(KB.K("MSSql.Methods: Unhandled type for constant scalar node"));
			}
			private void GenerateSQLSpecific(System.Text.StringBuilder sb, SubqueryResultScalarNode node) {
				sb.Append("(");
				this.GenerateSQL(node.Data, sb);
				sb.Append(")");
			}
			private void GenerateSQLSpecific(System.Text.StringBuilder sb, CastScalarNode node) {
				// A predicate becomes a BIT through CASE WHEN (p) THEN 1 ELSE 0 END, and a BIT
				// becomes a predicate as (b <> 0). All other casts use CAST.
				if (node.ResultType is BoolTypeInfo && node.Operand.ResultType is TrueBoolTypeInfo) {
					sb.Append(KB.I("CASE WHEN ("));
					GenerateSQL(node.Operand, sb);
					sb.Append(KB.I(") THEN 1 ELSE 0 END"));
				} else if (node.ResultType is TrueBoolTypeInfo && node.Operand.ResultType is BoolTypeInfo) {
					sb.Append("(");
					GenerateSQL(node.Operand, sb);
					sb.Append(KB.I(" <> 0)"));
				} else {
					sb.Append(KB.I("CAST("));
					if (node.Operand == null)
						sb.Append(KB.I("NULL "));
					else
						this.GenerateSQL(node.Operand, sb);
					sb.Append(KB.I("AS "));
					sb.Append(KB.I("TODO: Get appropriate SQL Type name"));
				}
			}
			private void GenerateSQLSpecific(System.Text.StringBuilder sb, VariableScalarNode node) {
				// Reads the variable's value with a subquery on the variables table, matching the
				// name as a literal with quotes doubled.
				sb.Append(KB.I("(SELECT [Value] FROM "));
				sb.Append(MSSqlServer.SqlIdentifier(VariablesTableName()));
				sb.Append(KB.I(" WHERE [Name] = '"));
				sb.Append(node.VariableObject.Name?.Replace("'", "''"));
				sb.Append(KB.I("')"));
			}
			private void GenerateSQLSpecific(System.Text.StringBuilder sb, ExplicitTableNode node) {
				// A table without a layout Ref prints as its quoted name. Otherwise a bracketed
				// SELECT lists the node's columns by name.
				var tab = ((TableAdaptor)node.TableObject).Ref;
				if (tab == null) {
					GenerateSQLID(sb, node.TableObject.Name);
					return;
				}

				string overrideName = null;

				// Bracket the table and emit the proper column names and aliases for columns that have code.
				sb.Append(KB.I("(SELECT "));
				for (int j = 0; j < node.Columns.Length; ++j) {
					sb.Append(j == 0 ? "" : KB.I(", "));
					Field f = tab.Fields[node.Columns[j].Name];
					// A field with a client-hosted calculation has that calculation printed in
					// place of the column, aliased back to the column name.
					if (f.Value != null && f.Value.Hosting == XAF.Database.Layout.Calculation.HostingOptions.Client) {
						sb.Append("(");
						GenerateSQL(f.Value.ParsedContents, sb);
						sb.Append(KB.I(") AS "));
					}
					GenerateSQLID(sb, node.Columns[j].Name);
				}
				sb.Append(KB.I(" FROM "));
				GenerateSQLID(sb, node.TableObject.Name);
				if (overrideName != null) {
					sb.Append(KB.I(" AS "));
					sb.Append(overrideName);
				}
				sb.Append(")");
			}
			private void GenerateSQLSpecific(System.Text.StringBuilder sb, JoinedTableNode node) {
				// Nested joins on either side are parenthesised, so a chain of joins keeps its
				// tree grouping.
				if (node.LeftOperand is JoinedTableNode)
					sb.Append("(");
				GenerateSQL(node.LeftOperand, sb);
				if (node.LeftOperand is JoinedTableNode)
					sb.Append(")");
				switch (node.Operation) {
				case JoinedTableNode.Operations.Union:
					sb.Append(KB.I("UNION"));
					break;
				case JoinedTableNode.Operations.Inner:
					sb.Append(KB.I("INNER"));
					break;
				case JoinedTableNode.Operations.LeftOuter:
					sb.Append(KB.I("LEFT"));
					break;
				case JoinedTableNode.Operations.RightOuter:
					sb.Append(KB.I("RIGHT"));
					break;
				case JoinedTableNode.Operations.FullOuter:
					sb.Append(KB.I("FULL"));
					break;
				case JoinedTableNode.Operations.Cross:
					sb.Append(KB.I("CROSS"));
					break;
				}

				sb.Append(KB.I(" JOIN "));
				if (node.RightOperand is JoinedTableNode)
					sb.Append("(");
				GenerateSQL(node.RightOperand, sb);
				if (node.RightOperand is JoinedTableNode)
					sb.Append(")");

				// UNION and CROSS joins take no condition. Other joins get ON when a condition
				// exists and a USING list of quoted names otherwise.
				if (node.Operation != JoinedTableNode.Operations.Union && node.Operation != JoinedTableNode.Operations.Cross)
					if (node.OnCondition != null) {
						sb.Append(KB.I("ON "));
						GenerateSQL(node.OnCondition, sb);
					} else {
						sb.Append(KB.I("USING "));
						for (int i = 0; i < node.UsingNames.Length; ++i) {
							sb.Append(i == 0 ? "(" : KB.I(", "));
							GenerateSQLID(sb, node.UsingNames[i]);
						}
						sb.Append(")");
					}
			}
			private void GenerateSQLSpecific(System.Text.StringBuilder sb, QueryExpressionNode node) {
				// Prints (left)OP[ALL ](right); queries with CORRESPONDING lists throw instead.
				sb.Append("(");
				GenerateSQL(node.LeftOperand, sb);
				sb.Append(")");
				switch (node.Operator) {
				case QueryExpressionNode.Operations.Except:
					sb.Append(KB.I("EXCEPT"));
					break;
				case QueryExpressionNode.Operations.Intersect:
					sb.Append(KB.I("INTERSECT"));
					break;
				case QueryExpressionNode.Operations.Union:
					sb.Append(KB.I("UNION"));
					break;
				}
				if (node.All)
					sb.Append(KB.I("ALL "));
				if (node.CorrespondingNames != null)
					throw new GeneralException(KB.K("FIX: Cannot handle CORRESPONDING query exprs yet"));
				sb.Append("(");
				GenerateSQL(node.RightOperand, sb);
				sb.Append(")");
			}
			private void GenerateSQLSpecific(System.Text.StringBuilder sb, QuerySpecificationNode node) {
				sb.Append(KB.I("SELECT "));
				// A TopCount of uint.MaxValue means there is no TOP clause.
				if (node.TopCount != uint.MaxValue) {
					sb.Append(KB.I("TOP "));
					sb.Append(node.TopCount.ToString());
					sb.Append(" ");
					if (node.TopPercent)
						sb.Append(KB.I("PERCENT "));
					if (node.TopWithTies)
						sb.Append(KB.I("WITH TIES "));
				}
				for (int j = 0; j < node.SelectList.Length; ++j) {
					sb.Append(j == 0 ? "" : KB.I(", "));
					GenerateSQL(node.SelectList[j].Value, sb);
					// The alias is left out only for a plain column reference whose name already
					// equals the output name.
					if (!(node.SelectList[j].Value is ColumnReferenceScalarNode && ((ColumnReferenceScalarNode)node.SelectList[j].Value).Reference.Name == node.SelectList[j].Name)) {
						sb.Append(KB.I("AS "));
						GenerateSQLID(sb, node.SelectList[j].Name);
					}
				}
				sb.Append(KB.I("FROM "));
				for (int j = 0; j < node.FromClause.TableSource.Length; ++j) {
					sb.Append(j == 0 ? "" : KB.I(", "));
					GenerateSQL(node.FromClause.TableSource[j], sb);
				}
				if (node.Where != null) {
					sb.Append(KB.I("WHERE "));
					GenerateSQL(node.Where, sb);
				}
				if (node.Grouping != null) {
					sb.Append(KB.I("GROUP BY "));
					for (int j = 0; j < node.Grouping.Length; ++j) {
						sb.Append(j == 0 ? "" : KB.I(", "));
						GenerateSQL(node.Grouping[j], sb);
					}
				}
				if (node.Having != null) {
					sb.Append(KB.I("HAVING "));
					GenerateSQL(node.Having, sb);
				}
				if (node.Ordering != null) {
					// Ordering holds one entry per column: k makes that column the k-th ascending
					// sort key, -k the k-th descending, and 0 leaves it unsorted. Keys print as
					// 1-based column positions, so Ordering 0, -1, 2 prints ORDER BY 2 DESC, 3.
					int i = 0;
					for (int j = 0; j < node.Columns.Length; ++j)
						if (node.Ordering[j] != 0)
							++i;
					for (int k = 1; k <= i; ++k) {
						sb.Append(k > 1 ? KB.I(", ") : KB.I("ORDER BY "));
						for (int j = 0; j < node.Columns.Length; ++j) {
							if (node.Ordering[j] == k) {
								sb.Append(j + 1);
								break;
							} else if (node.Ordering[j] == -k) {
								sb.Append(j + 1);
								sb.Append(KB.I(" DESC"));
								break;
							}
						}
					}
				}
			}
			private void GenerateSQLSpecific(System.Text.StringBuilder sb, RowValueConstructorNode node) {
				for (int j = 0; j < node.Columns.Length; ++j) {
					sb.Append(j == 0 ? "(" : KB.I(", "));
					GenerateSQL(((DerivedColumnNode)node.Columns[j]).Value, sb);
				}
				sb.Append(")");
			}
			private void GenerateSQLSpecific(System.Text.StringBuilder sb, TableReferenceNode node) {
				// Scans back from the last column for the first whose name differs from the
				// source's. i stays -1 when all names match, and the column list is then left out.
				int i = node.Columns.Length - 1;
				for (; i >= 0; --i) {
					if (node.Columns[i].Name != node.Source.Columns[i].Name)
						break;
				}
				// An explicit table gets no extra parentheses, since its own text is a bare name
				// or an already bracketed SELECT.
				if (node.Source is ExplicitTableNode)
					GenerateSQL(node.Source, sb);
				else {
					sb.Append("(");
					GenerateSQL(node.Source, sb);
					sb.Append(")");
				}
				sb.Append(KB.I("AS "));
				GenerateSQLID(sb, node.ExposedName);
				// Any difference prints the whole list; columns x, y over source columns x, z give
				// AS "t"("x", "y") for exposed name t.
				if (i >= 0) {
					i = 0;
					for (; i < node.Columns.Length; ++i) {
						sb.Append(i == 0 ? "(" : KB.I(", "));
						GenerateSQLID(sb, node.Columns[i].Name);
					}
					sb.Append(")");
				}
			}
			private void GenerateSQLSpecific(System.Text.StringBuilder sb, TableValueConstructorNode node) {
				// Prints VALUES followed by the text of each row constructor.
				sb.Append(KB.I("VALUES "));
				for (int j = 0; j < node.Rows.Length; ++j) {
					GenerateSQL(node.Rows[j], sb);
				}
			}
			#endregion
			#region Methods transforming a unifying tree to one that can be executed wholey on the SQL Server
			/// <summary>
			/// Same runtime-class dispatch as GenerateSQL, except that an unlisted class throws
			/// GeneralException.
			/// </summary>
			private TableNode TransformForTransactSQLGeneric(TableNode node) {
				if (node is ExplicitTableNode)
					return this.TransformForTransactSQLSpecific((ExplicitTableNode)node);
				if (node is JoinedTableNode)
					return this.TransformForTransactSQLSpecific((JoinedTableNode)node);
				if (node is QueryExpressionNode)
					return this.TransformForTransactSQLSpecific((QueryExpressionNode)node);
				if (node is QuerySpecificationNode)
					return this.TransformForTransactSQLSpecific((QuerySpecificationNode)node);
				if (node is RowValueConstructorNode)
					return this.TransformForTransactSQLSpecific((RowValueConstructorNode)node);
				if (node is TableReferenceNode)
					return this.TransformForTransactSQLSpecific((TableReferenceNode)node);
				if (node is TableValueConstructorNode)
					return this.TransformForTransactSQLSpecific((TableValueConstructorNode)node);
				throw new GeneralException(KB.K("TransformForTransactSQLGeneric: Unknown table node type"));
			}
			private ScalarNode TransformForTransactSQLGeneric(ScalarNode node) {
				if (node is OperationScalarNode)
					return this.TransformForTransactSQLSpecific((OperationScalarNode)node);
				if (node is ColumnReferenceScalarNode)
					return this.TransformForTransactSQLSpecific((ColumnReferenceScalarNode)node);
				if (node is ConstantScalarNode)
					return this.TransformForTransactSQLSpecific((ConstantScalarNode)node);
				if (node is SubqueryResultScalarNode)
					return this.TransformForTransactSQLSpecific((SubqueryResultScalarNode)node);
				if (node is CastScalarNode)
					return this.TransformForTransactSQLSpecific((CastScalarNode)node);
				if (node is VariableScalarNode)
					return this.TransformForTransactSQLSpecific((VariableScalarNode)node);
				throw new GeneralException(KB.K("TransformForTransactSQLGeneric: Unknown scalar node type"));
			}
			/// <summary>
			/// AND, OR and NOT get predicate operands and a result cast back to BIT. Comparisons,
			/// IN, LIKE, EXISTS and the other tests only get their result cast back. The node is
			/// rebuilt only when a transformed child is a different object.
			/// </summary>
			private ScalarNode TransformForTransactSQLSpecific(OperationScalarNode node) {
				bool modify = false;
				bool is_box_bool = false;
				bool is_unbox_bool = false;

				if (node.CalleeDef is Sql.ParseTreeGenerator.TokenCalleeInfo)
					switch (((Sql.ParseTreeGenerator.TokenCalleeInfo)node.CalleeDef).TName) {
					default:
						break;
					// Case 1: Process function calls that expect and/or return boolean values as true bool
					case Dalsavik.Libraries.Sql.Parser.yyToken.K_AND:
					case Dalsavik.Libraries.Sql.Parser.yyToken.K_NOT:
					case Dalsavik.Libraries.Sql.Parser.yyToken.K_OR:
						// Both flags are set: operands become predicates and the result goes back
						// to BIT.
						is_unbox_bool = true;
						is_box_bool = true;
						break;
					// Case 2: Function calls that return a bool result mut be cast to a boolean result
					// but whose operands do not take or return bool result types
					case (Dalsavik.Libraries.Sql.Parser.yyToken)'<':
					case (Dalsavik.Libraries.Sql.Parser.yyToken)'=':
					case (Dalsavik.Libraries.Sql.Parser.yyToken)'>':
					case Dalsavik.Libraries.Sql.Parser.yyToken.K_BETWEEN:
					case Dalsavik.Libraries.Sql.Parser.yyToken.K_EXISTS:
					case Dalsavik.Libraries.Sql.Parser.yyToken.K_IN:
					case Dalsavik.Libraries.Sql.Parser.yyToken.K_LIKE:
					case Dalsavik.Libraries.Sql.Parser.yyToken.K_NULL:
					case Dalsavik.Libraries.Sql.Parser.yyToken.K_UNIQUE:
					case Dalsavik.Libraries.Sql.Parser.yyToken.LE:
					case Dalsavik.Libraries.Sql.Parser.yyToken.GE:
					case Dalsavik.Libraries.Sql.Parser.yyToken.NE:
					case Dalsavik.Libraries.Sql.Parser.yyToken.K_OVERLAPS:
						is_box_bool = true;
						break;
					case Dalsavik.Libraries.Sql.Parser.yyToken.K_CASE:
						// A CASE with an odd argument count is refused here.
						if ((node.Args.Length & 1) != 0)
							throw new GeneralException(KB.K("TransformForTransactSQL: CASE not implemented fully"));
						break;
					}
				// Children are transformed from the last to the first. The modify flag records
				// whether any came back as a different object.
				TableNode[] new_tops = new TableNode[node.TableArgs.Length];
				for (int j = new_tops.Length; --j >= 0; ) {
					if (node.TableArgs[j] != null) {
						new_tops[j] = TransformForTransactSQLGeneric(node.TableArgs[j]);
						if (!modify && !object.ReferenceEquals(new_tops[j], node.TableArgs[j]))
							modify = true;
					}
				}
				ScalarNode[] new_args = new ScalarNode[node.Args.Length];
				for (int j = new_args.Length; --j >= 0; ) {
					if (node.Args[j] != null) {
						new_args[j] = TransformForTransactSQLGeneric(node.Args[j]);
						// ToTrueBool always returns a different node than it is given, so AND, OR
						// and NOT nodes with any operand are always rebuilt.
						if (is_unbox_bool)
							new_args[j] = ToTrueBool(new_args[j]);
						if (!modify && !object.ReferenceEquals(new_args[j], node.Args[j]))
							modify = true;
					}
				}
				// The BIT cast is added only when the node is rebuilt. An unchanged node is
				// returned exactly as it was.
				if (modify) {
					if (is_box_bool)
						return ToBitBool(new OperationScalarNode(node.CalleeDef, node.ArgQuantifier, new_tops, new_args));
					else
						return new OperationScalarNode(node.CalleeDef, node.ArgQuantifier, new_tops, new_args);
				} else
					return node;
			}
			/// <summary>
			/// Column references, constants, variables and explicit tables are leaves for this pass
			/// and come back unchanged.
			/// </summary>
			private ScalarNode TransformForTransactSQLSpecific(Dalsavik.Libraries.Sql.ColumnReferenceScalarNode node) {
				return node;
			}
			private ScalarNode TransformForTransactSQLSpecific(ConstantScalarNode node) {
				return node;
			}
			private ScalarNode TransformForTransactSQLSpecific(SubqueryResultScalarNode node) {
				// The subquery is rebuilt only when its transformed data is a different object.
				TableNode new_data = TransformForTransactSQLGeneric(node.Data);
				if (!object.ReferenceEquals(new_data, node.Data))
					return new SubqueryResultScalarNode(new_data);
				else
					return node;
			}
			private ScalarNode TransformForTransactSQLSpecific(CastScalarNode node) {
				ScalarNode new_operand;
				// The cast is rebuilt around a changed operand and keeps its result type.
				new_operand = TransformForTransactSQLGeneric(node.Operand);
				if (!object.ReferenceEquals(new_operand, node.Operand))
					return new CastScalarNode(new_operand, node.ResultType);
				else
					return node;
			}
			private ScalarNode TransformForTransactSQLSpecific(VariableScalarNode node) {
				return node;
			}
			private TableNode TransformForTransactSQLSpecific(ExplicitTableNode node) {
				return node;
			}
			private TableNode TransformForTransactSQLSpecific(JoinedTableNode node) {
				// The ON condition is made a predicate, and because ToTrueBool always returns a
				// new node, a join with ON is always rebuilt. A rebuilt join without ON keeps its
				// USING names, registered with the CORRESPONDING function object.
				TableNode new_left = TransformForTransactSQLGeneric(node.LeftOperand);
				TableNode new_right = TransformForTransactSQLGeneric(node.RightOperand);
				ScalarNode new_on = null;
				if (node.OnCondition != null)
					new_on = ToTrueBool(TransformForTransactSQLGeneric(node.OnCondition));
				if (object.ReferenceEquals(new_left, node.LeftOperand) && object.ReferenceEquals(new_right, node.RightOperand) && object.ReferenceEquals(new_on, node.OnCondition))
					return node;
				else {
					JoinedTableNode result = new JoinedTableNode(node.Parent, node.Operation, new_left, new_right);
					if (new_on != null)
						result.SetJoinCondition(new_on);
					else if (node.UsingNames != null)
						result.SetUsingNames(GetFunctionObject(Sql.Parser.KwdToID(Dalsavik.Libraries.Sql.Parser.yyToken.K_CORRESPONDING)), node.UsingNames);
					return result;
				}
			}
			private TableNode TransformForTransactSQLSpecific(QueryExpressionNode node) {
				TableNode new_left = TransformForTransactSQLGeneric(node.LeftOperand);
				TableNode new_right = TransformForTransactSQLGeneric(node.RightOperand);
				// Rebuilt when either side changed, keeping the operator, ALL and CORRESPONDING
				// names.
				if (!object.ReferenceEquals(new_left, node.LeftOperand) || !object.ReferenceEquals(new_right, node.RightOperand))
					return new QueryExpressionNode(QECGenerator, node.Operator, node.All, new_left, new_right, GetFunctionObject(Sql.Parser.KwdToID(Dalsavik.Libraries.Sql.Parser.yyToken.K_CORRESPONDING)), node.CorrespondingNames);
				else
					return node;
			}
			/// <summary>
			/// Select items, FROM tables and grouping columns are transformed in place order, and
			/// WHERE and HAVING become predicates. Because ToTrueBool always returns a new node, a
			/// query with either clause is always rebuilt.
			/// </summary>
			private TableNode TransformForTransactSQLSpecific(QuerySpecificationNode node) {
				bool modify = false;
				// Transform the 'usual' rule nodes
				ScalarNode[] new_selectlist = new ScalarNode[node.SelectList.Length];
				for (int j = node.SelectList.Length; --j >= 0; ) {
					new_selectlist[j] = TransformForTransactSQLGeneric(node.SelectList[j].Value);
					if (!modify && !object.ReferenceEquals(new_selectlist[j], node.SelectList[j].Value))
						modify = true;
				}
				TableNode[] new_tables = new TableNode[node.FromClause.TableSource.Length];
				for (int j = node.FromClause.TableSource.Length; --j >= 0; ) {
					new_tables[j] = TransformForTransactSQLGeneric(node.FromClause.TableSource[j]);
					if (!modify && !object.ReferenceEquals(new_tables[j], node.FromClause.TableSource[j]))
						modify = true;
				}
				ColumnReferenceScalarNode[] new_groups = null;
				if (node.Grouping != null) {
					new_groups = new ColumnReferenceScalarNode[node.Grouping.Length];
					for (int j = node.Grouping.Length; --j >= 0; ) {
						// The cast requires grouping entries to stay column references; the
						// column-reference transform returns them unchanged.
						new_groups[j] = (ColumnReferenceScalarNode)TransformForTransactSQLGeneric(node.Grouping[j]);
						if (!modify && !object.ReferenceEquals(new_groups[j], node.Grouping[j]))
							modify = true;
					}
				}
				ScalarNode new_where = null;
				if (node.Where != null)
					new_where = ToTrueBool(TransformForTransactSQLGeneric(node.Where));
				ScalarNode new_having = null;
				if (node.Having != null)
					new_having = ToTrueBool(TransformForTransactSQLGeneric(node.Having));

				if (!modify && object.ReferenceEquals(new_where, node.Where) && object.ReferenceEquals(new_having, node.Having))
					return node;
				else {
					// The new node is created first so the derived columns can name it as their
					// parent.
					QuerySpecificationNode result = new QuerySpecificationNode(new QuerySpecificationNode.FromClauseNode(null, new_tables));

					// Each new derived column keeps the old output name and takes the transformed
					// value.
					DerivedColumnNode[] new_cols = new DerivedColumnNode[new_selectlist.Length];
					for (int j = new_selectlist.Length; --j >= 0; )
						new_cols[j] = new DerivedColumnNode(node.SelectList[j].Name, result, new_selectlist[j]);
					result.SetSelectList(new_cols);
					result.SetWhere(new_where);
					result.SetHaving(new_having);
					if (new_groups != null)
						result.SetGrouping(new_groups);
					return result;
				}
			}
			private TableNode TransformForTransactSQLSpecific(RowValueConstructorNode node) {
				ScalarNode[] new_values = new ScalarNode[node.Columns.Length];
				bool modify = false;
				// Rebuilt through RVCCGenerator only when some value changed.
				for (int j = node.Columns.Length; --j >= 0; ) {
					new_values[j] = TransformForTransactSQLGeneric(((DerivedColumnNode)node.Columns[j]).Value);
					if (!modify && !object.ReferenceEquals(new_values[j], ((DerivedColumnNode)node.Columns[j]).Value))
						modify = true;
				}
				if (!modify)
					return node;
				return new RowValueConstructorNode(RVCCGenerator, new_values);
			}
			private TableNode TransformForTransactSQLSpecific(TableReferenceNode node) {
				TableNode new_source = TransformForTransactSQLGeneric(node.Source);
				// A changed source is wrapped in a new reference with the same exposed name and
				// column names.
				if (!object.ReferenceEquals(new_source, node.Source)) {
					string[] new_names = new string[node.Columns.Length];
					for (int j = new_names.Length; --j >= 0; )
						new_names[j] = node.Columns[j].Name;
					return new TableReferenceNode(new_source, node.ExposedName, new_names);
				}
				return node;
			}
			private TableNode TransformForTransactSQLSpecific(TableValueConstructorNode node) {
				TableNode[] new_rows = new TableNode[node.Rows.Length];
				bool modify = false;
				// Rebuilt through TVCCGenerator only when some row changed.
				for (int j = node.Rows.Length; --j >= 0;) {
					new_rows[j] = TransformForTransactSQLGeneric(node.Rows[j]);
					if (!modify && !object.ReferenceEquals(new_rows[j], node.Rows[j]))
						modify = true;
				}
				if (!modify)
					return node;
				return new TableValueConstructorNode(TVCCGenerator, new_rows);
			}
			#endregion
		}
	}
}
