/*
 * Holds one detail row as plain data: an id, a date, a SucursalDTO, two decimal amounts (Importe
 * and Pagado), a TipoEntregaParcial, a concept text and a CorteGlobal reference. Every property
 * reads or writes its backing field directly, with no checks or derived values, so null, zero and
 * negative inputs are stored as given. The class is a data contract, so only members marked
 * DataMember travel through DataContractSerializer; CorteGlobal is the one left out.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// DataContract makes serialization opt-in: a property is written and read back only if it
    /// carries DataMember. Members without an explicit Order are emitted alphabetically, not in
    /// declaration order.
    /// </summary>
    [DataContract]
    public class DetalleDepositosDiasAnterioresCajaGeneral
    {
        private int _id;        
        private DateTime _fecha;
        private SucursalDTO _sucursal;
        /// <summary>
        /// Importe and Pagado are stored separately. Nothing here computes a remainder or keeps
        /// Pagado at or below Importe, so a caller that needs that rule must apply it itself.
        /// </summary>
        private decimal _importe;
        private decimal _pagado;
        private TipoEntregaParcial _tipo;
        /// <summary>
        /// Concept text has no length or null check; an unset value serializes as null.
        /// </summary>
        private string _concepto;
        private CorteGlobal _corteGlobal;

        [DataMember]
        public int Id
       {
               get
               {
                  return _id;
               }

               set
               {
                  _id = value;
               }
       }

        [DataMember]
        public DateTime Fecha
       {
               get
               {
                  return _fecha;
               }

               set
               {
                  _fecha = value;
               }
       }

        [DataMember]
        public SucursalDTO Sucursal
       {
               get
               {
                  return _sucursal;
               }

               set
               {
                  _sucursal = value;
               }
       }

        [DataMember]
        public decimal Importe
       {
               get
               {
                  return _importe;
               }

               set
               {
                  _importe = value;
               }
       }

        [DataMember]
        public decimal Pagado
       {
               get
               {
                  return _pagado;
               }

               set
               {
                  _pagado = value;
               }
       }
        
        [DataMember]
        public TipoEntregaParcial Tipo
       {
               get
               {
                  return _tipo;
               }

               set
               {
                  _tipo = value;
               }
       }

        [DataMember]
        public string Concepto
       {
               get
               {
                  return _concepto;
               }

               set
               {
                  _concepto = value;
               }
       }

        /// <summary>
        /// Not a DataMember, so a deserialized copy arrives with CorteGlobal null and the receiver
        /// must set the link again if it needs it.
        /// </summary>
        public CorteGlobal CorteGlobal
       {
               get
               {
                  return _corteGlobal;
               }

               set
               {
                  _corteGlobal = value;
               }
       }
    }
}
