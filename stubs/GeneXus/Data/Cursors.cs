// Stand-in for the GeneXus runtime: cursor definitions and the cursors that run them.
using System;
using System.Collections.Generic;
using GeneXus.Data.ADO;
using Mono.Data.Sqlite;

namespace GeneXus.Data.NTier.ADO
{
   public class CursorDef
   {
      /// <summary>
      /// Only stmt and parmdef are kept. The name, current, hold, fetchSize, cacheFreq, isForFirst
      /// and isCursorBlock arguments are ignored, so nothing here holds, limits, caches or fetches
      /// a cursor in blocks.
      /// </summary>
      public CursorDef(string name, string stmt, bool current, GxErrorMask nmask, bool hold, IDataStoreHelper parent, Object[] parmdef, int fetchSize, int cacheFreq, bool isForFirst, bool isCursorBlock)
         : this(name, stmt, nmask, parmdef)
      {
      }

      public CursorDef(string name, string stmt, GxErrorMask nmask, Object[] parmdef)
      {
         Stmt = stmt;
         ParDefs = parmdef ?? new Object[0];
      }

      public string Stmt { get; }
      public Object[] ParDefs { get; }
   }

   public abstract class Cursor : ICursor
   {
      protected Cursor(CursorDef def)
      {
         Def = def;
      }

      internal CursorDef Def { get; }
      internal int Status { get; set; }
      internal List<object[]> Rows { get; set; }
      internal int Position { get; set; }

      internal abstract void Execute(GxDataStore ds, SqliteCommand cmd);
   }

   // A SELECT: all rows are read at once, so the connection stays free for other statements.
   public class ForEachCursor : Cursor
   {
      public ForEachCursor(CursorDef def) : base(def)
      {
      }

      internal override void Execute(GxDataStore ds, SqliteCommand cmd)
      {
         Rows = new List<object[]>();
         Position = 0;
         using (SqliteDataReader r = cmd.ExecuteReader())
         {
            while (r.Read())
            {
               object[] row = new object[r.FieldCount];
               r.GetValues(row);
               Rows.Add(row);
            }
         }
      }
   }

   // INSERT / UPDATE / DELETE inside the data store's transaction; status 1 = duplicate key.
   public class UpdateCursor : Cursor
   {
      public UpdateCursor(CursorDef def) : base(def)
      {
      }

      internal override void Execute(GxDataStore ds, SqliteCommand cmd)
      {
         // Rows is set to null so that the later Fetch leaves the result buffers alone. Only
         // constraint errors become status 1; any other SqliteException reaches the caller.
         Rows = null;
         ds.BeginUpdate();
         cmd.Transaction = ds.Transaction;
         try
         {
            cmd.ExecuteNonQuery();
            Status = 0;
         }
         catch (SqliteException e) when (e.ErrorCode == SQLiteErrorCode.Constraint)
         {
            Status = 1;
         }
      }
   }
}
