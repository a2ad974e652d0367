/*
               File: type_SdtsdtGlobal
        Description: sdtGlobal
*/
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Holds an int and a string as a GeneXus user type that XmlSerializer maps to sdtGlobal in the
   /// GenteAGv2 namespace; each property passes straight through to its field.
   /// </summary>
   [XmlType(TypeName =  "sdtGlobal" , Namespace = "GenteAGv2" )]
   public class SdtsdtGlobal : GxUserType
   {
      public SdtsdtGlobal( )
      {
         /* Constructor for serialization */
         initialize();
      }

      public SdtsdtGlobal( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      [  XmlElement( ElementName = "FunId"   )]
      public int gxTpr_Funid
      {
         get {
            return gxTv_SdtsdtGlobal_Funid ;
         }

         set {
            gxTv_SdtsdtGlobal_Funid = value;
         }

      }

      [  XmlElement( ElementName = "Base"   )]
      public string gxTpr_Base
      {
         get {
            return gxTv_SdtsdtGlobal_Base ;
         }

         set {
            gxTv_SdtsdtGlobal_Base = value;
         }

      }

      /// <summary>
      /// Only Base is reset here, to empty; FunId starts at zero and keeps any value it was given
      /// if initialize is called again.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtsdtGlobal_Base = "";
         return  ;
      }

      protected int gxTv_SdtsdtGlobal_Funid ;
      protected string gxTv_SdtsdtGlobal_Base ;
   }

}
