/*
 * Checks the config database path: an LZMA-packed file is unpacked to the encoded database, loaded
 * over several frames, then deleted with its update list entry renamed, after which
 * SQLiteDataManager's lookups read the rows back. Lzma builds the packed file the way the loader
 * reads it. A second test loads a database through ConfigDb.Load alone and checks that columns
 * missing from a table come back as defaults.
 */
using System;
using System.IO;
using SharpCompress.Compressors.LZMA;
using UnityEngine;
using Xunit;

public class DatabaseTests : GameTest
{
	/// <summary>
	/// Cards and monsters both carry mark and quality, and the constants rows use type 1 for an
	/// integer value and type 2 for a string.
	/// </summary>
	static readonly string[] Tables =
	{
		"CREATE TABLE cardTemplate (symbol INTEGER, mark INTEGER, quality INTEGER, name TEXT, baseHitRate REAL)",
		"INSERT INTO cardTemplate VALUES (101, 3, 1, 'A', 0.5), (102, 3, 2, 'B', 0.75)",
		"CREATE TABLE monster (symbol INTEGER, mark INTEGER, quality INTEGER, name TEXT)",
		"INSERT INTO monster VALUES (901, 5, 1, 'M')",
		"CREATE TABLE propsTemplate (symbol INTEGER, name TEXT, description TEXT, quality INTEGER, attrKey TEXT)",
		"INSERT INTO propsTemplate VALUES (501, 'P', 'd', 4, '1|3')",
		"CREATE TABLE constants (ID INTEGER, fieldValue TEXT, fileldValueType INTEGER)",
		"INSERT INTO constants VALUES (7, '42', 1), (8, 'x', 2)",
	};

	// LZMA file: 5 property bytes, 8-byte little-endian length, data.
	static byte[] Lzma(byte[] data)
	{
		MemoryStream packed = new MemoryStream();
		byte[] properties;
		// The encoder uses a dictionary of 1 << 16 = 65536 bytes, and its properties are read
		// before the stream is disposed.
		using (LzmaStream lzma = new LzmaStream(new LzmaEncoderProperties(false, 1 << 16), false, packed))
		{
			lzma.Write(data, 0, data.Length);
			properties = lzma.Properties;
		}
		MemoryStream file = new MemoryStream();
		// Only the first five property bytes go into the header.
		file.Write(properties, 0, 5);
		// The length is cast to long so GetBytes yields the eight header bytes.
		file.Write(BitConverter.GetBytes((long)data.Length), 0, 8);
		// packed is read only after the using block, once the compressed data is complete.
		file.Write(packed.ToArray());
		return file.ToArray();
	}

	[Fact]
	public void ZipIsUnpackedLoadedAndDeleted()
	{
		byte[] dx = ConfigDb.Make(Tables);
		string docs = GameUtils.GetDocumentsPath();
		string zip = Path.Combine(docs, SQLiteDataInit.DBCompressFileName);
		string list = Path.Combine(docs, ResourceUpdate.UPDATE_RES_LIST);
		File.WriteAllBytes(zip, Lzma(dx));
		// The update list names the zip, and the test checks that the loader rewrites this entry.
		File.WriteAllText(list, "a.unity3d\ncardgame_temp.zip\n");
		GameObject go = new GameObject("SQLiteDataInit");
		LocalResourceManager res = go.AddComponent<LocalResourceManager>();
		go.AddComponent<SQLiteDataInit>();

		// As LocalResourceManager: the listed zip's bytes kept by DownLoadOneFinish, then LoadFinish.
		res.dbCompressBytes = File.ReadAllBytes(zip);
		bool done = false;
		SQLiteDataManager db = SQLiteDataManager.GetInstance();
		db.finishCallback = () => done = true;
		SQLiteDataInit.GetInstance().InitSQLiteData();
		// The decoded database is on disk as soon as InitSQLiteData returns, before any frame
		// runs.
		Assert.Equal(dx, File.ReadAllBytes(Path.Combine(docs, SQLiteDataInit.DBEncodeFileName)));

		// One table a frame.
		Engine.RunFrames(10);
		// Ten frames are not enough to finish the load, so finishCallback must not have run yet.
		Assert.False(done);
		Assert.True(Engine.RunUntil(() => done, 100));
		Assert.False(File.Exists(zip));
		// Only the zip entry changes to .dx; the other line is kept as it was.
		Assert.Equal("a.unity3d\ncardgame_temp.dx\n", File.ReadAllText(list));

		Assert.Equal("B", db.GetCardByMarkAndQuality(3, 2).name);
		Assert.Equal(0.75, db.GetCardByMarkAndQuality(3, 2).baseHitRate);
		// Mark 5 with quality 1 exists only in the monster table, so this lookup covers monsters
		// as well as cards.
		Assert.Equal("M", db.GetCardByMarkAndQuality(5, 1).name);
		// No row has mark 3 with quality 3, so the lookup returns null.
		Assert.Null(db.GetCardByMarkAndQuality(3, 3));
		Prop prop = db.GetPropBySymbol(501);
		Assert.Equal("d", prop.description);
		// The text '1|3' is split on the bar into the integers 1 and 3.
		Assert.Equal(new[] { 1, 3 }, prop.attrKey);
		Assert.Equal(42, db.GetConstInt(7));
		// Row 8 holds 'x' with type 2, so the integer read gives -1 while the string read below
		// gives "x".
		Assert.Equal(-1, db.GetConstInt(8));
		Assert.Equal("x", db.GetConstStr(8, ConstType.StringType));
	}

	[Fact]
	public void DxLoadsAloneAndMissingColumnsGiveDefaults()
	{
		SQLiteDataManager db = ConfigDb.Load(
			"CREATE TABLE propsTemplate (symbol INTEGER, name TEXT)",
			"INSERT INTO propsTemplate VALUES (501, 'P')",
			"CREATE TABLE costRule (times INTEGER, notFightTimePrice INTEGER)",
			"INSERT INTO costRule VALUES (1, 50)");

		Prop prop = db.GetPropBySymbol(501);
		Assert.Equal("P", prop.name);
		// The table has no quality or description column, so quality reads as 0 and description as
		// null.
		Assert.Equal(0, prop.quality);
		Assert.Null(prop.description);
		// The cost rule is found by its times value of 1.
		Assert.Equal(50, db.GetCostRuleDataByTimes(1).notFightTimePrice);
	}
}
