/*
 * Sets up part of the inventory page for articles and services, and wires the page's controls to
 * their behaviour in the constructor. The controls it covers are generic search boxes, paired
 * check boxes, SAT product key and tariff fraction lookups, unit conversion recalculation and the
 * price, offer and kit component grids. The SAT and fraction boxes share the _buscandoClaveSAT
 * flag. Their KeyDown handler sets the flag when a search starts, and the LostFocus handler skips
 * its own lookup while the flag is set. Lookup results are written to adminP.Entidad and, on
 * LostFocus, also to the LayoutRoot_Fuente data context, after which the button bar is marked as
 * modified. Choosing a branch asks the server whether article keys are numeric and switches the
 * key box's data type to match.
 */
using SuperADMINISTRADOR.UI.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Core.Comandos;
using SuperADMINISTRADOR.UI.Core.Estados;
using SuperADMINISTRADOR.UI.Core.Eventos;
using SuperADMINISTRADOR.UI.Core.Utiles;
using SuperADMINISTRADOR.UI.Core.VariablesGlobales;
using SuperADMINISTRADOR.UI.Reportes;
using SuperADMINISTRADOR.UI.Servicios;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class ArticulosServicios : PaginaBase
    {
        private string _claveArticuloCurrent = string.Empty;
        private bool _enviarFocoControlTab = true;
        private string[] otrasSucs = new string[1] { "0" };
        private string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Holds the raw text returned by ObtenerEsClaveNumerica; an empty value is treated the
        /// same as false, so the key box stays in text mode.
        /// </summary>
        private string _EsClaveNumerica = string.Empty;
        private bool _EsBuscarArticuloLostFocus = true;

        #region CONSTRUCTOR

        public ArticulosServicios()
        {
            // Must run before any handler is attached, because every subscription below
            // dereferences a named control that InitializeComponent creates.
            InitializeComponent();
            
            InicializarAP();
            // Starts with no search pending, so the first LostFocus on the fraction or SAT key box
            // performs its lookup.
            _buscandoClaveSAT = false;

            this.Loaded += ArticulosServicios_Loaded;
            
            // A single search helper instance is captured by every search lambda in this
            // constructor.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            this.txtArticuloMerma.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtArticuloMerma, false, null);
            this.txtCodigoArticuloParaGastosIndirectos.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtCodigoArticuloParaGastosIndirectos, false, null);
            this.txtArticuloOtroProdSecundario.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtArticuloOtroProdSecundario, false, null);            
            txtClave.CajaTexto_KeyDown += txtClave_CajaTexto_KeyDown;
            txtClave.LostFocus += txtClave_LostFocus;
            this.cboSucursales.ElementoSeleccionado += cboSucursales_ElementoSeleccionado;
            this.lblCalcularMargenUtilidad.Hipervinculo_onClick += lblCalcularMargenUtilidad_Hipervinculo_onClick;
            this.tabControl1.SelectionChanged += tabControl1_SelectionChanged;
            this.imgArticulo1.MouseLeftButtonDown += imgArticulo1_MouseLeftButtonDown;
            this.imgArticulo2.MouseLeftButtonDown += imgArticulo2_MouseLeftButtonDown;
            this.imgArticulo3.MouseLeftButtonDown += imgArticulo3_MouseLeftButtonDown;
            this.imgArticulo1.MouseRightButtonDown += imgArticulo1_MouseRightButtonDown;
            this.imgArticulo2.MouseRightButtonDown += imgArticulo2_MouseRightButtonDown;
            this.imgArticulo3.MouseRightButtonDown += imgArticulo3_MouseRightButtonDown;
            this.imgArticulo1.MouseWheel += imgArticulo1_MouseWheel;
            this.imgArticulo2.MouseWheel += imgArticulo2_MouseWheel;
            this.imgArticulo3.MouseWheel += imgArticulo3_MouseWheel;
            this.txtDescuentoPreviamenteAsignado.Hipervinculo_onClick += txtDescuentoPreviamenteAsignado_Hipervinculo_onClick;
            this.txtMaximoPorcDesc.Hipervinculo_onClick += txtMaximoPorcDesc_Hipervinculo_onClick;
            // Makes the two unit boxes behave like radio buttons: checking one clears the other,
            // and unchecking the one just clicked re-checks it, so a click never leaves it
            // unchecked.
            this.chkPieCubico.Click += (s, a) => {
                if (chkPieCubico.IsChecked == true)
                    chkMetroCuadrado.IsChecked = false;
                else
                    chkPieCubico.IsChecked = true;
            };
            this.chkMetroCuadrado.Click += (s, a) => {
                if (chkMetroCuadrado.IsChecked == true)
                    chkPieCubico.IsChecked = false;
                else
                    chkMetroCuadrado.IsChecked = true;
            };
            // The unit, divisor and measures controls are enabled only while formulation is on.
            // When formulation is switched on with neither unit chosen, pie cúbico and colocar
            // medidas are checked as defaults.
            this.chkUsaFormulacion.CambioSeleccion += (s, a) =>
            {
                chkPieCubico.IsEnabled = chkUsaFormulacion.IsChecked;
                chkMetroCuadrado.IsEnabled = chkUsaFormulacion.IsChecked;
                txtDividir.IsEnabled = chkUsaFormulacion.IsChecked;
                chkColocarMedidas.IsEnabled = chkUsaFormulacion.IsChecked;
                if (this.chkUsaFormulacion.IsChecked && !this.chkPieCubico.IsChecked && !this.chkMetroCuadrado.IsChecked)
                {
                    this.chkPieCubico.IsChecked = true;
                    this.chkColocarMedidas.IsChecked = true;
                }
            };

            // Each hyperlink opens the related catalog screen by its title text.
            cboCuentaxCobrar.Hipervinculo_onClick += (s, a) => Principal.AbrirPantalla("Cuentas de Cuentas por Cobrar");
            cboConceptoCuentaxCobrar.Hipervinculo_onClick += (s, a) => Principal.AbrirPantalla("Conceptos Cargos/Abonos CXC");
            cboConceptoAbonoCuentaxCobrar.Hipervinculo_onClick += (s, a) => Principal.AbrirPantalla("Conceptos Cargos/Abonos CXC");
            cboPoliticaDescuento.Hipervinculo_onClick += (s, a) => Principal.AbrirPantalla("Politicas de Descuentos e Incrementos");

            #region PROVEEDOR
            // The provider key is resolved in two ways: from the search callback when the box is
            // not empty, or directly when Enter is pressed.
            txtProveedorAsignado.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtProveedorAsignado, false, (AA, FF) =>
               {
                   if (!string.IsNullOrEmpty(txtProveedorAsignado.Text))
                       ObtenerProveedorPorClave();
               });
                if (a.Key == Key.Enter)
                {
                    ObtenerProveedorPorClave();
                }
            };
            #endregion
            #region FraccionArancelaria
            txtFraccion.CajaTexto_KeyDown += (s, a) =>
            {
                // Pressing Space sets the flag so that the LostFocus handler below does not look
                // up the partly typed text. The search callback clears the flag again.
                if (a.Key == Key.Space)
                    _buscandoClaveSAT = true;
                sbg.FiltrarBusqueda(a.Key, typeof(FraccionArancelaria), txtFraccion, false, (ss, aa) =>
                {
                    _buscandoClaveSAT = false;
                    // A null result leaves the entity unchanged, but the flag has already been
                    // cleared.
                    if (ss != null)
                    {
                        ((ArticuloServicio)adminP.Entidad).FraccionArancelaria = (FraccionArancelaria)ss;
                        AsignarClaveSAT((ArticuloServicio)adminP.Entidad);
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                    }
                });
                
            };

            // Looks up the typed fraction only when the box has text and no search is pending.
            txtFraccion.LostFocus += (s, a) =>
            {
                    if(!_buscandoClaveSAT && !string.IsNullOrEmpty(txtFraccion.Text))
                {
                    ServiciosArticulo.ObtenerFraccionArancelaria(txtFraccion.Text, new EventHandler( (ss,aa)=>
                    {
                        FraccionArancelaria fraccion = (FraccionArancelaria)ss;
                        // An Id greater than zero counts as found. The value is copied to both the
                        // entity and the data context so that the two stay consistent.
                        if (fraccion.Id > 0)
                        {
                            ((ArticuloServicio)adminP.Entidad).FraccionArancelaria = fraccion;
                            ((ArticuloServicio)LayoutRoot_Fuente.DataContext).FraccionArancelaria = fraccion;
                            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                        }
                        else
                        {
                            // When nothing is found, the alert is shown and the fraction is
                            // cleared in both places.
                            CajaAlerta.Mostrar("Fracción Arancelaria no Encontrada!", enumTipoAlerta.Alerta);
                            ((ArticuloServicio)adminP.Entidad).FraccionArancelaria = null;
                            ((ArticuloServicio)LayoutRoot_Fuente.DataContext).FraccionArancelaria = null;
                        }
                        // Runs whether or not the fraction was found, so the SAT key assignment
                        // always reflects the current fraction.
                        AsignarClaveSAT((ArticuloServicio)adminP.Entidad);
                    }));
                }
            };
            #endregion
            #region CLAVE SAT
            // Works the same way as the fraction box, using the SAT product/service key catalog.
            txtClaveProductoServicioSAT.CajaTexto_KeyDown += (s, a) =>
            {
                if (a.Key == Key.Space)
                    _buscandoClaveSAT = true;
                sbg.FiltrarBusqueda(a.Key, typeof(c_ClaveProdServ), txtClaveProductoServicioSAT, false, (ss, aa) =>
                {
                    _buscandoClaveSAT = false;
                    if (ss != null)
                    {
                        ((ArticuloServicio)adminP.Entidad).ClaveProductoServicioSAT = (c_ClaveProdServ)ss;
                        AsignarClaveSAT((ArticuloServicio)adminP.Entidad);
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                    }
                });
            };
            txtClaveProductoServicioSAT.LostFocus += (s, a) =>
            {
                // Unlike the fraction box, there is no empty-text check here, so the lookup also
                // runs when the box is empty.
                if (!_buscandoClaveSAT)
                {
                    ServiciosArticulo.ObtenerClaveSAT(txtClaveProductoServicioSAT.Text, new EventHandler((ss, aa) =>
                    {
                        c_ClaveProdServ clave = (c_ClaveProdServ)ss;
                        // Id > 0 means found; otherwise the key is cleared on both the entity and
                        // the data context.
                        if (clave.Id > 0)
                        {
                            ((ArticuloServicio)adminP.Entidad).ClaveProductoServicioSAT = clave;
                            ((ArticuloServicio)LayoutRoot_Fuente.DataContext).ClaveProductoServicioSAT = clave;
                            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                        }
                        else
                        {
                            CajaAlerta.Mostrar("Clave no Encontrada!", enumTipoAlerta.Alerta);
                            ((ArticuloServicio)adminP.Entidad).ClaveProductoServicioSAT = null;
                            ((ArticuloServicio)LayoutRoot_Fuente.DataContext).ClaveProductoServicioSAT = null;
                        }
                        // Called after either branch, so the SAT assignment is refreshed with the
                        // found key or with null.
                        AsignarClaveSAT((ArticuloServicio)adminP.Entidad);
                    }));
                }
            };
            #endregion

            this.cmbCategoria.ElementoSeleccionado += cmbCategoria_ElementoSeleccionado;
            this.txtNumeroDecimales2.OnControlAdelante += txtNumeroDecimales2_OnControlAdelante;
            this.cboUnidadMedida1.ElementoSeleccionado += cboUnidadMedida1_ElementoSeleccionado;
            chkAnticipo.Click += chkAnticipo_Click;
            // Options 1 and 2 form an exclusive pair: a click always leaves the clicked option
            // checked and the other unchecked. Conversions are then recomputed.
            this.chkOpcion1.Click+=(s, a) => 
                {
                    if (!chkOpcion1.IsChecked)
                    {
                        chkOpcion1.IsChecked = true;
                    }
                    chkOpcion2.IsChecked = false;
                    AsignarConversiones();
                };
            this.chkOpcion2.Click +=(s, a) => 
                {
                    if (!chkOpcion2.IsChecked)
                    {
                        chkOpcion2.IsChecked = true;
                    }
                    chkOpcion1.IsChecked = false;
                    AsignarConversiones();
                };
            // Any change to a conversion value or conversion unit recomputes every conversion
            // through AsignarConversiones.
            this.txtValorConversion1.LostFocus +=  (s, a) => {AsignarConversiones();};
            this.txtValorConversion2.LostFocus +=  (s, a) => { AsignarConversiones(); };
            this.txtValorConversion3.LostFocus +=  (s, a) => { AsignarConversiones(); };
            this.txtValorConversion4.LostFocus +=  (s, a) => { AsignarConversiones(); };
            this.txtValorConversionCE.LostFocus +=  (s, a) => { AsignarConversiones(); };
            this.cboConversion1.ElementoSeleccionado += (s, a) => { AsignarConversiones(); };
            this.cboConversion2.ElementoSeleccionado += (s, a) => { AsignarConversiones(); };
            this.cboConversion3.ElementoSeleccionado += (s, a) => { AsignarConversiones(); };
            this.cboConversion4.ElementoSeleccionado += (s, a) => { AsignarConversiones(); };
            // This is a second handler on this event, subscribed after
            // cboUnidadMedida1_ElementoSeleccionado, so the base unit change also triggers a
            // recalculation.
            this.cboUnidadMedida1.ElementoSeleccionado += (s, a) => { AsignarConversiones(); };
            this.cboConversionCE.ElementoSeleccionado +=(s, a) => { AsignarConversiones(); };

            this.cmbListaEspecialCompraSugerida.Hipervinculo_onClick +=  cmbListaEspecialCompraSugerida_Hipervinculo_onClick;

            // ControlAnterior and ControlSiguiente set the keyboard navigation chain, which runs
            // from category to level to cboCuentaSA.
            this.controlNivel.ControlAnterior = cmbCategoria;
            this.controlNivel.ControlSiguiente = cboCuentaSA;
            
            // The rest of the chain continues from chkSalidasSinExistencia to the price grid, then
            // the offer grid, then txtMaximo, with back links in reverse order.
            this.chkSalidasSinExistencia.ControlSiguiente = gridPrecios;
            txtInformacionGenerica.AntesAbrirCaptura += txtInformacionGenerica_AntesAbrirCaptura;
            txtInformacionGenerica.Aceptar_Click += txtInformacionGenerica_Aceptar_Click;
            // These tell the price grid which entity type represents one row and which list type
            // holds all rows.
            gridPrecios.TipoEntidadCaptura = typeof(ArticuloHistoricoPrecioVenta);
            gridPrecios.TipoEntidadCapturaLista = typeof(ListaArticuloHistoricoPrecioVenta);
            gridPrecios.HipervinculoColumnaClic += gridPrecios_HipervinculoColumnaClic;
            gridPrecios.FinEdicionCelda += gridPrecios_FinEdicionCelda;
            gridPrecios.ControlAnterior = chkSalidasSinExistencia;
            gridPrecios.ControlSiguiente = gridOfertas;            

            gridOfertas.TipoEntidadCaptura = typeof(ArticuloHistoricoOferta);
            gridOfertas.TipoEntidadCapturaLista = typeof(ListaArticuloHistoricoOferta);
            gridOfertas.FinEdicionCelda += gridOfertas_FinEdicionCelda;
            gridOfertas.InicioEdicion += gridOfertas_InicioEdicion;
            gridOfertas.ControlAnterior = gridPrecios;
            gridOfertas.ControlSiguiente = txtMaximo;            

            // The kit component grid edits ArticuloKIT rows. Cell, row, delete and hyperlink
            // events are each handled separately so that the kit can react at each stage of
            // editing.
            gridComponentes.TipoEntidadCaptura = typeof(ArticuloKIT);
            gridComponentes.TipoEntidadCapturaLista = typeof(ListaArticuloKIT);
            gridComponentes.FinEdicionCelda += gridComponentes_FinEdicionCelda;
            gridComponentes.CeldaLostFocus += gridComponentes_CeldaLostFocus;
            gridComponentes.EditorKeyDown += gridComponentes_EditorKeyDown;
            gridComponentes.DespuesEliminarRegistro += gridComponentes_DespuesEliminarRegistro;
            gridComponentes.FinEdicionRenglon += gridComponentes_FinEdicionRenglon;
            gridComponentes.HipervinculoColumnaClic += gridComponentes_HipervinculoColumnaClic;
            gridComponentes.InicioEdicion += gridComponentes_InicioEdicion;
            gridComponentes.TerminoEdicionRenglon += gridComponentes_TerminoEdicionRenglon;

            chkActivarProductoKIT.Click += chkActivarProductoKIT_Click;

            this.cboImpuestoLista.Hipervinculo_onClick += new EventHandler(cboImpuestoLista_Hipervinculo_onClick);
        }

        /// <summary>
        /// The abriendo flag stops a second popup from opening while one is still open.
        /// </summary>
        private void txtMaximoPorcDesc_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (!abriendo)
            {
                abriendo = true;
                var p = new PopupAsignarPorcentajeMaximoPermitido();
                // CerroVentana only marks the button bar as modified. It does not reset abriendo.
                p.CerroVentana += (s, a) =>
                   {
                       PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                   };
                // The flag is reset on Closed, which is where the reset happens whichever way the
                // popup is dismissed.
                p.Closed += (s, a) =>
                    {
                        abriendo = false;
                    };
                p.Show();
            }
        }

        /// <summary>
        /// Uses the same single-popup guard as the maximum-discount popup.
        /// </summary>
        private void txtDescuentoPreviamenteAsignado_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (!abriendo)
            {
                abriendo = true;
                var p = new PopupCambiarDescuentoPreviamenteAsignadoporLinea();
                p.CerroVentana += (s, a) =>
                {
                    // The popup passes the resulting value as the sender, and its text is written
                    // to the profit margin box.
                    txtMargenUtilidad.Text = s.ToString();
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                };
                p.Closed += (s, a) =>
                {
                    abriendo = false;
                };
                p.Show();
            }
        }
        /// <summary>
        /// Asks the server for the DiversosInventariosUsarClaveNumerica setting of the selected
        /// company and branch.
        /// </summary>
        private void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            ServiciosArticulo.ObtenerEsClaveNumerica(cboEmpresas.SelectedId, cboSucursales.SelectedId, "DiversosInventariosUsarClaveNumerica", new EventHandler((send, args) =>
            {
                // The callback receives the setting as its sender, which is converted to text
                // before parsing.
                _EsClaveNumerica = send.ToString();
                if (!string.IsNullOrEmpty(_EsClaveNumerica))
                {
                    // Boolean.Parse accepts "True" or "False" in any letter case. For example,
                    // "True" switches the key box to whole numbers, and "False" or an empty answer
                    // keeps it as text.
                    if (Boolean.Parse(_EsClaveNumerica))
                        txtClave.TipoDato = enumTipoDato.Entero;
                    else
                        txtClave.TipoDato = enumTipoDato.Texto;
                }
                else
                    txtClave.TipoDato = enumTipoDato.Texto;
            }));
        }
        #endregion
    }
}
