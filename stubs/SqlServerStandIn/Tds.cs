// SQL Server stand-in: the TDS 7.4 wire protocol (plaintext: PRELOGIN answers ENCRYPT_NOT_SUP), as far as
// Mono's System.Data.SqlClient uses it: login, SQL batches, RPC (sp_executesql), transaction manager requests.
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

/// <summary>A SQL Server error as the client sees it: number, severity (class), state and text.</summary>
public class SqlError : Exception {
	public readonly int Number, Class, State;
	public SqlError(int number, string message, int cls = 16, int state = 1) : base(message) { Number = number; Class = cls; State = state; }
}

/// <summary>A result column: its name and SQL Server type (e.g. "INT", "NVARCHAR", "DECIMAL").</summary>
public record Column(string Name, string Type, int Precision = 38, int Scale = 0);

/// <summary>One TDS connection: reads requests, hands them to a <see cref="Session"/>, writes the token stream back.</summary>
public class TdsConnection {
	readonly NetworkStream Net;
	readonly Server Server;
	Session Session;
	int PacketSize = 4096;
	readonly MemoryStream Out = new();
	static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
	static readonly Encoding U = Encoding.Unicode;

	public TdsConnection(TcpClient client, Server server) { Net = client.GetStream(); Server = server; }

	public void Run() {
		try {
			while (ReadMessage(out byte type, out byte[] m)) {
				switch (type) {
					case 18: PreLogin(); break;
					case 16: if (!Login(m)) return; break;
					case 1: Batch(m); break;
					case 3: Rpc(m); break;
					case 14: TransactionManager(m); break;
					case 6: Done(0xFD, 0x20, 0, 0); Flush(4); break; // attention: the requests run synchronously, so there is nothing left to cancel
					default: throw new SqlError(0, "unsupported TDS packet type " + type);
				}
			}
		} catch (IOException) { } catch (SocketException) { } catch (Exception e) { Console.Error.WriteLine(e); } finally { Session?.Dispose(); Net.Dispose(); }
	}

	bool ReadMessage(out byte type, out byte[] message) {
		var ms = new MemoryStream();
		var h = new byte[8];
		type = 0;
		for (; ; ) {
			if (!ReadFull(h)) { message = null; return false; }
			type = h[0];
			var body = new byte[BinaryPrimitives.ReadUInt16BigEndian(h.AsSpan(2)) - 8];
			if (!ReadFull(body)) { message = null; return false; }
			ms.Write(body);
			if ((h[1] & 1) != 0) break;
		}
		message = ms.ToArray();
		return true;
	}

	bool ReadFull(byte[] b) {
		for (int n = 0, r; n < b.Length; n += r)
			if ((r = Net.Read(b, n, b.Length - n)) == 0) return false;
		return true;
	}

	void Flush(byte type) {
		var data = Out.ToArray();
		Out.SetLength(0);
		int max = PacketSize - 8, id = 1, pos = 0;
		do {
			int n = Math.Min(max, data.Length - pos);
			var p = new byte[n + 8];
			p[0] = type; p[1] = (byte)(pos + n >= data.Length ? 1 : 0);
			BinaryPrimitives.WriteUInt16BigEndian(p.AsSpan(2), (ushort)(n + 8));
			p[6] = (byte)id++;
			Array.Copy(data, pos, p, 8, n);
			Net.Write(p);
			pos += n;
		} while (pos < data.Length);
	}

	#region Writing tokens
	void B(int b) => Out.WriteByte((byte)b);
	void U16(int v) { B(v); B(v >> 8); }
	void I32(int v) { U16(v); U16(v >> 16); }
	void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
	void Bytes(byte[] b) => Out.Write(b);
	void BVarChar(string s) { B(s.Length); Bytes(U.GetBytes(s)); }
	void UsVarChar(string s) { U16(s.Length); Bytes(U.GetBytes(s)); }

	void Token(int token, Action body) {
		var save = Out.ToArray();
		Out.SetLength(0);
		body();
		var data = Out.ToArray();
		Out.SetLength(0);
		Bytes(save); B(token); U16(data.Length); Bytes(data);
	}
	void EnvChange(int type, Action values) => Token(0xE3, () => { B(type); values(); });
	void Done(int token, int status, int curCmd, long count) { B(token); U16(status); U16(curCmd); I64(count); }
	void Message(int token, int number, int state, int cls, string text) => Token(token, () => {
		I32(number); B(state); B(cls); UsVarChar(text); BVarChar("STANDIN"); BVarChar(""); I32(1);
	});
	#endregion

	void PreLogin() {
		// options VERSION, ENCRYPTION (2 = NOT_SUP), INSTOPT, THREADID, MARS, terminator
		byte[][] values = { new byte[] { 10, 50, 0x17, 0x70, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, Array.Empty<byte>(), new byte[] { 0 } };
		int offset = values.Length * 5 + 1;
		for (int i = 0; i < values.Length; i++) { B(i); B(offset >> 8); B(offset); B(0); B(values[i].Length); offset += values[i].Length; }
		B(0xFF);
		foreach (var v in values) Bytes(v);
		Flush(4);
	}

	bool Login(byte[] m) {
		string Field(int at, bool password = false) {
			int off = BinaryPrimitives.ReadUInt16LittleEndian(m.AsSpan(at)), len = BinaryPrimitives.ReadUInt16LittleEndian(m.AsSpan(at + 2)) * 2;
			var b = m.AsSpan(off, len).ToArray();
			if (password) for (int i = 0; i < b.Length; i++) { int x = b[i] ^ 0xA5; b[i] = (byte)((x << 4 | x >> 4) & 0xFF); }
			return U.GetString(b);
		}
		PacketSize = Math.Clamp(BinaryPrimitives.ReadInt32LittleEndian(m.AsSpan(8)), 512, 32767);
		string user = Field(40), database = Field(68);
		bool integrated = user == ""; // the Windows login of the account the stand-in runs as
		if (integrated) user = Server.SetupAccount;
		try {
			Session = new Session(Server, user, Field(44, true), database == "" ? "master" : database, integrated);
		} catch (SqlError e) {
			Message(0xAA, e.Number, e.State, e.Class, e.Message);
			Done(0xFD, 2, 0, 0);
			Flush(4);
			return false;
		}
		EnvChange(1, () => { BVarChar(Session.Database); BVarChar("master"); });
		EnvChange(7, () => { B(5); Bytes(Collation); B(0); });
		EnvChange(4, () => { BVarChar(PacketSize.ToString()); BVarChar("4096"); });
		Token(0xAD, () => { B(1); Bytes(new byte[] { 0x74, 0, 0, 4 }); BVarChar("Microsoft SQL Server"); Bytes(new byte[] { 10, 50, 0x17, 0x70 }); });
		Done(0xFD, 0, 0, 0);
		Flush(4);
		return true;
	}

	static int SkipAllHeaders(byte[] m) => BinaryPrimitives.ReadInt32LittleEndian(m);

	void Batch(byte[] m) {
		int at = SkipAllHeaders(m);
		Execute(U.GetString(m, at, m.Length - at), null, false);
	}

	void Rpc(byte[] m) {
		var r = new Reader(m) { Pos = SkipAllHeaders(m) };
		int nameLen = r.U16();
		string proc = nameLen == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Str(nameLen);
		r.U16(); // option flags
		var parameters = new List<(string Name, object Value, string Type)>();
		while (r.Pos < m.Length && m[r.Pos] < 0x80) {
			string name = r.Str(r.Byte());
			r.Byte(); // status
			parameters.Add((name, r.TypedValue(out string type), type));
		}
		if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && parameters.Count > 0) {
			var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			var types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (var p in parameters.Skip(2)) { values[p.Name] = p.Value; types[p.Name] = p.Type; }
			Execute((string)parameters[0].Value, (values, types), true);
		} else {
			var call = "EXEC " + proc + " " + string.Join(", ", parameters.Select((p, i) => (p.Name == "" ? "" : p.Name + " = ") + "@__rpc" + i));
			Execute(call, (parameters.Select((p, i) => ("@__rpc" + i, p.Value)).ToDictionary(p => p.Item1, p => p.Value, StringComparer.OrdinalIgnoreCase),
				parameters.Select((p, i) => ("@__rpc" + i, p.Type)).ToDictionary(p => p.Item1, p => p.Type, StringComparer.OrdinalIgnoreCase)), true);
		}
	}

	void TransactionManager(byte[] m) {
		var r = new Reader(m) { Pos = SkipAllHeaders(m) };
		int request = r.U16();
		long before = Session.TransactionId;
		try {
			switch (request) {
				case 5: Session.Begin(); break;
				case 7: Session.Commit(); break;
				case 8: Session.Rollback(); break;
				default: throw new SqlError(8524, "The current transaction could not be exported to the remote provider.");
			}
			TransactionEnv(before);
			Done(0xFD, 0, 0, 0);
		} catch (SqlError e) {
			Message(0xAA, e.Number, e.State, e.Class, e.Message);
			Done(0xFD, 2, 0, 0);
		}
		Flush(4);
	}

	void TransactionEnv(long before) {
		long now = Session.TransactionId;
		if (now == before) return;
		if (before != 0) EnvChange(Session.LastEndWasCommit ? 9 : 10, () => { B(0); B(8); I64(before); });
		if (now != 0) EnvChange(8, () => { B(8); I64(now); B(0); });
	}

	/// <summary>Runs a batch; each statement's results go out as they come, then DONE (or DONEPROC for an RPC).</summary>
	void Execute(string sql, (Dictionary<string, object> Values, Dictionary<string, string> Types)? parameters, bool rpc) {
		long before = Session.TransactionId;
		int doneToken = rpc ? 0xFF : 0xFD;
		bool error = false;
		try {
			Session.Run(sql, parameters?.Values, parameters?.Types, new ResultWriter(this, doneToken));
		} catch (Exception x) when (x is not IOException) {
			var e = x as SqlError ?? new SqlError(50000, "SQL Server stand-in: " + x.GetType().Name + ": " + x.Message);
			Message(0xAA, e.Number, e.State, e.Class, e.Message);
			error = true;
		}
		TransactionEnv(before);
		if (rpc) { B(0x79); I32(0); }
		Done(rpc ? 0xFE : 0xFD, error ? 2 : 0, 0, 0);
		Flush(4);
	}

	/// <summary>What a <see cref="Session"/> writes results through.</summary>
	public class ResultWriter {
		readonly TdsConnection C;
		readonly int DoneToken;
		public ResultWriter(TdsConnection c, int doneToken) { C = c; DoneToken = doneToken; }
		public void Info(string text) => C.Message(0xAB, 0, 1, 0, text);
		public void DatabaseChanged(string old, string now) => C.EnvChange(1, () => { C.BVarChar(now); C.BVarChar(old); });
		public void Count(int curCmd, long count) => C.Done(DoneToken, 0x01 | (count >= 0 ? 0x10 : 0), curCmd, Math.Max(0, count));
		public void Rows(IList<Column> columns, IEnumerable<object[]> rows) {
			C.B(0x81); C.U16(columns.Count);
			foreach (var col in columns) { C.I32(0); C.U16(0x09); C.TypeInfo(col); C.BVarChar(col.Name); }
			// converted before anything is written, so that a conversion error cannot cut a row in two
			var converted = rows.Select(r => r.Select((v, i) => v == null || columns[i].Type == "SQL_VARIANT" ? v : Values.To(v, columns[i].Type, columns[i].Scale)).ToArray()).ToList();
			long n = 0;
			foreach (var row in converted) {
				C.B(0xD1);
				for (int i = 0; i < columns.Count; i++) C.Value(columns[i], row[i]);
				n++;
			}
			C.Done(DoneToken, 0x11, 0xC1, n);
		}
	}

	#region Type encoding
	static readonly Dictionary<string, (int Tds, int Len)> Fixed = new() {
		["TINYINT"] = (0x26, 1), ["SMALLINT"] = (0x26, 2), ["INT"] = (0x26, 4), ["BIGINT"] = (0x26, 8), ["BIT"] = (0x68, 1),
		["FLOAT"] = (0x6D, 8), ["REAL"] = (0x6D, 4), ["MONEY"] = (0x6E, 8), ["SMALLMONEY"] = (0x6E, 4), ["DATETIME"] = (0x6F, 8),
		["SMALLDATETIME"] = (0x6F, 4), ["UNIQUEIDENTIFIER"] = (0x24, 16),
	};

	void TypeInfo(Column c) {
		if (Fixed.TryGetValue(c.Type, out var f)) { B(f.Tds); B(f.Len); return; }
		switch (c.Type) {
			case "DECIMAL": case "NUMERIC": B(0x6A); B(17); B(c.Precision); B(c.Scale); break;
			case "DATE": B(0x28); break;
			case "VARBINARY": case "BINARY": case "IMAGE": B(0xA5); U16(0xFFFF); break;
			case "SQL_VARIANT": B(0x62); I32(8016); break;
			default: B(0xE7); U16(0xFFFF); Bytes(Collation); break; // NVARCHAR(MAX)
		}
	}

	void Value(Column c, object v) {
		if (v == null) {
			if (c.Type == "SQL_VARIANT") I32(0);
			else if (Fixed.ContainsKey(c.Type) || c.Type is "DECIMAL" or "NUMERIC" or "DATE") B(0);
			else I64(-1); // PLP NULL
			return;
		}
		if (c.Type == "SQL_VARIANT") {
			var (t, inner) = v switch { long l => (new Column("", "INT"), (object)(int)l), string s => (new Column("", "NVARCHAR"), s), _ => (new Column("", "FLOAT"), v) };
			var save = Out.ToArray(); Out.SetLength(0);
			if (t.Type == "INT") { B(0x38); B(0); I32((int)inner); } else if (t.Type == "FLOAT") { B(0x3E); B(0); I64(BitConverter.DoubleToInt64Bits(Convert.ToDouble(inner))); } else { var b = U.GetBytes((string)inner); B(0xE7); B(7); U16(8000); Bytes(Collation); Bytes(b); }
			var data = Out.ToArray(); Out.SetLength(0); Bytes(save); I32(data.Length); Bytes(data);
			return;
		}
		var x = v;
		switch (c.Type) {
			case "TINYINT": B(1); B((int)(long)x); break;
			case "SMALLINT": B(2); U16((int)(long)x); break;
			case "INT": B(4); I32((int)(long)x); break;
			case "BIGINT": B(8); I64((long)x); break;
			case "BIT": B(1); B((long)x != 0 ? 1 : 0); break;
			case "FLOAT": B(8); I64(BitConverter.DoubleToInt64Bits((double)x)); break;
			case "REAL": B(4); I32(BitConverter.SingleToInt32Bits((float)(double)x)); break;
			case "MONEY": { long l = (long)Math.Round((decimal)x * 10000); B(8); I32((int)(l >> 32)); I32((int)l); break; }
			case "SMALLMONEY": B(4); I32((int)Math.Round((decimal)x * 10000)); break;
			case "UNIQUEIDENTIFIER": B(16); Bytes(((Guid)x).ToByteArray()); break;
			case "DATETIME": case "SMALLDATETIME": {
				var d = (DateTime)x;
				B(8); I32((d.Date - Values.Epoch).Days); I32((int)Math.Round(d.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0)));
				break;
			}
			case "DATE": { int days = (((DateTime)x).Date - DateTime.MinValue).Days; B(3); B(days); B(days >> 8); B(days >> 16); break; }
			case "DECIMAL": case "NUMERIC": {
				var d = Math.Round((decimal)x, c.Scale);
				var mag = (System.Numerics.BigInteger)(Math.Abs(d) * (decimal)Math.Pow(10, c.Scale));
				var b = new byte[16];
				mag.TryWriteBytes(b, out _, isUnsigned: true);
				B(17); B(d < 0 ? 0 : 1); Bytes(b);
				break;
			}
			case "VARBINARY": case "BINARY": case "IMAGE": Plp((byte[])x); break;
			default: Plp(U.GetBytes((string)x)); break;
		}
	}

	void Plp(byte[] b) { I64(b.Length); if (b.Length > 0) { I32(b.Length); Bytes(b); } I32(0); }
	#endregion

	/// <summary>Reads the values in a request (RPC parameters).</summary>
	class Reader {
		readonly byte[] M;
		public int Pos;
		public Reader(byte[] m) { M = m; }
		public int Byte() => M[Pos++];
		public int U16() { Pos += 2; return BinaryPrimitives.ReadUInt16LittleEndian(M.AsSpan(Pos - 2)); }
		public int I32() { Pos += 4; return BinaryPrimitives.ReadInt32LittleEndian(M.AsSpan(Pos - 4)); }
		public long I64() { Pos += 8; return BinaryPrimitives.ReadInt64LittleEndian(M.AsSpan(Pos - 8)); }
		public byte[] Take(int n) { Pos += n; return M.AsSpan(Pos - n, n).ToArray(); }
		public string Str(int chars) => U.GetString(Take(chars * 2));

		byte[] Plp() {
			long total = I64();
			if (total == -1) return null;
			var ms = new MemoryStream();
			for (int n; (n = I32()) != 0;) ms.Write(Take(n));
			return ms.ToArray();
		}

		public object TypedValue(out string type) {
			int t = Byte();
			switch (t) {
				case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: {
					int max = Byte(), len = Byte();
					type = t switch { 0x26 => max switch { 1 => "TINYINT", 2 => "SMALLINT", 4 => "INT", _ => "BIGINT" }, 0x68 => "BIT", 0x6D => "FLOAT", 0x6E => max == 4 ? "SMALLMONEY" : "MONEY", 0x6F => "DATETIME", _ => "UNIQUEIDENTIFIER" };
					if (len == 0) return null;
					var b = Take(len);
					return t switch {
						0x26 => len switch { 1 => (long)b[0], 2 => (long)BitConverter.ToInt16(b), 4 => (long)BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) },
						0x68 => (long)(b[0] != 0 ? 1 : 0),
						0x6D => len == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b),
						0x6E => len == 4 ? BitConverter.ToInt32(b) / 10000m : ((long)BitConverter.ToInt32(b) << 32 | BitConverter.ToUInt32(b, 4)) / 10000m,
						0x6F => len == 4 ? Values.Epoch.AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2)) : Values.Epoch.AddDays(BitConverter.ToInt32(b)).AddTicks((long)Math.Round(BitConverter.ToInt32(b, 4) * (TimeSpan.TicksPerSecond / 300.0))),
						_ => new Guid(b),
					};
				}
				case 0x6A: case 0x6C: {
					Byte(); Byte(); int scale = Byte(), len = Byte();
					type = "DECIMAL";
					if (len == 0) return null;
					int sign = Byte();
					var mag = new System.Numerics.BigInteger(Take(len - 1), isUnsigned: true);
					var d = (decimal)mag / (decimal)Math.Pow(10, scale);
					return sign == 0 ? -d : d;
				}
				case 0xE7: case 0xA7: case 0xAF: case 0xEF: case 0xA5: case 0xAD: {
					int max = U16();
					bool text = t is not (0xA5 or 0xAD), unicode = t is 0xE7 or 0xEF;
					if (text) Take(5);
					type = text ? "NVARCHAR" : "VARBINARY";
					byte[] b;
					if (max == 0xFFFF) b = Plp();
					else { int len = U16(); b = len == 0xFFFF ? null : Take(len); }
					if (b == null) return null;
					return !text ? b : unicode ? U.GetString(b) : Encoding.Latin1.GetString(b);
				}
				case 0x23: case 0x63: case 0x22: { // TEXT, NTEXT, IMAGE: a 4-byte maximum and length (-1 for null)
					I32();
					bool text = t != 0x22;
					if (text) Take(5);
					type = text ? "NVARCHAR" : "VARBINARY";
					int len = I32();
					if (len == -1) return null;
					var b = Take(len);
					return !text ? b : t == 0x63 ? U.GetString(b) : Encoding.Latin1.GetString(b);
				}
				case 0x28: { type = "DATE"; int len = Byte(); if (len == 0) return null; var b = Take(3); return DateTime.MinValue.AddDays(b[0] | b[1] << 8 | b[2] << 16); }
				case 0x30: type = "TINYINT"; return (long)Byte();
				case 0x34: type = "SMALLINT"; return (long)(short)U16();
				case 0x38: type = "INT"; return (long)I32();
				case 0x7F: type = "BIGINT"; return I64();
				case 0x32: type = "BIT"; return (long)(Byte() != 0 ? 1 : 0);
				case 0x3E: type = "FLOAT"; return BitConverter.Int64BitsToDouble(I64());
				default: throw new SqlError(8016, $"The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Data type 0x{t:X2} is unknown.");
			}
		}
	}
}
