/*
 * Describes one advance with its remaining balance, ready to be picked from a list: identity keys
 * of the advance's sale, currency, payment method and form names, the amounts already applied,
 * still available and to apply now, and a Seleccionado flag. Stored properties are plain get/set
 * fields. The five Render properties are read-only and recompute their text from the stored values
 * on every read, so they never go stale but also cannot be set.
 */
using System;
namespace SuperADMINISTRADOR.UI.Core
{
    public class AnticiposConSaldo
    {
        private bool _esMigracion;
        public bool EsMigracion
        {
            get { return _esMigracion; }
            set { _esMigracion = value; }
        }
        private decimal _tipoCambio;
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }
        private String _nombreMoneda;
        public String NombreMoneda
        {
            get { return _nombreMoneda; }
            set { _nombreMoneda = value; }
        }
        private Int32 _tipoMoneda;
        /// <summary>
        /// Int32 here but decimal in AnticipoRelacionado, so values cross between the two only
        /// through a conversion.
        /// </summary>
        public Int32 TipoMoneda
        {
            get { return _tipoMoneda; }
            set { _tipoMoneda = value; }
        }
        private String _nombreMetodo;
        public String NombreMetodo
        {
            get { return _nombreMetodo; }
            set { _nombreMetodo = value; }
        }
        private String _nombreForma;
        public String NombreForma
        {
            get { return _nombreForma; }
            set { _nombreForma = value; }
        }
        private bool _seleccionado;
        /// <summary>
        /// Plain flag; nothing in this class reads it, so selecting a row changes none of the
        /// amounts.
        /// </summary>
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }
        private Int32 _idEmpresa;
        public Int32 IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        private Int32 _idSucursal;
        public Int32 IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        private Int32 _idTipoComprobante;
        public Int32 IdTipoComprobante
        {
            get { return _idTipoComprobante; }
            set { _idTipoComprobante = value; }
        }
        private Int32 idMetodo;
        public Int32 IdMetodo
        {
            get { return idMetodo; }
            set { idMetodo = value; }
        }
        private Int32 _idForma;
        public Int32 IdForma
        {
            get { return _idForma; }
            set { _idForma = value; }
        }
        private String _serie;
        public String Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        private Int64 _folio;
        public Int64 Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        private Int64 _idVenta;
        public Int64 IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }
        private String _uuid;
        public String Uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }
        private Int32 _claveSucursal;
        /// <summary>
        /// ClaveSucursal and TipoComprobante are stored apart from IdSucursal and
        /// IdTipoComprobante; setting one pair never changes the other.
        /// </summary>
        public Int32 ClaveSucursal
        {
            get { return _claveSucursal; }
            set { _claveSucursal = value; }
        }
        private int _tipoComprobante;

        public int TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }
        private String _serieFolio;
        /// <summary>
        /// Stored text, not built from Serie and Folio, so it keeps its old value if only those two
        /// change.
        /// </summary>
        public String SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }
        private DateTime _fechaEmision;
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }
        private decimal _total;
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }
        private decimal _aplicadoAnticipo;
        /// <summary>
        /// AplicadoAnticipo, DisponibleAnticipo and ImporteAplicar are independent; nothing here
        /// recomputes DisponibleAnticipo from Total and AplicadoAnticipo or limits ImporteAplicar
        /// to DisponibleAnticipo.
        /// </summary>
        public decimal AplicadoAnticipo
        {
            get { return _aplicadoAnticipo; }
            set { _aplicadoAnticipo = value; }
        }
        private decimal _disponibleAnticipo;
        public decimal DisponibleAnticipo
        {
            get { return _disponibleAnticipo; }
            set { _disponibleAnticipo = value; }
        }
        private decimal _importeAplicar;
        public decimal ImporteAplicar
        {
            get { return _importeAplicar; }
            set { _importeAplicar = value; }
        }

        public String FechaEmisionRender
        {
            get
            {
                // dd and MM pad day and month to two digits, yyyy gives four, and each slash
                // becomes the current culture's date separator.
                return FechaEmision.ToString("dd/MM/yyyy");
            }
        }
        public String ImporteAplicarRender
        {
            get
            {
                // Groups thousands and always shows two decimals with the current culture's
                // separators: with comma grouping and point decimals, 1234.5 gives 1,234.50, 0
                // gives 0.00 and -7 gives -7.00; the three Render properties below use the same
                // pattern.
                return ImporteAplicar.ToString("#,##0.00");
            }
        }
        public String TotalRender
        {
            get
            {
                return Total.ToString("#,##0.00");
            }
        }
        public String AplicadoAnticipoRender
        {
            get
            {
                return AplicadoAnticipo.ToString("#,##0.00");
            }
        }
        public String DisponibleAnticipoRender
        {
            get
            {
                return DisponibleAnticipo.ToString("#,##0.00");
            }
        }

    }
}
