/*
               File: type_SdtSDTFunIdFunAL_SDTFunIdFunALItem
        Description: SDTFunIdFunAL.SDTFunIdFunALItem
*/
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Serializes as the XML element SDTFunIdFunALItem in namespace GenteAGv2; each property maps
   /// one protected field to a child element with the name given in its XmlElement attribute.
   /// </summary>
   [XmlType(TypeName =  "SDTFunIdFunALItem" , Namespace = "GenteAGv2" )]
   public class SdtSDTFunIdFunAL_SDTFunIdFunALItem : GxUserType
   {
      /// <summary>
      /// XML deserialization needs this parameterless constructor. Both constructors call
      /// initialize, so the two string fields start as empty strings rather than null.
      /// </summary>
      public SdtSDTFunIdFunAL_SDTFunIdFunALItem( )
      {
         /* Constructor for serialization */
         initialize();
      }

      public SdtSDTFunIdFunAL_SDTFunIdFunALItem( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// The getters and setters store and return values unchanged, with no range or null checks.
      /// </summary>
      [  XmlElement( ElementName = "FunId"   )]
      public int gxTpr_Funid
      {
         get {
            return gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funid ;
         }

         set {
            gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funid = value;
         }

      }

      [  XmlElement( ElementName = "FunAL"   )]
      public short gxTpr_Funal
      {
         get {
            return gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funal ;
         }

         set {
            gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funal = value;
         }

      }

      [  XmlElement( ElementName = "FunApeNom"   )]
      public string gxTpr_Funapenom
      {
         get {
            return gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funapenom ;
         }

         set {
            gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funapenom = value;
         }

      }

      [  XmlElement( ElementName = "CalFerDsc"   )]
      public string gxTpr_Calferdsc
      {
         get {
            return gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Calferdsc ;
         }

         set {
            gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Calferdsc = value;
         }

      }

      [  XmlElement( ElementName = "CantDias"   )]
      public short gxTpr_Cantdias
      {
         get {
            return gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Cantdias ;
         }

         set {
            gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Cantdias = value;
         }

      }

      /// <summary>
      /// Only the string fields are set here; FunId, FunAL and CantDias keep their default of zero.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funapenom = "";
         gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Calferdsc = "";
         return  ;
      }

      protected int gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funid ;
      protected short gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funal ;
      protected string gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Funapenom ;
      protected string gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Calferdsc ;
      protected short gxTv_SdtSDTFunIdFunAL_SDTFunIdFunALItem_Cantdias ;
   }

}
