// Stand-in for the GeneXus runtime: maps <name>.aspx to the class GeneXus.Programs.<name> (pages, and main procedures called by URL).
using System;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.SessionState;
using GeneXus.Application;

namespace GeneXus.Http
{
   /// <summary>
   /// Maps the page's file name, ignoring case, to a type in GeneXus.Programs: handler types are
   /// created directly, types with execute go to GXProcedureHandler, which passes the URL
   /// parameters to execute in order, and anything else gives 404.
   /// </summary>
   public class GXHttpHandlerFactory : IHttpHandlerFactory
   {
      public IHttpHandler GetHandler(HttpContext context, string requestType, string url, string pathTranslated)
      {
         string name = Path.GetFileNameWithoutExtension(context.Request.Path);
         Type t = FindType("GeneXus.Programs." + name);
         if (t == null || t.GetConstructor(Type.EmptyTypes) == null)
            throw new HttpException(404, "Not found: " + name + ".aspx");
         if (typeof(IHttpHandler).IsAssignableFrom(t))
            return (IHttpHandler)Activator.CreateInstance(t);
         if (t.GetMethod("execute") != null)
            return new GXProcedureHandler(t);
         throw new HttpException(404, "Not found: " + name + ".aspx");
      }

      public void ReleaseHandler(IHttpHandler handler)
      {
      }

      static bool binLoaded;

      internal static Type FindType(string fullName)
      {
         for (int pass = 0; pass < 2; pass++)
         {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
               Type t = a.GetType(fullName, false, true);
               if (t != null)
                  return t;
            }
            // The bin DLLs are loaded at most once per process, and only after a first search
            // misses.
            if (binLoaded || string.IsNullOrEmpty(HttpRuntime.BinDirectory) || !Directory.Exists(HttpRuntime.BinDirectory))
               break;
            binLoaded = true;
            foreach (string dll in Directory.GetFiles(HttpRuntime.BinDirectory, "*.dll"))
               Assembly.LoadFrom(dll);
         }
         return null;
      }
   }

   // A main procedure called by URL: its parameters come from the URL, in the order of execute().
   internal class GXProcedureHandler : IHttpHandler, IRequiresSessionState
   {
      readonly Type type;

      internal GXProcedureHandler(Type type)
      {
         this.type = type;
      }

      public bool IsReusable
      {
         get { return false; }
      }

      public void ProcessRequest(HttpContext httpContext)
      {
         object proc = Activator.CreateInstance(type);
         IGxContext context = (IGxContext)type.GetProperty("context").GetValue(proc, null);
         GxContext gc = context as GxContext;
         if (gc != null && gc._httpContext == null)
            gc._httpContext = httpContext;
         string[] parms = GXParameters.Parse(context);
         MethodInfo execute = type.GetMethod("execute");
         ParameterInfo[] ps = execute.GetParameters();
         object[] args = new object[ps.Length];
         for (int i = 0; i < ps.Length; i++)
         {
            Type pt = ps[i].ParameterType.IsByRef ? ps[i].ParameterType.GetElementType() : ps[i].ParameterType;
            args[i] = Convert(i < parms.Length ? parms[i] : "", pt, context);
         }
         execute.Invoke(proc, args);
         if (context.WillRedirect())
            context.Redirect(context.wjLoc);
      }

      static object Convert(string s, Type t, IGxContext context)
      {
         if (t == typeof(string))
            return s;
         if (t == typeof(DateTime))
         {
            return context.localUtil.ParseDateParm(s);
         }
         if (t == typeof(bool))
            return s == "true" || s == "1" || s == "S";
         if (s.Trim().Length == 0)
            return Activator.CreateInstance(t);
         return System.Convert.ChangeType(s.Trim(), t, System.Globalization.CultureInfo.InvariantCulture);
      }
   }
}
