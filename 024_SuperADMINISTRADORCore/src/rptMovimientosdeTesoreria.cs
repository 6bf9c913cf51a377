/*
 * Flat report row for one treasury movement. Company, branch, policy type, account, concept,
 * checkbook and currency each appear as a key with a name stored beside it, so each row carries
 * its own display text. Properties only store values: Importe, ImporteCargo, ImporteAbono and
 * TipoCambio are not derived from one another here. The nullable Fecha and Hora let a row carry no
 * date or time.
 */
using System;
using System.Xml.Serialization;


namespace SuperADMINISTRADOR.Core
{
    public class rptMovimientosdeTesoreria
    {
        #region Atributos
        /// <summary>
        /// The only field without the underscore prefix, and with Folio one of two long values.
        /// Clave and FolioCheque are int, so numbers beyond int range fit only in Id and Folio.
        /// </summary>
        private long id;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        /// <summary>
        /// Unlike the int keys, this key is a string, as is _cuentaClave, so leading zeros and
        /// letters are preserved.
        /// </summary>
        private string _tipoPolizaClave;
        private string _tipoPolizaNombre;
        private int _clave;
        private string _cuentaClave;
        private string _cuentaNombre;
        private int _conceptoClave;
        private string _conceptoNombre;
        private int _chequeraClave;
        private string _chequeraNombre;
        private int _folioCheque;
        /// <summary>
        /// _fecha and _hora are separate DateTime? values that the class never merges. Whatever
        /// date part sits in _hora, or time part in _fecha, is kept exactly as the caller stored
        /// it.
        /// </summary>
        private DateTime? _fecha;
        private DateTime? _hora;
        /// <summary>
        /// A bool, so only two states fit, and it defaults to false when unset.
        /// </summary>
        private bool _estado;
        private string _usuarioElabora;
        /// <summary>
        /// Stored beside ImporteCargo and ImporteAbono with no rule tying them together. A row with
        /// cargo 500 and abono 0 keeps Importe at whatever was assigned, or 0 if it was never set.
        /// </summary>
        private decimal _importe;
        private string _serie;
        private long _folio;
        private decimal _importeCargo;
        private decimal _importeAbono;
        /// <summary>
        /// Free text rather than an enum, so any string or null is accepted.
        /// </summary>
        private string _ingresoEgreso;
        private int _monedaClave;
        private string _monedaNombre;
        private string _monedaTipo;
        /// <summary>
        /// No amount in this row is converted with this rate here. For example, Importe 100 and
        /// TipoCambio 17.5 stay 100 and 17.5.
        /// </summary>
        private decimal _tipoCambio;
        #endregion
        #region Propiedades

        public long Id
        {
            get { return id; }
            set { id = value; }
        }
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }
        public string TipoPolizaClave
        {
            get { return _tipoPolizaClave; }
            set { _tipoPolizaClave = value; }
        }
        public string TipoPolizaNombre
        {
            get { return _tipoPolizaNombre; }
            set { _tipoPolizaNombre = value; }
        }
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        public DateTime? Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        public DateTime? Hora
        {
            get { return _hora; }
            set { _hora = value; }
        }
        public string CuentaClave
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
        public int ChequeraClave
        {
            get { return _chequeraClave; }
            set { _chequeraClave = value; }
        }
        public string ChequeraNombre
        {
            get { return _chequeraNombre; }
            set { _chequeraNombre = value; }
        }
        public int FolioCheque
        {
            get { return _folioCheque; }
            set { _folioCheque = value; }
        }
        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        public string UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; }
        }        
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }        
        
        public decimal ImporteCargo
        {
            get { return _importeCargo; }
            set { _importeCargo = value; }
        }
        public decimal ImporteAbono
        {
            get { return _importeAbono; }
            set { _importeAbono = value; }
        }
        public string IngresoEgreso
        {
            get { return _ingresoEgreso; }
            set { _ingresoEgreso = value; }
        }

        public int MonedaClave
        {
            get { return _monedaClave; }
            set { _monedaClave = value; }
        }

        public string MonedaNombre
        {
            get { return _monedaNombre; }
            set { _monedaNombre = value; }
        }

        public string MonedaTipo
        {
            get { return _monedaTipo; }
            set { _monedaTipo = value; }
        }

        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }
        #endregion


    }
}
