using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Data.Sqlite;

/// <summary>
/// Reads the config tables. The bytes written to DBStream are taken as a SQLite database as they
/// are: no decryption is written here. On the first read they are saved to a file under the
/// persistent path and opened read-only; CloseDB closes and removes it.
/// </summary>
public class DBDataUtil
{
    private static DBDataUtil instance = null;

    public static DBDataUtil getInstance()
    {
        if (instance == null)
        {
            instance = new DBDataUtil();
        }
        return instance;
    }

    public Stream DBStream = new MemoryStream();

    private string dbName;
    private string dbFilePath;
    private SqliteConnection connection;

    public void setPerSistentPath(string path)
    {
        dbName = path;
    }

    /// <summary>
    /// Sets the public fields of rowType whose names match a column. A null tableName reads the
    /// table named as the row class.
    /// </summary>
    public List<T> GetAllDataFromDB<T>(Type rowType, string tableName)
    {
        List<T> result = new List<T>();
        SqliteDataReader reader = OpenTable(tableName ?? rowType.Name);
        if (reader == null)
        {
            return result;
        }
        using (reader)
        {
            while (reader.Read())
            {
                object row = Activator.CreateInstance(rowType);
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    FieldInfo field = rowType.GetField(reader.GetName(i), BindingFlags.Public | BindingFlags.Instance);
                    if (field != null && !reader.IsDBNull(i))
                    {
                        field.SetValue(row, Convert.ChangeType(reader.GetValue(i), field.FieldType));
                    }
                }
                result.Add((T)row);
            }
        }
        return result;
    }

    /// <summary>
    /// Each row is a new prototype.GetDataType() filled by its SetValue. A null tableName reads the
    /// table named as the row class.
    /// </summary>
    public List<T> GetAllDataFromDB2<T>(GameData prototype, string tableName) where T : GameData
    {
        List<T> result = new List<T>();
        SqliteDataReader reader = OpenTable(tableName ?? typeof(T).Name);
        if (reader == null)
        {
            return result;
        }
        SQLiteQuery qr = new SQLiteQuery(reader);
        while (qr.Step())
        {
            GameData row = prototype.GetDataType();
            row.SetValue(qr);
            result.Add((T)row);
        }
        qr.Release();
        return result;
    }

    /// <summary>
    /// Closes the database and drops its bytes; the next read opens whatever DBStream holds then.
    /// </summary>
    public void CloseDB()
    {
        if (connection != null)
        {
            connection.Dispose();
            connection = null;
            File.Delete(dbFilePath);
        }
        DBStream = new MemoryStream();
    }

    /// <summary>
    /// Null (logged) when the table does not exist.
    /// </summary>
    private SqliteDataReader OpenTable(string tableName)
    {
        Open();
        SqliteCommand check = connection.CreateCommand();
        check.CommandText = "SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = $name";
        check.Parameters.AddWithValue("$name", tableName);
        if (Convert.ToInt64(check.ExecuteScalar()) == 0)
        {
            GLogger.LogError("DBDataUtil: no table " + tableName);
            return null;
        }
        SqliteCommand cmd = connection.CreateCommand();
        cmd.CommandText = "SELECT * FROM \"" + tableName.Replace("\"", "\"\"") + "\"";
        return cmd.ExecuteReader();
    }

    private void Open()
    {
        if (connection != null)
        {
            return;
        }
        dbFilePath = Application.persistentDataPath + "/" + dbName + "_temp.sqlite";
        File.WriteAllBytes(dbFilePath, ((MemoryStream)DBStream).ToArray());
        SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
        builder.DataSource = dbFilePath;
        builder.Mode = SqliteOpenMode.ReadOnly;
        builder.Pooling = false;
        connection = new SqliteConnection(builder.ToString());
        connection.Open();
    }
}
