/*
 * Holds one detail row with the same field set as DetallePorComprobarCajaGeneralDiasAnteriores: an
 * id, date, SucursalDTO, TipoEntregaParcial, decimal Importe, concept text and a CorteGlobal
 * reference. Properties only store and return their fields, so nothing limits the amount's sign or
 * range or requires the references to be set. CorteGlobal is the only member left out of the data
 * contract.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class DetalleSaldoActualCajera
    {
        private int _id;
        private DateTime _fecha;
        private SucursalDTO _sucursal;
        private TipoEntregaParcial _tipo;
        /// <summary>
        /// A single amount with no paid or used figure beside it; any balance logic has to be
        /// applied by the caller.
        /// </summary>
        private decimal _importe;
        private string _concepto;
        /// <summary>
        /// Defaults to null and is not serialized, so it is present only on the side that assigned
        /// it.
        /// </summary>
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
        /// Without DataMember this property is skipped by DataContractSerializer in both
        /// directions.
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
