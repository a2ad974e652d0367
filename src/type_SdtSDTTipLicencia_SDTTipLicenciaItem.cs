/*
               File: type_SdtSDTTipLicencia_SDTTipLicenciaItem
        Description: SDTTipLicencia.SDTTipLicenciaItem
*/
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Holds a pair of strings, TLicId and TLicDes, as a GeneXus user type that XmlSerializer maps
   /// to SDTTipLicenciaItem in the GenteAGv2 namespace. Both constructors call initialize, so each
   /// string starts empty, and the properties read and write their backing fields without checks.
   /// </summary>
   [XmlType(TypeName =  "SDTTipLicenciaItem" , Namespace = "GenteAGv2" )]
   public class SdtSDTTipLicencia_SDTTipLicenciaItem : GxUserType
   {
      public SdtSDTTipLicencia_SDTTipLicenciaItem( )
      {
         /* Constructor for serialization */
         initialize();
      }

      /// <summary>
      /// Only this constructor stores a context; the parameterless one used by XmlSerializer leaves
      /// it unset.
      /// </summary>
      public SdtSDTTipLicencia_SDTTipLicenciaItem( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      [  XmlElement( ElementName = "TLicId"   )]
      public string gxTpr_Tlicid
      {
         get {
            return gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicid ;
         }

         set {
            gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicid = value;
         }

      }

      [  XmlElement( ElementName = "TLicDes"   )]
      public string gxTpr_Tlicdes
      {
         get {
            return gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicdes ;
         }

         set {
            gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicdes = value;
         }

      }

      /// <summary>
      /// Calling initialize again clears both values back to empty, so it also serves as a reset.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicid = "";
         gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicdes = "";
         return  ;
      }

      protected string gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicid ;
      protected string gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicdes ;
   }

}
