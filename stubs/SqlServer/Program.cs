// Stand-in for Microsoft SQL Server, which can't be had on these machines. It is not SQL Server: it
// speaks the part of TDS that Mono's SqlClient uses (pre-login without encryption, login, SQL batches,
// sp_executesql calls and transactions) and hands every statement to SQLite, with its database attached
// as dbo. It runs the schema file when it starts, so each start begins with empty tables.
// Usage: dotnet run --project stubs/SqlServer [-- PORT [SCHEMA]]   (defaults: 14330, src/DataModel/IdeaMachine.sql)
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

int port = args.Length > 0 ? int.Parse(args[0]) : 14330;
string schema = args.Length > 1 ? args[1] : "src/DataModel/IdeaMachine.sql";
string database = Path.Combine(Path.GetTempPath(), $"IdeaMachine-{port}.db");
File.Delete(database);
using (var setup = Session.Open(database))
{
	var command = setup.CreateCommand();
	command.CommandText = File.ReadAllText(schema);
	command.ExecuteNonQuery();
}
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}");
while (true)
{
	var client = listener.AcceptTcpClient();
	var session = new Session(client, Session.Open(database));
	new Thread(session.Run) { IsBackground = true }.Start();
}

/// <summary>One client connection, with its own SQLite connection.</summary>
class Session
{
	const int PacketSize = 4096;
	// Latin1 General, case-insensitive: varchar values travel in code page 1252.
	static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
	static readonly Encoding VarChar = CodePagesEncodingProvider.Instance.GetEncoding(1252) ?? Encoding.Latin1;
	static readonly Regex Top = new Regex(@"^(\s*SELECT\s+)TOP\s*\(([^)]*)\)(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
	static long transactions;

	readonly TcpClient client;
	readonly NetworkStream stream;
	readonly SqliteConnection db;
	readonly MemoryStream reply = new MemoryStream();
	readonly BinaryWriter output;
	long transaction;

	public Session(TcpClient client, SqliteConnection db)
	{
		this.client = client;
		this.db = db;
		stream = client.GetStream();
		output = new BinaryWriter(reply, Encoding.Unicode);
	}

	public static SqliteConnection Open(string database)
	{
		var db = new SqliteConnection("Data Source=:memory:");
		db.Open();
		var attach = db.CreateCommand();
		attach.CommandText = "ATTACH DATABASE $path AS dbo";
		attach.Parameters.AddWithValue("$path", database);
		attach.ExecuteNonQuery();
		return db;
	}

	public void Run()
	{
		try
		{
			while (Receive(out byte type, out byte[] message))
			{
				switch (type)
				{
					case 18: PreLogin(); break;
					case 16: Login(); break;
					case 1: Batch(message); break;
					case 3: Rpc(message); break;
					case 14: Transaction(message); break;
					case 6: Done(0xFD, 0x20, 0); break;
					// SQL Server accepts other request types. Here any of them ends this
					// connection, after a message on standard error.
					default: throw new NotSupportedException($"TDS packet type {type}");
				}
				Send();
			}
		}
		catch (Exception e) when (e is not IOException)
		{
			// What the stand-in does not speak ends this connection only.
			Console.Error.WriteLine(e.Message);
		}
		catch (IOException)
		{
		}
		finally
		{
			db.Dispose();
			client.Dispose();
		}
	}

	bool Receive(out byte type, out byte[] message)
	{
		var whole = new MemoryStream();
		var header = new byte[8];
		type = 0;
		do
		{
			if (!Fill(header))
			{
				message = Array.Empty<byte>();
				return false;
			}
			type = header[0];
			var payload = new byte[(header[2] << 8 | header[3]) - 8];
			if (!Fill(payload))
				throw new IOException("connection closed inside a packet");
			whole.Write(payload);
		} while ((header[1] & 0x01) == 0);
		message = whole.ToArray();
		return true;
	}

	bool Fill(byte[] buffer)
	{
		for (int read = 0, n; read < buffer.Length; read += n)
			if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0)
				return false;
		return true;
	}

	void Send()
	{
		var data = reply.ToArray();
		reply.SetLength(0);
		byte id = 1;
		int offset = 0;
		bool last;
		do
		{
			int length = Math.Min(PacketSize - 8, data.Length - offset);
			last = offset + length == data.Length;
			stream.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, id++, 0 });
			stream.Write(data, offset, length);
			offset += length;
		} while (!last);
	}

	void PreLogin()
	{
		// VERSION, ENCRYPTION (not supported), INSTOPT and MARS (off), then the terminator.
		byte[] options = { 0, 1, 2, 4 };
		byte[][] values = { new byte[] { 11, 0, 0x0B, 0xB8, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
		int offset = options.Length * 5 + 1;
		for (int i = 0; i < options.Length; i++)
		{
			output.Write(options[i]);
			output.Write(BigEndian(offset));
			output.Write(BigEndian(values[i].Length));
			offset += values[i].Length;
		}
		output.Write((byte)0xFF);
		foreach (var value in values)
			output.Write(value);
	}

	void Login()
	{
		// Any login is taken. LOGINACK reports TDS 7.4 and server version 11.0.3000.
		Token(0xAD, w =>
		{
			w.Write((byte)1);
			w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
			BVarChar(w, "SQL Server stand-in");
			w.Write(new byte[] { 11, 0, 0x0B, 0xB8 });
		});
		Token(0xE3, w => { w.Write((byte)1); BVarChar(w, "IdeaMachine"); BVarChar(w, "master"); });
		Token(0xE3, w => { w.Write((byte)7); w.Write((byte)Collation.Length); w.Write(Collation); w.Write((byte)0); });
		Token(0xE3, w => { w.Write((byte)4); BVarChar(w, PacketSize.ToString()); BVarChar(w, PacketSize.ToString()); });
		Done(0xFD, 0, 0);
	}

	void Batch(byte[] message)
	{
		int start = BitConverter.ToInt32(message, 0);
		Execute(Encoding.Unicode.GetString(message, start, message.Length - start), new List<(string, object?)>(), false);
	}

	void Rpc(byte[] message)
	{
		int p = BitConverter.ToInt32(message, 0);
		int nameLength = BitConverter.ToUInt16(message, p);
		p += 2;
		string procedure = nameLength == 0xFFFF ? BitConverter.ToUInt16(message, p).ToString() : Encoding.Unicode.GetString(message, p, nameLength * 2);
		p += nameLength == 0xFFFF ? 2 : nameLength * 2;
		p += 2;
		var parameters = new List<(string, object?)>();
		while (p < message.Length)
		{
			int length = message[p++];
			string name = Encoding.Unicode.GetString(message, p, length * 2);
			p += length * 2 + 1;
			parameters.Add((name, Value(message, ref p)));
		}
		// Unlike SQL Server, no stored or system procedure runs here except sp_executesql, whether
		// sent by name or by number. Every other call gets error 2812 and no rows.
		if (procedure != "10" && !procedure.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || parameters.Count == 0)
		{
			Error(2812, $"Could not find stored procedure '{procedure}'.");
			Done(0xFE, 0x02, 0);
			return;
		}
		// The second parameter, the declaration list, is dropped, so declared parameter types are
		// never checked as SQL Server would check them.
		Execute((string)parameters[0].Item2!, parameters.Skip(2).ToList(), true);
	}

	/// <summary>Reads one parameter's TYPE_INFO and value: int, varchar and nvarchar are what the mappings send.</summary>
	static object? Value(byte[] m, ref int p)
	{
		byte type = m[p++];
		switch (type)
		{
			case 0x26:
			{
				p++;
				int length = m[p++];
				object? value = length switch
				{
					0 => null,
					4 => (long)BitConverter.ToInt32(m, p),
					_ => BitConverter.ToInt64(m, p),
				};
				p += length;
				return value;
			}
			case 0xA7:
			case 0xE7:
			{
				p += 2 + Collation.Length;
				int length = BitConverter.ToUInt16(m, p);
				p += 2;
				if (length == 0xFFFF)
					return null;
				p += length;
				return (type == 0xE7 ? Encoding.Unicode : VarChar).GetString(m, p - length, length);
			}
			// This exception is thrown outside Execute's catch, so a parameter of any other type
			// closes the whole connection, where SQL Server would take the call.
			default:
				throw new NotSupportedException($"TDS parameter type 0x{type:X2}");
		}
	}

	void Transaction(byte[] message)
	{
		int p = BitConverter.ToInt32(message, 0);
		int request = BitConverter.ToUInt16(message, p);
		var (statement, change) = request switch
		{
			5 => ("BEGIN", 8),
			7 => ("COMMIT", 9),
			8 => ("ROLLBACK", 10),
			_ => throw new NotSupportedException($"TDS transaction request {request}"),
		};
		try
		{
			var command = db.CreateCommand();
			command.CommandText = statement;
			command.ExecuteNonQuery();
		}
		catch (SqliteException e)
		{
			Error(e.SqliteErrorCode, e.Message);
			Done(0xFD, 0x02, 0);
			return;
		}
		bool begin = change == 8;
		if (begin)
			transaction = Interlocked.Increment(ref transactions);
		// The descriptor is the new value of a begin and the old value of a commit or rollback.
		Token(0xE3, w =>
		{
			w.Write((byte)change);
			foreach (bool descriptor in new[] { begin, !begin })
			{
				w.Write((byte)(descriptor ? 8 : 0));
				if (descriptor)
					w.Write(transaction);
			}
		});
		Done(0xFD, 0, 0);
	}

	/// <summary>Runs one statement on SQLite and writes its rows, or its error, as TDS tokens.</summary>
	void Execute(string sql, List<(string Name, object? Value)> parameters, bool rpc)
	{
		byte done = (byte)(rpc ? 0xFF : 0xFD);
		try
		{
			var command = db.CreateCommand();
			var top = Top.Match(sql);
			// Only a parenthesised TOP at the very start of a SELECT is turned into LIMIT. Any
			// other T-SQL syntax reaches SQLite unchanged and fails there if SQLite lacks it.
			command.CommandText = top.Success ? $"{top.Groups[1].Value}{top.Groups[3].Value.TrimEnd().TrimEnd(';')} LIMIT {top.Groups[2].Value}" : sql;
			foreach (var (name, value) in parameters)
				command.Parameters.AddWithValue(name, value ?? DBNull.Value);
			using var reader = command.ExecuteReader();
			bool select = reader.FieldCount > 0;
			long count = select ? Rows(reader) : reader.RecordsAffected;
			// The client takes a count as rows affected only where the statement is not a SELECT (0xC1).
			Done(done, (ushort)(0x10 | (rpc ? 0x01 : 0)), count, (ushort)(select ? 0xC1 : 0));
		}
		catch (Exception e) when (e is SqliteException || e is NotSupportedException)
		{
			// Error numbers are SQLite error codes, or 50000 for unsupported statements, not the
			// numbers SQL Server would report for the same failure.
			Error(e is SqliteException s ? s.SqliteErrorCode : 50000, e.Message);
			Done(done, (ushort)(0x02 | (rpc ? 0x01 : 0)), 0);
		}
		if (rpc)
		{
			output.Write((byte)0x79);
			output.Write(0);
			Done(0xFE, 0, 0);
		}
	}

	/// <summary>COLMETADATA and ROW tokens: integers as int (bigint when a value needs it), reals as float, the rest as nvarchar.</summary>
	int Rows(SqliteDataReader reader)
	{
		int columns = reader.FieldCount;
		var declared = Enumerable.Range(0, columns).Select(i => reader.GetDataTypeName(i).ToUpperInvariant()).ToArray();
		var rows = new List<object?[]>();
		while (reader.Read())
		{
			var row = new object?[columns];
			for (int i = 0; i < columns; i++)
				row[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
			rows.Add(row);
		}
		// Column types come from SQLite's declared type names and the values read, not from the
		// SQL Server column types. Every non-numeric column is reported as nvarchar(8000).
		var kinds = new char[columns];
		for (int i = 0; i < columns; i++)
		{
			var sample = rows.Select(r => r[i]).FirstOrDefault(v => v != null);
			kinds[i] = declared[i].Contains("INT") || sample is long ? 'i'
				: declared[i].Contains("REAL") || declared[i].Contains("FLOA") || declared[i].Contains("DOUB") || sample is double ? 'f'
				: 's';
			if (kinds[i] == 'i' && rows.Any(r => r[i] is long v && (v > int.MaxValue || v < int.MinValue)))
				kinds[i] = 'l';
		}
		output.Write((byte)0x81);
		output.Write((ushort)columns);
		for (int i = 0; i < columns; i++)
		{
			output.Write(0);
			output.Write((ushort)0x0001);
			switch (kinds[i])
			{
				case 'i': output.Write(new byte[] { 0x26, 4 }); break;
				case 'l': output.Write(new byte[] { 0x26, 8 }); break;
				case 'f': output.Write(new byte[] { 0x6D, 8 }); break;
				default: output.Write((byte)0xE7); output.Write((ushort)8000); output.Write(Collation); break;
			}
			BVarChar(output, reader.GetName(i));
		}
		foreach (var row in rows)
		{
			output.Write((byte)0xD1);
			for (int i = 0; i < columns; i++)
			{
				var value = row[i];
				if (kinds[i] == 's')
				{
					var bytes = value == null ? null : Encoding.Unicode.GetBytes(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)!);
					output.Write((ushort)(bytes == null ? 0xFFFF : bytes.Length));
					if (bytes != null)
						output.Write(bytes);
				}
				else if (value == null)
					output.Write((byte)0);
				else if (kinds[i] == 'i')
				{
					output.Write((byte)4);
					output.Write(Convert.ToInt32(value));
				}
				else if (kinds[i] == 'l')
				{
					output.Write((byte)8);
					output.Write(Convert.ToInt64(value));
				}
				else
				{
					output.Write((byte)8);
					output.Write(Convert.ToDouble(value));
				}
			}
		}
		return rows.Count;
	}

	void Error(int number, string text)
	{
		Token(0xAA, w =>
		{
			w.Write(number);
			w.Write((byte)1);
			w.Write((byte)16);
			w.Write((ushort)text.Length);
			w.Write(Encoding.Unicode.GetBytes(text));
			BVarChar(w, "localhost");
			BVarChar(w, "");
			w.Write(1);
		});
	}

	void Done(byte token, ushort status, long count, ushort command = 0)
	{
		output.Write(token);
		output.Write(status);
		output.Write(command);
		output.Write(count);
	}

	void Token(byte token, Action<BinaryWriter> body)
	{
		var buffer = new MemoryStream();
		body(new BinaryWriter(buffer, Encoding.Unicode));
		output.Write(token);
		output.Write((ushort)buffer.Length);
		output.Write(buffer.ToArray());
	}

	static void BVarChar(BinaryWriter w, string text)
	{
		w.Write((byte)text.Length);
		w.Write(Encoding.Unicode.GetBytes(text));
	}

	static byte[] BigEndian(int value) => new[] { (byte)(value >> 8), (byte)value };
}
