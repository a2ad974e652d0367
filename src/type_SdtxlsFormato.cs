/*
               File: type_SdtxlsFormato
        Description: xlsFormato
*/
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Holds one string and five numbers as a GeneXus user type that XmlSerializer maps to
   /// xlsFormato in the GenteAGv2 namespace, with the elements Fuente, Tamanio, Color, Negrita,
   /// Italica and Subrayado. Each property reads and writes its field with no range check. Both
   /// constructors run initialize, which empties Fuente, while the numbers start at zero.
   /// </summary>
   [XmlType(TypeName =  "xlsFormato" , Namespace = "GenteAGv2" )]
   public class SdtxlsFormato : GxUserType
   {
      public SdtxlsFormato( )
      {
         /* Constructor for serialization */
         initialize();
      }

      public SdtxlsFormato( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      [  XmlElement( ElementName = "Fuente"   )]
      public string gxTpr_Fuente
      {
         get {
            return gxTv_SdtxlsFormato_Fuente ;
         }

         set {
            gxTv_SdtxlsFormato_Fuente = value;
         }

      }

      /// <summary>
      /// Tamanio is a short, so an int value needs an explicit cast, and in an unchecked context
      /// values above 32767 wrap to negatives.
      /// </summary>
      [  XmlElement( ElementName = "Tamanio"   )]
      public short gxTpr_Tamanio
      {
         get {
            return gxTv_SdtxlsFormato_Tamanio ;
         }

         set {
            gxTv_SdtxlsFormato_Tamanio = value;
         }

      }

      /// <summary>
      /// Color is the only int here; the other four numbers are shorts, and nothing limits which
      /// int values are stored.
      /// </summary>
      [  XmlElement( ElementName = "Color"   )]
      public int gxTpr_Color
      {
         get {
            return gxTv_SdtxlsFormato_Color ;
         }

         set {
            gxTv_SdtxlsFormato_Color = value;
         }

      }

      /// <summary>
      /// Negrita, Italica and Subrayado are shorts, not bools, so any value from -32768 to 32767 is
      /// stored and serialized, not only 0 and 1.
      /// </summary>
      [  XmlElement( ElementName = "Negrita"   )]
      public short gxTpr_Negrita
      {
         get {
            return gxTv_SdtxlsFormato_Negrita ;
         }

         set {
            gxTv_SdtxlsFormato_Negrita = value;
         }

      }

      [  XmlElement( ElementName = "Italica"   )]
      public short gxTpr_Italica
      {
         get {
            return gxTv_SdtxlsFormato_Italica ;
         }

         set {
            gxTv_SdtxlsFormato_Italica = value;
         }

      }

      [  XmlElement( ElementName = "Subrayado"   )]
      public short gxTpr_Subrayado
      {
         get {
            return gxTv_SdtxlsFormato_Subrayado ;
         }

         set {
            gxTv_SdtxlsFormato_Subrayado = value;
         }

      }

      /// <summary>
      /// Running initialize again empties only Fuente; the five numeric fields keep their values.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtxlsFormato_Fuente = "";
         return  ;
      }

      protected string gxTv_SdtxlsFormato_Fuente ;
      protected short gxTv_SdtxlsFormato_Tamanio ;
      protected int gxTv_SdtxlsFormato_Color ;
      protected short gxTv_SdtxlsFormato_Negrita ;
      protected short gxTv_SdtxlsFormato_Italica ;
      protected short gxTv_SdtxlsFormato_Subrayado ;
   }

}
