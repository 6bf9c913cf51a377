/*
 * Groups one account and concept with its company and branch, its balance figures (previous
 * balance, charges, credits, current balance) and a day count. It also holds a list of
 * MovimientoAuxiliarCXC rows whose balance fields have the same names. The properties only store
 * values, so whoever fills the parent totals and the movement list keeps them in step, not this
 * class.
 */
namespace SuperADMINISTRADOR.Core
{
    using System.Collections.Generic;
    using System.ServiceModel;

    public class ControlGlobalCxcDTO
    {
        private int _cuentaClave;
        private string _cuentaNombre;
        private int _conceptoClave;
        private string _conceptoNombre;
        private decimal _saldoAnterior;
        private decimal _cargos;
        private decimal _abonos;
        private decimal _saldoActual;
        /// <summary>
        /// No constructor creates Movimientos, so it stays null until assigned, and code that reads
        /// it first has to check for null.
        /// </summary>
        private IList<MovimientoAuxiliarCXC> _movimientos;
        /// <summary>
        /// Dias is a bare int with no range check, so zero or negative day counts are stored as
        /// given.
        /// </summary>
        private int _dias;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }


        public int CuentaClave
        {
            get { return _cuentaClave; }
            set { _cuentaClave = value; }
        }
        public string CuentaNombre
        {
            get { return _cuentaNombre; }
            set { _cuentaNombre = value; }
        }
        public int ConceptoClave
        {
            get { return _conceptoClave; }
            set { _conceptoClave = value; }
        }
        public string ConceptoNombre
        {
            get { return _conceptoNombre; }
            set { _conceptoNombre = value; }
        }
        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }

        public decimal Cargos
        {
            get { return _cargos; }
            set { _cargos = value; }
        }
        public decimal Abonos
        {
            get { return _abonos; }
            set { _abonos = value; }
        }

        public decimal SaldoActual
        {
            get { return _saldoActual; }
            set { _saldoActual = value; }
        }

        public IList<MovimientoAuxiliarCXC> Movimientos
        {
            get { return _movimientos; }
            set { _movimientos = value; }
        }

        public int Dias
        {
            get { return _dias; }
            set { _dias = value; }
        }
    }
}
