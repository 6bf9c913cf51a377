/*
 * Holds one row of per-article sale cost data as plain get/set properties over private fields,
 * with no logic. Each property returns exactly what was last assigned, and no value is computed
 * from any other. Each empresa, sucursal, cuenta or línea appears as an id plus a Clave and a
 * Nombre, and callers fill these and keep them consistent. Two lists of
 * ArticuloPendientePorEntregarAcumulado can be attached to the row.
 */
using VelleLio.Base;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Core
{
    public class ArticuloCostoVentaPendientesEntregar
    {
		/// <summary>
		/// Only _id and _idMovimientoInventarioDetalle are long; the other ids are int, so values
		/// above Int32.MaxValue fit only in those two.
		/// </summary>
		private long _id;
        private int _idEmpresa;
		/// <summary>
		/// The Clave and Nombre fields beside each id are stored on their own, so changing
		/// IdEmpresa does not refresh IdEmpresaClave or IdEmpresaNombre.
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
        /// Unlike the int Clave fields around it, the client key is a string, so leading zeros or
        /// letters are kept as given.
        /// </summary>
        private string _clienteClave;
        private string _clienteNombre;
		private int _tipoComprobanteVentaClave;
		private string _tipoComprobanteVentaNombre;
		/// <summary>
		/// Holds a Linea object reference next to the separate LineaClave and LineaNombre values.
		/// Assigning Linea does not update them, and the reference stays null until set.
		/// </summary>
		private Linea _linea;
		private int _lineaClave;
		private string _lineaNombre;
		private int _nivelClave;
		private string _lineaImpresion;
		private string _lineaImpresionNombre;
		/// <summary>
		/// _articulo is an int key while _articuloClave is a string, so the two cannot be used in
		/// place of each other.
		/// </summary>
		private int _articulo;
		private string _articuloClave;
		private string _articuloNombre;
		private string _unidadClave;
		private string _unidadNombre;
		private long _idMovimientoInventarioDetalle;
		/// <summary>
		/// The series is a long here, but ArticuloCostoVentaPendientesEntregarMovimientos keeps
		/// SerieComprobante as a string, so moving data between the two classes needs a conversion.
		/// SerieFolioComprobante is a separate string that nothing here builds from the series and
		/// folio.
		/// </summary>
		private long _serieComprobante;
		private long _folioComprobante;
		private string _serieFolioComprobante;
		/// <summary>
		/// Defaults to DateTime.MinValue until assigned, because DateTime is a value type.
		/// </summary>
		private DateTime _fechaComprobante;
		/// <summary>
		/// All decimal amounts default to 0. The restante fields are stored, not derived, so
		/// CantidadVentaRestante is not recomputed when CantidadVenta or CantidadVentaEntregada
		/// changes.
		/// </summary>
		private decimal _cantidadVenta;
		private decimal _cantidadVentaEntregada;
		private decimal _cantidadVentaRestante;
		private decimal _precioVenta;
		private decimal _importeVenta;
		private decimal _importeVentaRestante;
		private decimal _cantidad;
		private decimal _costoUnitario;
        /// <summary>
        /// Kept as its own value: setting CostoUnitario leaves CostoUnitarioOLD untouched, so a
        /// caller that wants the earlier cost must copy it before assigning the new one.
        /// </summary>
        private decimal _costoUnitarioOLD;
        private decimal _costoPromedio;
		private decimal _costoVenta;
		private decimal _utilidadBruta;
		private decimal _porcentaje;
		private decimal _costoVentaRestante;
        /// <summary>
        /// Defaults to false, and this class never sets it, not even when CostoUnitario changes.
        /// </summary>
        private bool _cambioCostoUnitario;

        /// <summary>
        /// Both lists start null and nothing here creates them, so a caller must assign a list
        /// before calling Add through ListaAcumulado or ListaAcumuladoTotal.
        /// </summary>
        private List<ArticuloPendientePorEntregarAcumulado> _listaAcumulado;
        private List<ArticuloPendientePorEntregarAcumulado> _listaAcumuladoTotal;
        
        /// <summary>
        /// The only constructor. It leaves every field at its default, so the object starts empty
        /// and is filled one property at a time.
        /// </summary>
        public ArticuloCostoVentaPendientesEntregar()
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
		/// Returns the stored reference itself, so changes made through it reach the same Linea
		/// object that any other holder sees.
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

		/// <summary>
		/// Stored as long, like _id, so movement detail ids larger than int are kept whole.
		/// </summary>
		public long IdMovimientoInventarioDetalle
		{
			get { return _idMovimientoInventarioDetalle; }
			set { _idMovimientoInventarioDetalle = value; }
		}

		public long SerieComprobante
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

		public DateTime FechaComprobante
		{
			get { return _fechaComprobante; }
			set { _fechaComprobante = value; }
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

		/// <summary>
		/// Assigning here changes neither CostoUnitarioOLD nor CambioCostoUnitario, and CostoVenta
		/// is not recomputed from Cantidad.
		/// </summary>
		public decimal CostoUnitario
		{
			get { return _costoUnitario; }
			set { _costoUnitario = value; }
		}

        public decimal CostoUnitarioOLD
        {
            get { return _costoUnitarioOLD; }
            set { _costoUnitarioOLD = value; }
        }

        public decimal CostoPromedio
		{
			get { return _costoPromedio; }
			set { _costoPromedio = value; }
		}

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

		/// <summary>
		/// Stored as given; no scale, fraction or percent, is enforced.
		/// </summary>
		public decimal Porcentaje
		{
			get { return _porcentaje; }
			set { _porcentaje = value; }
		}

		public decimal CostoVentaRestante
		{
			get { return _costoVentaRestante; }
			set { _costoVentaRestante = value; }
		}

        public bool CambioCostoUnitario
        {
            get { return _cambioCostoUnitario; }
            set { _cambioCostoUnitario = value; }
        }

        /// <summary>
        /// The getter hands out the list instance itself, so items added through it change this
        /// row's list. The setter replaces the list and accepts null.
        /// </summary>
        public List<ArticuloPendientePorEntregarAcumulado> ListaAcumulado
        {
            get { return _listaAcumulado; }
            set { _listaAcumulado = value; }
        }
        /// <summary>
        /// Works like ListaAcumulado but over its own field; assigning one list to both properties
        /// makes them share a single instance.
        /// </summary>
        public List<ArticuloPendientePorEntregarAcumulado> ListaAcumuladoTotal
        {
            get { return _listaAcumuladoTotal; }
            set { _listaAcumuladoTotal = value; }
        }
    }
}
