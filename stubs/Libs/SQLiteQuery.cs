// Stands in for SQLiteQuery of the SQLiteKit Unity asset: steps the rows of a Microsoft.Data.Sqlite reader and reads columns by name.
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;

public class SQLiteQuery
{
    private SqliteDataReader reader;
    private Dictionary<string, int> fields = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

    public SQLiteQuery(SqliteDataReader reader)
    {
        this.reader = reader;
        for (int i = 0; i < reader.FieldCount; i++)
        {
            fields[reader.GetName(i)] = i;
        }
    }

    /// <summary>
    /// Moves to the next row; false when there is none.
    /// </summary>
    public bool Step()
    {
        return reader.Read();
    }

    public void Release()
    {
        reader.Dispose();
    }

    public bool HasField(string field)
    {
        return fields.ContainsKey(field);
    }

    // A NULL cell reads as 0 or null.
    public int GetInteger(string field)
    {
        int i = fields[field];
        return reader.IsDBNull(i) ? 0 : reader.GetInt32(i);
    }

    public double GetDouble(string field)
    {
        int i = fields[field];
        return reader.IsDBNull(i) ? 0 : reader.GetDouble(i);
    }

    public string GetString(string field)
    {
        int i = fields[field];
        return reader.IsDBNull(i) ? null : reader.GetString(i);
    }
}
