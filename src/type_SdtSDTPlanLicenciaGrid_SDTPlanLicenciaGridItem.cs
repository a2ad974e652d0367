/*
               File: type_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem
        Description: SDTPlanLicenciaGrid.SDTPlanLicenciaGridItem
*/
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Carries one grid row of twenty-four values as a GeneXus user type that XmlSerializer writes
   /// under SDTPlanLicenciaGridItem in the GenteAGv2 namespace. Every public gxTpr_ property passes
   /// straight through to a protected backing field, and its XmlElement attribute names the
   /// element, so the XML contract lives in those attributes rather than in the C# names. Both
   /// constructors call initialize, which sets the twelve string fields to empty and the five
   /// DateTime fields to DateTime.MinValue. The seven numeric fields keep the CLR default of zero.
   /// No member reads another, so values can be set in any order.
   /// </summary>
   [XmlType(TypeName =  "SDTPlanLicenciaGridItem" , Namespace = "GenteAGv2" )]
   public class SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem : GxUserType
   {
      /// <summary>
      /// XmlSerializer creates a row through this public parameterless constructor while reading
      /// XML; the inherited context member stays unset.
      /// </summary>
      public SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem( )
      {
         /* Constructor for serialization */
         initialize();
      }

      public SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem( IGxContext context )
      {
         // Stores the caller's context in the inherited context member, then initialize resets
         // every string and date, so this constructor takes no row values.
         this.context = context;
         initialize();
      }

      /// <summary>
      /// FunApeNom starts as an empty string, but the setter stores whatever it gets, so assigning
      /// null leaves null for later readers.
      /// </summary>
      [  XmlElement( ElementName = "FunApeNom"   )]
      public string gxTpr_Funapenom
      {
         get {
            return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Funapenom ;
         }

         set {
            gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Funapenom = value;
         }

      }

      /// <summary>
      /// CalFerDsc has no link to any other property here; changing it does not touch TotalDias or
      /// the dates.
      /// </summary>
      [  XmlElement( ElementName = "CalFerDsc"   )]
      public string gxTpr_Calferdsc
      {
         get {
            return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Calferdsc ;
         }

         set {
            gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Calferdsc = value;
         }

      }

      /// <summary>
      /// TotalDias is a short, holding -32768 to 32767; an int day count needs an explicit cast,
      /// which in an unchecked context wraps, e.g. 40000 becomes -25536.
      /// </summary>
      [  XmlElement( ElementName = "TotalDias"   )]
      public short gxTpr_Totaldias
      {
         get {
            return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Totaldias ;
         }

         set {
            gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Totaldias = value;
         }

      }

      /// <summary>
      /// FunId is an int starting at zero, and initialize never resets it.
      /// </summary>
      [  XmlElement( ElementName = "FunId"   )]
      public int gxTpr_Funid
      {
         get {
            return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Funid ;
         }

         set {
            gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Funid = value;
         }

      }

      /// <summary>
      /// FunAL is a short like TotalDias and has the same range and cast rule.
      /// </summary>
      [  XmlElement( ElementName = "FunAL"   )]
      public short gxTpr_Funal
      {
         get {
            return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Funal ;
         }

         set {
            gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Funal = value;
         }

      }

      /// <summary>
      /// PLiCorrel is the only long in the row, so values above int.MaxValue (2147483647) fit here
      /// but would not fit in FunId, PLiDias or PLiDiasE.
      /// </summary>
      [  XmlElement( ElementName = "PLiCorrel"   )]
      public long gxTpr_Plicorrel
      {
         get {
            return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plicorrel ;
         }

         set {
            gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plicorrel = value;
         }

      }

      /// <summary>
      /// TLicId and TLicDes use the same element names as the two properties of SDTTipLicenciaItem,
      /// so values can be copied between the two types property by property.
      /// </summary>
      [  XmlElement( ElementName = "TLicId"   )]
      public string gxTpr_Tlicid
      {
         get {
            return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicid ;
         }

         set {
            gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicid = value;
         }

      }

      [  XmlElement( ElementName = "TLicDes"   )]
      public string gxTpr_Tlicdes
      {
         get {
            return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicdes ;
         }

         set {
            gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicdes = value;
         }

      }

      /// <summary>
      /// TLicDesGrid is a field of its own; setting TLicDes does not change it, and the reverse
      /// also holds.
      /// </summary>
      [  XmlElement( ElementName = "TLicDesGrid"   )]
      public string gxTpr_Tlicdesgrid
      {
         get {
            return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicdesgrid ;
         }

         set {
            gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicdesgrid = value;
         }

      }

      [  XmlElement( ElementName = "TLicAbrevia"   )]
      public string gxTpr_Tlicabrevia
      {
         get {
            return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicabrevia ;
         }

         set {
            gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicabrevia = value;
         }

      }

      [  XmlElement( ElementName = "TLicTipo"   )]
      public string gxTpr_Tlictipo
      {
         get {
            return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlictipo ;
         }

         set {
            gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlictipo = value;
         }

      }

      /// <summary>
      /// PLiCantDiasModificado is a short, while PLiDias and PLiDiasE are ints, so assigning either
      /// of those to it needs a cast and can wrap.
      /// </summary>
      [  XmlElement( ElementName = "PLiCantDiasModificado"   )]
      public short gxTpr_Plicantdiasmodificado
      {
         get {
            return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plicantdiasmodificado ;
         }

         set {
            gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plicantdiasmodificado = value;
         }

      }

      [  XmlElement( ElementName = "TLicPermSuper"   )]
      public string gxTpr_Tlicpermsuper
      {
         get {
            return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicpermsuper ;
         }

         set {
            gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicpermsuper = value;
         }

      }

      /// <summary>
      /// PLiDias and PLiDiasE are independent ints; nothing here keeps them equal to each other or
      /// to TotalDias.
      /// </summary>
      [  XmlElement( ElementName = "PLiDias"   )]
      public int gxTpr_Plidias
      {
         get {
            return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plidias ;
         }

         set {
            gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plidias = value;
         }

      }

      [  XmlElement( ElementName = "PLiDiasE"   )]
      public int gxTpr_Plidiase
      {
         get {
            return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plidiase ;
         }

         set {
            gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plidiase = value;
         }

      }

      /// <summary>
      /// An unset date stays at DateTime.MinValue, which XmlSerializer writes as
      /// 0001-01-01T00:00:00, so the element still appears in the XML rather than being left out.
      /// </summary>
      [  XmlElement( ElementName = "PLiFecInicio"   )]
      public DateTime gxTpr_Plifecinicio
      {
         get {
            return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecinicio ;
         }

         set {
            gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecinicio = value;
         }

      }

      /// <summary>
      /// PLiFecInicioOrden is stored apart from PLiFecInicio; no code here copies one into the
      /// other, so each keeps only what its own setter was given.
      /// </summary>
      [  XmlElement( ElementName = "PLiFecInicioOrden"   )]
      public DateTime gxTpr_Plifecinicioorden
      {
         get {
            return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecinicioorden ;
         }

         set {
            gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecinicioorden = value;
         }

      }

      /// <summary>
      /// Nothing checks that PLiFecFin or PLiFecReintegro comes after PLiFecInicio; any DateTime,
      /// including MinValue, is accepted.
      /// </summary>
      [  XmlElement( ElementName = "PLiFecFin"   )]
      public DateTime gxTpr_Plifecfin
      {
         get {
            return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecfin ;
         }

         set {
            gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecfin = value;
         }

      }

      [  XmlElement( ElementName = "PLiFecReintegro"   )]
      public DateTime gxTpr_Plifecreintegro
      {
         get {
            return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecreintegro ;
         }

         set {
            gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecreintegro = value;
         }

      }

      /// <summary>
      /// PLiEstado and PLiAceptada are free strings; the setters take any text with no length or
      /// value check.
      /// </summary>
      [  XmlElement( ElementName = "PLiEstado"   )]
      public string gxTpr_Pliestado
      {
         get {
            return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliestado ;
         }

         set {
            gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliestado = value;
         }

      }

      [  XmlElement( ElementName = "PLiAceptada"   )]
      public string gxTpr_Pliaceptada
      {
         get {
            return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliaceptada ;
         }

         set {
            gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliaceptada = value;
         }

      }

      [  XmlElement( ElementName = "PLiObsFun"   )]
      public string gxTpr_Pliobsfun
      {
         get {
            return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliobsfun ;
         }

         set {
            gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliobsfun = value;
         }

      }

      [  XmlElement( ElementName = "PLiObsSuper"   )]
      public string gxTpr_Pliobssuper
      {
         get {
            return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliobssuper ;
         }

         set {
            gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliobssuper = value;
         }

      }

      /// <summary>
      /// PLiFecModif changes only through its own setter; setting other properties does not update
      /// it.
      /// </summary>
      [  XmlElement( ElementName = "PLiFecModif"   )]
      public DateTime gxTpr_Plifecmodif
      {
         get {
            return gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecmodif ;
         }

         set {
            gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecmodif = value;
         }

      }

      /// <summary>
      /// initialize resets strings to empty and dates to MinValue but leaves the seven numeric
      /// fields alone, so calling it on a filled row with FunId 7 and PLiDias 15 clears the texts
      /// and dates while 7 and 15 remain.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Funapenom = "";
         gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Calferdsc = "";
         gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicid = "";
         gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicdes = "";
         gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicdesgrid = "";
         gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicabrevia = "";
         gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlictipo = "";
         gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicpermsuper = "";
         // DateTime.MinValue is also the CLR default for a DateTime field, so these assignments
         // change nothing right after construction; they matter when initialize runs again on a
         // used row.
         gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecinicio = DateTime.MinValue;
         gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecinicioorden = DateTime.MinValue;
         gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecfin = DateTime.MinValue;
         gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecreintegro = DateTime.MinValue;
         gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliestado = "";
         gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliaceptada = "";
         gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliobsfun = "";
         gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliobssuper = "";
         gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecmodif = DateTime.MinValue;
         return  ;
      }

      /// <summary>
      /// XmlSerializer handles only public members, so these protected fields are not serialized
      /// directly; the XML comes from the gxTpr_ properties.
      /// </summary>
      protected string gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Funapenom ;
      protected string gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Calferdsc ;
      protected short gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Totaldias ;
      protected int gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Funid ;
      protected short gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Funal ;
      protected long gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plicorrel ;
      protected string gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicid ;
      protected string gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicdes ;
      protected string gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicdesgrid ;
      protected string gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicabrevia ;
      protected string gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlictipo ;
      protected short gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plicantdiasmodificado ;
      protected string gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Tlicpermsuper ;
      protected int gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plidias ;
      protected int gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plidiase ;
      protected DateTime gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecinicio ;
      protected DateTime gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecinicioorden ;
      protected DateTime gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecfin ;
      protected DateTime gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecreintegro ;
      protected string gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliestado ;
      protected string gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliaceptada ;
      protected string gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliobsfun ;
      protected string gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Pliobssuper ;
      protected DateTime gxTv_SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem_Plifecmodif ;
   }

}
