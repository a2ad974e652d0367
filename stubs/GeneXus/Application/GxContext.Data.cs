// Stand-in for the GeneXus runtime: the data-store members of the context.
using System;
using System.Collections;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;

namespace GeneXus.Application
{
   public partial interface IGxContext
   {
      IGxDataStore GetDataStore(string id);
      ArrayList DataStores { get; }
      int handle { get; }
      void CloseConnections();
      void CommitDataStores(string callerName, IDataStoreProvider dsp);
   }

   public partial class GxContext
   {
      public IGxDataStore GetDataStore(string id)
      {
         lock (DataStores)
         {
            foreach (GxDataStore ds in DataStores)
               if (string.Equals(ds.Id, id, StringComparison.OrdinalIgnoreCase))
                  return ds;
            GxDataStore created = new GxDataStore(id);
            DataStores.Add(created);
            return created;
         }
      }

      public ArrayList DataStores
      {
         get
         {
            if (_dataStores == null)
               _dataStores = new ArrayList();
            return _dataStores;
         }
      }

      public int handle
      {
         get { return _handle; }
      }

      public void CloseConnections()
      {
         foreach (GxDataStore ds in DataStores)
            ds.Close();
      }

      public void CommitDataStores(string callerName, IDataStoreProvider dsp)
      {
         foreach (GxDataStore ds in DataStores)
            ds.Commit();
      }
   }
}
