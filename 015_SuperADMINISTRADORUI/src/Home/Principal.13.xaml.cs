/*
 * Partial code-behind for the Principal page covering several home-screen panels. A
 * self-rescheduling request keeps the CRM meetings grid current, and combo boxes drive the sales
 * chart's type and 2D/3D view. Popups use a bool flag so only one copy is open at a time, and a
 * server request sets UsarComaParaSepararArticulosenReportes. In the sales document monitor,
 * paired filter checkboxes refresh the list, and grid hyperlinks open the sales emission screen
 * after a yes/no prompt. Phrase navigation and two company-name checks round out the file.
 */
#region Referencias
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using Visifire.Charts;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using Divelements.SilverlightTools;
using SuperADMINISTRADOR.UI.CRM.ConfiguracionCRM;
using SuperADMINISTRADOR.UI.CuentasPorCobrar.ConfiguracionCxC;
using SuperADMINISTRADOR.UI.CRM;
using VelleLio.Silverlight.Controls.Core;
#endregion

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class Principal : Page
    {
        #region CRM

        /// <summary>
        /// Fetches the current user's meetings for the connected company and branch and puts them
        /// in gridReuniones. With autocargar true the method re-arms itself, so one call starts a
        /// loop that repeats every 5000 ms. With false it runs a single fetch and schedules
        /// nothing.
        /// </summary>
        public void ObtenerReunionesPorUsuarioEmpresaSucursal(bool autocargar = true)
        {
            // Fetches only while the CRM tab is selected. Otherwise it skips the request but still
            // reschedules, so loading resumes on its own once the user returns to tbCrm.
            if (((TabItem)tabPanelGlobal.SelectedItem).Name == "tbCrm")
            {


                var peticion = new AjaxRequest()
                {
                    Uri = "Crm/ObtenerReunionesPorUsuarioEmpresaSucursal",
                    Params = new Dictionary<string, object>() 
                    { 
                        {"idUsuario", _datosConexion.idUsuario},
                        {"idEmpresa", _datosConexion.idEmpresa},
                        {"idSucursal",_datosConexion.idSucursal}
                    },
                    AjaxResponse = (s, a) =>
                    {
                        // An empty result leaves the label and grid showing the previous data, and
                        // rescheduling below still happens.
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            var listaReuniones = (ListaReunion)JsonManager.ConvertJsonToObject(typeof(ListaReunion), a.Result);
                            // Example: a list of 3 meetings shows "Mis Reuniones (3)".
                            lblNumeroReuniones.Text = string.Format("Mis Reuniones ({0})", listaReuniones.Count);
                            gridReuniones.FuenteDatos = listaReuniones;
                        }
                        // Rescheduling sits inside the response callback, so the next poll is
                        // counted from when the answer arrives. A slow reply therefore never
                        // overlaps the next request.
                        if (autocargar)
                        {
                            int milesegundos = 5000;
                            System.EventHandler eventoTimer = new System.EventHandler((ss, aa) =>
                            { ObtenerReunionesPorUsuarioEmpresaSucursal(true); });
                            Tools.TimerUnaSolaVez(milesegundos, eventoTimer);
                        }
                    }
                };
                peticion.Request();
            }
            else
            {
                if (autocargar)
                {
                    int milesegundos = 5000;
                    System.EventHandler eventoTimer = new System.EventHandler((ss, aa) =>
                    { ObtenerReunionesPorUsuarioEmpresaSucursal(true); });
                    Tools.TimerUnaSolaVez(milesegundos, eventoTimer);
                }
            }
        }

        #endregion

        #region Grafica Ventas

        /// <summary>
        /// Fills the chart type combos with every name of the Visifire RenderAs enum, in the order
        /// Enum.GetNames returns them. It then sets up the 2D/3D selector for graficaVentas.
        /// </summary>
        private void CargarTiposGraficas()
        {
            ListaConsultaGenerica lista = new ListaConsultaGenerica();

            // Ids start at 1 and follow enum name order, so the first name gets Id 1, the second
            // Id 2, and so on.
            int i = 1;
            foreach (var item in Enum.GetNames(typeof(RenderAs)))
            {
                lista.Add(new ConsultaGenerica { Id = i, Nombre = item });
                i++;
            }
            // All five combos share one list instance rather than separate copies.
            cboTipoGrafica.ItemsSource = lista;
            cboTipoGrafica1.ItemsSource = lista;
            cboTipoGrafica2.ItemsSource = lista;
            cboTipoGrafica3.ItemsSource = lista;
            cboTipoGrafica4.ItemsSource = lista;
            ListaConsultaGenerica lista3D = new ListaConsultaGenerica
            {
                new ConsultaGenerica {Id = 1, Nombre="2D"},
                new ConsultaGenerica {Id = 2, Nombre="3D"}
            };
            cboDimensiones.ItemsSource = lista3D;
            // Id 2 ("3D") is the default selection.
            cboDimensiones.SelectedId = 2;
            cboDimensiones.ElementoSeleccionado += new EventHandler((s, a) =>
            {
                // Only Id 1 ("2D") turns 3D off. Any other selected Id, including 2, sets View3D
                // to true.
                graficaVentas.View3D = (cboDimensiones.SelectedId == 1 ? false : true);
            });
        }

        #endregion

        #region Presentaciones Ejecutivas

        /// <summary>
        /// Shows the executive presentation border and loads the presentation page into
        /// scrollVideoEjecutivo.
        /// </summary>
        private void Presentacion_MouseLeftButtonUp_3(object sender, MouseButtonEventArgs e)
        {
            bdrPresentacionEjecutiva.Visibility = Visibility.Visible;
            // Clearing Content first means each click puts a fresh HtmlHost in place of the
            // previous one.
            scrollVideoEjecutivo.Content = null;
            scrollVideoEjecutivo.Content = new HtmlHost() { SourceUri = new Uri("http://presentaciones.example/presentacion-ejecutiva") };
        }

        #endregion

        #region Control Imagenes Docs

        /// <summary>
        /// Opens the conceptual model popup. _modeloAbierto blocks repeated clicks from stacking
        /// more popups until the open one raises Closed.
        /// </summary>
        private void Image_MouseLeftButtonUp_3(object sender, MouseButtonEventArgs e)
        {
            if (!_modeloAbierto)
            {
                _modeloAbierto = true;
                var modelo = new PopupModeloConceptual();
                modelo.Closed += (s, a) =>
                {
                    _modeloAbierto = false;
                };
                modelo.Show();

            }
        }
        #endregion

        /// <summary>
        /// Same one-at-a-time pattern as the conceptual model popup, using _configOpoAbierta, for
        /// the opportunity configuration popup opened for the connected user.
        /// </summary>
        private void imgConfigOportunidad_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!_configOpoAbierta)
            {
                _configOpoAbierta = true;
                var config = new PopupConfigOportunidad(_datosConexion.idUsuario);
                config.Closed += (s, a) =>
                {
                    _configOpoAbierta = false;
                };
                config.Show();

            }
        }

        /// <summary>
        /// Asks the server for the value of the DiversosInventariosComasenFiltroArticulos setting
        /// and stores it in UsarComaParaSepararArticulosenReportes.
        /// </summary>
        public void ObtenerValorConfiguracionGlobal()
        {
            //Form = PERMITIR USAR COMA PARA SEPARAR ARTICULOS EN REPORTES

            string campo = "DiversosInventariosComasenFiltroArticulos";
            var peticion = new AjaxRequest()
            {
                Uri = "Configuracion/ObtenerCampoValorByCampoSESS",
                Params = new Dictionary<string, object>()
                {
                    { "campo",campo}
                },
                AjaxResponse = (s, a) =>
                {
                    // An empty result keeps the property's current value.
                    if (!string.IsNullOrEmpty(a.Result.ToString()))
                    {
                        // Convert.ToBoolean accepts "True" or "False" in any letter case. Any
                        // other non-empty text throws FormatException inside this callback.
                        UsarComaParaSepararArticulosenReportes = Convert.ToBoolean(a.Result.ToString());
                    }
                }
            };
            peticion.Request();
        }

        #region Monitor de Documentos de Venta
        #region Filtros Window POSFECHADAS

        /// <summary>
        /// Enter in the series filter moves focus to the refresh button. The date handlers below
        /// chain focus the same way: fechaDesde goes to fechaHasta, and fechaHasta goes to
        /// chkConOC.
        /// </summary>
        private void txtFiltroSerie_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                btnRefrescarRegistros.Foco();
            }
        }

        private void fechaHasta_ctrlFecha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                chkConOC.Foco();
            }
        }

        private void fechaDesde_ctrlFecha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                fechaHasta.Foco();
            }
        }

        private void txtFiltroSeriePOSF_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void fechaHastaPOSF_ctrlFecha_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void fechaDesdePOSF_ctrlFecha_KeyDown(object sender, KeyEventArgs e)
        {

        }
    
        #region Filtro estados
        /// <summary>
        /// The Con/Sin checkboxes work as exclusive pairs. Checking one clears its partner and
        /// reloads the monitor. Unchecking reloads nothing and leaves both boxes clear, which drops
        /// that filter.
        /// </summary>
        private void chkConOC_Click(object sender, EventArgs e)
        {
            if (chkConOC.IsChecked == true)
            {
                chkSinOC.IsChecked = false;
                ActivarMonitordeDocumentosdeVenta();

            }

        }
      
        private void chkSinOC_Click(object sender, EventArgs e)
        {
            if (chkSinOC.IsChecked == true)
            {
                chkConOC.IsChecked = false;
                ActivarMonitordeDocumentosdeVenta();
            }

        }
      
        private void chkConRem_Click(object sender, EventArgs e)
        {
            if (chkConRem.IsChecked == true)
            {
                chkSinRem.IsChecked = false;
                ActivarMonitordeDocumentosdeVenta();
            }
        }
      
        private void chkSinRem_Click(object sender, EventArgs e)
        {

            if (chkSinRem.IsChecked == true)
            {
                chkConRem.IsChecked = false;
                ActivarMonitordeDocumentosdeVenta();
            }

        }
     
        /// <summary>
        /// Unlike the other handlers, this one reloads on every click, checked or not, and does not
        /// touch chkSinFac. chkConFac_Click_1 below follows the pair pattern.
        /// </summary>
        private void chkConFac_Click(object sender, EventArgs e)
        {
            ActivarMonitordeDocumentosdeVenta();

        }
       
        private void chkSinFac_Click(object sender, EventArgs e)
        {

            if (chkSinFac.IsChecked == true)
            {
                chkConFac.IsChecked = false;
                ActivarMonitordeDocumentosdeVenta();
            }

        }
      
        private void chkConFac_Click_1(object sender, EventArgs e)
        {
            if (chkConFac.IsChecked == true)
            {
                chkSinFac.IsChecked = false;
                ActivarMonitordeDocumentosdeVenta();
            }

        }
        #endregion
        #endregion
        /// <summary>
        /// Handles a hyperlink click in the monitor grid. Column 4 opens the quotation itself. The
        /// other columns remision or invoice the row's document using the settings in
        /// _configMonitor.
        /// </summary>
        private void gridRegistros_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            // The grid passes an object array as sender: element 0 is the row index and element 1
            // is the column.
            int rowIndex = (int)(((object[])((object[])(sender)))[0]);
            int columna = (int)(((object[])((object[])(sender)))[1]);

            var listaGrid = gridRegistros.ObtenerListaDatos() as ListaVentasMonitordeDocumentosEnProceso;
            // The row index is 1-based. Example: a click on row 3 reads listaGrid[2].
            VentasMonitordeDocumentosEnProceso item = listaGrid[rowIndex - 1];

            // Builds a query-mode (EsConsulta = true) recipe from the row's first document. If the
            // user answers yes, the recipe goes as the last positional argument to AbrirPantalla
            // for the sales emission screen.
            if (columna == 4) //EDICION DIRECTA COTIZACIONES
            {
                var recetaFacturar = new RecetaFacturar();

                recetaFacturar.IdTipoComprobante = item.IdTipoComprobante1;
                recetaFacturar.Serie = item.SerieDocumento1;
                recetaFacturar.Folio = item.FolioDocumento1;
                recetaFacturar.IdTipoComprobante = item.IdTipoComprobante1;
                recetaFacturar.IdEmpresa = item.IdEmpresa;
                recetaFacturar.IdSucursal = item.IdSucursal;
                recetaFacturar.EsConsulta = true;

                string mensaje = "Desea ver o editar la Cotización ?";
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, ((_s, _a) =>
                {
                    if (((enumTipoBotonAlerta)_s).Equals(enumTipoBotonAlerta.Aceptar))
                    {
                        var c = recetaFacturar;
                        AbrirPantalla("Emitir Comprobantes de VENTAS",
                                            null,
                                            null,
                                            "",
                                            false,
                                            true,
                                            null,
                                            0,
                                            1,
                                            false,
                                            0,
                                            null,
                                            null,
                                            c
                                            );
                    }
                }));

            }
            else //REMISION Y FACTURACIÓN
            {
                // Remision and invoicing need the monitor configuration, since the target company,
                // branch, document type and series all come from it.
                if (_configMonitor == null)
                {
                    CajaAlerta.Mostrar("Para poder Remisionar/Facturar, primero debe configurar dicho proceso.", enumTipoAlerta.Informativo);
                }
                else
                {
                    // Selects the clicked row first, so it stays highlighted while the prompt asks
                    // about it.
                    gridRegistros.SeleccionarRenglon(rowIndex);
                    FacturaPedidoVigente facturaRemision = new FacturaPedidoVigente();

                    string mensaje = "";
                    // Remision always works from the first document, the quotation, and uses the
                    // configuration's remision target: IdEmpresa, IdSucursal, IdTipoComprobante
                    // and Serie.
                    if (columna == 7) //REMISION
                    {
                        facturaRemision.IdTipoComprobante = item.IdTipoComprobante1;
                        facturaRemision.Serie = item.SerieDocumento1;
                        facturaRemision.Folio = item.FolioDocumento1;
                        facturaRemision.FechaEmision = item.FechaDocumento1;
                        facturaRemision.IdEmpresa = _configMonitor.IdEmpresa;
                        facturaRemision.IdSucursal = _configMonitor.IdSucursal;
                        facturaRemision.IdTipoComprobanteFactura = _configMonitor.IdTipoComprobante;
                        facturaRemision.SerieFactura = _configMonitor.Serie;

                        mensaje = "Desea Remisionar la Cotización ?";
                    }
                    else if (columna == 11 && item.Facturar == "Facturar")
                    {
                        // A second document counts as present when its type and folio are both
                        // non-zero. In that case the remision is invoiced. Otherwise, if the first
                        // document has a type, a series and a folio, the quotation is invoiced
                        // directly.
                        if (item.IdTipoComprobante2 != 0 && item.FolioDocumento2 != 0)
                        {
                            facturaRemision.IdTipoComprobante = item.IdTipoComprobante2;
                            facturaRemision.Serie = item.SerieDocumento2;
                            facturaRemision.Folio = item.FolioDocumento2;
                            facturaRemision.FechaEmision = item.FechaDocumento2.Value;
                            facturaRemision.IdEmpresa = _configMonitor.IdEmpresaFac;
                            facturaRemision.IdSucursal = _configMonitor.IdSucursalFac;
                            facturaRemision.IdTipoComprobanteFactura = _configMonitor.IdTipoComprobanteFac;
                            facturaRemision.SerieFactura = _configMonitor.SerieFac;

                            mensaje = "Desea Facturar la Remisión ?";
                        }
                        else if (item.IdTipoComprobante1 != 0 && item.SerieDocumento1 != null && item.FolioDocumento1 != 0)
                        {
                            facturaRemision.IdTipoComprobante = item.IdTipoComprobante1;
                            facturaRemision.Serie = item.SerieDocumento1;
                            facturaRemision.Folio = item.FolioDocumento1;
                            facturaRemision.FechaEmision = item.FechaDocumento1;
                            facturaRemision.IdEmpresa = _configMonitor.IdEmpresaFac;
                            facturaRemision.IdSucursal = _configMonitor.IdSucursalFac;
                            facturaRemision.IdTipoComprobanteFactura = _configMonitor.IdTipoComprobanteFac;
                            facturaRemision.SerieFactura = _configMonitor.SerieFac;

                            mensaje = "Desea Facturar la Cotización ?";
                        }
                    }

                    // Null series are swapped for empty strings before the object is passed to the
                    // emission screen.
                    if (facturaRemision.Serie == null)
                    {
                        facturaRemision.Serie = "";
                    }

                    if (facturaRemision.SerieFactura == null)
                    {
                        facturaRemision.SerieFactura = "";
                    }

                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, ((_s, _a) =>
                    {
                        if (((enumTipoBotonAlerta)_s).Equals(enumTipoBotonAlerta.Aceptar))
                        {
                            var par = facturaRemision;
                            // Unlike the quotation case, this call uses named arguments, so the
                            // parameters not listed keep their defaults.
                            AbrirPantalla("Emitir Comprobantes de VENTAS",
                                                imagen: null,
                                                menuId: 0,
                                                frecuencialiga: "",
                                                soloParaFavoritos: false,
                                                seAbraraPorDefecto: true,
                                                parametros: par
                                                );
                        }
                    }));
                }
            }
        }
        #endregion

        private void chkConOCPOSF_Click(object sender, EventArgs e)
        {

        }

        private void chkSinOCPOSF_Click(object sender, EventArgs e)
        {

        }

        private void chkConRemPOSF_Click(object sender, EventArgs e)
        {

        }

        private void chkSinRemPOSF_Click(object sender, EventArgs e)
        {

        }

        private void chkConFacPOSF_Click(object sender, EventArgs e)
        {

            // This is the only POSF checkbox handler here that reloads anything. It reloads the
            // documents-in-operation monitor, not the sales document monitor.
            ActivarMonitordeDocumentosEnOperacion();

        }

        private void chkSinFacPOSF_Click(object sender, EventArgs e)
        {

        }

        private void chkConFacPOSF_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Dispatches on the clicked button's caption text. Renaming a caption in the XAML silently
        /// disables its action, because unknown captions fall to default and do nothing.
        /// </summary>
        private void btnFraseInicial_Boton_Click(object sender, EventArgs e)
        {
            var origen = ((Boton)sender).Texto;
            switch (origen)
            {
                case "Inicio":
                    // Navigation passes the target index to SeleccionaFrase: 0, current index
                    // minus 1, current plus 1, or _frases.Count - 1. Keeping the index in range is
                    // left to SeleccionaFrase.
                    SeleccionaFrase(0);
                    break;
                case "Anterior":
                    SeleccionaFrase(_indiceFrase - 1);
                    break;
                case "Copiar":
                    // The phrase text is wrapped in a new TextBox because ClipBoard.Copiar takes a
                    // TextBox rather than a string.
                    ClipBoard.Copiar(new TextBox { Text = txtFrase.Text });
                    break;
                case "Siguiente":
                    SeleccionaFrase(_indiceFrase + 1);
                    break;
                case "Ultimo":
                    SeleccionaFrase(_frases.Count - 1);
                    break;
                default:
                    break;
            }
        }




        #region Puntos Personalizados
        /// <summary>
        /// Returns true only when the current company name exactly matches, case-sensitively, one
        /// of two fixed names. A null or empty name gives false.
        /// </summary>
        public bool EsKN()
        {
            if (!string.IsNullOrEmpty(DatosConexion.NombreEmpresaActual))
            {
                if (DatosConexion.NombreEmpresaActual == "EMPRESA EJEMPLO ALFA" ||
                    DatosConexion.NombreEmpresaActual == "PERSONA EJEMPLO BETA")
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same exact, case-sensitive comparison as EsKN, against a list of three company names.
        /// </summary>
        public bool EsPELSAVO()
        {
            if (!string.IsNullOrEmpty(DatosConexion.NombreEmpresaActual))
            {
                if (DatosConexion.NombreEmpresaActual == "EMPRESA EJEMPLO GAMMA"
                  || DatosConexion.NombreEmpresaActual == "EMPRESA EJEMPLO DELTA"
                    || DatosConexion.NombreEmpresaActual == "EMPRESA EJEMPLO EPSILON")
                {
                    return true;
                }
            }

            return false;
        }
        #endregion
    }
}
