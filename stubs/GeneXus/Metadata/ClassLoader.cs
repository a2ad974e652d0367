// Stand-in for the GeneXus runtime: creates and calls generated classes by name.
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace GeneXus.Metadata
{
   /// <summary>
   /// Finds a class in the named assembly or any loaded one, creates it, and calls the first public
   /// method with the given name and argument count, rethrowing its exception.
   /// </summary>
   public class ClassLoader
   {
      static Type FindType(string assmbly, string fullClassName)
      {
         try
         {
            Type t = Assembly.Load(assmbly).GetType(fullClassName);
            if (t != null)
               return t;
         }
         catch (Exception e) when (e is System.IO.IOException || e is BadImageFormatException)
         {
         }
         foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
         {
            Type t = a.GetType(fullClassName);
            if (t != null)
               return t;
         }
         throw new TypeLoadException("Class not found: " + fullClassName);
      }

      public static object GetInstance(string assmbly, string fullClassName, Object[] constructorArgs)
      {
         return Activator.CreateInstance(FindType(assmbly, fullClassName), constructorArgs);
      }

      // By-reference parameters come back in args, as GeneXus callers expect.
      public static void Execute(string assmbly, string ns, string clss, Object[] constructorArgs, string mthd, Object[] args)
      {
         object target = GetInstance(assmbly, ns + "." + clss, constructorArgs);
         foreach (MethodInfo m in target.GetType().GetMethods())
         {
            if (m.Name == mthd && m.GetParameters().Length == args.Length)
            {
               try
               {
                  m.Invoke(target, args);
               }
               catch (TargetInvocationException e)
               {
                  ExceptionDispatchInfo.Capture(e.InnerException).Throw();
               }
               return;
            }
         }
         throw new MissingMethodException(ns + "." + clss, mthd);
      }
   }
}
