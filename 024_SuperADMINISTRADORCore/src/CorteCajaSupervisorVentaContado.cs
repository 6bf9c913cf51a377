/*
 * Holds one per-cashier row of a supervisor cut: the cajero, the sucursal, stored amounts, and
 * values derived from them. VentaNeta and DiferenciaDepositarDelDia are computed on every read,
 * and the three Render properties format stored amounts as text, so callers do not keep them in
 * sync. Only [DataMember] members cross a data-contract boundary. The computed values,
 * DiferenciaDepositar and the CorteCaja back-reference do not, and on the receiving side the
 * computed ones are rebuilt from the serialized amounts.
 */
#region
using System;
using System.Runtime.Serialization;

#endregion

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CorteCajaSupervisorVentaContado
    {
        #region Declaraciones de variables
        private long _id;
        private UsuarioDTO _cajero;
        private SucursalDTO _sucursal;
        private decimal _importeContado;
        private decimal _importeDevolucion;
        private decimal _pendienteLiquidar;
        private decimal _diferenciaDepositarDelDia;
        private decimal _diferenciaDepositar;
        private decimal _saldoAnterior;
        private decimal _pendienteOtrosDias;
        private decimal _debe;
        private decimal _totalEntregado;
        private decimal _importeDepositos;
        private CorteCajaGeneralSupervisor _corteCaja;
        #endregion

        #region Propiedades

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public UsuarioDTO Cajero
        {
            get { return _cajero; }
            set { _cajero = value; }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public decimal ImporteContado
        {
            get { return _importeContado; }
            set { _importeContado = value; }
        }

        [DataMember]
        public decimal ImporteDevolucion
        {
            get { return _importeDevolucion; }
            set { _importeDevolucion = value; }
        }

        [DataMember]
        public decimal PendienteLiquidar
        {
            get { return _pendienteLiquidar; }
            set { _pendienteLiquidar = value; }
        }

        public decimal DiferenciaDepositarDelDia
        {
            // Rounds VentaNeta + PendienteOtrosDias - ImporteDepositos to 2 places with
            // Math.Round's default to-even rule. For example, 850 + 200 - 1049.875 = 0.125 becomes
            // 0.12, not 0.13. The result is negative when deposits exceed the sum.
            get { return Math.Round(VentaNeta + PendienteOtrosDias - ImporteDepositos ,2); }
            set { _diferenciaDepositarDelDia = value; }
        }

        public decimal DiferenciaDepositar
        {
            get { return _diferenciaDepositar; }
            set { _diferenciaDepositar = value; }
        }

        [DataMember]
        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }

        [DataMember]
        public decimal PendienteOtrosDias
        {
            get { return _pendienteOtrosDias; }
            set { _pendienteOtrosDias = value; }
        }

        [DataMember]
        public decimal Debe
        {
            get { return _debe; }
            set { _debe = value; }
        }

        public decimal VentaNeta
        {
            // ImporteContado minus ImporteDevolucion, unrounded: 1000 - 150 gives 850. It goes
            // negative if returns exceed sales, and it has no setter.
            get { return ImporteContado - ImporteDevolucion; }
        }

        [DataMember]
        public decimal TotalEntregado
        {
            get { return _totalEntregado; }
            set { _totalEntregado = value; }
        }

        [DataMember]
        public decimal ImporteDepositos
        {
            get { return _importeDepositos; }
            set { _importeDepositos = value; }
        }

        public string VentaRender
        {
            // Uses thousands grouping and two decimals in the current culture, so 1234.5 shows as
            // "1,234.50" where the culture groups with commas. DevolucionRender and
            // PendienteRender use the same pattern.
            get { return ImporteContado.ToString("#,##0.00"); }
        }

        public string DevolucionRender
        {
            get { return ImporteDevolucion.ToString("#,##0.00"); }
        }

        public string PendienteRender
        {
            get { return PendienteLiquidar.ToString("#,##0.00"); }
        }

        /// <summary>
        /// Points to a CorteCajaGeneralSupervisor, a different type from CorteCajaSupervisor, whose
        /// VentasContado list holds rows of this type. Neither setter fills the other side.
        /// </summary>
        public CorteCajaGeneralSupervisor CorteCaja
        {
            get { return _corteCaja; }
            set { _corteCaja = value; }
        }
        #endregion
    }
}
