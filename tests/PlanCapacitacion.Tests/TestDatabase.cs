/*
 * Builds a throwaway SQLite file per instance. The constructor runs db/schema.sql and then the
 * given statements, and points the data stores at the file through process environment variables.
 * Dispose clears those variables before deleting the file. Execute and Rows each open and close
 * their own connection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GeneXus.Data.ADO;
using Mono.Data.Sqlite;

namespace PlanCapacitacion.Tests
{
	// A fresh SQLite file made from db/schema.sql plus the test's own rows; the data stores find it through the
	// GX_SQLITE_FILE setting (no before-connect procedure unless the test names one).
	public sealed class TestDatabase : IDisposable
	{
		public string FileName { get; }

		public TestDatabase(params string[] rows)
		{
			// The GUID keeps separate instances from sharing a file.
			FileName = Path.Combine(Path.GetTempPath(), "plancap-" + Guid.NewGuid().ToString("N") + ".db");
			Execute(File.ReadAllText(RepoFile("db/schema.sql")));
			foreach (string sql in rows)
				Execute(sql);
			// Set only after the data is loaded. The variables are process-wide, so the most
			// recently created instance is the one the data stores use.
			Environment.SetEnvironmentVariable(GxDataStore.SqliteFileSetting, FileName);
			Environment.SetEnvironmentVariable(GxDataStore.BeforeConnectSetting, null);
		}

		public static string RepoFile(string relative)
		{
			// Walks up from the output directory until the relative path exists, so the nearest
			// match wins; it throws when no directory up to the root has the file.
			for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
			{
				string path = Path.Combine(dir.FullName, relative);
				if (File.Exists(path))
					return path;
			}
			throw new FileNotFoundException(relative);
		}

		public void Execute(string sql)
		{
			// Each call opens a new connection, which is closed before the method returns.
			using (var db = new SqliteConnection("Data Source=" + FileName + ";Version=3"))
			{
				db.Open();
				using (var cmd = new SqliteCommand(sql, db))
					cmd.ExecuteNonQuery();
			}
		}

		public List<object[]> Rows(string sql)
		{
			var rows = new List<object[]>();
			using (var db = new SqliteConnection("Data Source=" + FileName + ";Version=3"))
			{
				db.Open();
				using (var cmd = new SqliteCommand(sql, db))
				using (var r = cmd.ExecuteReader())
					while (r.Read())
					{
						var row = new object[r.FieldCount];
						// GetValues fills the array in column order.
						r.GetValues(row);
						rows.Add(row);
					}
			}
			return rows;
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable(GxDataStore.SqliteFileSetting, null);
			Environment.SetEnvironmentVariable(GxDataStore.BeforeConnectSetting, null);
			File.Delete(FileName);
		}
	}
}
