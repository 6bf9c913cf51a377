/*
 * Records one previous-balance entry of a global cut, with its date, branch, amount, concept and
 * TipoEntregaParcial. CorteGlobal.ListaSaldoAnteriorCajaGeneral holds these entries.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class SaldoAnteriorCorteGlobal
    {
        private int _id;
        private DateTime _fecha;
        private SucursalDTO _sucursal;
        private decimal _importe;
        private string _concepto;
        /// <summary>
        /// The type shares TipoEntregaParcial with the partial-delivery data. This class places no
        /// limit on which values appear here.
        /// </summary>
        private TipoEntregaParcial _tipo;
        private CorteGlobal _corteGlobal;

        #region [ PUBLIC PROPIERTIES ]
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        [DataMember]
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        [DataMember]
        public TipoEntregaParcial Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        /// <summary>
        /// The back-link to the owning cut has no DataMember. It is dropped on serialization and is
        /// null after deserialization unless it is set again.
        /// </summary>
        public CorteGlobal CorteGlobal
        {
            get { return _corteGlobal; }
            set { _corteGlobal = value; }
        }
        #endregion

    }
}
