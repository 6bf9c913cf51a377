using System;
using VelleLio.Silverlight.Base.BO;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Component line of a unit production, with display helpers that return empty text for missing
    /// or zero values.
    /// </summary>
    public class ProduccionUnitariaArticulosComponentes:PropertyChange
    {

        public ProduccionUnitariaArticulosComponentes() { }
        /// <summary>
        /// Se obtiene o establece el Identificador.
        /// </summary>
        /// <value>El Identificador</value>
        private long _id;
        public long Id
        {
            get { return _id; }

            set { _id = value; RaisePropertyChange("Id"); }
        }

        /// <summary>
        /// Se obtiene o establece la CUentaInventarioDTO del Articulo.
        /// </summary>
        /// <value>CUentaInventarioDTO</value>
        private CuentaInventarioDTO _idCuentaInventario;
        public CuentaInventarioDTO CuentaInventario
        {
            get { return _idCuentaInventario; }

            set { _idCuentaInventario = value; RaisePropertyChange("CuentaInventario"); }
        }

      

        /// <summary>
        /// Se obtiene o establece el Producto Articulo.
        /// </summary>
        /// <value>El Producto</value>
        private ArticuloDTO _articulo;
        public ArticuloDTO Articulo
        {
            get { return _articulo; }

            set { _articulo = value; RaisePropertyChange("Articulo"); }
        }

        /// <summary>
        /// Se obtiene o establece el Artículo al que pertenece
        /// </summary>
        /// <value>El ArticuloPertenece</value>
        private ArticuloServicio _articuloPertenece;
        public ArticuloServicio ArticuloPertenece
        {
            get { return _articuloPertenece; }

            set { _articuloPertenece = value; RaisePropertyChange("ArticuloPertenece"); }
        }

        /// <summary>
        /// Se obtiene o establece la ProduccionUnitaria a la que pertenece
        /// </summary>
        /// <value>El ProduccionUnitaria</value>
        private ProduccionUnitaria _produccionPertenece;
        public ProduccionUnitaria ProduccionPertenece
        {
            get { return _produccionPertenece; }

            set { _produccionPertenece = value; RaisePropertyChange("ProduccionPertenece"); }
        }

        
        /// <summary>
        /// Se obtiene o establece el Cantidad del Articulo.
        /// </summary>
        /// <value>El Cantidad</value>
        private decimal _cantidad;
        public decimal Cantidad
        {
            get { return _cantidad; }

            set { _cantidad = value; RaisePropertyChange("Cantidad"); }
        }


        /// <summary>
        /// Se obtiene o establece el Costo Unitario del Articulo Producido.
        /// </summary>
        /// <value>El CostoUnitario</value>
        private decimal _costoUnitario;
        /// <summary>
        /// Unlike most setters here, this raises no change notification, so a bound view keeps the
        /// old cost.
        /// </summary>
        public decimal CostoUnitario
        {
            get { return _costoUnitario; }

            set { _costoUnitario = value;  }
        }

        /// <summary>
        /// Se obtiene o establece el Importe del Articulo del producido.
        /// </summary>
        /// <value>El Importe</value>
        private decimal _importe;
        /// <summary>
        /// No change notification; a bound view is not refreshed when the amount changes.
        /// </summary>
        public decimal Importe
        {
            get { return _importe; }

            set { _importe = value; }
        }



        /// <summary>
        /// Se obtiene o establece la Unidad de Medida asignada al Producto.
        /// </summary>
        /// <value>El UnidadMedidaUno</value>
        private UnidadMedida _unidadMedidaUno;
        public UnidadMedida UnidadMedidaUno
        {
            get { return _unidadMedidaUno; }

            set { _unidadMedidaUno = value; RaisePropertyChange("UnidadMedidaUno"); }
        }

        /// <summary>
        /// Se obtiene o establece el ConceptoEntradaSalida.
        /// </summary>
        /// <value>ConceptoEntradaSalida</value>
        private ConceptoEntradaSalida _conceptoES;
        public ConceptoEntradaSalida ConceptoES
        {
            get { return _conceptoES; }

            set { _conceptoES = value; RaisePropertyChange("ConceptoES"); }
        }
        /// <summary>
        /// Variable que controla si la entidad se eliminó
        /// </summary>
        private bool _eliminado;
        public bool Eliminado
        {
            get { return _eliminado; }
            set { _eliminado = value; RaisePropertyChange("Eliminado"); }
        }


        /// <summary>
        /// Empty text when no inventory account is set, so a cell can bind without a null check.
        /// </summary>
        public string CuentaInventarioRender
        {
            get
            {
                if (this.CuentaInventario != null)
                {
                    return this.CuentaInventario.Clave.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }


        /// <summary>
        /// A zero quantity shows as blank. Example: 1234.5 renders as "1,234.50" and 0.1234567 as
        /// "0.1234567".
        /// </summary>
        public string CantidadRender
        {
            get
            {
                if (Cantidad != 0)
                {
                    return Cantidad.ToString("#,##0.00######");

                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Reads the unit from Articulo, not from UnidadMedidaUno on this component; empty when
        /// either is null.
        /// </summary>
        public string UnidaddeMedidaRender
        {
            get
            {
                if (Articulo != null)
                {
                    if (Articulo.UnidadMedidaUno != null)
                    {
                        return Articulo.UnidadMedidaUno.Abreviacion;
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Empty text when no entry/exit concept is set.
        /// </summary>
        public string ConceptoESRender
        {
            get
            {
                if (ConceptoES != null)
                {
                    return ConceptoES.Nombre;
                }
                else
                {
                    return string.Empty;
                }
            }
        }




        /// <summary>
        /// Read-only in effect: the setter discards the value, so a two-way binding cannot change
        /// the article name.
        /// </summary>
        public string ArticuloNombre
        {
            get
            {
                string nombre = "";
                if (Articulo != null)
                {
                    nombre = Articulo.Nombre;
                }
                return nombre;
            }

            set
            {

            }
        }


        /// <summary>
        /// Keeps the base price of the last history entry, in list order, whose start date is
        /// already past; 0.00 when there is none.
        /// </summary>
        public string PrecioListaActual
        {
            get
            {
                decimal precioventa = new decimal();
                if (Articulo != null && Articulo.HistoricosPrecioVenta != null)
                {
                    foreach (var ArticuloHistoricoPrecioVenta in Articulo.HistoricosPrecioVenta)
                    {
                        // The test uses list order only, so an older entry later in the list
                        // overwrites a newer one.
                        if (DateTime.Now > ArticuloHistoricoPrecioVenta.Desde)
                        {
                            precioventa = ArticuloHistoricoPrecioVenta.PrecioBase;
                        }
                    }
                }

                return precioventa.ToString("#,##0.00");
            }

            // Setter discards the value; the price is always derived from the article history.
            set
            {

            }
        }

        private bool _seleccionado;
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; RaisePropertyChange("Seleccionado"); }
        }
        
    }
}
