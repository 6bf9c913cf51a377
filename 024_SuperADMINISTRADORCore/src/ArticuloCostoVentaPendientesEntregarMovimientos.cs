/*
 * Holds one row of per-article sale cost data tied to two other documents, as plain get/set
 * properties over private fields with no logic. It shares company, branch, concept, account, line,
 * article and unit data with ArticuloCostoVentaPendientesEntregar and carries three document
 * groups. The first is the row's own comprobante. The second is an Afecta comprobante given as
 * series, folio, combined text and date. The third is a Remision group that repeats the quantity,
 * price, amount, cost and profit fields under a Remision suffix. No property derives its value
 * from another, so callers fill each group and keep it consistent.
 */
using VelleLio.Base;
using System;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Core
{
    public class ArticuloCostoVentaPendientesEntregarMovimientos
    {
        /// <summary>
        /// Only _id and _idMovimientoInventarioDetalle are long; the other ids are int.
        /// </summary>
        private long _id;
        private int _idEmpresa;
        /// <summary>
        /// Each id sits beside a Clave and a Nombre that are stored on their own, so changing an id
        /// leaves them unchanged.
        /// </summary>
        private int _idEmpresaClave;
        private string _idEmpresaNombre;
        private int _idSucursal;
        private int _idSucursalClave;
        private string _idSucursalNombre;
        private int _idConceptoEntradaSalida;
        private int _conceptoEntradaSalidaClave;
        private string _conceptoEntradaSalidaNombre;
        private int _idCuentaInventario;
        private int _idCuentaInventarioClave;
        private string _idCuentaInventarioNombre;
        private int _categoriaClave;
        private string _categoriaNombre;
        /// <summary>
        /// The client key is a string, unlike the int Clave fields around it.
        /// </summary>
        private string _clienteClave;
        private string _clienteNombre;
        private int _tipoComprobanteVentaClave;
        private string _tipoComprobanteVentaNombre;
        /// <summary>
        /// Linea is an object reference kept apart from _lineaClave and _lineaNombre. It stays null
        /// until assigned and does not feed those fields.
        /// </summary>
        private Linea _linea;
        private int _lineaClave;
        private string _lineaNombre;
        private int _nivelClave;
        private string _lineaImpresion;
        private string _lineaImpresionNombre;
        private int _articulo;
        private string _articuloClave;
        private string _articuloNombre;
        private string _unidadClave;
        private string _unidadNombre;
        private long _idMovimientoInventarioDetalle;
        /// <summary>
        /// Here the series is a string, while ArticuloCostoVentaPendientesEntregar stores
        /// SerieComprobante as long, so mapping a row between the two classes needs a conversion.
        /// </summary>
        private string _serieComprobante;
        private long _folioComprobante;
        /// <summary>
        /// The combined series-folio strings are stored, not built: nothing here joins
        /// SerieComprobante and FolioComprobante into SerieFolioComprobante.
        /// </summary>
        private string _serieFolioComprobante;
        /// <summary>
        /// A second combined text kept apart from SerieFolioComprobante; this class sets neither
        /// one from the other.
        /// </summary>
        private string _serieFolioComprobanteArticulo;
        /// <summary>
        /// DateTime fields default to DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _fechaComprobante;
        /// <summary>
        /// In the Afecta group the series is a long, unlike the string series of the row's own
        /// comprobante and of the Remision one, so the three groups do not share one series type.
        /// </summary>
        private long _serieComprobanteAfecta;
        private long _folioComprobanteAfecta;
        private string _serieFolioComprobanteAfecta;
        private DateTime _fechaComprobanteAfecta;
        /// <summary>
        /// Base amounts default to 0 and are independent: CantidadVentaRestante and
        /// ImporteVentaRestante are not recomputed when the sale or delivered quantities change.
        /// </summary>
        private decimal _cantidadVenta;
        private decimal _cantidadVentaEntregada;
        private decimal _cantidadVentaRestante;
        private decimal _precioVenta;
        private decimal _importeVenta;
        private decimal _importeVentaRestante;
        private decimal _cantidad;
        /// <summary>
        /// This class has no CostoUnitarioOLD or CambioCostoUnitario as
        /// ArticuloCostoVentaPendientesEntregar does, so those values are dropped when a row of
        /// that class is copied into this one.
        /// </summary>
        private decimal _costoUnitario;
        private decimal _costoPromedio;
        private decimal _costoVenta;
        private decimal _utilidadBruta;
        /// <summary>
        /// The base group ends at Porcentaje with no CostoVentaRestante, while the Remision group
        /// below has CostoVentaRestanteRemision.
        /// </summary>
        private decimal _porcentaje;

        /// <summary>
        /// The Remision group mirrors the base fields one for one, with its own series, folio,
        /// combined text and date. Each is a separate field, so setting a base value never changes
        /// its Remision counterpart.
        /// </summary>
        private string _serieComprobanteRemision;
        private long _folioComprobanteRemision;
        private string _serieFolioComprobanteRemision;
        /// <summary>
        /// Defaults to DateTime.MinValue until set.
        /// </summary>
        private DateTime _fechaComprobanteRemision;
        private decimal _cantidadVentaRemision;
        private decimal _cantidadVentaEntregadaRemision;
        private decimal _cantidadVentaRestanteRemision;
        private decimal _precioVentaRemision;
        private decimal _importeVentaRemision;
        private decimal _importeVentaRestanteRemision;
        private decimal _cantidadRemision;
        private decimal _costoUnitarioRemision;
        private decimal _costoPromedioRemision;
        private decimal _costoVentaRemision;
        private decimal _utilidadBrutaRemision;
        private decimal _porcentajeRemision;
        /// <summary>
        /// This is the only Remision field that has no base counterpart in this class.
        /// </summary>
        private decimal _costoVentaRestanteRemision;
        
        /// <summary>
        /// The only constructor. It leaves ids and amounts at 0, strings and Linea null, and dates
        /// at DateTime.MinValue.
        /// </summary>
        public ArticuloCostoVentaPendientesEntregarMovimientos()
        {
        }

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        public int IdEmpresaClave
        {
            get { return _idEmpresaClave; }
            set { _idEmpresaClave = value; }
        }

        public string IdEmpresaNombre
        {
            get { return _idEmpresaNombre; }
            set { _idEmpresaNombre = value; }
        }

        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        public int IdSucursalClave
        {
            get { return _idSucursalClave; }
            set { _idSucursalClave = value; }
        }

        public string IdSucursalNombre
        {
            get { return _idSucursalNombre; }
            set { _idSucursalNombre = value; }
        }

        public int IdConceptoEntradaSalida
        {
            get { return _idConceptoEntradaSalida; }
            set { _idConceptoEntradaSalida = value; }
        }

        public int ConceptoEntradaSalidaClave
        {
            get { return _conceptoEntradaSalidaClave; }
            set { _conceptoEntradaSalidaClave = value; }
        }

        public string ConceptoEntradaSalidaNombre
        {
            get { return _conceptoEntradaSalidaNombre; }
            set { _conceptoEntradaSalidaNombre = value; }
        }

        public int IdCuentaInventario
        {
            get { return _idCuentaInventario; }
            set { _idCuentaInventario = value; }
        }

        public int IdCuentaInventarioClave
        {
            get { return _idCuentaInventarioClave; }
            set { _idCuentaInventarioClave = value; }
        }

        public string IdCuentaInventarioNombre
        {
            get { return _idCuentaInventarioNombre; }
            set { _idCuentaInventarioNombre = value; }
        }

        public int CategoriaClave
        {
            get { return _categoriaClave; }
            set { _categoriaClave = value; }
        }

        public string CategoriaNombre
        {
            get { return _categoriaNombre; }
            set { _categoriaNombre = value; }
        }

        public string ClienteClave
        {
            get { return _clienteClave; }
            set { _clienteClave = value; }
        }

        public string ClienteNombre
        {
            get { return _clienteNombre; }
            set { _clienteNombre = value; }
        }

        public int TipoComprobanteVentaClave
        {
            get { return _tipoComprobanteVentaClave; }
            set { _tipoComprobanteVentaClave = value; }
        }

        public string TipoComprobanteVentaNombre
        {
            get { return _tipoComprobanteVentaNombre; }
            set { _tipoComprobanteVentaNombre = value; }
        } 

        /// <summary>
        /// The getter returns the stored reference, so edits through it reach the same Linea
        /// object; the setter accepts null.
        /// </summary>
        public Linea Linea
        {
            get { return _linea; }
            set { _linea = value; }
        }

        public int LineaClave
        {
            get { return _lineaClave; }
            set { _lineaClave = value; }
        }

        public string LineaNombre
        {
            get { return _lineaNombre; }
            set { _lineaNombre = value; }
        }

        public int NivelClave
        {
            get { return _nivelClave; }
            set { _nivelClave = value; }
        }

        public string LineaImpresion
        {
            get { return _lineaImpresion; }
            set { _lineaImpresion = value; }
        }

        public string LineaImpresionNombre
        {
            get { return _lineaImpresionNombre; }
            set { _lineaImpresionNombre = value; }
        }

        public int Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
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

        public string UnidadClave
        {
            get { return _unidadClave; }
            set { _unidadClave = value; }
        }

        public string UnidadNombre
        {
            get { return _unidadNombre; }
            set { _unidadNombre = value; }
        }

        public long IdMovimientoInventarioDetalle
        {
            get { return _idMovimientoInventarioDetalle; }
            set { _idMovimientoInventarioDetalle = value; }
        }

        /// <summary>
        /// A string-typed series, unlike the long SerieComprobanteAfecta below.
        /// </summary>
        public string SerieComprobante
        {
            get { return _serieComprobante; }
            set { _serieComprobante = value; }
        }

        public long FolioComprobante
        {
            get { return _folioComprobante; }
            set { _folioComprobante = value; }
        }

        public string SerieFolioComprobante
        {
            get { return _serieFolioComprobante; }
            set { _serieFolioComprobante = value; }
        }

        /// <summary>
        /// Stored independently of SerieFolioComprobante and of ArticuloClave.
        /// </summary>
        public string SerieFolioComprobanteArticulo
        {
            get { return _serieFolioComprobanteArticulo; }
            set { _serieFolioComprobanteArticulo = value; }
        }

        public DateTime FechaComprobante
        {
            get { return _fechaComprobante; }
            set { _fechaComprobante = value; }
        }

        /// <summary>
        /// Long-typed, unlike SerieComprobante and SerieComprobanteRemision, which are strings.
        /// </summary>
        public long SerieComprobanteAfecta
        {
            get { return _serieComprobanteAfecta; }
            set { _serieComprobanteAfecta = value; }
        }

        public long FolioComprobanteAfecta
        {
            get { return _folioComprobanteAfecta; }
            set { _folioComprobanteAfecta = value; }
        }

        public string SerieFolioComprobanteAfecta
        {
            get { return _serieFolioComprobanteAfecta; }
            set { _serieFolioComprobanteAfecta = value; }
        }

        /// <summary>
        /// Reads back as DateTime.MinValue when no Afecta date has been assigned.
        /// </summary>
        public DateTime FechaComprobanteAfecta
        {
            get { return _fechaComprobanteAfecta; }
            set { _fechaComprobanteAfecta = value; }
        }

        public decimal CantidadVenta
        {
            get { return _cantidadVenta; }
            set { _cantidadVenta = value; }
        }

        public decimal CantidadVentaEntregada
        {
            get { return _cantidadVentaEntregada; }
            set { _cantidadVentaEntregada = value; }
        }

        /// <summary>
        /// Returns the stored value only; nothing here subtracts CantidadVentaEntregada from
        /// CantidadVenta.
        /// </summary>
        public decimal CantidadVentaRestante
        {
            get { return _cantidadVentaRestante; }
            set { _cantidadVentaRestante = value; }
        }

        public decimal PrecioVenta
        {
            get { return _precioVenta; }
            set { _precioVenta = value; }
        }

        public decimal ImporteVenta
        {
            get { return _importeVenta; }
            set { _importeVenta = value; }
        }

        public decimal ImporteVentaRestante
        {
            get { return _importeVentaRestante; }
            set { _importeVentaRestante = value; }
        }

        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        public decimal CostoUnitario
        {
            get { return _costoUnitario; }
            set { _costoUnitario = value; }
        }

        /// <summary>
        /// Kept apart from CostoUnitario; neither property updates the other.
        /// </summary>
        public decimal CostoPromedio
        {
            get { return _costoPromedio; }
            set { _costoPromedio = value; }
        }

        /// <summary>
        /// Stored as given, not computed from Cantidad and a cost.
        /// </summary>
        public decimal CostoVenta
        {
            get { return _costoVenta; }
            set { _costoVenta = value; }
        }

        public decimal UtilidadBruta
        {
            get { return _utilidadBruta; }
            set { _utilidadBruta = value; }
        }

        public decimal Porcentaje
        {
            get { return _porcentaje; }
            set { _porcentaje = value; }
        }

        /// <summary>
        /// The string series of the Remision document. It has the same type as SerieComprobante, so
        /// the two can be copied directly.
        /// </summary>
        public string SerieComprobanteRemision
        {
            get { return _serieComprobanteRemision; }
            set { _serieComprobanteRemision = value; }
        }


        public long FolioComprobanteRemision
        {
            get { return _folioComprobanteRemision; }
            set { _folioComprobanteRemision = value; }
        }

        public string SerieFolioComprobanteRemision
        {
            get { return _serieFolioComprobanteRemision; }
            set { _serieFolioComprobanteRemision = value; }
        }

        /// <summary>
        /// DateTime.MinValue until a Remision date is assigned.
        /// </summary>
        public DateTime FechaComprobanteRemision
        {
            get { return _fechaComprobanteRemision; }
            set { _fechaComprobanteRemision = value; }
        }

        public decimal CantidadVentaRemision
        {
            get { return _cantidadVentaRemision; }
            set { _cantidadVentaRemision = value; }
        }

        public decimal CantidadVentaEntregadaRemision
        {
            get { return _cantidadVentaEntregadaRemision; }
            set { _cantidadVentaEntregadaRemision = value; }
        }

        /// <summary>
        /// Stored, not derived from CantidadVentaRemision and CantidadVentaEntregadaRemision.
        /// </summary>
        public decimal CantidadVentaRestanteRemision
        {
            get { return _cantidadVentaRestanteRemision; }
            set { _cantidadVentaRestanteRemision = value; }
        }

        public decimal PrecioVentaRemision
        {
            get { return _precioVentaRemision; }
            set { _precioVentaRemision = value; }
        }

        public decimal ImporteVentaRemision
        {
            get { return _importeVentaRemision; }
            set { _importeVentaRemision = value; }
        }

        public decimal ImporteVentaRestanteRemision
        {
            get { return _importeVentaRestanteRemision; }
            set { _importeVentaRestanteRemision = value; }
        }

        public decimal CantidadRemision
        {
            get { return _cantidadRemision; }
            set { _cantidadRemision = value; }
        }

        public decimal CostoUnitarioRemision
        {
            get { return _costoUnitarioRemision; }
            set { _costoUnitarioRemision = value; }
        }

        public decimal CostoPromedioRemision
        {
            get { return _costoPromedioRemision; }
            set { _costoPromedioRemision = value; }
        }

        public decimal CostoVentaRemision
        {
            get { return _costoVentaRemision; }
            set { _costoVentaRemision = value; }
        }

        public decimal UtilidadBrutaRemision
        {
            get { return _utilidadBrutaRemision; }
            set { _utilidadBrutaRemision = value; }
        }

        /// <summary>
        /// Stored as given, with no scale enforced, like Porcentaje.
        /// </summary>
        public decimal PorcentajeRemision
        {
            get { return _porcentajeRemision; }
            set { _porcentajeRemision = value; }
        }

        /// <summary>
        /// Has no base-group counterpart and reads 0 until set.
        /// </summary>
        public decimal CostoVentaRestanteRemision
        {
            get { return _costoVentaRestanteRemision; }
            set { _costoVentaRestanteRemision = value; }
        }

    }
}
