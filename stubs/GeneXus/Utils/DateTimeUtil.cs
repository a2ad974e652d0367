// Stand-in for the GeneXus runtime: date functions; DateTime.MinValue is GeneXus's empty date.
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;

namespace GeneXus.Utils
{
   public class DateTimeUtil
   {
      static readonly DateTime nullDate = DateTime.MinValue;

      public static DateTime ResetTime(DateTime dt)
      {
         return dt.Date;
      }

      public static int Year(DateTime dt)
      {
         return dt == nullDate ? 0 : dt.Year;
      }

      public static int Month(DateTime dt)
      {
         return dt == nullDate ? 0 : dt.Month;
      }

      public static int Day(DateTime dt)
      {
         return dt == nullDate ? 0 : dt.Day;
      }

      public static DateTime DAdd(DateTime dt, int days)
      {
         return dt == nullDate ? nullDate : dt.AddDays(days);
      }

      public static DateTime DateEndOfMonth(DateTime dt)
      {
         if (dt == nullDate)
            return nullDate;
         return new DateTime(dt.Year, dt.Month, DateTime.DaysInMonth(dt.Year, dt.Month));
      }

      // Dates in URL parameters: yyyyMMdd, "" for the empty date (LocalUtil.ParseDateParm reads it back).
      public static string FormatDateParm(DateTime dt)
      {
         return dt == nullDate ? "" : dt.ToString("yyyyMMdd");
      }

      // The database server is this machine: its clock.
      public static DateTime ServerDate(IGxContext context, IDataStoreProvider dataStore)
      {
         return DateTime.Today;
      }

      public static string ServerTime(IGxContext context, IDataStoreProvider dataStore)
      {
         return DateTime.Now.ToString("HH:mm:ss");
      }
   }
}
