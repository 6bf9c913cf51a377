#pragma warning disable 108
#pragma warning disable 114

namespace SuperADMINISTRADOR.UI.Compras {
    public partial class EmitirComprobantesCompras : VelleLio.Silverlight.Controls.PaginaBase {
        /// <summary>
        /// Casts LayoutRoot_Fuente's DataContext on each read, so it follows whatever purchase is
        /// bound at that moment; it is null when nothing is bound, and a context of another type
        /// makes the cast throw.
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.Compra ComprobanteActual {
            get {
                return (SuperADMINISTRADOR.UI.Core.Compra)LayoutRoot_Fuente.DataContext;
            }
        }
        /// <summary>
        /// Walks up to the ancestor of type PaginaBase through ObtenerPadre on every access; the
        /// result is not cached.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase Pbase {
            get {
                return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "");
            }
        }
        /// <summary>
        /// Same ancestor lookup as Pbase, but for the Principal home page.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal Principal {
            get {
                return (SuperADMINISTRADOR.UI.Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, "");
            }
        }
        private string _idsComprasDetalles = "";
        private string cuentasBancoProveedor = "";
        private string claveCuentaCompras = "";
        private string _cuentaContableCompleta = "";
        private string cuentaContableArticulo = "";
        private System.Collections.Generic.List<int> listaTiposArticulos = new System.Collections.Generic.List<int>();
        private System.Collections.Generic.List<decimal> listaImportesArticulos = new System.Collections.Generic.List<decimal>();
        private System.Collections.Generic.List<string> listaRenglonArticulos = new System.Collections.Generic.List<string>();
        private string _tiposDeComprobantesAValidarPresupuestoContable = "";
        private string _TCNoMasCantArtCompOrigen = "";
        private string _tiposdeComprobantesAutorizar = "";
        private string _DiversosComprasTCcopiadosMismaSucursal = "";
        private string _descripcionOrden = "";
        private SuperADMINISTRADOR.UI.Core.ListaConsultaGenericaBasica _listaProveedores = new SuperADMINISTRADOR.UI.Core.ListaConsultaGenericaBasica();
        private string _mascaraArticulo = "";
        private string _fechaEmisionOriginal = string.Empty;
        private string _contrasenaUsuarioAutoriza = string.Empty;
        private string _contrasenaUsuarioElabora = string.Empty;
        private string _tiposMovCompraSerie = string.Empty;
        private string _idMarcarComoCopiado = "";
        private string _clavesCopiadas = "";
        private int _LongitudFactProv = 15;
        private string _comprobantesCopiar = "";
        private string _tiposAsignadosPorTCCompra = "";
        private bool _mostrarCostoImporteSC = true;
        private string _tipoMonedaEoN = "";
        private string _listaAmodifSubioCosto = "";
        private string _correosParaCostoCambio = "";
        private string _filtrarConSucursalesCopia = "";
        private SuperADMINISTRADOR.UI.Core.ListaProgramacionChequeDetalle AnticiposSel = new SuperADMINISTRADOR.UI.Core.ListaProgramacionChequeDetalle();
        private string _tiposComprobantesCoparEspecialesSerie = "";
        private System.Nullable<System.DateTime> FechaDiasAnteriores = null;
        private string compraOriginal = "";
        private string _nombreArchivoUltimosTecleados = "EmisionComprobanteCompra_Campos.txt";
        private SuperADMINISTRADOR.UI.Core.Compra _compraOrigen = new SuperADMINISTRADOR.UI.Core.Compra();
        private bool _buscarArticuloLostFocus = true;

        /// <summary>
        /// idCompra is kept in _idCompra for later use; the constructor itself does not load the
        /// purchase.
        /// </summary>
        public EmitirComprobantesCompras(long idCompra) {
            this.InitializeComponent();
            InicializarAP();
            _idCompra = idCompra;            
            // The busy indicator is switched on here; the constructor never switches it off.
            busy_emitir_comprobantes_compras.IsBusy = true;
            CambiarImagenAnexarXML(false);
            CambiarImagenAnexarXMLNC(false);
            // _recargarCombosLoad is raised before the Loaded subscription, so the flag is already
            // set when EmitirComprobantes_Loaded can first run.
            _recargarCombosLoad = true;
            lblAutorizarComprobante.Visibility = System.Windows.Visibility.Collapsed;
            Loaded += new System.Windows.RoutedEventHandler(EmitirComprobantes_Loaded);      
            spDatosMedicos.Visibility = System.Windows.Visibility.Collapsed;
            // Marking the button press handled stops it from bubbling to ancestor elements, so
            // only the release handler below acts on the click.
            spDatosMedicos.MouseLeftButtonDown += delegate(object s, System.Windows.Input.MouseButtonEventArgs a) { a.Handled = true; };
            spDatosMedicos.MouseLeftButtonUp += delegate(object s, System.Windows.Input.MouseButtonEventArgs a)
            {
                SuperADMINISTRADOR.UI.Core.InformacionMedicaCompra informacionMedica = null;
                // When the purchase already has medical data, the dialog gets the value returned
                // by Tools.Clonar rather than the bound instance.
                if (ComprobanteActual.InformacionMedica != null)
                {                    
                    informacionMedica = VelleLio.Silverlight.Base.Tools.Clonar(ComprobanteActual.InformacionMedica);
                }
                else
                {
                    // Needs FechaEmision to have a value, or .Value throws; a March emission date,
                    // for example, gives FechaMes 3 and FechaAnio set to that year.
                    informacionMedica = new SuperADMINISTRADOR.UI.Core.InformacionMedicaCompra() { Fecha = ComprobanteActual.FechaEmision.Value
                                                                                                 , FechaAnio = ComprobanteActual.FechaEmision.Value.Year
                                                                                                 , FechaMes = ComprobanteActual.FechaEmision.Value.Month
                    };
                }
                EmitirComprobantesComprasDatosMedicos datosMedicosCompra = new EmitirComprobantesComprasDatosMedicos(informacionMedica, ComprobanteActual);
                datosMedicosCompra.Show();
                // The dialog reports its result as the sender of Cerrar; this handler is attached
                // after Show() is called.
                datosMedicosCompra.Cerrar += (ss, aa) =>
                {
                    // A null sender leaves the purchase's medical data and the button bar
                    // unchanged.
                    if (ss != null)
                    {
                        ComprobanteActual.InformacionMedica = (SuperADMINISTRADOR.UI.Core.InformacionMedicaCompra)ss;
                        // Only after the new medical data is assigned is ModificarBarra(true)
                        // called on the enclosing page's button bar.
                        Pbase.ObtenerBarraBotones().ModificarBarra(true);
                    }
                };
            };            
        }        
    }
}
