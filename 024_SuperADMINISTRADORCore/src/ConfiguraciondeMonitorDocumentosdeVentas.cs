/*
 * Stores ids, series and payment-condition text for sales documents, grouped by suffix. The groups
 * are no suffix for the base document, Fac, Paso1 to Paso3, Anticipo and NC. It also holds account
 * and concept ids for foreign tax, receivables advances and inventory. Nothing here is computed or
 * validated; each property is a plain get and set over its own field.
 */
namespace SuperADMINISTRADOR.Core
{
    using System;

    public class ConfiguraciondeMonitorDocumentosdeVentas
    {
        private int _id;
        private int _idEmpresa;
        private int _idSucursal;
        private int _idTipoComprobante;
        private string _serie;
        /// <summary>
        /// These ids are ints that default to 0, so this class cannot tell an id of 0 from an
        /// unassigned one.
        /// </summary>
        private int _idImpuestoExtranjero;
        private int _idCuentaCXCAnticipo;
        private int _idConceptoCXCAnticipo;
        private int _idEmpresaFac;
        private int _idSucursalFac;
        private int _idTipoComprobanteFac;
        private string _serieFac;
        /// <summary>
        /// These are three voucher type ids numbered by step. They are separate values with no link
        /// to each other or to IdTipoComprobante.
        /// </summary>
        private int _idTipoComprobantePaso1;
        private int _idTipoComprobantePaso2;
        private int _idTipoComprobantePaso3;
        private String _serieCotizacionFacturarSinRemision;
        private int _IdCuentaInventarioProductos;
        private int _idCuentaInventarioApartado;
        /// <summary>
        /// The Anticipo group holds the series both as an id (IdSerieAnticipo) and as text
        /// (SerieAnticipo). It holds the article both as an id and as a key. Nothing keeps each
        /// pair in step, so both halves must be set together.
        /// </summary>
        private int _idEmpresaAnticipo;
        private int _idSucursalAnticipo;
        private int _idTipoComprobanteAnticipo;
        private int _idSerieAnticipo;
        private String _serieAnticipo;
        /// <summary>
        /// Article ids are long while the other ids are int, so a value copied from here into an
        /// int id must fit in int.
        /// </summary>
        private long _idArticuloAnticipo;
        private String _claveArticuloAnticipo;
        /// <summary>
        /// The NC group has the same shape as the Anticipo group, with its own id-and-text pairs
        /// for series and article, plus its own payment condition.
        /// </summary>
        private int _idEmpresaNC;
        private int _idSucursalNC;
        private int _idTipoComprobanteNC;
        private int _idSerieNC;
        private String _serieNC;
        private long _idArticuloNC;
        private String _claveArticuloNC;
        private String _condicionPagoNC;
        /// <summary>
        /// The CFDI and OS payment conditions are free strings, null until set.
        /// </summary>
        private string _condicionPagoCFDI;
        private string _condicionPagoOS;
        public int Id { get { return _id; } set { _id = value; } }

        public int IdEmpresa { get { return _idEmpresa; } set { _idEmpresa = value; } }

        public int IdSucursal { get { return _idSucursal; } set { _idSucursal = value; } }

        public int IdTipoComprobante { get { return _idTipoComprobante; } set { _idTipoComprobante = value; } }

        public string Serie { get { return _serie; } set { _serie = value; } }

        public int IdImpuestoExtranjero { get { return _idImpuestoExtranjero; } set { _idImpuestoExtranjero = value; } }

        public int IdCuentaCXCAnticipo { get { return _idCuentaCXCAnticipo; } set { _idCuentaCXCAnticipo = value; } }

        public int IdConceptoCXCAnticipo { get { return _idConceptoCXCAnticipo; } set { _idConceptoCXCAnticipo = value; } }

        public int IdEmpresaFac { get { return _idEmpresaFac; } set { _idEmpresaFac = value; } }

        public int IdSucursalFac { get { return _idSucursalFac; } set { _idSucursalFac = value; } }

        public int IdTipoComprobanteFac { get { return _idTipoComprobanteFac; } set { _idTipoComprobanteFac = value; } }

        public string SerieFac { get { return _serieFac; } set { _serieFac = value; } }

        public int IdTipoComprobantePaso1 { get { return _idTipoComprobantePaso1; } set { _idTipoComprobantePaso1 = value; } }

        public int IdTipoComprobantePaso2 { get { return _idTipoComprobantePaso2; } set { _idTipoComprobantePaso2 = value; } }

        public int IdTipoComprobantePaso3 { get { return _idTipoComprobantePaso3; } set { _idTipoComprobantePaso3 = value; } }

        public String SerieCotizacionFacturarSinRemision { get { return _serieCotizacionFacturarSinRemision; } set { _serieCotizacionFacturarSinRemision = value; } }

        public int IdCuentaInventarioProductos { get { return _IdCuentaInventarioProductos; } set { _IdCuentaInventarioProductos = value; } }

        public int IdCuentaInventarioApartado { get { return _idCuentaInventarioApartado; } set { _idCuentaInventarioApartado = value; } }
        public int IdEmpresaAnticipo { get { return _idEmpresaAnticipo; } set { _idEmpresaAnticipo = value; } }

        public int IdSucursalAnticipo { get { return _idSucursalAnticipo; } set { _idSucursalAnticipo = value; } }
        public int IdTipoComprobanteAnticipo { get { return _idTipoComprobanteAnticipo; } set { _idTipoComprobanteAnticipo = value; } }

        public int IdSerieAnticipo { get { return _idSerieAnticipo; } set { _idSerieAnticipo = value; } }

        public String SerieAnticipo { get { return _serieAnticipo; } set { _serieAnticipo = value; } }

        public long IdArticuloAnticipo { get { return _idArticuloAnticipo; } set { _idArticuloAnticipo = value; } }

        public String ClaveArticuloAnticipo { get { return _claveArticuloAnticipo; } set { _claveArticuloAnticipo = value; } }

        public int IdEmpresaNC { get { return _idEmpresaNC; } set { _idEmpresaNC = value; } }

        public int IdSucursalNC { get { return _idSucursalNC; } set { _idSucursalNC = value; } }

        public int IdTipoComprobanteNC { get { return _idTipoComprobanteNC; } set { _idTipoComprobanteNC = value; } }

        public int IdSerieNC { get { return _idSerieNC; } set { _idSerieNC = value; } }

        public String SerieNC { get { return _serieNC; } set { _serieNC = value; } }

        public long IdArticuloNC { get { return _idArticuloNC; } set { _idArticuloNC = value; } }

        public String ClaveArticuloNC { get { return _claveArticuloNC; } set { _claveArticuloNC = value; } }

        public string CondicionPagoNC { get { return _condicionPagoNC; } set { _condicionPagoNC = value; } }

        public string CondicionPagoCFDI { get { return _condicionPagoCFDI; } set { _condicionPagoCFDI = value; } }

        public string CondicionPagoOS { get { return _condicionPagoOS; } set { _condicionPagoOS = value; } }
    }
}
