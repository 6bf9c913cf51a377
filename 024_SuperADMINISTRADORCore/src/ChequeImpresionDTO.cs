/*
 * Carries the printable text of one cheque as a data contract made only of auto-properties. Its
 * property names match the render strings on Cheque, plus Id, Folio, CantidadLetra and
 * EsVistaPrevia, so values can be copied property by property. Unlike Cheque, it marks
 * CantidadLetra as a DataMember, so the amount in words does survive serialization here.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
   /// <summary>
   /// There is no explicit Name or Order, so the contract name is ChequeImpresionDTO and members
   /// serialize alphabetically by property name.
   /// </summary>
   [System.Runtime.Serialization.DataContract]
   public class ChequeImpresionDTO
    {
       /// <summary>
       /// This empty public constructor allows creation with new. A data contract serializer does
       /// not call it when rebuilding an instance, so it could not hold setup logic for
       /// deserialized objects.
       /// </summary>
       public ChequeImpresionDTO() 
       {
       
       }

       /// <summary>
       /// Id and Folio are Int64, the same widths as on Cheque, so values copy across without
       /// narrowing.
       /// </summary>
       [System.Runtime.Serialization.DataMember]
       public Int64 Id { get; set; }

       [System.Runtime.Serialization.DataMember]
       public Int64 Folio { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string ChequeraCuentaBanco { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string TipoRender { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string TipoPagoRender { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string FechaFormateada { get; set; }

       /// <summary>
       /// The lower-case name matches Cheque.tituloRender exactly, which keeps name-based copying
       /// aligned. Renaming it changes the contract.
       /// </summary>
       [System.Runtime.Serialization.DataMember]
       public string tituloRender { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string FechaRender { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string BeneficiarioRender { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string AbonarRender { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string CabezeraPoliza { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string TituloTransferencia { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string ComprobantesTransferencia { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string PolizaTransferencia { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string ConceptoPoliza { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string DatosBancariosRender { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string EmpresaNombreRender { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string EmpresaRFCRender { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string ManejoAbonoCuentaRender { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string TotalesPolizaAbonoRender { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string TotalesPolizaCargoRender { get; set; }

       [System.Runtime.Serialization.DataMember]
       public String ClavePolizaNumeroPoliza { get; set; }

       /// <summary>
       /// Serialized here, whereas Cheque leaves its CantidadLetra out of the contract. The text
       /// must be set on this object, because it will not arrive through a serialized Cheque.
       /// </summary>
       [System.Runtime.Serialization.DataMember]
       public string CantidadLetra { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string PolizaRender { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string PolizaCargo { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string PolizaAbono { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string PolizaCuentaRender { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string PolizaConceptoRender { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string PolizaParcialRender { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string PolizaParcialAsteriscoRender { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string PolizaDebeRender { get; set; }

       [System.Runtime.Serialization.DataMember]
       public string PolizaHaberRender { get; set; }

       /// <summary>
       /// False unless set, because auto-properties of type bool default to false.
       /// </summary>
       [System.Runtime.Serialization.DataMember]
       public Boolean EsVistaPrevia { get; set; }
    }
}
