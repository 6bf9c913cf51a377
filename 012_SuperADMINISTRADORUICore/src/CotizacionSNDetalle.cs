/*
 * Represents one quote line whose amount is built from a list of CotizacionSNArticuloDetalle
 * options. When the option list is not empty, reading Importe resets the amount, adds the Precio
 * of each selected option and hooks each option's ActualizarImporte event. That handler keeps
 * options 0 and 1 mutually exclusive through HabilitarDeshabilitarDetalle. It then reassigns
 * ImporteRender so bound views re-read the amount. With an empty option list, Importe returns
 * whatever was last stored through its setter.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class CotizacionSNDetalle : PropertyChange
    {
        private int _id;
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        private int _orden;
        public int Orden
        {
            get
            {
                return _orden;
            }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }

        private Cotizacion _cotizacion;
        public Cotizacion Cotizacion
        {
            get
            {
                return _cotizacion;
            }
            set
            {
                _cotizacion = value;
                RaisePropertyChange("Cotizacion");
            }
        }

        private ArticuloServicio _articulo;
        public ArticuloServicio Articulo
        {
            get
            {
                return _articulo;
            }
            set
            {
                _articulo = value;
                RaisePropertyChange("Articulo");
            }
        }

        private string _nombre;
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        private decimal _cantidad;
        public decimal Cantidad
        {
            get
            {
                return _cantidad;
            }
            set
            {
                _cantidad = value;
                RaisePropertyChange("Cantidad");
            }
        }

        private decimal _importe;
        public decimal Importe
        {
            get
            {
                // With options present, the stored value is replaced by the sum of selected
                // prices, so a value set earlier is lost on the next read. With no options, the
                // stored value is returned untouched.
                if (Detalle.Count > 0)
                {
                    _importe = 0;
                    foreach (CotizacionSNArticuloDetalle item in Detalle)
                    {
                        if (item.Seleccionado)
                        {
                            // Only selected options count. Prices 1000 (selected) and 500 (not
                            // selected) give Importe 1000.
                            _importe += item.Precio;
                        }

                        // The handler is attached during this read. Options only react this way
                        // after Importe has been read at least once since they were added.
                        item.ActualizarImporte += (s, a) =>
                            {
                                CotizacionSNArticuloDetalle det = (CotizacionSNArticuloDetalle)s;
                                // Clave 1 keeps Detalle[0] selected and clears Detalle[1], and
                                // Clave 2 does the reverse. Both branches index positions 0 and 1,
                                // so the list must hold at least two options when an option with
                                // either Clave raises the event.
                                if (det.Clave == 1)
                                {
                                    HabilitarDeshabilitarDetalle(Detalle[0], Detalle[1]);
                                }
                                if (det.Clave == 2)
                                {
                                    HabilitarDeshabilitarDetalle(Detalle[1], Detalle[0]);
                                }
                                // The ImporteRender setter ignores its value and only raises the
                                // notification. This self-assignment therefore asks bound views to
                                // read ImporteRender, and through it Importe, again.
                                ImporteRender = ImporteRender;
                                string importeRender = ImporteRender;
                            };
                    }
                    RaisePropertyChange("Importe");
                }
                return _importe;
            }
            set
            {
                _importe = value;
                RaisePropertyChange("Importe");
            }
        }

        /// <summary>
        /// Selects one option and clears the other. Each option's EjecutarEvento flag is set to
        /// false before its Seleccionado changes and set to true afterwards.
        /// </summary>
        private void HabilitarDeshabilitarDetalle(CotizacionSNArticuloDetalle habilitar, CotizacionSNArticuloDetalle deshabilitar)
        {
            habilitar.EjecutarEvento = false;
            habilitar.Seleccionado = true;
            habilitar.EjecutarEvento = true;

            deshabilitar.EjecutarEvento = false;
            deshabilitar.Seleccionado = false;
            deshabilitar.EjecutarEvento = true;
        }

        public string ImporteRender
        {
            get
            {
                return Importe.ToString("#,##0.00");
            }
            set
            {
                RaisePropertyChange("ImporteRender");
            }
        }

        /// <summary>
        /// Total is stored separately and is not derived from Importe or from the options.
        /// </summary>
        private decimal _total;
        public decimal Total
        {
            get
            {
                return _total;
            }
            set
            {
                _total = value;
                RaisePropertyChange("Total");
            }
        }

        public string TotalRender
        {
            get
            {
                return Total.ToString("#,##0.00");
            }
            set { }
        }

        private ListaCotizacionSNArticuloDetalle _detalle;
        public ListaCotizacionSNArticuloDetalle Detalle
        {
            get
            {
                return _detalle;
            }
            set
            {
                _detalle = value;
                RaisePropertyChange("Detalle");
            }
        }

        #region EsMultiusuario
        /// <summary>
        /// This property and the next four store their value without raising a change notification,
        /// so a bound view does not see later changes to them.
        /// </summary>
        private bool _esMultiusuario;
        public bool EsMultiusuario
        {
            get
            {
                return _esMultiusuario;
            }
            set
            {
                _esMultiusuario = value;
            }
        }
        #endregion
        #region EsSQL
        private bool _esSQL;
        public bool EsSQL
        {
            get
            {
                return _esSQL;
            }
            set
            {
                _esSQL = value;
            }
        }
        #endregion
        #region TipoEmpresa
        private int _tipoEmpresa;
        public int TipoEmpresa
        {
            get
            {
                return _tipoEmpresa;
            }
            set
            {
                _tipoEmpresa = value;
            }
        }
        #endregion
        #region RazonesSociales
        private int _razonesSociales;
        public int RazonesSociales
        {
            get
            {
                return _razonesSociales;
            }
            set
            {
                _razonesSociales = value;
            }
        }
        #endregion
        #region PorcentajeDescuento
        private decimal _porcentajeDescuento;
        public decimal PorcentajeDescuento
        {
            get
            {
                return _porcentajeDescuento;
            }
            set
            {
                _porcentajeDescuento = value;
            }
        }
        #endregion

        /// <summary>
        /// Starts with an empty option list. The Importe getter needs this because it reads
        /// Detalle.Count without a null check.
        /// </summary>
        public CotizacionSNDetalle()
        {
            Detalle = new ListaCotizacionSNArticuloDetalle();
        }

    }
}
