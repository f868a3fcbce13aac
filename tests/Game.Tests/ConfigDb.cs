using System.IO;
using Microsoft.Data.Sqlite;
using UnityEngine;

// Test config databases. Make(sql...) runs the SQL on a new SQLite file and returns its bytes with
// the leading byte the game skips (a cardgame_temp.dx); Write(documentsDir, sql...) saves that as
// documentsDir/cardgame_temp.dx; Load(sql...) writes it to the documents folder and loads it as the
// game does (SQLiteDataInit.InitSQLiteData, made on a "ConfigDb" object with LocalResourceManager if
// the scene has none, then frames until initDbData has finished) and returns SQLiteDataManager.
public static class ConfigDb
{
	public static byte[] Make(params string[] sql)
	{
		string file = Path.GetTempFileName();
		using (SqliteConnection c = new SqliteConnection("Data Source=" + file + ";Pooling=False"))
		{
			c.Open();
			foreach (string s in sql)
			{
				SqliteCommand cmd = c.CreateCommand();
				cmd.CommandText = s;
				cmd.ExecuteNonQuery();
			}
		}
		byte[] db = File.ReadAllBytes(file);
		File.Delete(file);
		byte[] dx = new byte[db.Length + 1];
		db.CopyTo(dx, 1);
		return dx;
	}

	public static void Write(string documentsDir, params string[] sql)
	{
		File.WriteAllBytes(Path.Combine(documentsDir, SQLiteDataInit.DBEncodeFileName), Make(sql));
	}

	public static SQLiteDataManager Load(params string[] sql)
	{
		Write(GameUtils.GetDocumentsPath(), sql);
		if (SQLiteDataInit.GetInstance() == null)
		{
			GameObject go = new GameObject("ConfigDb");
			if (LocalResourceManager.GetInstance() == null) go.AddComponent<LocalResourceManager>();
			go.AddComponent<SQLiteDataInit>();
		}
		SQLiteDataManager manager = SQLiteDataManager.GetInstance();
		bool done = false;
		DownLoadMananger.DownFinish previous = manager.finishCallback;
		manager.finishCallback = () => { done = true; if (previous != null) previous(); };
		SQLiteDataInit.GetInstance().InitSQLiteData();
		if (!Engine.RunUntil(() => done, 200)) throw new System.TimeoutException("config database not loaded");
		manager.finishCallback = previous;
		return manager;
	}
}
