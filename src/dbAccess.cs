using System;
using System.Collections;
using Microsoft.Data.Sqlite;

// Access to one SQLite database file: the game's save (GameDB), the global DB and the names DB.
public class dbAccess
{
	private SqliteConnection dbcon;

	public void OpenDB(string p)
	{
		CloseDB();
		SqliteConnectionStringBuilder csb = new SqliteConnectionStringBuilder();
		csb.DataSource = p;
		csb.Pooling = false;
		dbcon = new SqliteConnection(csb.ToString());
		dbcon.Open();
	}

	public void CloseDB()
	{
		if (dbcon != null)
		{
			dbcon.Close();
			dbcon.Dispose();
			dbcon = null;
		}
	}

	// Runs every statement of sqlcommand and returns the rows they give, each an ArrayList of its column values (NULL as "").
	// New SQL binds its values as @p0, @p1, ... taken in order from args.
	public ArrayList BasicQueryReturnArrayList(string sqlcommand, params object[] args)
	{
		ArrayList readArray = new ArrayList();
		using (SqliteCommand dbcmd = dbcon.CreateCommand())
		{
			dbcmd.CommandText = sqlcommand;
			for (int i = 0; i < args.Length; i++)
			{
				dbcmd.Parameters.AddWithValue("@p" + i.ToString(), args[i] ?? DBNull.Value);
			}
			using (SqliteDataReader reader = dbcmd.ExecuteReader())
			{
				do
				{
					while (reader.Read())
					{
						ArrayList lineArray = new ArrayList();
						for (int i = 0; i < reader.FieldCount; i++)
						{
							if (reader.IsDBNull(i))
							{
								lineArray.Add(string.Empty);
							}
							else
							{
								lineArray.Add(reader.GetValue(i));
							}
						}
						readArray.Add(lineArray);
					}
				} while (reader.NextResult());
			}
		}
		return readArray;
	}

	public void BasicQueryNoReturn(string sqlcommand)
	{
		using (SqliteCommand dbcmd = dbcon.CreateCommand())
		{
			dbcmd.CommandText = sqlcommand;
			dbcmd.ExecuteNonQuery();
		}
	}

	public void BeginTransaction()
	{
		BasicQueryNoReturn("BEGIN TRANSACTION;");
	}

	public void CommitTransaction()
	{
		BasicQueryNoReturn("COMMIT;");
	}

	public void CreateTable(string name, string[] col, string[] colType)
	{
		string query = "CREATE TABLE " + name + " (" + col[0] + " " + colType[0];
		for (int i = 1; i < col.Length; i++)
		{
			query += ", " + col[i] + " " + colType[i];
		}
		query += ")";
		BasicQueryNoReturn(query);
	}

	// values are SQL literals, already quoted by the caller.
	public void InsertIntoSpecific(string tableName, IList col, IList values)
	{
		string query = "INSERT INTO " + tableName + " (" + col[0].ToString();
		for (int i = 1; i < col.Count; i++)
		{
			query += ", " + col[i].ToString();
		}
		query += ") VALUES (" + values[0].ToString();
		for (int i = 1; i < values.Count; i++)
		{
			query += ", " + values[i].ToString();
		}
		query += ")";
		BasicQueryNoReturn(query);
	}
}
