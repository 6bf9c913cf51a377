/*
 * Collects one account statement as settable values: balance totals, credit figures, two child
 * lists and a breakdown of Vencido and PorVencer amounts into four buckets each. Every value is
 * stored exactly as a caller sets it, and no member computes one figure from another. There is no
 * constructor, so the lists start null, the dates start at DateTime.MinValue and the amounts start
 * at 0. The code that fills an instance is responsible for keeping the figures consistent.
 */
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core
{
    public class EstadodeCuentaTes
    {
        private string _grupoNombre;
        private string tipoNombre;
        private decimal _saldoAnterior;
        private decimal _cargos;
        private decimal _abonos;
        private decimal _saldoActual;
        private decimal _limiteCredito;
        private decimal _creditoDisponible;
        private IList<Auxiliar> _auxiliar;
        private IList<AcumuladoMensualTesoreria> _mensuales;
        private String _cuentaClave;
        private String _cuentaNombre;
        private DateTime _fechaUltimoCargo;
        private DateTime _fechaUltimoAbono;
        private decimal _vencidoTotal;
        private decimal _vencido1;
        private decimal _vencido2;
        private decimal _vencido3;
        private decimal _vencido4;
        private decimal _porVencerTotal;
        private decimal _porVencer1;
        private decimal _porVencer2;
        private decimal _porVencer3;
        private decimal _porVencer4;

        public string GrupoNombre
        {
            get { return _grupoNombre; }
            set { _grupoNombre = value; }
        }

        public string TipoNombre
        {
            get { return tipoNombre; }
            set { tipoNombre = value; }
        }

        /// <summary>
        /// SaldoAnterior, Cargos, Abonos and SaldoActual are independent fields, and no member
        /// relates them. A reader sees whatever combination the filling code stored, even if the
        /// four do not agree.
        /// </summary>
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

        /// <summary>
        /// CreditoDisponible is likewise stored rather than derived from LimiteCredito or
        /// SaldoActual, so changing either of those leaves it untouched.
        /// </summary>
        public decimal LimiteCredito
        {
            get { return _limiteCredito; }
            set { _limiteCredito = value; }
        }

        public decimal CreditoDisponible
        {
            get { return _creditoDisponible; }
            set { _creditoDisponible = value; }
        }

        /// <summary>
        /// Both lists stay null until assigned, so check them before iterating. The getters return
        /// the stored instance itself, so adding or removing items through Auxiliar or Mensuales
        /// changes this statement's contents.
        /// </summary>
        public IList<Auxiliar> Auxiliar
        {
            get { return _auxiliar; }
            set { _auxiliar = value; }
        }

        public IList<AcumuladoMensualTesoreria> Mensuales
        {
            get { return _mensuales; }
            set { _mensuales = value; }
        }
        
        /*Detalle Saldos*/
        public String CuentaClave
        {
            get { return _cuentaClave; }
            set { _cuentaClave = value; }
        }
        public String CuentaNombre
        {
            get { return _cuentaNombre; }
            set { _cuentaNombre = value; }
        }
        /// <summary>
        /// DateTime is a value type, so an unset FechaUltimoCargo or FechaUltimoAbono reads as
        /// DateTime.MinValue rather than null. Display code has to recognise that value to tell
        /// "never set" apart from a real date.
        /// </summary>
        public DateTime FechaUltimoCargo
        {
            get { return _fechaUltimoCargo; }
            set { _fechaUltimoCargo = value; }
        }
        public DateTime FechaUltimoAbono
        {
            get { return _fechaUltimoAbono; }
            set { _fechaUltimoAbono = value; }
        }
        /// <summary>
        /// VencidoTotal is not summed from Vencido1 through Vencido4. For example, with buckets of
        /// 10, 20, 0 and 5, the total reads 35 only if the caller also set it to 35.
        /// </summary>
        public decimal VencidoTotal
        {
            get { return _vencidoTotal; }
            set { _vencidoTotal = value; }
        }
        public decimal Vencido1
        {
            get { return _vencido1; }
            set { _vencido1 = value; }
        }
        public decimal Vencido2
        {
            get { return _vencido2; }
            set { _vencido2 = value; }
        }
        public decimal Vencido3
        {
            get { return _vencido3; }
            set { _vencido3 = value; }
        }
        public decimal Vencido4
        {
            get { return _vencido4; }
            set { _vencido4 = value; }
        }
        /// <summary>
        /// PorVencerTotal and PorVencer1 through PorVencer4 follow the same pattern: four buckets
        /// and a total, each stored independently and each 0 until set.
        /// </summary>
        public decimal PorVencerTotal
        {
            get { return _porVencerTotal; }
            set { _porVencerTotal = value; }
        }
        public decimal PorVencer1
        {
            get { return _porVencer1; }
            set { _porVencer1 = value; }
        }
        public decimal PorVencer2
        {
            get { return _porVencer2; }
            set { _porVencer2 = value; }
        }
        public decimal PorVencer3
        {
            get { return _porVencer3; }
            set { _porVencer3 = value; }
        }
        public decimal PorVencer4
        {
            get { return _porVencer4; }
            set { _porVencer4 = value; }
        }
        
    }
}
