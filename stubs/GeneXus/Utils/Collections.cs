// Stand-in for the GeneXus runtime: 1-based collections of values (GxSimpleCollection, GxStringCollection) and of SDTs (GXBaseCollection).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using GeneXus.Application;

namespace GeneXus.Utils
{
   /// <summary>
   /// Keeps items in a list read by 1-based positions and written to XML as a root element with one
   /// element per item, whose contents GXBaseCollection takes from the items' members; FromXml
   /// replaces the list with the root's child elements, and Sort orders by member values.
   /// </summary>
   public class GxSimpleCollection<T> : IGxXMLSerializable, IEnumerable<T>
   {
      protected List<T> items = new List<T>();
      protected string containedName = "item";
      protected string containedNamespace = "";
      object current;

      public int Count
      {
         get { return items.Count; }
      }

      // idx is the 1-based position to insert at; 0 appends.
      public void Add(object item, int idx)
      {
         // Out-of-range positions, including negative ones, append rather than throw.
         if (idx > 0 && idx <= items.Count)
            items.Insert(idx - 1, (T)item);
         else
            items.Add((T)item);
      }

      public void Clear()
      {
         items.Clear();
         current = null;
      }

      public object Item(int idx)
      {
         return items[idx - 1];
      }

      public string GetString(int idx)
      {
         return Convert.ToString(items[idx - 1]);
      }

      // The item the generated code is working on (it sets it from Item(i) and casts it back on reading).
      public object CurrentItem
      {
         get { return current; }
         set { current = value; }
      }

      public string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         if (String.IsNullOrEmpty(name))
            name = containedName + "Collection";
         if (String.IsNullOrEmpty(sNameSpace))
            sNameSpace = containedNamespace;
         StringBuilder sb = new StringBuilder();
         using (XmlWriter w = XmlValue.Writer(sb, includeHeader))
         {
            w.WriteStartElement(name, sNameSpace);
            foreach (T item in items)
            {
               w.WriteStartElement(containedName, sNameSpace);
               WriteItem(w, item, sNameSpace);
               w.WriteEndElement();
            }
            w.WriteEndElement();
         }
         return sb.ToString();
      }

      // Replaces the contents with the child elements of the document's root.
      public bool FromXml(string s, object messages, string sName, string sNameSpace)
      {
         XmlElement root = XmlValue.Root(s);
         if (root == null)
            return false;
         Clear();
         foreach (XmlNode n in root.ChildNodes)
         {
            if (n is XmlElement)
               items.Add(ReadItem((XmlElement)n));
         }
         return true;
      }

      protected virtual void WriteItem(XmlWriter w, T item, string ns)
      {
         w.WriteString(XmlValue.ToText(item));
      }

      protected virtual T ReadItem(XmlElement e)
      {
         return (T)XmlValue.FromText(e.InnerText, typeof(T));
      }

      public IEnumerator<T> GetEnumerator()
      {
         return items.GetEnumerator();
      }

      IEnumerator IEnumerable.GetEnumerator()
      {
         return items.GetEnumerator();
      }
   }

   public class GxStringCollection : GxSimpleCollection<string>
   {
      public void Add(string s)
      {
         items.Add(s);
      }

      public new string Item(int i)
      {
         return items[i - 1];
      }
   }

   public class GXBaseCollection<T> : GxSimpleCollection<T> where T : GxUserType, new()
   {
      public GXBaseCollection(IGxContext context, string type, string ns)
      {
         containedName = type;
         containedNamespace = ns;
      }

      // order: comma-separated XML names of the items' members, e.g. "FunApeNom,TLicDes,PLiFecInicioOrden",
      // each ascending. Equal items keep their order.
      public void Sort(string order)
      {
         IOrderedEnumerable<T> sorted = null;
         foreach (string key in order.Split(','))
         {
            string name = key.Trim();
            PropertyInfo p = GxUserType.Member(typeof(T), name);
            if (p == null)
               throw new ArgumentException("Sort: " + typeof(T).Name + " has no member " + name);
            Func<T, object> value = item => p.GetValue(item, null);
            sorted = sorted == null ? items.OrderBy(value) : sorted.ThenBy(value);
         }
         if (sorted != null)
            items = sorted.ToList();
      }

      protected override void WriteItem(XmlWriter w, T item, string ns)
      {
         item.WriteMembers(w, ns);
      }

      protected override T ReadItem(XmlElement e)
      {
         T item = new T();
         item.ReadMembers(e);
         return item;
      }
   }
}
