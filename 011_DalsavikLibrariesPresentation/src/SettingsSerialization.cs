/*
 * Converts settings values to bytes and back, writing a one-byte type tag followed by the value in
 * BinaryWriter's encoding. DefaultToStream and DefaultFromBytes wrap an in-memory stream around
 * DefaultToWriter and DefaultFromReader, and those two must stay mirror images: every tag and
 * payload written by one has to be read in the same order and width by the other. A Set<object> is
 * written recursively as a tag, a comparer record, a count and then each element. Any type not
 * listed falls back to the shared BinaryFormatter from Serializer, which writes straight into the
 * underlying stream.
 */
namespace Dalsavik.Libraries.Presentation {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;

    using Dalsavik.Libraries.Collections;
    using Dalsavik.Libraries.TypeInfo;
    using Dalsavik.Libraries.ValueTypes;

    /// <summary>
    /// Serializes settings values to and from a compact type-tagged binary form
    /// </summary>
    public static class SettingsSerialization {
        /// <summary>
        /// Created on first use by Serializer and reused afterwards, so it is read through that
        /// property.
        /// </summary>
        private static IFormatter pSerializer;
        // Note: The idea here is to provide a level of abstraction in case we no longer wish to use binary serialization or wish to use a custom scheme
        /// <summary>
        /// Serializes any class not marked as non-serializable
        /// </summary>
        /// <returns>The object cast to a (byte[]) by the binary serializer class</returns>
        public static byte[] DefaultToStream(object o) {
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream)) {
                DefaultToWriter(writer, o);
                // ToArray copies the written bytes before the writer and stream are disposed.
                return stream.ToArray();
            }
        }
        /// <summary>
        /// Writes the object to the writer, preceded by a byte identifying its type
        /// </summary>
        /// <param name="writer">The writer to write to</param>
        /// <param name="o">The object to write</param>
        public static void DefaultToWriter(BinaryWriter writer, object o) {
            // Null stands by itself
            if (o == null) {
                // A null is just the tag with no payload, so it takes one byte.
                writer.Write((byte)Types.Null);
                return;
            }
            if (o is bool) {
                writer.Write((byte)Types.Boolean);
                // Example: true becomes two bytes, the Boolean tag (ordinal 2) followed by 1.
                writer.Write((bool)o);
                return;
            }
            if (o is string) {
                writer.Write((byte)Types.String);
                // BinaryWriter prefixes the string with its length in 7-bit encoded form, which is
                // what ReadString expects.
                writer.Write((string)o);
                return;
            }
            // numerics
            if (o is sbyte) {
                // Each check is an exact type test, so every value reads back as the same numeric
                // type. A boxed int is never widened to a long.
                writer.Write((byte)Types.SByte);
                writer.Write((sbyte)o);
                return;
            }
            if (o is short) {
                writer.Write((byte)Types.Int16);
                writer.Write((short)o);
                return;
            }
            if (o is int) {
                writer.Write((byte)Types.Int32);
                // Example: the int 5 is written as [6, 5, 0, 0, 0], the Int32 tag followed by four
                // little-endian bytes.
                writer.Write((int)o);
                return;
            }
            if (o is long) {
                writer.Write((byte)Types.Int64);
                writer.Write((long)o);
                return;
            }
            if (o is byte) {
                writer.Write((byte)Types.Byte);
                writer.Write((byte)o);
                return;
            }
            if (o is ushort) {
                writer.Write((byte)Types.UInt16);
                writer.Write((ushort)o);
                return;
            }
            if (o is uint) {
                writer.Write((byte)Types.UInt32);
                writer.Write((uint)o);
                return;
            }
            if (o is ulong) {
                writer.Write((byte)Types.UInt64);
                writer.Write((ulong)o);
                return;
            }
            if (o is decimal) {
                writer.Write((byte)Types.Decimal);
                writer.Write((decimal)o);
                return;
            }
            if (o is float) {
                writer.Write((byte)Types.Single);
                writer.Write((float)o);
                return;
            }
            if (o is double) {
                writer.Write((byte)Types.Double);
                writer.Write((double)o);
                return;
            }
            // end numerics
            // Date and/or time stuff
            if (o is DateTime) {
                writer.Write((byte)Types.DateTime);
                // Only Ticks are kept, so DateTime.Kind is not written, and new DateTime(long) on
                // the reading side yields Kind Unspecified.
                writer.Write((((DateTime)o).Ticks));
                return;
            }
            if (o is TimeSpan) {
                writer.Write((byte)Types.TimeSpan);
                writer.Write((((TimeSpan)o).Ticks));
                return;
            }
            if (o is MonthSpan) {
                writer.Write((byte)Types.MonthSpan);
                writer.Write((((MonthSpan)o).Ticks));
                return;
            }
            if (o is Set<object>) {
                // Cast to proper type
                Set<object> set = (Set<object>)o;
                // First thing is to serialize the control information to create it
                writer.Write((byte)Types.Set);
                // Next serialize the comparer; type info comparers are stored as their type specification string
                if (set.Comparer == null) {
                    // The comparer record is itself a tag: Null for no comparer, String for a type
                    // specification, or BinaryStream for any other comparer.
                    writer.Write((byte)Types.Null);
                } else if (set.Comparer is LinkedTypeInfo) {
                    writer.Write((byte)Types.String);
                    // For a LinkedTypeInfo only its BaseType's specification is stored, so the
                    // comparer that reads back is built from that base type.
                    writer.Write(((LinkedTypeInfo)set.Comparer).BaseType.ToTypeSpecification());
                } else if (set.Comparer is TypeInfo) {
                    writer.Write((byte)Types.String);
                    writer.Write(((TypeInfo)set.Comparer).ToTypeSpecification());
                } else {
                    // special case, just use a binary format string here!!
                    writer.Write((byte)Types.BinaryStream);
                    // The formatter writes directly to the base stream after the tag, and the
                    // count and elements follow immediately after its output.
                    Serializer.Serialize(writer.BaseStream, set.Comparer);
                }
                // then the count and the elements
                writer.Write(set.Count);
                // The count comes first so the reader knows how many elements follow. Each element
                // carries its own tag, so nested sets and mixed element types round-trip.
                foreach (var element in set) {
                    DefaultToWriter(writer, element);
                }
                return;
            }
            // The default if we don't know the type stream out the whole structure via binary serialization obtaining a new type
            // which marks the mode of deserialization
            writer.Write((byte)Types.BinaryStream);
            // Everything not matched above is written as a BinaryStream tag followed by the
            // formatter's output.
            Serializer.Serialize(writer.BaseStream, o);
        }
        /// <summary>
        /// Members are stored by ordinal as the tag byte (BinaryStream is 0, Null is 1, and so on).
        /// Reordering or inserting members changes the meaning of data already written.
        /// </summary>
        enum Types {
            BinaryStream, // Mark for whom to write into a buffer and return
            Null,
            Boolean,
            String,
            SByte,
            Int16,
            Int32,
            Int64,
            Byte,
            UInt16,
            UInt32,
            UInt64,
            Decimal,
            Single,
            Double,
            Set,
            DateTime,
            TimeSpan,
            MonthSpan
        };
        /// <summary>
        /// Deserializes the default stream as it came from the DefaultToStream function
        /// </summary>
        /// <param name="bytes">The object supplied in byte cast form</param>
        /// <returns>A copy of what was originally sent to the 'default' untyped serializer</returns>
        public static object DefaultFromBytes(byte[] bytes) {
            // The reader starts at the beginning of the array and decodes one value; any bytes
            // after it are ignored.
            using (Stream stream = new MemoryStream(bytes))
            using (BinaryReader reader = new BinaryReader(stream)) {
                return DefaultFromReader(reader);
            }
        }
        /// <summary>
        /// Allows the reading from the opened reader
        /// </summary>
        /// <param name="reader">The reader to read from</param>
        /// <returns>the object extracted from the stream</returns>
        public static object DefaultFromReader(BinaryReader reader) {
            // An empty array makes ReadByte throw EndOfStreamException. A tag that matches no case
            // reaches the NotImplementedException at the end.
            Types recordType = (Types)reader.ReadByte();
            // This switch strives to retain simple type decoding in a numeric switch
            switch (recordType) {
            case Types.BinaryStream:
                // The formatter reads from the base stream, which is positioned just past the tag.
                return Serializer.Deserialize(reader.BaseStream);
            case Types.Null:
                return null;
            case Types.Boolean:
                return reader.ReadBoolean();
            case Types.String:
                return reader.ReadString();
            case Types.SByte:
                return reader.ReadSByte();
            case Types.Int16:
                return reader.ReadInt16();
            case Types.Int32:
                return reader.ReadInt32();
            case Types.Int64:
                return reader.ReadInt64();
            case Types.Byte:
                return reader.ReadByte();
            case Types.UInt16:
                return reader.ReadUInt16();
            case Types.UInt32:
                return reader.ReadUInt32();
            case Types.UInt64:
                return reader.ReadUInt64();
            case Types.Decimal:
                return reader.ReadDecimal();
            case Types.Single:
                return reader.ReadSingle();
            case Types.Double:
                return reader.ReadDouble();
            case Types.DateTime:
                // The value is rebuilt from the 64-bit tick count written by DefaultToWriter.
                return new DateTime(reader.ReadInt64());
            case Types.TimeSpan:
                return new TimeSpan(reader.ReadInt64());
            case Types.MonthSpan:
                return new MonthSpan(reader.ReadInt32());
            case Types.Set:
                IEqualityComparer<object> comparer;
                // Only the three comparer tags that DefaultToWriter produces are accepted; any
                // other tag throws.
                Types t = (Types)reader.ReadByte();
                switch (t) {
                case Types.Null: comparer = null; break;
                case Types.String:
                    // The stored type specification is parsed back into a type info, which serves
                    // as the set's comparer.
                    comparer = new TypeInfoBuilder().FromText(reader.ReadString());
                    break;
                case Types.BinaryStream:
                    comparer = (IEqualityComparer<object>)Serializer.Deserialize(reader.BaseStream);
                    break;
                default:
                    throw new NotImplementedException();
                }
                var set = new Set<object>(comparer);
                int count = reader.ReadInt32();
                // The pre-decrement runs the loop exactly count times. Example: a count of 2 tests
                // 1 and 0 and reads two elements, while a count of zero or less yields an empty
                // set.
                while (--count >= 0) {
                    set.Add(DefaultFromReader(reader));
                }
                return set;
            }
            throw new NotImplementedException();
        }
        /// <summary>
        /// A function to yield the singleton serializer for the embedded binary (.NET) serialization routine.
        /// </summary>
        public static IFormatter Serializer {
            get {
                // The formatter is created on first access and then shared by every BinaryStream
                // record, both when writing and when reading.
                if (pSerializer == null) {
                    pSerializer = new BinaryFormatter();
                }
                return pSerializer;
            }
        }
    }
}
