/*
 * Holds one row of the daily bank report: company, branch, treasury account, currency and
 * income/expense concept, each as a key and a name. It also holds the amounts in, out and to pay,
 * the previous and current balances, and print-layout text such as the print line, level and
 * ledger lines. Optional issue and cancellation dates, a list of bank accumulations, and a
 * currency type with exchange rate complete the row. Every property is a plain get/set over its
 * own field, so the class does no arithmetic; each figure must be filled by whoever builds the
 * row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    public class rptInformeDiariodeBancosEnt
    {
        #region "Propiedades"
        /// <summary>
        /// The field is declared long and exposed as Int64; both are the same 64-bit type, so no
        /// conversion happens.
        /// </summary>
        private long _id;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _cuentaTesoreriaClave;
        private string _cuentaTesoreriaNombre;
        /// <summary>
        /// LineaImpresion and NumeroNivel are stored as given; any layout meaning is decided by the
        /// code that reads them.
        /// </summary>
        private string _lineaImpresion;
        private int _numeroNivel;
        private int _monedaClave;
        private string _monedaNombre;
        private int _conceptoIEClave;
        private string _conceptoIENombre;
        /// <summary>
        /// The three amounts are independent decimals, each 0 when unset; none is derived from
        /// another here.
        /// </summary>
        private decimal _importeIngreso;
        private decimal _importeEgreso;
        private decimal _importePagar;
        private string _lineaMayor;
        private string _lineaMayorNombre;
        private string _subLineas;
        /// <summary>
        /// SaldoAnterior, SaldoAnteriorCuenta and SaldoActual are set separately; the class does
        /// not compute SaldoActual from the previous balance and the movements, so a caller that
        /// changes an amount must update the balances itself.
        /// </summary>
        private decimal _saldoAnterior;
        private decimal _saldoAnteriorCuenta;
        private decimal _saldoActual;
        private string _referencias;
        private string _descripcion;
        /// <summary>
        /// Nullable so that a row without an issue or cancellation date holds null instead of
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaEmision;
        private DateTime? _fechaCancelacion;
        /// <summary>
        /// Null until a caller assigns a list; readers must check before iterating.
        /// </summary>
        private IList<AcumuladoBancos> _listaAcumuladoBancos;
        private string _monedaTipo;
        /// <summary>
        /// TipoCambio defaults to 0, so any amount multiplied by an unset rate gives 0, for example
        /// 150.00 × 0 = 0.
        /// </summary>
        private decimal _tipoCambio;

        #endregion
        
        #region "Propiedades Serializables"
        [DataMember]
        public Int64 Id { get { return this._id; } set { this._id = value; } }
        [DataMember]
        public int EmpresaClave { get { return this._empresaClave; } set { this._empresaClave = value; } }
        [DataMember]
        public string EmpresaNombre { get { return this._empresaNombre; } set { this._empresaNombre = value; } }
        [DataMember]
        public int SucursalClave { get { return this._sucursalClave; } set { this._sucursalClave = value; } }
        [DataMember]
        public string SucursalNombre { get { return this._sucursalNombre; } set { this._sucursalNombre = value; } }
        [DataMember]
        public int CuentaTesoreriaClave { get { return this._cuentaTesoreriaClave; } set { this._cuentaTesoreriaClave = value; } }
        [DataMember]
        public string CuentaTesoreriaNombre { get { return this._cuentaTesoreriaNombre; } set { this._cuentaTesoreriaNombre = value; } }
        [DataMember]
        public string LineaImpresion { get { return this._lineaImpresion; } set { this._lineaImpresion = value; } }
        [DataMember]
        public int NumeroNivel { get { return this._numeroNivel; } set { this._numeroNivel = value; } }
        [DataMember]
        public int MonedaClave { get { return this._monedaClave; } set { this._monedaClave = value; } }
        [DataMember]
        public string MonedaNombre { get { return this._monedaNombre; } set { this._monedaNombre = value; } }
        [DataMember]
        public int ConceptoIEClave { get { return this._conceptoIEClave; } set { this._conceptoIEClave = value; } }
        [DataMember]
        public string ConceptoIENombre { get { return this._conceptoIENombre; } set { this._conceptoIENombre = value; } }
        [DataMember]
        public decimal ImporteIngreso { get { return this._importeIngreso; } set { this._importeIngreso = value; } }
        [DataMember]
        public decimal ImporteEgreso { get { return this._importeEgreso; } set { this._importeEgreso = value; } }
        [DataMember]
        public decimal ImportePagar { get { return this._importePagar; } set { this._importePagar = value; } }
        /// <summary>
        /// The properties are listed in a different order from the fields, which has no effect on
        /// what is stored.
        /// </summary>
        [DataMember]
        public string LineaMayor { get { return this._lineaMayor; } set { this._lineaMayor = value; } }
        [DataMember]
        public string SubLineas { get { return this._subLineas; } set { this._subLineas = value; } }
        [DataMember]
        public string LineaMayorNombre { get { return this._lineaMayorNombre; } set { this._lineaMayorNombre = value; } }
        [DataMember]
        public decimal SaldoAnterior { get { return this._saldoAnterior; } set { this._saldoAnterior = value; } }
        [DataMember]
        public decimal SaldoAnteriorCuenta { get { return this._saldoAnteriorCuenta; } set { this._saldoAnteriorCuenta = value; } }
        [DataMember]
        public decimal SaldoActual { get { return this._saldoActual; } set { this._saldoActual = value; } }
        [DataMember]
        public string Referencias { get { return this._referencias; } set { this._referencias = value; } }
        [DataMember]
        public string Descripcion { get { return this._descripcion; } set { this._descripcion = value; } }
        [DataMember]
        public DateTime? FechaEmision { get { return this._fechaEmision; } set { this._fechaEmision = value; } }
        [DataMember]
        public DateTime? FechaCancelacion { get { return this._fechaCancelacion; } set { this._fechaCancelacion = value; } }
        [DataMember]
        public IList<AcumuladoBancos> ListaAcumuladoBancos { get { return this._listaAcumuladoBancos; } set { this._listaAcumuladoBancos = value; } }
        [DataMember]
        public string MonedaTipo { get { return this._monedaTipo; } set { this._monedaTipo = value; } }
        [DataMember]
        public decimal TipoCambio { get { return this._tipoCambio; } set { this._tipoCambio = value; } }
        
        #endregion
        
        #region "Constructores"
        /// <summary>
        /// Leaves every member at its default: zero for numbers, null for strings, dates and the
        /// list.
        /// </summary>
        public rptInformeDiariodeBancosEnt()
        {}
        #endregion
    }
}
