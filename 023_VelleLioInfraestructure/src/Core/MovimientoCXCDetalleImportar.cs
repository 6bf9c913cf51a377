/*
 * Import row for one CXC movement detail. It holds account, concept and client keys, the
 * movement's own series and folio, an amount and a due date. It also holds the series and folio of
 * the document it affects, a treasury account and migration fields. Every property stores its
 * value unchecked.
 */
using System;

namespace VelleLio.Infraestructure.Core
{
    public class MovimientoCXCDetalleImportar
    {
        #region Atributos
        private int _claveCuenta;
        private int _claveConcepto;
        private int _claveCliente;
        private string _serie;
        private int _folio;
        private decimal _importe;
        /// <summary>
        /// Vencimiento is a non-nullable DateTime, so a row without a due date reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _vencimiento;
        /// <summary>
        /// AfectaSerie and AfectaFolio refer to a second document, separate from Serie and Folio. A
        /// Folio or AfectaFolio of 0 cannot be told apart from an unset one.
        /// </summary>
        private string _afectaSerie;
        private int _afectaFolio;
        private string _cuentaTesoreria; 
        #endregion

        #region Constructor
        public MovimientoCXCDetalleImportar()
        { 

        } 
        #endregion

        #region Atributos Públicos
        public int ClaveCuenta
        {
            get { return _claveCuenta; }
            set { _claveCuenta = value; }
        }
        public int ClaveConcepto
        {
            get { return _claveConcepto; }
            set { _claveConcepto = value; }
        }
        public int ClaveCliente
        {
            get { return _claveCliente; }
            set { _claveCliente = value; }
        }
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        public int Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        public DateTime Vencimiento
        {
            get { return _vencimiento; }
            set { _vencimiento = value; }
        }
        public string AfectaSerie
        {
            get { return _afectaSerie; }
            set { _afectaSerie = value; }
        }
        public int AfectaFolio
        {
            get { return _afectaFolio; }
            set { _afectaFolio = value; }
        }
        public string CuentaTesoreria
        {
            get { return _cuentaTesoreria; }
            set { _cuentaTesoreria = value; }
        }

        /// <summary>
        /// These are auto-properties with no backing fields. UuidMigracion and CodigoExtra start
        /// null, and EsMigracionPPD starts false.
        /// </summary>
        public string UuidMigracion { get; set; }
        public bool EsMigracionPPD { get; set; }
        public string CodigoExtra { get; set; }
        #endregion
    }
}
