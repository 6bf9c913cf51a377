/*
 * Holds one detail row with an id, date, SucursalDTO, TipoEntregaParcial, a single decimal
 * Importe, a concept text and a CorteGlobal reference. The properties are plain field accessors
 * with no checks, so callers own every rule about the values. All members except CorteGlobal are
 * DataMembers, so that reference does not survive DataContractSerializer.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class DetallePorComprobarCajaGeneralDiasAnteriores
    {
        private int _id;
        private DateTime _fecha;
        private SucursalDTO _sucursal;
        /// <summary>
        /// Tipo sits before Importe here, unlike DetalleDepositosDiasAnterioresCajaGeneral. Without
        /// Order values the serializer sorts members by name, so this order does not change the
        /// wire format.
        /// </summary>
        private TipoEntregaParcial _tipo;
        /// <summary>
        /// Only one amount is kept; there is no paid or used counterpart to subtract from it.
        /// </summary>
        private decimal _importe;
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
        /// No DataMember, so after deserialization this is null until the caller sets it.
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
