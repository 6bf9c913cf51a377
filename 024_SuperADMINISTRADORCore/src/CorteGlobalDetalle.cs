/*
 * Holds one row of a global cash cut, tied to a Sucursal and a Cajero, with that row's sales,
 * returns, advances, deposits, deliveries, invoice amounts and pending balance. Every amount is a
 * stored value: the class never derives one from another, for example VentaNeta from VentaBruta
 * and Devoluciones. The row can point back to its owning CorteGlobal, but that link is left out of
 * the data contract. As a result, serializing a cut writes each row once without cycling back to
 * the parent.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CorteGlobalDetalle
    {
        private int _id;
        /// <summary>
        /// DesgloseEfectivo and Diferencia are stored side by side. Nothing here computes the
        /// difference from the cash breakdown.
        /// </summary>
        private decimal _desgloseEfectivo;
        private decimal _diferencia;
        private SucursalDTO _sucursal;
        private UsuarioDTO _cajero;
        private decimal _saldoAnterior;
        private decimal _ventaBruta;
        private decimal _devoluciones;
        private decimal _ventaNeta;
        private decimal _anticipoFacturado;
        private decimal _anticipoAplicado;
        private decimal _depositado;
        private decimal _cajaGeneral;
        private decimal _entregado;
        private decimal _facturasPagadasDiasAnteriores;
        private decimal _facturasDiaAnterior;
        private decimal _facturasDelDia;
        private decimal _pendienteCaja;
        private decimal _saldoCargo;
        /// <summary>
        /// The back-reference to the parent cut. Its property has no DataMember, so it is null
        /// after deserialization unless the caller re-links it.
        /// </summary>
        private CorteGlobal _corteGlobal;
        /// <summary>
        /// Nullable, so a row can carry no date for its previous balance. Readers must handle null
        /// before using the value.
        /// </summary>
        private DateTime? _fechaSaldoAnterior;
        private decimal _totalPagar;
        private decimal _acumuladoSucursal;

        #region [ PUBLIC PROPIERTIES ]

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public decimal DesgloseEfectivo
        {
            get { return _desgloseEfectivo; }
            set { _desgloseEfectivo = value; }
        }

        [DataMember]
        public decimal Diferencia
        {
            get { return _diferencia; }
            set { _diferencia = value; }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public UsuarioDTO Cajero
        {
            get { return _cajero; }
            set { _cajero = value; }
        }

        /// <summary>
        /// These two auto-properties have no explicit backing field but are serialized like the
        /// others. They default to zero when unset.
        /// </summary>
        [DataMember]
        public decimal ImportePagosCXC { get; set; }

        [DataMember]
        public decimal ImportePagosCXCNoEfectivo { get; set; }

        [DataMember]
        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }

        [DataMember]
        public decimal VentaBruta
        {
            get { return _ventaBruta; }
            set { _ventaBruta = value; }
        }

        [DataMember]
        public decimal Devoluciones
        {
            get { return _devoluciones; }
            set { _devoluciones = value; }
        }

        /// <summary>
        /// Stored as given; it is not recalculated when VentaBruta or Devoluciones change.
        /// </summary>
        [DataMember]
        public decimal VentaNeta
        {
            get { return _ventaNeta; }
            set { _ventaNeta = value; }
        }

        [DataMember]
        public decimal AnticipoFacturado
        {
            get { return _anticipoFacturado; }
            set { _anticipoFacturado = value; }
        }

        [DataMember]
        public decimal AnticipoAplicado
        {
            get { return _anticipoAplicado; }
            set { _anticipoAplicado = value; }
        }

        [DataMember]
        public decimal Depositado
        {
            get { return _depositado; }
            set { _depositado = value; }
        }

        [DataMember]
        public decimal CajaGeneral
        {
            get { return _cajaGeneral; }
            set { _cajaGeneral = value; }
        }

        [DataMember]
        public decimal Entregado
        {
            get { return _entregado; }
            set { _entregado = value; }
        }

        [DataMember]
        public decimal FacturasPagadasDiasAnteriores
        {
            get { return _facturasPagadasDiasAnteriores; }
            set { _facturasPagadasDiasAnteriores = value; }
        }

        [DataMember]
        public decimal FacturasDiaAnterior
        {
            get { return _facturasDiaAnterior; }
            set { _facturasDiaAnterior = value; }
        }

        [DataMember]
        public decimal FacturasDelDia
        {
            get { return _facturasDelDia; }
            set { _facturasDelDia = value; }
        }

        [DataMember]
        public decimal PendienteCaja
        {
            get { return _pendienteCaja; }
            set { _pendienteCaja = value; }
        }

        [DataMember]
        public decimal SaldoCargo
        {
            get { return _saldoCargo; }
            set { _saldoCargo = value; }
        }

        public CorteGlobal CorteGlobal
        {
            get { return _corteGlobal; }
            set { _corteGlobal = value; }
        }

        [DataMember]
        public DateTime? FechaSaldoAnterior
        {
            get { return _fechaSaldoAnterior; }
            set { _fechaSaldoAnterior = value; }
        }

        /// <summary>
        /// TotalPagar and AcumuladoSucursal are independent stored totals with no formula in this
        /// class.
        /// </summary>
        [DataMember]
        public decimal TotalPagar
        {
            get { return _totalPagar; }
            set { _totalPagar = value; }
        }
       
        [DataMember]
        public decimal AcumuladoSucursal
        {
            get { return _acumuladoSucursal; }
            set { _acumuladoSucursal = value; }
        }

        #endregion


    }
}
