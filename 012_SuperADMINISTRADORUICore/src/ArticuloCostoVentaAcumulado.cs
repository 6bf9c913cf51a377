/*
 * Holds one row of an accumulated sales-cost result for an article. It carries ids, keys and names
 * for company, branch, movement concept, inventory account, category, seller, line, article and
 * units, plus sale, return, net and cost figures. Apart from EsConceptoEntrada and the Render
 * properties, each property only stores and returns its field, with no checks and no change
 * notification. Every figure is therefore whatever the filling code assigned. The Render
 * properties turn the decimals into display text. All of them except CostoUnitarioRender return an
 * empty string when IdEmpresa is 0.
 */
namespace SuperADMINISTRADOR.UI.Core
{
	/// <summary>
	/// Objeto que representa el objeto ArticuloCostoVentaAcumulado
	/// </summary>
	public class ArticuloCostoVentaAcumulado
	{
		#region Variables Locales
		private long _id;
		private int _idEmpresa;
		/// <summary>
		/// Each Clave and Nombre field next to an Id is stored on its own. Nothing in this class
		/// keeps them consistent with the Id or fills them from a lookup.
		/// </summary>
		private int _idEmpresaClave; 
		private string _idEmpresaNombre; 
		private int _idSucursal;
		private int _idSucursalClave; 
		private string _idSucursalNombre; 
		private int _idConceptoEntradaSalida;
		/// <summary>
		/// EsConceptoEntrada is computed from this key alone, not from IdConceptoEntradaSalida.
		/// </summary>
		private int _conceptoEntradaSalidaClave; 
		private string _conceptoEntradaSalidaNombre; 
		private int _idCuentaInventario;
		private int _idCuentaInventarioClave; 
		private string _idCuentaInventarioNombre; 
		private int _idCategoria;
		private int _agrupadorCategoria;
		private int _idCategoriaClave;
		private string _idCategoriaNombre;
		private int _idVendedorClave; 
		private string _idVendedorNombre; 
		private long _folio;
		private string _serie;
		private long _partida;
		/// <summary>
		/// The Linea object is held apart from LineaClave and LineaNombre. Assigning it does not
		/// change those two, and no other member of this class reads it.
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
		private string _unidadClaveDos; 
		private string _unidadNombreDos; 
		/// <summary>
		/// The conversion values are only stored. No member multiplies a quantity by
		/// ValorConversion1, so CantidadValorConversion1 and CantidadUnidadDos hold whatever the
		/// caller computed.
		/// </summary>
		private decimal _ValorConversion1;
		private bool _opciondeConversion1;
		private bool _opciondeConversion2;
		private decimal _CantidadValorConversion1;
		private long _idMovimientoInventarioDetalle;
		/// <summary>
		/// Sale, return, net and cost figures are independent fields. CantidadNeta,
		/// ImporteVentaNeta, UtilidadBruta and Porcentaje are not derived from the others anywhere
		/// in this class.
		/// </summary>
		private decimal _cantidadVenta;
		private decimal _importeVenta;
		private decimal _cantidad;
		private decimal _costoUnitario;
		private decimal _costoPromedio;
		private decimal _costoVenta;
		private decimal _utilidadBruta;
		private decimal _porcentaje;
		private int _tipoNotadeCredito;
		private decimal _cantidadUnidadDos;
		private decimal _cantidadDevolucion;
	    private decimal _importeDevolucion;
        private decimal _CostoVentaUltimaCompra;
		private decimal _cantidadNeta;
		private decimal _importeVentaNeta;
		private decimal _costoUltimaCompra;
		private decimal _costoDevoluciones;
		private decimal _costoDiferencia;
		private decimal _costoUCUnitarioDiferencia;
		#endregion

		#region Propiedades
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

        /// <summary>
        /// Returns false only for concept keys from 101 to 200 inclusive, and true for every other
        /// key, including 0, negative keys and keys above 200. For example, 100 gives true, 150 and
        /// 200 give false, and 201 gives true. It has no setter and reflects
        /// ConceptoEntradaSalidaClave on each read.
        /// </summary>
        public bool EsConceptoEntrada
        {
            get
            {
                if (_conceptoEntradaSalidaClave > 100 && _conceptoEntradaSalidaClave <= 200)
                {
                    return false;
                }
                return true;
            }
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

	    public int IdCategoria
        {
            get { return _idCategoria; }
            set { _idCategoria = value; }
        }

        public int AgrupadorCategoria
        {
            get { return _agrupadorCategoria; }
            set { _agrupadorCategoria = value; }
        }

        public int IdCategoriaClave
        {
            get { return _idCategoriaClave; }
            set { _idCategoriaClave = value; }
        }

        public string IdCategoriaNombre
        {
            get { return _idCategoriaNombre; }
            set { _idCategoriaNombre = value; }
        }

        public int IdVendedorClave
        {
            get { return _idVendedorClave; }
            set { _idVendedorClave = value; }
        }

        public string IdVendedorNombre
        {
            get { return _idVendedorNombre; }
            set { _idVendedorNombre = value; }
        }

        /// <summary>
        /// Folio, Serie and Partida are kept as given, with no check that they belong together.
        /// </summary>
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public long Partida
        {
            get { return _partida; }
            set { _partida = value; }
        }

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
            set
            {
                _lineaNombre = value;
            }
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

        public string UnidadClaveDos
        {
            get { return _unidadClaveDos; }
            set { _unidadClaveDos = value; }
        }

        public string UnidadNombreDos
        {
            get { return _unidadNombreDos; }
            set { _unidadNombreDos = value; }
        }

        public decimal ValorConversion1
        {
            get { return _ValorConversion1; }
            set { _ValorConversion1 = value; }
        }

        public bool OpciondeConversion1
        {
            get { return _opciondeConversion1; }
            set { _opciondeConversion1 = value; }
        }

        public bool OpciondeConversion2
        {
            get { return _opciondeConversion2; }
            set { _opciondeConversion2 = value; }
        }

        public decimal CantidadValorConversion1
        {
            get { return _CantidadValorConversion1; }
            set { _CantidadValorConversion1 = value; }
        }

        public long IdMovimientoInventarioDetalle
        {
            get { return _idMovimientoInventarioDetalle; }
            set { _idMovimientoInventarioDetalle = value; }
        }

        public decimal CantidadVenta
        {
            get { return _cantidadVenta; }
            set { _cantidadVenta = value; }
        }

        public decimal ImporteVenta
        {
            get { return _importeVenta; }
            set { _importeVenta = value; }
        }

        /// <summary>
        /// Cantidad and CostoUnitario are fields separate from CantidadVenta and CostoVenta, and no
        /// member here links them.
        /// </summary>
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

        public decimal Porcentaje
        {
            get { return _porcentaje; }
            set { _porcentaje = value; }
        }

        public int TipoNotadeCredito
        {
            get { return _tipoNotadeCredito; }
            set { _tipoNotadeCredito = value; }
        }

        public decimal CantidadUnidadDos
        {
            get { return _cantidadUnidadDos; }
            set { _cantidadUnidadDos = value; }
        }

        public decimal CantidadDevolucion
        {
			get { return _cantidadDevolucion; }
			set { _cantidadDevolucion = value; }
		}

        public decimal ImporteDevolucion
        {
            get { return _importeDevolucion; }
            set { _importeDevolucion = value; }
        }

        public decimal CostoVentaUltimaCompra
        {
		    get { return _CostoVentaUltimaCompra; }
		    set { _CostoVentaUltimaCompra = value; }
		}

        public decimal CantidadNeta
        {
            get { return _cantidadNeta; }
            set { _cantidadNeta = value; }
        }

        /// <summary>
        /// ImporteVentaNetaRender does not read this value; it subtracts ImporteDevolucion from
        /// ImporteVenta instead. The stored net and the displayed net therefore differ whenever the
        /// caller sets this field to anything else.
        /// </summary>
        public decimal ImporteVentaNeta
        {
            get { return _importeVentaNeta; }
            set { _importeVentaNeta = value; }
        }

        public decimal CostoUltimaCompra
        {
            get { return _costoUltimaCompra; }
            set { _costoUltimaCompra = value; }
        }

        public decimal CostoDevoluciones
        {
            get { return _costoDevoluciones; }
            set { _costoDevoluciones = value; }
        }

        public decimal CostoDiferencia
        {
            get { return _costoDiferencia; }
            set { _costoDiferencia = value; }
        }

        public decimal CostoUCUnitarioDiferencia
        {
            get { return _costoUCUnitarioDiferencia; }
            set { _costoUCUnitarioDiferencia = value; }
        }
		#endregion

        #region Propiedades Extra de Render del Objeto

        /// <summary>
        /// The custom format "#,###,##0.00" always prints two decimals and at least one integer
        /// digit, and groups thousands with the current culture's separators. Under a culture with
        /// comma grouping and point decimals, 1234.5 becomes "1,234.50" and 0 becomes "0.00". The
        /// text is blank only when IdEmpresa is 0, not when the quantity itself is 0.
        /// </summary>
        public string CantidadRender
        {
            get
            {
                if (_idEmpresa != 0)
                {
                   return _cantidad.ToString("#,###,##0.00");
                }
                return "";
            }
        }

        /// <summary>
        /// Uses the same format and the same blank-for-company-0 rule as CantidadRender, applied to
        /// the second-unit quantity.
        /// </summary>
        public string CantidadUnidadDosRender
		{
            get
            {
                if (this._idEmpresa != 0)
                {
                    return this._cantidadUnidadDos.ToString("#,###,##0.00");
                }
                return "";
            }
        }

        /// <summary>
        /// Reads the value through the CantidadValorConversion1 property rather than the field,
        /// which returns that same field. The format and the blank-for-company-0 rule match the
        /// other quantities.
        /// </summary>
        public string CantidadValorConversion1Render
        {
            get
            {
                if (this._idEmpresa != 0)
                {
                    return this.CantidadValorConversion1.ToString("#,###,##0.00");
                }
                return "";
            }
        }

        /// <summary>
        /// Formats the gross ImporteVenta, before returns are taken off.
        /// </summary>
        public string ImporteVentaRender
        {
            get
            {
                if (_idEmpresa != 0)
                {
                    return _importeVenta.ToString("#,###,##0.00");
                }
                return "";
            }
        }

        /// <summary>
        /// A zero return quantity renders as "0.00", not blank, as long as IdEmpresa is non-zero.
        /// </summary>
        public string CantidadDevolucionRender
        {
            get
            {
                if (_idEmpresa != 0)
                {
                    return _cantidadDevolucion.ToString("#,###,##0.00");
                }
                return "";
            }
        }

        /// <summary>
        /// Shows the returned amount in the same format as ImporteVenta.
        /// </summary>
        public string ImporteDevolucionRender
        {
            get
            {
                if (_idEmpresa != 0)
                {
                    return _importeDevolucion.ToString("#,###,##0.00");
                }
                return "";
            }
        }

        /// <summary>
        /// Shows the stored CantidadNeta as it is, whereas ImporteVentaNetaRender recomputes its
        /// value.
        /// </summary>
        public string CantidadNetaRender
        {
            get
            {
                if (_idEmpresa != 0)
                {
                    return _cantidadNeta.ToString("#,###,##0.00");
                }
                return "";
            }
        }

        /// <summary>
        /// Recomputes the net amount on each read. With ImporteVenta 1500 and ImporteDevolucion 200
        /// it returns "1,300.00" (comma grouping, point decimals), even if ImporteVentaNeta holds a
        /// different number. A return larger than the sale gives negative text, for example 100
        /// minus 150 shows "-50.00".
        /// </summary>
        public string ImporteVentaNetaRender
        {
            get
            {
                if (_idEmpresa != 0)
                {
                    return (_importeVenta - _importeDevolucion).ToString("#,###,##0.00");
                }
                return "";
            }
        }

        /// <summary>
        /// Formats CostoVenta as stored. The cost is not recomputed here from Cantidad and
        /// CostoPromedio.
        /// </summary>
        public string CostoVentaRender
        {
            get
            {
                if (_idEmpresa != 0)
                {
                    return _costoVenta.ToString("#,###,##0.00");
                }
                return "";
            }
        }

        /// <summary>
        /// Formats UtilidadBruta as stored. It is not worked out here as ImporteVenta minus
        /// CostoVenta.
        /// </summary>
        public string UtilidadBrutaRender
        {
            get
            {
                if (_idEmpresa != 0)
                {
                    return _utilidadBruta.ToString("#,###,##0.00");
                }
                return "";
            }
        }

        /// <summary>
        /// Uses "##0.00", which has no group separator, so 1234.567 renders as "1234.57" and 12.5
        /// as "12.50". The last integer 0 in the format keeps a zero percentage as "0.00".
        /// </summary>
        public string PorcentajeRender
        {
            get
            {
                if (_idEmpresa != 0)
                {
                    return _porcentaje.ToString("##0.00");
                }
                return "";
            }
        }

        /// <summary>
        /// Has no IdEmpresa check, so a row with company 0 still shows text here, such as "0.00"
        /// for a zero cost, while the other amounts on that row are blank.
        /// </summary>
        public string CostoUnitarioRender
        {
            get 
            {
                return _costoUnitario.ToString("#,###,##0.00");
            }
        }

        /// <summary>
        /// Average cost follows the usual rule and is blank for company 0.
        /// </summary>
        public string CostoPromedioRender
        {
            get
            {
                if (_idEmpresa != 0)
                {
                    return _costoPromedio.ToString("#,###,##0.00");
                }
                return "";
            }
        }

        public string CostoUltimaCompraRender
        {
            get
            {
                if (_idEmpresa != 0)
                {
                    return _costoUltimaCompra.ToString("#,###,##0.00");
                }
                return "";
            }
        }

        /// <summary>
        /// Reads _CostoVentaUltimaCompra. That field is distinct from _costoUltimaCompra, which
        /// CostoUltimaCompraRender uses; the two names differ only by the word Venta.
        /// </summary>
        public string CostoVentaUltimaCompraRender
        {
            get
            {
                if (_idEmpresa != 0)
                {
                    return _CostoVentaUltimaCompra.ToString("#,###,##0.00");
                }
                return "";
            }
        }

        /// <summary>
        /// The render name differs from its source: it formats CostoDiferencia, read through the
        /// property.
        /// </summary>
        public string DiferenciaCostosRender
        {
            get
            {
                if (_idEmpresa != 0)
                {
                    return CostoDiferencia.ToString("#,###,##0.00");
                }
                return "";
            }
        }

        /// <summary>
        /// Likewise formats CostoUCUnitarioDiferencia; the word order is swapped between this name
        /// and the source property.
        /// </summary>
        public string DiferenciaCostoUCUnitarioRender
        {
            get
            {
                if (_idEmpresa != 0)
                {
                    return CostoUCUnitarioDiferencia.ToString("#,###,##0.00");
                }
                return "";
            }
        }
        #endregion
	}
}
