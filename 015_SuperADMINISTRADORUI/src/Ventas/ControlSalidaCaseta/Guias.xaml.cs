/*
 * Drives the screen that builds a shipping guide: a header with parcel carrier, address and extra
 * information, plus a grid of sales receipts added by barcode or by company, branch, receipt type,
 * series and folio. The screen's record control (ctrlAP) and the page's button bar drive new,
 * search, delete, save and print. Each of these steps issues an AjaxRequest to a "Ventas/..."
 * endpoint and finishes in its response callback. The Guia shown is shared through
 * LayoutRoot_Fuente.DataContext, which is usually the same instance as ctrlAP.Entidad, while the
 * detail rows live in gridDetalle until save copies them into the Guia. A save clears the Ids,
 * posts the guide, reloads it by folio and then prints it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Ventas.Comprobantes;
using SuperADMINISTRADOR.UI.Ventas.ControlSalidaCaseta;
using Image = System.Windows.Controls.Image;

namespace SuperADMINISTRADOR.UI.Ventas.ControlSalidaCaseta
{
    public partial class Guias : PaginaBase
    {
        /// <summary>
        /// Set on the first Loaded so handlers are attached once, even if the page is loaded again.
        /// </summary>
        private bool _cargo = false;

        /// <summary>
        /// Resolved on every access through AdministradorPersistencia.ObtenerPadre, with nothing
        /// cached, so each use repeats the lookup of the enclosing page.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        /// <summary>
        /// Like PaginaBase, the main window is found on each access. It supplies the permissions,
        /// the connection's company and branch ids, and AbrirPantalla for the hyperlinks.
        /// </summary>
        private Principal PaginaPrincipal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""); }
        }

        public Guias()
        {
            InitializeComponent();

            // Configures the record control before the page loads, so its search and delete events
            // are already wired when the form data arrives.
            InicializarAP();

            Loaded += Guias_Loaded;
        }

        /// <summary>
        /// Attaches every control and button-bar handler. The busy indicator turned on here is
        /// cleared later by the RequestManager_FormComplete chain.
        /// </summary>
        private void Guias_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                busy_salidas.IsBusy = true;
                _cargo = true;

                // The receipt-type, company and branch links open their catalog screens by title.
                // The carrier link opens an inline catalog popup instead.
                linkComprobante.Hipervinculo_onClick += (s, a) => PaginaPrincipal.AbrirPantalla("Tipos de Comprobantes de VENTAS");
                cboPaqueteria.Hipervinculo_onClick += cboPaqueteria_Hipervinculo_onClick;

                // Eventos barra de botones
                PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
                if (PaginaBase != null)
                {
                    PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;

                    // The help page name is a fixed string for this screen.
                    PaginaBase.AyudaPagina = "Ayuda02-10-13Ventas-SalidasPaqueteria.htm";
                    PaginaBase.ObtenerBarraBotones().btnGrabar_onClick += Salidas_btnGrabar_onClick;
                    PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += Salidas_btnNuevo_onClickNormal;
                }

                // Configuración
                if (PaginaPrincipal.PermisosUsuario.VerConfiguracion)
                {
                    // The configuration button and its popup appear only when the user may view
                    // configuration. The popup receives the company and branch selected when it is
                    // clicked.
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.btnConfiguracion);
                    PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += (s, a) =>
                    {
                        new PopupConfiguracionGuias(cboEmpresas.SelectedId, cboSucursales.SelectedId).Show();
                    };
                }

                // Tells the grid which entity and list types to create for its rows.
                gridDetalle.TipoEntidadCaptura = typeof(GuiaDetalle);
                gridDetalle.TipoEntidadCapturaLista = typeof(ListaGuiaDetalle);

                // Finishing the content field opens the address editor, which continues the entry
                // order: content, address, barcode.
                this.txtContenido.OnControlAdelante += (s, a) => { this.txtDomicilio.MostrarVentanaDireccion(); };
                txtDomicilio.Aceptar_Click += txtDomicilio_Aceptar_Click;
                txtDomicilio.AntesAbrirCaptura += txtDomicilio_AntesAbrirCaptura;

                gridDetalle.ImagenCeldaClic += gridDetalle_ImagenCeldaClic;

                txtInformacionGenerica.Aceptar_Click += txtInformacionGenerica_Aceptar_Click;
                txtInformacionGenerica.AntesAbrirCaptura += txtInformacionGenerica_AntesAbrirCaptura;

                // Pressing forward in the barcode field, in the folio-search field or in the folio
                // field starts the matching server lookup.
                this.txtCodigoBarras.OnControlAdelante += txtCodigoBarras_OnControlAdelante;
                this.txtFolioBuscar.OnControlAdelante += txtFolioBuscar_OnControlAdelante;
                this.txtFolio.OnControlAdelante += (s, a) => BuscarGuiaPorFolio();
                this.cboEmpresas.Hipervinculo_onClick += (s, a) => PaginaPrincipal.AbrirPantalla("Empresas");
                this.cboSucursales.Hipervinculo_onClick += (s, a) => PaginaPrincipal.AbrirPantalla("Sucursales");
                
                // Evento para recargar sucursales
                cboEmpresas.ElementoSeleccionado += cboEmpresas_ElementoSeleccionado;
            }
        }


        #region CONTROLES

        /// <summary>
        /// Creates an empty address on the Guia if it has none, so the editor receives the same
        /// Direccion instance the Guia holds.
        /// </summary>
        private void txtDomicilio_AntesAbrirCaptura(object sender, EventArgs e)
        {
            if ((this.LayoutRoot_Fuente.DataContext as Guia).Direccion == null)
                (this.LayoutRoot_Fuente.DataContext as Guia).Direccion = new Direccion();
            this.txtDomicilio.EntidadDireccion = (this.LayoutRoot_Fuente.DataContext as Guia).Direccion;
            this.txtDomicilio.Barra = this.PaginaBase.ObtenerBarraBotones();
        }

        /// <summary>
        /// The editor passes the accepted address as sender. It replaces the Guia's address, its
        /// display text fills the field, and focus moves to barcode capture.
        /// </summary>
        private void txtDomicilio_Aceptar_Click(object sender, EventArgs e)
        {
            (this.LayoutRoot_Fuente.DataContext as Guia).Direccion = (Direccion)sender;
            this.txtDomicilio.Text = (this.LayoutRoot_Fuente.DataContext as Guia).Direccion.DireccionUI;
            this.txtCodigoBarras.Foco(1);
        }


        #region CBOPAQUETERIAS

        /// <summary>
        /// Opens a generic catalog popup bound to cboPaqueteria for maintaining carriers. The
        /// columns set the validation: a 2-digit integer key that is optional, a required
        /// 50-character name and a 20-character short name, each marked unique.
        /// </summary>
        private void cboPaqueteria_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ctrlCatalogoGenerico popUp = new ctrlCatalogoGenerico(cboPaqueteria)
            {
                Icono = new Image { Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/iconPaqueteria.png", UriKind.RelativeOrAbsolute)) },
                Titulo = "Paquetería (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                Width = 660,
                EtiquetaClave = "Paquetería",
                EtiquetaTotales = "Paquetería",
                TituloReporte = "Paquetería",
                TipoEntidad = typeof(Paqueteria),
                TipoEntidadLista = typeof(ListaPaqueteria),
                Columnas = new ListaColumnaGrid 
                {
                    new ColumnaGrid 
                    { 
                        // The key is an integer limited to two characters, which matches the 1-99
                        // range in the help text.
                        TextoAyuda = "Paquetería (1-99).", 
                        Unico = true, 
                        TipoEditor = enumTipoEditor.CajaTexto, 
                        Encabezado = "Clave", 
                        EsObligatorio = false, 
                        Longitud = 2, 
                        TipoDato = enumTipoDato.Entero,
                        PropiedadMapeo = "Clave"
                    },
                    new ColumnaGrid 
                    { 
                        TextoAyuda = "Nombre de la Paquetería (50 caracteres). Ejemplos: Paquetería y carga del pacifico.", 
                        TextoObligatorio = "Debe de indicar el nombre.", 
                        Unico = true, 
                        TipoEditor = enumTipoEditor.CajaTexto, 
                        Encabezado = "Nombre", 
                        EsObligatorio = true, 
                        Longitud = 50, 
                        TipoDato = enumTipoDato.Texto,
                        Width = 320,
                        PropiedadMapeo = "Nombre"
                    },
                    new ColumnaGrid 
                    { 
                        TextoAyuda = "Nombre corto de la Paquetería (20 caracteres). Ejemplos: P.C.P.", 
                        Unico = true, 
                        TipoEditor = enumTipoEditor.CajaTexto, 
                        Encabezado = "Nombre Corto", 
                        Longitud = 20, 
                        TipoDato = enumTipoDato.Texto,
                        Width = 170,
                        PropiedadMapeo = "NombreCorto"
                    }
                }
            };

            // The popup receives cboPaqueteria in its constructor.
            popUp.Show();
        }

        #endregion
        #endregion

        #region EVENTOS

        /// <summary>
        /// New guide: first asks the server for the next folio, then resets the form inside the
        /// callback.
        /// </summary>
        private void Salidas_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            busy_salidas.IsBusy = true;
            // ObtenerFolioGuia calls back with the response text as s. The busy indicator is
            // cleared here because that request passes no busy control.
            ObtenerFolioGuia((s, a) =>
            {
                busy_salidas.IsBusy = false;
                // The branch is chosen by the click's own sender cast to bool, not by the folio
                // response.
                if ((bool)sender)
                {
                    // The true branch builds a blank Guia for the connection's company and branch.
                    // It stamps the current date and time, and records the folio as ValorAnterior
                    // so that leaving the folio field does not search for it.
                    ctrlAP.Entidad = new Guia
                    {
                        Empresa = new EmpresaDTO { Id = PaginaPrincipal._datosConexion.idEmpresa },
                        Sucursal = new SucursalDTO { Id = PaginaPrincipal._datosConexion.idSucursal }
                    };
                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                    gridDetalle.FuenteDatos = new ListaGuiaDetalle();
                    txtFolio.Text = s.ToString();
                    txtFecha.Fecha = DateTime.Now;
                    txtHora.Hora = DateTime.Now;
                    txtFolio.ValorAnterior = s.ToString();
                    cboPaqueteria.Foco(1);
                }
                else
                {
                    (ctrlAP.Entidad as Guia).Empresa = new EmpresaDTO { Id = PaginaPrincipal._datosConexion.idEmpresa };
                    (ctrlAP.Entidad as Guia).Sucursal = new SucursalDTO { Id = PaginaPrincipal._datosConexion.idSucursal };
                    (LayoutRoot_Fuente.DataContext as Guia).Id = 0;
                    // The false branch keeps the current header but sets Id to 0 and empties the
                    // detail, so the next save posts it as a new guide under the new folio.
                    gridDetalle.FuenteDatos = new ListaGuiaDetalle();
                    txtNumeroRegistros.Text = "0";
                    txtFolio.Text = s.ToString();
                    txtCodigoBarras.Foco(1);
                }
            });
        }

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }

        /// <summary>
        /// Save: runs only when the page's control validation passes. It then rebuilds the Guia
        /// from the screen before posting it.
        /// </summary>
        private void Salidas_btnGrabar_onClick(object sender, EventArgs e)
        {
            // Detail rows are taken from the grid here because they are edited in gridDetalle and
            // not bound into the Guia.
            if (Tools.ValidarControles(busy_salidas))
            {
                (LayoutRoot_Fuente.DataContext as Guia).Detalle = gridDetalle.ObtenerListaDatos();
                (LayoutRoot_Fuente.DataContext as Guia).Fecha = DateTime.Now;
                // The previous Id is sent separately as "id". The Guia and every detail row go out
                // with Id 0, so the JSON always describes new rows.
                int idAnterior = (LayoutRoot_Fuente.DataContext as Guia).Id;
                (LayoutRoot_Fuente.DataContext as Guia).Id = 0;
                foreach (var item in (LayoutRoot_Fuente.DataContext as Guia).Detalle)
                {
                    item.Id = 0;
                }

                // The carrier name is copied from the combo's selected item only when an item is
                // selected (Id > 0). Otherwise the Guia keeps whatever Paqueteria.Nombre it had.
                string valor = "";
                if (cboPaqueteria.SelectedId > 0)
                    valor = (cboPaqueteria.SelectedItem as ConsultaGenerica).Nombre;
                if (!string.IsNullOrEmpty(valor))
                    (LayoutRoot_Fuente.DataContext as Guia).Paqueteria.Nombre = valor;

                // The JSON is built before the empty-detail check. With zero rows it is discarded
                // and the user is sent back to barcode entry.
                string strJson = JsonManager.ConvertObjectToJSON(LayoutRoot_Fuente.DataContext as Guia);
                if ((LayoutRoot_Fuente.DataContext as Guia).Detalle.Count == 0)
                {
                    CajaAlerta.Mostrar("Debe de agregar un detalle.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) => txtCodigoBarras.Foco(1));
                }
                else
                {
                    busy_salidas.IsBusy = true;
                    new AjaxRequest
                    {
                        Uri = "Ventas/GrabarGuia",
                        Params = new Dictionary<string, object> { 
                                { "strJson", strJson }, 
                                { "id", idAnterior} 
                        },
                        AjaxResponse = (s, a) =>
                        {
                            busy_salidas.IsBusy = false;
                            // The response is a ServerResult. On failure its message is shown as
                            // an error and the form is left as it was.
                            ServerResult rs = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                            if (rs.success)
                            {
                                ctrlAP.TotalRegistros();
                                ctrlAP.OcultarNuevo();
                                PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                                // Setting ValorAnterior to "0" makes the folio text differ from
                                // it, so the BuscarGuiaPorFolio call below does not skip the
                                // request.
                                this.txtFolio.ValorAnterior = "0";

                                // Reloads the saved guide by folio, and only when it is found runs
                                // Imprimir. Printing then sees the Id assigned by the server.
                                BuscarGuiaPorFolio((ss, aa) => Imprimir());
                            }
                            else
                                CajaAlerta.Mostrar(rs.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                        }
                    }.Request();
                }
            }
        }

        /// <summary>
        /// Runs when the page's form data is complete. It selects the connection's company, reloads
        /// the branches for that company and then selects the connection's branch.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_salidas.IsBusy = true;
            // Cargar empresas y sucursales
            cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
            // The branch list is filtered by the connection's company id. In the callback the
            // company is selected again, and the record control loads by number 0 on "Folio". Its
            // callback clears the busy indicator set at the start.
            this.cboSucursales.Recargar("entidad.Empresa.Id = " + PaginaPrincipal._datosConexion.idEmpresa, (ss, aa) =>
            {
                this.cboSucursales.SelectedId = PaginaPrincipal._datosConexion.idSucursal;
                this.cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
                this.ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Numero, 0, "Folio", this.busy_salidas, (s, a) =>
                {
                    busy_salidas.IsBusy = false;
                    cboPaqueteria.Foco(1);
                });
            }, Valor: "0");

            // This receipt-type handler is attached inside FormComplete, so it exists only after
            // the form data has arrived. It reloads the series for the selected company, branch
            // and receipt type.
            cboComprobante.ElementoSeleccionado += (s, a) =>
            {
                busy_salidas.IsBusy = true;
                cboSerie.Recargar(string.Format(
                    @"entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}", 
                    cboEmpresas.SelectedId, 
                    cboSucursales.SelectedId, 
                    cboComprobante.SelectedId), 
                    (ss, aa) =>
                {
                    busy_salidas.IsBusy = false;
                    this.cboSerie.Text = "";
                    // The series count picks the next step: zero shows an error and returns to the
                    // receipt type, one is selected at once and focus jumps to folio search, and
                    // more than one leaves the choice in the series combo.
                    ListaConsultaGenerica Ct = (ListaConsultaGenerica)cboSerie.ItemsSource;
                    if (Ct.Count == 0)
                        CajaAlerta.Mostrar("No se encontraron series.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) => cboComprobante.Foco(1));
                    else if (Ct.Count == 1)
                    {
                        this.cboSerie.SelectedId = Ct[0].Id;
                        txtFolioBuscar.Foco(1);
                    }
                    else
                        this.cboSerie.Foco(1);
                }, Valor: "0");
                // Runs right after Recargar is issued. The series callback above may move focus
                // again when it completes.
                txtCodigoBarras.Foco(1);
            };
        }

        /// <summary>
        /// Choosing a company reloads the branches. The filter uses the connection's company id
        /// from PaginaPrincipal and then focuses the branch combo.
        /// </summary>
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            this.cboSucursales.Recargar("entidad.Empresa.Id = " + PaginaPrincipal._datosConexion.idEmpresa, (ss, aa) => cboSucursales.Foco(1), Valor: "0");
        }

        /// <summary>
        /// The editor is given the Guia's InformacionGenerica. When that is null, a fresh object
        /// not attached to the Guia is used instead, and the Aceptar handler attaches it
        /// afterwards.
        /// </summary>
        private void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            this.txtInformacionGenerica.EntidadInformacionGenerica = (this.LayoutRoot_Fuente.DataContext as Guia).InformacionGenerica;
            // The bar and ctrlAP are handed to the editor along with the object it edits.
            if ((this.LayoutRoot_Fuente.DataContext as Guia).InformacionGenerica == null)
                this.txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            this.txtInformacionGenerica.Barra = this.PaginaBase.ObtenerBarraBotones();
            this.txtInformacionGenerica.Ap = ctrlAP;
        }

        private void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            (this.ctrlAP.Entidad as Guia).InformacionGenerica = (InformacionGenerica)sender;
        }

        /// <summary>
        /// The grid raises this for the delete image in a row. The sender is an object array whose
        /// first element is the row index.
        /// </summary>
        private void gridDetalle_ImagenCeldaClic(object sender, EventArgs e)
        {
            // The index is 1-based: a click on the third row gives 3 and removes element 2.
            int indexEliminar = (int)((object[])sender)[0];

            ListaGuiaDetalle fuenteDatos = gridDetalle.ObtenerListaDatos();
            if (fuenteDatos == null)
                fuenteDatos = new ListaGuiaDetalle();
            // The count is refreshed and the list is assigned back to FuenteDatos so the grid
            // redraws. The button bar is then flagged as modified.
            fuenteDatos.RemoveAt(indexEliminar - 1);
            txtNumeroRegistros.Text = fuenteDatos.Count.ToString();
            gridDetalle.FuenteDatos = fuenteDatos;
            txtCodigoBarras.Foco(1);
            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
        }

        /// <summary>
        /// After a delete, the grid is cleared and the record control loads by number 0 on "Folio",
        /// the same load used when the form first completes.
        /// </summary>
        private void ctrlAP_ResultadoEliminar(object sender, EventArgs e)
        {
            gridDetalle.FuenteDatos = new ListaGuiaDetalle();
            ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Numero, 0, "Folio", this.busy_salidas, (s, a) =>
            {
                busy_salidas.IsBusy = false;
                cboPaqueteria.Foco(1);
            });
        }

        /// <summary>
        /// Evento lanzado cuando se obtiene la entidad del servidor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            // The loaded entity becomes the DataContext. An Id of 0 means a new guide and any
            // other Id means an existing one.
            ctrlAP.TotalRegistros();
            LayoutRoot_Fuente.DataContext = (ctrlAP.Entidad as Guia);
            // A new guide gets the connection's company and branch, the current date and time, and
            // an empty detail list.
            if ((ctrlAP.Entidad as Guia).Id == 0) // ALTA
            {
                (ctrlAP.Entidad as Guia).Empresa = new EmpresaDTO { Id = PaginaPrincipal._datosConexion.idEmpresa };
                (ctrlAP.Entidad as Guia).Sucursal = new SucursalDTO { Id = PaginaPrincipal._datosConexion.idSucursal };
                cboPaqueteria.Foco(1);
                txtFecha.Fecha = DateTime.Now;
                txtHora.Hora = DateTime.Now;
                gridDetalle.FuenteDatos = new ListaGuiaDetalle();
                txtNumeroRegistros.Text = "0";
            }
            else // CONSULTA
            {
                // An existing guide shows its stored Fecha as the time, and its Detail list
                // becomes the grid source with its count displayed.
                txtHora.Hora = (ctrlAP.Entidad as Guia).Fecha;
                gridDetalle.FuenteDatos = (ctrlAP.Entidad as Guia).Detalle;
                txtNumeroRegistros.Text = (ctrlAP.Entidad as Guia).Detalle.Count.ToString();
            }
        }

        /// <summary>
        /// Asks for the delivery address of a sale receipt. An empty response leaves the current
        /// address untouched, and a non-empty one replaces both the editor's and the Guia's
        /// address.
        /// </summary>
        private void ObtenerDireccionEntregaPorComprobante(long idComprobante)
        {
            new AjaxRequest
            {
                Uri = "Ventas/ObtenerDireccionEntregaPorComprobante",
                Params = new Dictionary<string, object> { 
                        { "idComprobante", idComprobante } 
                    },
                AjaxResponse = (s, a) =>
                {
                    busy_salidas.IsBusy = false;
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        Direccion entidad = (Direccion)JsonManager.ConvertJsonToObject(typeof(Direccion), a.Result);
                        txtDomicilio.EntidadDireccion = entidad;
                        (LayoutRoot_Fuente.DataContext as Guia).Direccion = entidad;
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Barcode capture. An empty field does nothing, a positive number fetches that sale, and
        /// any other number moves focus to the receipt-type combo for manual search.
        /// </summary>
        private void txtCodigoBarras_OnControlAdelante(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCodigoBarras.Text))
            {
                // For example, "0" skips the request and starts the search by receipt type, series
                // and folio.
                if (long.Parse(txtCodigoBarras.Text) > 0)
                {
                    busy_salidas.IsBusy = true;
                    new AjaxRequest
                    {
                        // The barcode text is sent as the sale id, and the sale comes back as
                        // Base64-encoded JSON inside ServerResult.message.
                        Uri = "Ventas/ObtenerVentaGuia",
                        Params = new Dictionary<string, object> { 
                                { "idVenta", txtCodigoBarras.Text } 
                        },
                        AjaxResponse = (s, a) =>
                        {
                            busy_salidas.IsBusy = false;
                            ServerResult rs = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            if (rs.success)
                            {
                                // After decoding, the address request and the row addition both
                                // start. The field is then cleared for the next scan.
                                VentaBusqueda entidad = (VentaBusqueda)JsonManager.ConvertJsonToObject(typeof(VentaBusqueda), Security.Base64Decode(rs.message));
                                ObtenerDireccionEntregaPorComprobante(entidad.Id);
                                AgregarVenta(entidad);
                                txtCodigoBarras.Text = "";
                                txtCodigoBarras.Foco(1);
                            }
                            else
                                CajaAlerta.Mostrar(rs.message, enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => txtCodigoBarras.Foco(1));
                        }
                    }.Request();
                }
                else
                    cboComprobante.Foco(1);
            }
        }

        /// <summary>
        /// Manual search. It needs a positive folio and a company, branch, receipt type and series
        /// all selected (Id &gt; 0); if any is missing nothing happens.
        /// </summary>
        private void txtFolioBuscar_OnControlAdelante(object sender, EventArgs e)
        {
            // The series is sent as the combo's text, not its Id. On success the sale is handled
            // as in barcode capture and the search field is cleared.
            if (!string.IsNullOrEmpty(txtFolioBuscar.Text)
                && long.Parse(txtFolioBuscar.Text) > 0
                && cboEmpresas.SelectedId > 0
                && cboSucursales.SelectedId > 0
                && cboComprobante.SelectedId > 0
                && cboSerie.SelectedId > 0)
            {
                busy_salidas.IsBusy = true;
                new AjaxRequest
                {
                    Uri = "Ventas/ObtenerVentaGuiaPorParametros",
                    Params = new Dictionary<string, object> { 
                        { "idEmpresa", cboEmpresas.SelectedId }, 
                        { "idSucursal", cboSucursales.SelectedId }, 
                        { "idTipoComp", cboComprobante.SelectedId }, 
                        { "serie", cboSerie.Text }, 
                        { "folio", txtFolioBuscar.Text } 
                    },
                    AjaxResponse = (s, a) =>
                    {
                        busy_salidas.IsBusy = false;
                        ServerResult rs = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (rs.success)
                        {
                            VentaBusqueda entidad = (VentaBusqueda)JsonManager.ConvertJsonToObject(typeof(VentaBusqueda), Security.Base64Decode(rs.message));
                            ObtenerDireccionEntregaPorComprobante(entidad.Id);
                            AgregarVenta(entidad);
                            txtFolioBuscar.Text = "";
                            txtFolioBuscar.Foco(1);
                        }
                        else
                            CajaAlerta.Mostrar(rs.message, enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => txtFolioBuscar.Foco(1));
                    }
                }.Request();
            }
        }

        #endregion

        #region METODOS

        /// <summary>
        /// Configures ctrlAP to create and list Guia entities, with "Folio" as the key property and
        /// focus returning to cboPaqueteria.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_salidas;
            ctrlAP.TipoEntidad = typeof(Guia);
            ctrlAP.TipoEntidadLista = typeof(ListaGuia);
            ctrlAP.ControlFoco = "cboPaqueteria";
            ctrlAP.ControlClave = "";
            // Lists the company and branch combos as sub-keys alongside Folio.
            ctrlAP.SubClaves = "cboEmpresas,false|cboSucursales,true";
            ctrlAP.PropiedadClave = "Folio";
            // Generic search opens the shared "Guías" search dialog. Moving to the next key
            // focuses the carrier combo.
            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) =>
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Guías");
            ctrlAP.ResultadoClaveSiguiente += (s, a) => cboPaqueteria.Foco(1);
            ctrlAP.ResultadoBusqueda += ctrlAP_ResultadoBusqueda;
            ctrlAP.ResultadoEliminar += ctrlAP_ResultadoEliminar;
            ctrlAP.ControlValidarDuplicado = "";
        }

        /// <summary>
        /// Adds one sale as a detail row unless a row with the same sale Id is already in the grid.
        /// A duplicate shows an error, clears the barcode field and returns without changing the
        /// list.
        /// </summary>
        private void AgregarVenta(VentaBusqueda v)
        {
            ListaGuiaDetalle fuenteDatos = gridDetalle.ObtenerListaDatos();
            
            if (fuenteDatos == null)
                fuenteDatos = new ListaGuiaDetalle();

            // Verificar que el movimiento no sea repetido
            if (fuenteDatos.Where(P => P.VentaDetalle.Id == v.Id).Count() > 0)
            {
                CajaAlerta.Mostrar(
                    "Ya agregó anteriormente el Comprobante a la lista.",
                    enumTipoAlerta.Error,
                    enumTipoSecuenciaBotones.Aceptar,
                    (S, a) => 
                    {
                        txtCodigoBarras.Text = "";
                        txtCodigoBarras.Foco(1);
                    });
                return;
            }
            // TotalComprobante is copied from the sale total when the row is created.
            fuenteDatos.Add(new GuiaDetalle() { VentaDetalle = v, TotalComprobante = v.Total });

            txtNumeroRegistros.Text = fuenteDatos.Count.ToString();
            gridDetalle.FuenteDatos = fuenteDatos;
        }

        /// <summary>
        /// Loads a guide by folio for the selected company and branch. The request is skipped when
        /// the folio text equals ValorAnterior, which stops a repeat lookup of the folio already
        /// shown. An empty folio shows the field's required-value message instead.
        /// </summary>
        private void BuscarGuiaPorFolio(EventHandler cb = null)
        {
            if (!string.IsNullOrEmpty(txtFolio.Text))
            {
                if (txtFolio.Text != txtFolio.ValorAnterior.ToString())
                {
                    busy_salidas.IsBusy = true;
                    new AjaxRequest
                    {
                        Uri = "Ventas/BuscarGuiaPorFolio",
                        Params = new Dictionary<string, object> { 
                        { "folio", txtFolio.Text }, 
                        { "idEmpresa", cboEmpresas.SelectedId }, 
                        { "idSucursal", cboSucursales.SelectedId } 
                    },
                        AjaxResponse = (s, a) =>
                        {
                            busy_salidas.IsBusy = false;
                            // An empty response means no guide has that folio. A blank new guide
                            // is set up that keeps the typed folio, and the New state is shown.
                            if (string.IsNullOrEmpty(a.Result))
                            {
                                // The folio is saved first because rebinding the DataContext to a
                                // new Guia would otherwise replace the text the user typed.
                                string valor = txtFolio.Text;
                                ctrlAP.Entidad = new Guia
                                {
                                    Empresa = new EmpresaDTO { Id = PaginaPrincipal._datosConexion.idEmpresa },
                                    Sucursal = new SucursalDTO { Id = PaginaPrincipal._datosConexion.idSucursal }
                                };
                                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                gridDetalle.FuenteDatos = new ListaGuiaDetalle();
                                txtFolio.Text = valor;
                                txtFecha.Fecha = DateTime.Now;
                                txtHora.Hora = DateTime.Now;
                                txtFolio.ValorAnterior = valor;
                                ctrlAP.MostrarNuevo();
                                cboPaqueteria.Foco(200);
                            }
                            else
                            {
                                // A found guide becomes the entity, and its Id becomes IdAnterior.
                                // Its time, detail list and row count are shown.
                                Guia entidad = (Guia)JsonManager.ConvertJsonToObject(typeof(Guia), a.Result);
                                ctrlAP.Entidad = entidad;
                                ctrlAP.IdAnterior = entidad.Id;
                                txtHora.Text = entidad.Fecha.ToString("hh:mm:ss");
                                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                gridDetalle.FuenteDatos = entidad.Detalle;
                                txtNumeroRegistros.Text = entidad.Detalle.Count.ToString();
                                txtFolio.Foco(1);

                                // The callback runs only when a guide was found; saving relies on
                                // this to print.
                                if (cb != null)
                                    cb(null, new EventArgs());
                            }
                        }
                    }.Request();
                }
            }
            else
            {
                string txtMensajeAyuda = txtFolio.TextoObligatorio;
                CajaAlerta.Mostrar(
                    txtMensajeAyuda,
                    enumTipoAlerta.Advertencia,
                    enumTipoSecuenciaBotones.Aceptar,
                    (s, a) => txtFolio.Foco(1));
            }
        }

        /// <summary>
        /// Printing needs a saved guide (Id &gt; 0). It posts the guide Id as report parameters and
        /// opens the report viewer when the response arrives, without inspecting it.
        /// </summary>
        private void Imprimir()
        {
            if ((LayoutRoot_Fuente.DataContext as Guia).Id > 0)
            {
                busy_salidas.IsBusy = true;
                new AjaxRequest
                {
                    Uri = "Ventas/GuardarParametrosSalidaPaqueteria",
                    Params = new Dictionary<string, object> { 
                        { "idGuia", (LayoutRoot_Fuente.DataContext as Guia).Id } 
                    },
                    AjaxResponse = (x, y) => 
                    {
                        Tools.AbrirVisualizadorReporte(true);
                        busy_salidas.IsBusy = false;
                    }
                }.Request();
            }
            else
                CajaAlerta.Mostrar("Primero debe grabar la Guía.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
        }

        /// <summary>
        /// Requests the next folio for the selected company and branch with Busy set to null. The
        /// raw response text is passed to the callback as its sender.
        /// </summary>
        private void ObtenerFolioGuia(EventHandler callback)
        {
            new AjaxRequest
            {
                Uri = "Ventas/ObtenerFolioGuia",
                Params = new Dictionary<string, object> { 
                        { "idEmpresa", cboEmpresas.SelectedId}, 
                        { "idSucursal", cboSucursales.SelectedId} 
                },
                AjaxResponse = (s, a) => callback(a.Result, new EventArgs())
            }.Request(Busy: null);
        }

        #endregion
    }
}
