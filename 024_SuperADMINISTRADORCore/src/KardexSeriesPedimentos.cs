/*
 * One row of a kardex report for a single serial number. A row ties an entry document (date,
 * series, folio, movement key, concept) and an exit document, the customs data of the pedimento,
 * and the quantities in, out and on hand, to a company, branch, account, supplier and article.
 * Apart from plain get/set properties, SerieFolioDocumentoEntrada and SerieFolioDocumentoSalida
 * build one document reference from series and folio on each read. The Render properties turn
 * numeric and date values into text for print previews. No values are computed from one another
 * except these read-only views, and the class has no serialization attributes.
 */
using System;


namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Clase para los datos del reporte de Kardex por Series y pedimentos
    /// </summary>
    public class KardexSeriesPedimentos
    {
        #region Definicion de Variables Globales

        long _id;
        int _empresaClave;
        string _empresaNombre;
        int _sucursalClave;
        string _sucursalNombre;
        int _cuentaClave;
        string _cuentaNombre;
        int _proveedorClave;
        string _proveedorNombre;
        long _articuloId;
        string _articuloClave;
        string _articuloNombre;
        string _numerodeSerie;
        /// <summary>
        /// Entry, exit and pedimento dates are nullable, so a serial number that has not left yet
        /// can keep FechaSalida null.
        /// </summary>
        DateTime? _fechaEntrada;
        string _serieDocumentoEntrada;
        long _folioDocumentoEntrada;
        long _claveMovimientoInventarioEntrada;
        int _claveConceptoEntrada;
        string _nombreConceptoEntrada;
        DateTime? _fechaSalida;
        string _serieDocumentoSalida;
        long _folioDocumentoSalida;
        long _claveMovimientoInventarioSalida;
        int _claveConceptoSalida;
        string _nombreConceptoSalida;
        string _agenciaAduanal;
        string _aduanaEntrada;
        DateTime? _fechaPedimento;
        string _numeroPedimento;
        /// <summary>
        /// CantidadEntrada, CantidadSalida and Existencia are stored separately; Existencia is not
        /// computed here from entry minus exit and must be set explicitly.
        /// </summary>
        decimal _cantidadEntrada;
        decimal _cantidadSalida;
        decimal _existencia;

        #endregion

        #region Definicion de Propiedades

        public long Id
        {
            get { return _id; }
            set { _id = value; }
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

        public int ProveedorClave
        {
            get { return _proveedorClave; }
            set { _proveedorClave = value; }
        }

        public string ProveedorNombre
        {
            get { return _proveedorNombre; }
            set { _proveedorNombre = value; }
        }

        public long ArticuloId
        {
            get { return _articuloId; }
            set { _articuloId = value; }
        }

        public string ArticuloClave
        {
            get { return _articuloClave; }
            set { _articuloClave = value; }
        }

        public string ArticuloNombre
        {
            get { return _articuloNombre; }
            set { _articuloNombre = value; }
        }

        public string NumerodeSerie
        {
            get { return _numerodeSerie; }
            set { _numerodeSerie = value; }
        }

        public DateTime? FechaEntrada
        {
            get { return _fechaEntrada; }
            set { _fechaEntrada = value; }
        }

        public string SerieDocumentoEntrada
        {
            get { return _serieDocumentoEntrada; }
            set { _serieDocumentoEntrada = value; }
        }

        public long FolioDocumentoEntrada
        {
            get { return _folioDocumentoEntrada; }
            set { _folioDocumentoEntrada = value; }
        }

        /// <summary>
        /// Read-only view that joins series and folio with no separator. Series "A" and folio 125
        /// give "A125"; a null series with folio 125 gives "125"; series "A" with folio 0 gives
        /// "A"; both missing give an empty string.
        /// </summary>
        public string SerieFolioDocumentoEntrada
        {
            get 
            {
                string str = string.Empty;
                // IsNullOrEmpty skips null and "", but a whitespace-only series is still appended
                // as is.
                if (!string.IsNullOrEmpty(this.SerieDocumentoEntrada))
                {
                    str += this.SerieDocumentoEntrada;
                }
                // A folio of 0 is treated as absent, so a real folio numbered 0 never appears in
                // the joined text.
                if (this.FolioDocumentoEntrada != 0)
                {
                    // long.ToString with the default format writes no group separators, so 1250
                    // becomes "1250" and a negative folio keeps its minus sign.
                    str += this.FolioDocumentoEntrada.ToString();
                }

                return str;
            }
        }

        public long ClaveMovimientoInventarioEntrada
        {
            get { return _claveMovimientoInventarioEntrada; }
            set { _claveMovimientoInventarioEntrada = value; }
        }

        public int ClaveConceptoEntrada
        {
            get { return _claveConceptoEntrada; }
            set { _claveConceptoEntrada = value; }
        }

        public string NombreConceptoEntrada
        {
            get { return _nombreConceptoEntrada; }
            set { _nombreConceptoEntrada = value; }
        }

        public DateTime? FechaSalida
        {
            get { return _fechaSalida; }
            set { _fechaSalida = value; }
        }

        public string SerieDocumentoSalida
        {
            get { return _serieDocumentoSalida; }
            set { _serieDocumentoSalida = value; }
        }

        public long FolioDocumentoSalida
        {
            get { return _folioDocumentoSalida; }
            set { _folioDocumentoSalida = value; }
        }

        /// <summary>
        /// Same rule as the entry reference, applied to the exit document: a null series with folio
        /// 98 gives "98".
        /// </summary>
        public string SerieFolioDocumentoSalida
        {
            get
            {
                string str = string.Empty;
                if (!string.IsNullOrEmpty(this.SerieDocumentoSalida))
                {
                    str += this.SerieDocumentoSalida;
                }
                if (this.FolioDocumentoSalida != 0)
                {
                    str += this.FolioDocumentoSalida.ToString();
                }

                return str;
            }
        }

        public long ClaveMovimientoInventarioSalida
        {
            get { return _claveMovimientoInventarioSalida; }
            set { _claveMovimientoInventarioSalida = value; }
        }

        public int ClaveConceptoSalida
        {
            get { return _claveConceptoSalida; }
            set { _claveConceptoSalida = value; }
        }

        public string NombreConceptoSalida
        {
            get { return _nombreConceptoSalida; }
            set { _nombreConceptoSalida = value; }
        }

        public string AgenciaAduanal
        {
            get { return _agenciaAduanal; }
            set { _agenciaAduanal = value; }
        }

        public string AduanaEntrada
        {
            get { return _aduanaEntrada; }
            set { _aduanaEntrada = value; }
        }

        public DateTime? FechaPedimento
        {
            get { return _fechaPedimento; }
            set { _fechaPedimento = value; }
        }

        public string NumeroPedimento
        {
            get { return _numeroPedimento; }
            set { _numeroPedimento = value; }
        }

        public decimal CantidadEntrada
        {
            get { return _cantidadEntrada; }
            set { _cantidadEntrada = value; }
        }

        public decimal CantidadSalida
        {
            get { return _cantidadSalida; }
            set { _cantidadSalida = value; }
        }


        public decimal Existencia
        {
            get { return _existencia; }
            set { _existencia = value; }
        }

        #endregion

        #region Propiedades Para Vistas Previas

        /// <summary>
        /// Integer keys render as digits, so an unset key shows "0" rather than an empty cell.
        /// </summary>
        public string EmpresaClaveRender { get { return this.EmpresaClave.ToString(); } }
        public string SucursalClaveRender { get { return this.SucursalClave.ToString(); } }
        public string CuentaClaveRender { get { return this.CuentaClave.ToString(); } }
        /// <summary>
        /// A null FechaEntrada gives an empty string. Otherwise the text uses the current culture's
        /// short date pattern, so the output changes with the thread culture.
        /// </summary>
        public string FechaEntradaRender { get { return this.FechaEntrada != null ? this.FechaEntrada.Value.ToShortDateString() : string.Empty; } }
        public string ProveedorClaveRender { get { return this.ProveedorClave.ToString(); } }
        /// <summary>
        /// Passes the key through unchanged; a null ArticuloClave stays null here.
        /// </summary>
        public string ArticuloClaveRender { get { return this.ArticuloClave; } }

        #endregion

    }
}
