/*
 * Exercises the procedures that work without a database, each called directly through its execute
 * on a GxContext. Values go in and come back through ref or out parameters, so each test declares
 * locals, calls execute and asserts on what came back. Each test that sets a session key blanks it
 * again in a finally block, and the gente.ini test restores or removes the file it writes into the
 * application folder.
 */
using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Programs;
using Xunit;

namespace PlanCapacitacion.Tests
{
   // The procedures that compute without the database, each through its own execute.
   public class CoreProceduresTests
   {
      /// <summary>
      /// xUnit builds a new class instance for each test, so each test gets its own GxContext;
      /// session values still reach other contexts, as the datos_conexion test shows, hence the
      /// resets.
      /// </summary>
      readonly IGxContext context = new GxContext();

      /// <summary>
      /// Copies the arguments into locals because execute takes all four by ref and writes its
      /// answer into the last one.
      /// </summary>
      decimal Predond(decimal importe, decimal bas, short redondeo)
      {
         decimal result = 0;
         new predond(context).execute(ref importe, ref bas, ref redondeo, ref result);
         return result;
      }

      [Fact]
      public void PredondRoundsToMultiplesOfTheBase()
      {
         Assert.Equal(12.00m, Predond(12.2m, 0.5m, 5));   // 24.4 halves: to nearest
         Assert.Equal(12.50m, Predond(12.3m, 0.5m, 5));   // 24.6 halves
         // With mode 9 the 24.4 halves go up to 25, giving 12.50, while 12.0 is exactly 24 halves
         // and stays as it is.
         Assert.Equal(12.50m, Predond(12.2m, 0.5m, 9));   // any fraction goes up
         Assert.Equal(12.00m, Predond(12.0m, 0.5m, 9));
         Assert.Equal(-13m, Predond(-12.3m, 1m, 9));      // away from zero for negatives
         Assert.Equal(12.00m, Predond(12.4m, 0.5m, 0));   // other modes truncate
         Assert.Equal(7.77m, Predond(7.77m, 0m, 5));      // base 0: unchanged
      }

      [Fact]
      public void PmestrabajadosSplitsAPeriodIntoMonthsAndDays()
      {
         // Both ends count and whole months come first: from the 15th, the 17 days to the end of
         // that month plus the two full months after it give 2 months 17 days, and the 5th to the
         // 10th gives 6 days.
         short meses, dias;
         new pmestrabajados(context).execute(new DateTime(2024, 1, 15), new DateTime(2024, 3, 31), out meses, out dias);
         Assert.Equal((short)2, meses);
         Assert.Equal((short)17, dias);
         new pmestrabajados(context).execute(new DateTime(2024, 2, 1), new DateTime(2024, 2, 29), out meses, out dias);
         Assert.Equal((short)1, meses);
         Assert.Equal((short)0, dias);
         new pmestrabajados(context).execute(new DateTime(2024, 2, 5), new DateTime(2024, 2, 10), out meses, out dias);
         Assert.Equal((short)0, meses);
         Assert.Equal((short)6, dias);
         // across the new year, and from a month to the same month of the next year
         new pmestrabajados(context).execute(new DateTime(2024, 11, 15), new DateTime(2025, 2, 28), out meses, out dias);
         Assert.Equal((short)3, meses);
         Assert.Equal((short)16, dias);
         // Months keep counting past twelve: March through March of the next year gives 13.
         new pmestrabajados(context).execute(new DateTime(2024, 3, 1), new DateTime(2025, 3, 31), out meses, out dias);
         Assert.Equal((short)13, meses);
         Assert.Equal((short)0, dias);
      }

      [Fact]
      public void PdiastanualProratesTheYearlyDaysUpToHundredths()
      {
         decimal result;
         new pdiastanual(context).execute(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), 20, out result);
         Assert.Equal(20m, result);
         // 2 months and 17 days of 24 days a year: 4 + 1.1333 = 5.1333, rounded up to 5.14
         new pdiastanual(context).execute(new DateTime(2024, 1, 15), new DateTime(2024, 3, 31), 24, out result);
         Assert.Equal(5.14m, result);
         // An end before the start yields 0 rather than a negative share.
         new pdiastanual(context).execute(new DateTime(2024, 3, 31), new DateTime(2024, 1, 15), 24, out result);
         Assert.Equal(0m, result);
         // 4 months across the new year, 13 months from March to March of the next year
         new pdiastanual(context).execute(new DateTime(2024, 11, 1), new DateTime(2025, 2, 28), 12, out result);
         Assert.Equal(4m, result);
         // The share is not capped at one year: 13 months at 12 days a year give 13.
         new pdiastanual(context).execute(new DateTime(2024, 3, 1), new DateTime(2025, 3, 31), 12, out result);
         Assert.Equal(13m, result);
      }

      [Fact]
      public void PcantdecimalCountsTheFractionInUnitsOfTheFraction()
      {
         // cant goes by ref but the first call leaves it unchanged, so the second call still
         // starts from 2.3; with a zero fraction the amount comes back as it is.
         decimal cant = 2.3m, fracc = 0.6m, result = 0;
         new pcantdecimal(context).execute(ref cant, ref fracc, ref result);
         Assert.Equal(2.5m, result);
         fracc = 0;
         new pcantdecimal(context).execute(ref cant, ref fracc, ref result);
         Assert.Equal(2.3m, result);
      }

      [Fact]
      public void IdunicoGives32HexDigitsEachTime()
      {
         string a, b;
         new idunico(context).execute(out a);
         new idunico(context).execute(out b);
         Assert.Matches("^[0-9a-f]{32}$", a);
         Assert.NotEqual(a, b);
      }

      [Fact]
      public void GettempIsPublicTempStorageInTheApplicationFolder()
      {
         string path, tmp;
         new getpathapplication(context).execute(out path);
         new gettemp(context).execute(out tmp);
         // TrimEnd and then one separator mean the path ends in exactly one separator whatever
         // BaseDirectory returns; the temp folder name is appended with no separator of its own.
         Assert.Equal(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, path);
         Assert.Equal(path + "PublicTempStorage", tmp);
      }

      [Fact]
      public void LeegenteiniReadsKeysOfGenteIniInTheApplicationFolder()
      {
         string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gente.ini");
         // Saves any existing gente.ini so the finally block can put it back, or delete the test
         // file when there was none.
         string saved = File.Exists(ini) ? File.ReadAllText(ini) : null;
         try
         {
            // The lookup ignores case, trims spaces around the equals sign and ends the value at
            // the comma, so usuario yields abc==; a missing key gives empty text with code 2, a
            // missing file code 1.
            File.WriteAllText(ini, "[conexion]\nServidor=db1:1433\nusuario = abc==,x\n");
            string valor;
            short retN;
            new leegenteini(context).execute("SERVIDOR", out valor, out retN);
            Assert.Equal("db1:1433", valor);
            Assert.Equal(0, retN);
            new leegenteini(context).execute("usuario", out valor, out retN);
            Assert.Equal("abc==", valor);
            new leegenteini(context).execute("base", out valor, out retN);
            Assert.Equal("", valor);
            Assert.Equal(2, retN);
            File.Delete(ini);
            new leegenteini(context).execute("servidor", out valor, out retN);
            Assert.Equal(1, retN);
         }
         finally
         {
            if (saved != null)
               File.WriteAllText(ini, saved);
            else
               File.Delete(ini);
         }
      }

      [Fact]
      public void Pencryp64AndPdecryp64UseTheirOwnKeys()
      {
         string enc, dec;
         // Decrypting with one key and encrypting with another shows that each procedure uses its
         // own key; input that is not Base64 decrypts to empty text instead of throwing.
         new pencryp64(context).execute("sa-usuario", out enc);
         Assert.NotEqual("sa-usuario", enc);
         Assert.Equal("sa-usuario", Crypto.Decrypt64(enc, "ENCRYPTION_KEY_PLACEHOLDER"));
         new pdecryp64(context).execute(Crypto.Encrypt64("clave ñ", "<ENCRYPTION_KEY>"), out dec);
         Assert.Equal("clave ñ", dec);
         new pdecryp64(context).execute("no es base64!", out dec);
         Assert.Equal("", dec);
      }

      [Fact]
      public void GetSdtglobalReadsSessionGlobal()
      {
         // The procedure reads this key as sdtGlobal XML in the GenteAGv2 namespace; the finally
         // block blanks it so later tests start without a user.
         context.GetSession().Set("global", "<sdtGlobal xmlns=\"GenteAGv2\"><FunId>4711</FunId><Base>gente</Base></sdtGlobal>");
         try
         {
            SdtsdtGlobal global;
            new get_sdtglobal(context).execute(out global);
            Assert.Equal(4711, global.gxTpr_Funid);
            Assert.Equal("gente", global.gxTpr_Base);
         }
         finally
         {
            context.GetSession().Set("global", "");
         }
      }

      [Fact]
      public void SetAndGetSdtDatosConexionRoundTripThroughSessionDatosConexion()
      {
         try
         {
            SdtSDT_Datos_Conexion datos = new SdtSDT_Datos_Conexion(context);
            datos.gxTpr_Base = "gente";
            datos.gxTpr_Servidor = "db1,1433";
            datos.gxTpr_Usuariobd = "u";
            datos.gxTpr_Contraseniabd = "p";
            new set_sdt_datos_conexion(context).execute(datos);
            // Reading through a brand-new GxContext shows the value went into the shared session
            // under datos_conexion as text containing the server string.
            Assert.Contains("db1,1433", new GxContext().GetSession().Get("datos_conexion"));
            SdtSDT_Datos_Conexion read;
            new get_sdt_datos_conexion(context).execute(out read);
            Assert.Equal("gente", read.gxTpr_Base);
            Assert.Equal("db1,1433", read.gxTpr_Servidor);
            Assert.Equal("u", read.gxTpr_Usuariobd);
            Assert.Equal("p", read.gxTpr_Contraseniabd);
         }
         finally
         {
            context.GetSession().Set("datos_conexion", "");
         }
      }
   }
}
