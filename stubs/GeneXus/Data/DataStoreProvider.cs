// Stand-in for the GeneXus runtime: the data-store provider that runs a helper's cursors on SQLite.
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier.ADO;
using Mono.Data.Sqlite;

namespace GeneXus.Data.NTier
{
   public interface IDataStoreProvider
   {
      void execute(int cursor);
      void execute(int cursor, Object[] parms);
      int getStatus(int cursor);
      void readNext(int cursor);
      void close(int cursor);
      void dynParam(int cursor, Object[] parms);
   }

   public interface ICursor
   {
   }

   public interface IFieldGetter
   {
      string getString(int id, int size);
      bool wasNull(int id);
      long getLong(int id);
      int getInt(int id);
      short getShort(int id);
      decimal getDecimal(int id);
      DateTime getGXDate(int id);
      DateTime getGXDateTime(int id);
      bool getBool(int id);
   }

   public interface IFieldSetter
   {
      // parms in ParDef order; a Nullable ParDef takes two entries: the null flag, then the value.
      void SetParameters(Object[] parms);
   }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors();
      void getResults(int cursor, IFieldGetter rslt, Object[] buf);
      void setParameters(int cursor, IFieldSetter stmt, Object[] parms);
      Object[] getDynamicStatement(int cursor, IGxContext context, Object[] dynConstraints);
   }

   public class DataStoreHelperBase
   {
      public virtual Object[] getDynamicStatement(int cursor, IGxContext context, Object[] dynConstraints)
      {
         return null;
      }

      public void setParameters(int cursor, IFieldSetter stmt, Object[] parms)
      {
         stmt.SetParameters(parms);
      }

      protected void AddWhere(StringBuilder currentWhere, string condition)
      {
         currentWhere.Append(currentWhere.Length == 0 ? " WHERE " : " and ");
         currentWhere.Append(condition);
      }
   }

   public class ParDef
   {
      /// <summary>
      /// The size argument is dropped. Nothing here cuts or pads a value to a declared size:
      /// FieldSetter only trims trailing blanks from Char and NVarChar values.
      /// </summary>
      public ParDef(string name, GXType type, int size, int scale)
      {
         Name = name;
         Type = type;
         Scale = scale;
      }

      public string Name { get; }
      public GXType Type { get; }
      public int Scale { get; }
      public bool Nullable { get; set; }
   }

   public static class DataStoreUtil
   {
      /// <summary>
      /// Only the store named "Default" is requested, and DataStoreProvider runs every cursor on
      /// that same store.
      /// </summary>
      public static void LoadDataStores(IGxContext context)
      {
         context.GetDataStore("Default");
      }
   }

   public class DataStoreProvider : IDataStoreProvider
   {
      readonly IGxContext context;
      readonly IDataStoreHelper helper;
      readonly Object[][] buffers;
      readonly ICursor[] cursors;
      readonly Object[][] dynamic;

      public DataStoreProvider(IGxContext context, IDataStoreHelper helper, Object[][] resultBuffers)
      {
         this.context = context;
         this.helper = helper;
         buffers = resultBuffers;
         cursors = helper.getCursors();
         dynamic = new Object[cursors.Length][];
      }

      public void execute(int cursor)
      {
         execute(cursor, new Object[0]);
      }

      /// <summary>
      /// Unlike the GeneXus runtime, which sends the generated statement to the data store's
      /// configured database, this runs every statement on the SQLite "Default" store, after
      /// converting it with SqlText.ToSqlite. A statement set by dynParam replaces the cursor's
      /// own, and its optional second element marks the parameters to leave out.
      /// </summary>
      public void execute(int cursor, Object[] parms)
      {
         Cursor c = (Cursor)cursors[cursor];
         string sql = c.Def.Stmt;
         short[] skip = null;
         if (dynamic[cursor] != null)
         {
            sql = (string)dynamic[cursor][0];
            skip = dynamic[cursor].Length > 1 ? dynamic[cursor][1] as short[] : null;
         }
         GxDataStore ds = (GxDataStore)context.GetDataStore("Default");
         using (SqliteCommand cmd = ds.Command(context, SqlText.ToSqlite(sql)))
         {
            helper.setParameters(cursor, new FieldSetter(cmd, c.Def.ParDefs, skip), parms ?? new Object[0]);
            c.Execute(ds, cmd);
         }
         Fetch(cursor, c);
      }

      public int getStatus(int cursor)
      {
         return ((Cursor)cursors[cursor]).Status;
      }

      public void readNext(int cursor)
      {
         Cursor c = (Cursor)cursors[cursor];
         c.Position++;
         Fetch(cursor, c);
      }

      /// <summary>
      /// Closing only drops the buffered rows. The command and reader were already disposed inside
      /// execute.
      /// </summary>
      public void close(int cursor)
      {
         ((Cursor)cursors[cursor]).Rows = null;
      }

      /// <summary>
      /// parms[0] must be the array of dynamic constraints. When the helper returns null, as
      /// DataStoreHelperBase does, execute falls back to the cursor's own statement.
      /// </summary>
      public void dynParam(int cursor, Object[] parms)
      {
         dynamic[cursor] = helper.getDynamicStatement(cursor, context, (Object[])parms[0]);
      }

      void Fetch(int cursor, Cursor c)
      {
         if (c.Rows == null)
            return;
         if (c.Position >= c.Rows.Count)
         {
            c.Status = 101;
            return;
         }
         c.Status = 0;
         helper.getResults(cursor, new FieldGetter(c.Rows[c.Position]), buffers[cursor]);
      }
   }

   // The one place that turns the generator's SQL Server text into SQLite text.
   public static class SqlText
   {
      static readonly Regex Hint = new Regex(@"\s+WITH\s*\(\s*(NOLOCK|UPDLOCK)\s*\)", RegexOptions.IgnoreCase);
      static readonly Regex Top = new Regex(@"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
      static readonly Regex Year = new Regex(@"\bYEAR\(([^()]+)\)", RegexOptions.IgnoreCase);

      public static string ToSqlite(string sql)
      {
         sql = Hint.Replace(sql, "");
         sql = Year.Replace(sql, "CAST(substr($1, 1, 4) AS INTEGER)");
         // Example: "SELECT TOP 1 [A] FROM [T] WITH (NOLOCK) WHERE x" loses its hint and becomes
         // "SELECT [A] FROM [T] WHERE x LIMIT 1".
         Match top = Top.Match(sql);
         if (top.Success)
            sql = "SELECT " + sql.Substring(top.Length).TrimEnd() + " LIMIT " + top.Groups[1].Value;
         return sql;
      }

      // Dates are stored as ISO text; the GeneXus empty date is stored as SQL Server's 1753-01-01.
      public static string DateText(DateTime d, bool dateOnly)
      {
         if (d == DateTime.MinValue)
            d = new DateTime(1753, 1, 1);
         return (dateOnly ? d.Date : d).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
      }

      public static DateTime ParseDate(object v)
      {
         DateTime d = v is DateTime dt ? dt : DateTime.Parse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
         return d.Year <= 1753 && d.Month == 1 && d.Day == 1 ? DateTime.MinValue : d;
      }
   }

   class FieldSetter : IFieldSetter
   {
      readonly SqliteCommand cmd;
      readonly Object[] pardefs;
      readonly short[] skip;

      internal FieldSetter(SqliteCommand cmd, Object[] pardefs, short[] skip)
      {
         this.cmd = cmd;
         this.pardefs = pardefs;
         this.skip = skip;
      }

      public void SetParameters(Object[] parms)
      {
         int k = 0;
         for (int i = 0; i < pardefs.Length && k < parms.Length; i++)
         {
            ParDef p = (ParDef)pardefs[i];
            bool isNull = p.Nullable && (bool)parms[k++];
            object v = parms[k++];
            if (skip != null && i < skip.Length && skip[i] == 1)
               continue;
            cmd.Parameters.Add(new SqliteParameter(p.Name, isNull ? DBNull.Value : Value(p, v)));
         }
      }

      static object Value(ParDef p, object v)
      {
         switch (p.Type)
         {
            case GXType.Char:
            case GXType.NVarChar:
               return (Convert.ToString(v) ?? "").TrimEnd();
            case GXType.Date:
               return SqlText.DateText((DateTime)v, true);
            case GXType.Decimal:
               if (p.Scale == 0)
                  return Convert.ToInt64(v);
               return Convert.ToDouble(v);
            default:
               return Convert.ToInt64(v);
         }
      }
   }

   class FieldGetter : IFieldGetter
   {
      readonly object[] row;

      internal FieldGetter(object[] row)
      {
         this.row = row;
      }

      object At(int id)
      {
         return row[id - 1];
      }

      public bool wasNull(int id)
      {
         return At(id) is DBNull;
      }

      public string getString(int id, int size)
      {
         return wasNull(id) ? "" : Convert.ToString(At(id), CultureInfo.InvariantCulture);
      }

      public long getLong(int id)
      {
         return wasNull(id) ? 0 : Convert.ToInt64(At(id), CultureInfo.InvariantCulture);
      }

      public int getInt(int id)
      {
         return (int)getLong(id);
      }

      public short getShort(int id)
      {
         return (short)getLong(id);
      }

      public decimal getDecimal(int id)
      {
         return wasNull(id) ? 0 : Convert.ToDecimal(At(id), CultureInfo.InvariantCulture);
      }

      public DateTime getGXDate(int id)
      {
         return getGXDateTime(id).Date;
      }

      public DateTime getGXDateTime(int id)
      {
         return wasNull(id) || getString(id, 0).Trim().Length == 0 ? DateTime.MinValue : SqlText.ParseDate(At(id));
      }

      public bool getBool(int id)
      {
         return getLong(id) != 0;
      }
   }
}
