// Stand-in for the GeneXus runtime: base class of the SDTs, with their XML (de)serialisation.
using System;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;

namespace GeneXus.Utils
{
   public interface IGxXMLSerializable
   {
      string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace);
      bool FromXml(string s, object messages, string sName, string sNameSpace);
   }

   // An SDT's members are its public gxTpr_* properties; the XML element of each one is named by its [XmlElement],
   // the SDT's own element and namespace by its [XmlType].
   public class GxUserType : IGxXMLSerializable
   {
      protected IGxContext context;

      public string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         XmlType(GetType(), ref name, ref sNameSpace);
         StringBuilder sb = new StringBuilder();
         using (XmlWriter w = XmlValue.Writer(sb, includeHeader))
         {
            w.WriteStartElement(name, sNameSpace);
            WriteMembers(w, sNameSpace);
            w.WriteEndElement();
         }
         return sb.ToString();
      }

      public bool FromXml(string s, object messages, string sName, string sNameSpace)
      {
         XmlElement root = XmlValue.Root(s);
         if (root == null)
            return false;
         ReadMembers(root);
         return true;
      }

      internal void WriteMembers(XmlWriter w, string ns)
      {
         foreach (PropertyInfo p in GetType().GetProperties())
         {
            string element = ElementName(p);
            if (element != null)
               w.WriteElementString(element, ns, XmlValue.ToText(p.GetValue(this, null)));
         }
      }

      internal void ReadMembers(XmlElement e)
      {
         foreach (XmlNode n in e.ChildNodes)
         {
            PropertyInfo p = n is XmlElement ? Member(GetType(), n.LocalName) : null;
            if (p != null)
               p.SetValue(this, XmlValue.FromText(n.InnerText, p.PropertyType), null);
         }
      }

      internal static string ElementName(PropertyInfo p)
      {
         if (!p.Name.StartsWith("gxTpr_") || !p.CanRead || !p.CanWrite)
            return null;
         XmlElementAttribute a = (XmlElementAttribute)Attribute.GetCustomAttribute(p, typeof(XmlElementAttribute));
         return a != null && !String.IsNullOrEmpty(a.ElementName) ? a.ElementName : p.Name.Substring(6);
      }

      // The gxTpr_* property named by its XML element name (as Sort and FromXml name them), ignoring case.
      internal static PropertyInfo Member(Type t, string element)
      {
         foreach (PropertyInfo p in t.GetProperties())
         {
            string name = ElementName(p);
            if (name != null && String.Equals(name, element, StringComparison.OrdinalIgnoreCase))
               return p;
         }
         return null;
      }

      internal static void XmlType(Type t, ref string name, ref string ns)
      {
         XmlTypeAttribute a = (XmlTypeAttribute)Attribute.GetCustomAttribute(t, typeof(XmlTypeAttribute));
         if (String.IsNullOrEmpty(name))
            name = a != null && !String.IsNullOrEmpty(a.TypeName) ? a.TypeName : t.Name;
         if (String.IsNullOrEmpty(ns))
            ns = a != null && a.Namespace != null ? a.Namespace : "";
      }
   }

   // Text form of member values: numbers invariant, dates as GeneXus writes them ("0000-00-00" when empty).
   internal static class XmlValue
   {
      const string EmptyDate = "0000-00-00";

      internal static XmlWriter Writer(StringBuilder sb, bool header)
      {
         if (header)
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
         XmlWriterSettings st = new XmlWriterSettings();
         st.OmitXmlDeclaration = true;
         st.ConformanceLevel = ConformanceLevel.Fragment;
         return XmlWriter.Create(sb, st);
      }

      internal static XmlElement Root(string s)
      {
         if (String.IsNullOrEmpty(s) || s.Trim().Length == 0)
            return null;
         XmlDocument doc = new XmlDocument();
         try
         {
            doc.LoadXml(s);
         }
         catch (XmlException)
         {
            return null;
         }
         return doc.DocumentElement;
      }

      internal static string ToText(object v)
      {
         if (v == null)
            return "";
         if (v is DateTime)
         {
            DateTime d = (DateTime)v;
            if (d == DateTime.MinValue)
               return EmptyDate;
            return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);
         }
         if (v is bool)
            return (bool)v ? "true" : "false";
         return Convert.ToString(v, CultureInfo.InvariantCulture);
      }

      internal static object FromText(string s, Type t)
      {
         if (t == typeof(string))
            return s;
         s = s.Trim();
         if (t == typeof(DateTime))
         {
            if (s.Length == 0 || s.StartsWith(EmptyDate))
               return DateTime.MinValue;
            return DateTime.ParseExact(s, new string[] { "yyyy-MM-dd", "yyyy-MM-dd'T'HH:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
         }
         if (t == typeof(bool))
            return s == "true" || s == "1";
         if (s.Length == 0)
            s = "0";
         return Convert.ChangeType(Decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture), t, CultureInfo.InvariantCulture);
      }
   }
}
