// Stand-in for the GeneXus runtime: a data store on a SQLite file (the one place that picks the file and runs the before-connect procedure).
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using GeneXus.Application;
using Mono.Data.Sqlite;

namespace GeneXus.Data.ADO
{
   public class GxConnection : IGxConnection
   {
      public string UserId { get; set; } = "";
      public string UserPassword { get; set; } = "";
      public string Data { get; set; } = "";
      public short ShowPrompt { get; set; }
   }

   public class GxDataStore : IGxDataStore
   {
      // Settings (environment variable first, then appSettings of web.config / app.config):
      //   GX_SQLITE_FILE     the SQLite file, relative to the application folder, unless "Database=" names a file
      //   GX_BEFORE_CONNECT  the before-connect procedure (GeneXus.Programs.<name>), run before the connection opens
      public const string SqliteFileSetting = "GX_SQLITE_FILE";
      public const string BeforeConnectSetting = "GX_BEFORE_CONNECT";

      SqliteConnection db;
      SqliteTransaction tx;
      bool connecting;

      public GxDataStore(string id)
      {
         Id = id;
         Connection = new GxConnection();
         SmartCacheProvider = new GxSmartCacheProvider();
      }

      public string Id { get; set; }
      public IGxConnection Connection { get; set; }
      public GxSmartCacheProvider SmartCacheProvider { get; }

      public static string Setting(string name)
      {
         string v = Environment.GetEnvironmentVariable(name);
         if (string.IsNullOrEmpty(v))
            v = ConfigurationManager.AppSettings[name];
         return v ?? "";
      }

      internal SqliteCommand Command(IGxContext context, string sql)
      {
         if (db == null)
            Open(context);
         return new SqliteCommand(sql, db, tx);
      }

      internal SqliteTransaction Transaction => tx;

      internal void BeginUpdate()
      {
         if (tx == null)
            tx = db.BeginTransaction();
      }

      internal void Commit()
      {
         if (tx != null)
            tx.Commit();
         tx = null;
      }

      internal void Close()
      {
         if (tx != null)
            tx.Rollback();
         tx = null;
         if (db != null)
            db.Dispose();
         db = null;
      }

      void Open(IGxContext context)
      {
         // If the before-connect procedure runs a cursor on this store, Command calls Open again.
         // This throws instead of recursing.
         if (connecting)
            throw new InvalidOperationException("Data store " + Id + " used by its own before-connect procedure");
         connecting = true;
         try
         {
            RunBeforeConnect(context);
         }
         finally
         {
            connecting = false;
         }
         string file = DatabaseName();
         // A Database value with no dot is not treated as a file. For example, "Database=App"
         // falls back to GX_SQLITE_FILE, while "Database=app.db" is used as is, relative to the
         // application folder.
         if (file.IndexOf('.') < 0)
            file = Setting(SqliteFileSetting);
         if (file.Trim().Length == 0)
            throw new InvalidOperationException("No SQLite file for data store " + Id + ": set " + SqliteFileSetting);
         file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file.Trim());
         db = new SqliteConnection("Data Source=" + file + ";Version=3;FailIfMissing=True;Default Timeout=30");
         db.Open();
      }

      // "Database=..." of Connection.Data, as the before-connect procedure leaves it.
      string DatabaseName()
      {
         foreach (string part in (Connection.Data ?? "").Split(';'))
         {
            int eq = part.IndexOf('=');
            if (eq > 0 && part.Substring(0, eq).Trim().Equals("Database", StringComparison.OrdinalIgnoreCase))
               return part.Substring(eq + 1).Trim();
         }
         return "";
      }

      void RunBeforeConnect(IGxContext context)
      {
         string name = Setting(BeforeConnectSetting).Trim();
         if (name.Length == 0)
            return;
         if (name.IndexOf('.') < 0)
            name = "GeneXus.Programs." + name;
         Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name, false, true)).FirstOrDefault(t => t != null);
         if (type == null)
            throw new InvalidOperationException("Before-connect procedure " + name + " not found");
         object proc = Activator.CreateInstance(type, new object[] { context });
         object[] args = { this };
         try
         {
            // The procedure must have an execute method that takes a GxDataStore by reference. Its
            // own exception is rethrown in place of the reflection wrapper.
            type.GetMethod("execute", new[] { typeof(GxDataStore).MakeByRefType() }).Invoke(proc, args);
         }
         catch (TargetInvocationException e)
         {
            ExceptionDispatchInfo.Capture(e.InnerException).Throw();
         }
      }
   }
}
