/*
               File: type_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem
        Description: SDTFuncSupervisados.SDTFuncSupervisadosItem
*/
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Holds one item of four values, an int, two strings and a short, as a GeneXus user type that
   /// XmlSerializer reads and writes under the type name SDTFuncSupervisadosItem in the GenteAGv2
   /// namespace. Each public gxTpr_ property reads and writes one protected backing field with no
   /// check. Its XmlElement attribute fixes the element name, so renaming the C# property leaves
   /// the XML unchanged. Both constructors run initialize, which sets the two strings to empty so a
   /// new item returns empty text, not null, and the two numbers start at the CLR default of zero.
   /// </summary>
   [XmlType(TypeName =  "SDTFuncSupervisadosItem" , Namespace = "GenteAGv2" )]
   public class SdtSDTFuncSupervisados_SDTFuncSupervisadosItem : GxUserType
   {
      /// <summary>
      /// XmlSerializer needs a public parameterless constructor to create items while reading XML;
      /// this one leaves the inherited context member unset.
      /// </summary>
      public SdtSDTFuncSupervisados_SDTFuncSupervisadosItem( )
      {
         /* Constructor for serialization */
         initialize();
      }

      public SdtSDTFuncSupervisados_SDTFuncSupervisadosItem( IGxContext context )
      {
         // Stores the caller's context in the inherited context member; initialize does not use
         // it, so the two lines could run in either order.
         this.context = context;
         initialize();
      }

      [  XmlElement( ElementName = "FunId"   )]
      public int gxTpr_Funid
      {
         get {
            return gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Funid ;
         }

         set {
            gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Funid = value;
         }

      }

      [  XmlElement( ElementName = "FunApeNom"   )]
      public string gxTpr_Funapenom
      {
         get {
            return gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Funapenom ;
         }

         set {
            gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Funapenom = value;
         }

      }

      /// <summary>
      /// FunOrdPMov is a short, so only -32768 to 32767 fit; assigning an int needs an explicit
      /// cast, which in an unchecked context wraps.
      /// </summary>
      [  XmlElement( ElementName = "FunOrdPMov"   )]
      public short gxTpr_Funordpmov
      {
         get {
            return gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Funordpmov ;
         }

         set {
            gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Funordpmov = value;
         }

      }

      [  XmlElement( ElementName = "FunAValor"   )]
      public string gxTpr_Funavalor
      {
         get {
            return gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Funavalor ;
         }

         set {
            gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Funavalor = value;
         }

      }

      /// <summary>
      /// Running initialize again on a used item clears only FunApeNom and FunAValor back to empty;
      /// FunId and FunOrdPMov keep their values, e.g. a FunId of 12 stays 12.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Funapenom = "";
         gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Funavalor = "";
         return  ;
      }

      protected int gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Funid ;
      protected string gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Funapenom ;
      protected short gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Funordpmov ;
      protected string gxTv_SdtSDTFuncSupervisados_SDTFuncSupervisadosItem_Funavalor ;
   }

}
