/*
               File: type_SdtSDT_Datos_Conexion
        Description: SDT_Datos_Conexion
*/
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Holds four strings as a GeneXus user type that XmlSerializer maps to SDT_Datos_Conexion in
   /// the GenteAGv2 namespace, with the elements Base, Servidor, UsuarioBD and ContraseniaBD. Each
   /// property reads and writes its protected field directly. Both constructors run initialize, so
   /// every value starts as an empty string.
   /// </summary>
   [XmlType(TypeName =  "SDT_Datos_Conexion" , Namespace = "GenteAGv2" )]
   public class SdtSDT_Datos_Conexion : GxUserType
   {
      /// <summary>
      /// XmlSerializer builds instances through this public parameterless constructor, which leaves
      /// the inherited context member unset.
      /// </summary>
      public SdtSDT_Datos_Conexion( )
      {
         /* Constructor for serialization */
         initialize();
      }

      public SdtSDT_Datos_Conexion( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      [  XmlElement( ElementName = "Base"   )]
      public string gxTpr_Base
      {
         get {
            return gxTv_SdtSDT_Datos_Conexion_Base ;
         }

         set {
            gxTv_SdtSDT_Datos_Conexion_Base = value;
         }

      }

      [  XmlElement( ElementName = "Servidor"   )]
      public string gxTpr_Servidor
      {
         get {
            return gxTv_SdtSDT_Datos_Conexion_Servidor ;
         }

         set {
            gxTv_SdtSDT_Datos_Conexion_Servidor = value;
         }

      }

      [  XmlElement( ElementName = "UsuarioBD"   )]
      public string gxTpr_Usuariobd
      {
         get {
            return gxTv_SdtSDT_Datos_Conexion_Usuariobd ;
         }

         set {
            gxTv_SdtSDT_Datos_Conexion_Usuariobd = value;
         }

      }

      /// <summary>
      /// XmlSerializer writes this value as the text of the ContraseniaBD element, the same way as
      /// the other three strings.
      /// </summary>
      [  XmlElement( ElementName = "ContraseniaBD"   )]
      public string gxTpr_Contraseniabd
      {
         get {
            return gxTv_SdtSDT_Datos_Conexion_Contraseniabd ;
         }

         set {
            gxTv_SdtSDT_Datos_Conexion_Contraseniabd = value;
         }

      }

      /// <summary>
      /// initialize sets all four fields to empty, so calling it clears a reused object; a setter
      /// given null still stores null afterwards.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtSDT_Datos_Conexion_Base = "";
         gxTv_SdtSDT_Datos_Conexion_Servidor = "";
         gxTv_SdtSDT_Datos_Conexion_Usuariobd = "";
         gxTv_SdtSDT_Datos_Conexion_Contraseniabd = "";
         return  ;
      }

      protected string gxTv_SdtSDT_Datos_Conexion_Base ;
      protected string gxTv_SdtSDT_Datos_Conexion_Servidor ;
      protected string gxTv_SdtSDT_Datos_Conexion_Usuariobd ;
      protected string gxTv_SdtSDT_Datos_Conexion_Contraseniabd ;
   }

}
