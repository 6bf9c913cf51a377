/*
 * Collects the parameters for a balance-audit circular and asks the server to render it. A
 * constructor argument of 1 selects customers; other values select suppliers. The constructor
 * links focus order and events. The first Loaded sets up the toolbar and combos and subscribes to
 * FormComplete, which picks the company, restores the last-used values from isolated storage and
 * loads the print formats. Printing and e-mail sending both go through ImpresionCircular, which
 * the imprimiendo flag guards against overlapping runs. The e-mail path first fetches the matching
 * customer or supplier ids and the company/branch message settings. Each successful print saves
 * the form's DataContext as JSON.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.CuentasPorCobrar;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class CircularAuditoriaSaldos : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// Looks up the enclosing page of this type on every access, so it can be null while the
        /// control is not yet in a page's tree; the Loaded handler checks for that before using it.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }
        /// <summary>
        /// Holds the stream from the last PNG picked with the logo button; the print requests below
        /// take their logo path from the server call instead of this stream.
        /// </summary>
        private Stream ImagenLogotipo;
        /// <summary>
        /// Enclosing main page, resolved on each access; it supplies the connection data whose user
        /// id the permission check sends.
        /// </summary>
        private Home.Principal PaginaPrincipal
        {
            get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this, ""); }
        }
        /// <summary>
        /// True while a print or e-mail run is in progress. Every exit path resets it: the server
        /// response, or the callback of a validation alert. A second click while it is set does
        /// nothing.
        /// </summary>
        private bool imprimiendo;
        /// <summary>
        /// Constructor argument: 1 means customers (CXC); the constructor treats any other value as
        /// suppliers, while several branches test explicitly for 2.
        /// </summary>
        private int _tipo;
        /// <summary>
        /// Isolated-storage file that holds the last-used form values; defaults to the supplier
        /// name and is replaced for customers in the constructor.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "CircularSaldo_rptAuditoriaSaldosCXP.txt";
        /// <summary>
        /// Stream and name filled by the CSV file picker; the name keeps only the text before the
        /// first dot.
        /// </summary>
        private Stream FileDownUpLoad;
        private string fileNameToUpload = string.Empty;
        private string rutaCSV = "";
        /// <summary>
        /// Set from the user-permission response; when true the Consolidar box starts checked.
        /// </summary>
        private bool _consolidado;
        /// <summary>
        /// Guards the Loaded handler so its one-time setup and event subscriptions are not repeated
        /// when Silverlight raises Loaded again.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Tipo is stored only after InicializarAP runs, which is fine because the key handlers
        /// there read _tipo at keypress time, not when they are attached.
        /// </summary>
        public CircularAuditoriaSaldos(int Tipo)
        {
            InitializeComponent();
            InicializarAP();
            this._loaded = false;
            // Explicit previous/next links for keyboard navigation, in the order account,
            // with-balance, consolidate, labels, columns, CSV.
            this.chkConSaldo.ControlAnterior = this.txtCuenta;
            this.chkConSaldo.ControlSiguiente = this.chkConsolidar;
            this.chkConsolidar.ControlAnterior = this.chkConSaldo;
            this.chkConsolidar.ControlSiguiente = this.chkEtiquetas; 
            this.chkEtiquetas.ControlAnterior = this.chkConsolidar;
            this.chkEtiquetas.ControlSiguiente = this.cboColumnas;
            this.cboColumnas.ControlAnterior = this.chkEtiquetas;
            this.cboColumnas.ControlSiguiente = this.chkCSV;
            this.chkCSV.ControlAnterior = this.cboColumnas;

            this.Loaded += new RoutedEventHandler(CircularAuditoriaSaldos_Loaded);
            this.LabelEditarFormato.Hipervinculo_onClick += new EventHandler(LabelEditarFormato_Hipervinculo_onClick);
            this.lblEditorArchivo.Hipervinculo_onClick += new EventHandler(lblEditorArchivo_Hipervinculo_onClick);
            this.btnEnviar.MouseLeftButtonUp += new MouseButtonEventHandler(btnEnviar_MouseLeftButtonUp);
            this.cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            _tipo = Tipo;
            // Customers return early, so the help texts and the report filter properties below are
            // set only for suppliers. For Tipo 1, txtCuenta and txtProveedor keep whatever filter
            // property the markup gives them.
            if (_tipo == 1)
            {
                this._nombreArchivoUltimosTecleados = "CircularSaldo_rptAuditoriaSaldosCXC.txt";
                txtProveedor.Etiqueta = "Cliente";
                return;
            }
            else
            {
                chkConSaldo.Etiqueta = "Seleccionar los Proveedores con Saldo";
            }
            cboEmpresas.TextoAyuda = "Empresa a la que pertenece el Proveedor (1-999). Clic en etiqueta para su Mantenimiento.";
            cboSucursales.TextoAyuda = "Sucursal a la que pertenece el Proveedor (1-999). Clic en etiqueta para su Mantenimiento.";

            txtCuenta.PropiedadFiltroReporte = "det.CXP.Clave";
            txtProveedor.PropiedadFiltroReporte = "det.Proveedor.Clave";
        }

        /// <summary>
        /// Runs its body only on the first Loaded. Toolbar changes and handler hookups happen only
        /// when an enclosing page exists, while the combo lists and date are always filled.
        /// </summary>
        void CircularAuditoriaSaldos_Loaded(object sender, RoutedEventArgs e)
        {
            if (!this._loaded)
            {
                if (this.PaginaBase != null)
                {
                    this.PaginaBase.MostrarRegistros = false;
                    BarraBotones barra = this.PaginaBase.ObtenerBarraBotones();
                    barra.MostrarBoton(enumTipoBoton.Eliminar, false);
                    barra.MostrarBoton(enumTipoBoton.ModoConsulta, false);
                    barra.MostrarBoton(enumTipoBoton.NoGrabar, false);
                    barra.MostrarBoton(enumTipoBoton.Regresar, false);
                    barra.MostrarBoton(enumTipoBoton.Vistas, false);
                    barra.MostrarBoton(enumTipoBoton.Consultar, false);
                    barra.MostrarBoton(enumTipoBoton.Grabar, false);
                    // Of the toolbar buttons listed here, only Buscar is left visible; printing
                    // arrives through the page's print event subscribed below.
                    barra.MostrarBoton(enumTipoBoton.Buscar, true);
                    barra.MostrarBoton(enumTipoBoton.EditarConfiguracion, false);
                    barra.MostrarBoton(enumTipoBoton.RevisarEntreRegistros, false);
                    barra.MostrarBoton(enumTipoBoton.Nuevo, false);
                    barra.MostrarBoton(enumTipoBoton.Ayuda, false);
                    barra.btnConfiguracion_onClick += new EventHandler(barra_btnConfiguracion_onClick);
                    // FormComplete drives the initial load: company selection, restoring last
                    // values, loading formats and the permission check.
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                    this.chkEtiquetas.Click += new EventHandler(chkEtiquetas_Click);
                    this.chkCSV.Click += new EventHandler(chkCSV_Click);
                    if (_tipo == 1)
                    {
                        this.PaginaBase.AyudaPagina = "Ayuda03-11CuentasPorCobrar-Circular-Auditoria-Saldos.htm";
                    }
                    else
                    {
                        this.PaginaBase.AyudaPagina = "Ayuda06-10CuentasPorPagar-Circular-Auditoria-Saldos.htm";
                    }
                }
                // The cut-off date defaults to now, but the values restored later from isolated
                // storage replace the DataContext and may carry their own date.
                this.cfFechaCorte.Fecha = DateTime.Now;
                ListaConsultaGenerica lcgchkColumnas = new ListaConsultaGenerica();
                // Columns per sheet, 1 to 3; the selected Id is sent as "columnas" when printing
                // labels.
                lcgchkColumnas.Add(new ConsultaGenerica() { Id = 1, Clave = "1", Nombre = "1", ClaveNombre = "1" });
                lcgchkColumnas.Add(new ConsultaGenerica() { Id = 2, Clave = "2", Nombre = "2", ClaveNombre = "2" });
                lcgchkColumnas.Add(new ConsultaGenerica() { Id = 3, Clave = "3", Nombre = "3", ClaveNombre = "3" });
                this.cboColumnas.ItemsSource = lcgchkColumnas;

                ListaConsultaGenerica lcgchKOrdenado = new ListaConsultaGenerica();
                // Sort choice: Id 1 sorts by key, Id 2 by name. The Id travels to the server as
                // "Ordenado".
                lcgchKOrdenado.Add(new ConsultaGenerica() { Id = 1, Clave = "Clave", Nombre = "Clave", ClaveNombre = "Clave" });
                lcgchKOrdenado.Add(new ConsultaGenerica() { Id = 2, Clave = "Nombre", Nombre = "Nombre", ClaveNombre = "Nombre" });
                this.cboOrdenado.ItemsSource = lcgchKOrdenado;

                this.ctrlPredefinidoImp.NombrePantalla = _tipo == 2 ? "CircularAuditoriaCXC" : "CircularAuditoriaCXP";
                ctrlPredefinidoImp.LayoutRoot_Fuente = this.LayoutRoot_Fuente;
                this.ctrlPredefinidoImp.TipoUI = typeof(SuperADMINISTRADOR.UI.Core.rptCircularAuditoriaSaldo);

                this._loaded = true;
            }
        }
        /// <summary>
        /// Loads the format names that match the type and the current labels and CSV flags, so it
        /// must run again whenever those flags change.
        /// </summary>
        private void ObtenerFormatosdeImpresion()
        {
            AjaxRequest request = new AjaxRequest
            {                
                Uri = "CuentasPorPagar/ObtenerFormatoImpresionSL",
                Params = new Dictionary<string, object>
                {
                   {"tipo", this._tipo},
                   {"Etiquetas", this.chkEtiquetas.IsChecked},
                   {"esCsv", this.chkCSV.IsChecked}                  
                }
            };
            request.AjaxResponse += ((s, a) =>
            {
                cboFormatoImpresion.ItemsSource = (IList<ConsultaGenerica>)JsonManager.ConvertJsonToObject(typeof(IList<ConsultaGenerica>), a.Result);
                // A single format is selected automatically. Otherwise the selection and text are
                // cleared, and ImpresionCircular then refuses to print until the user picks one.
                // For example, two formats returned leave the combo empty.
                if (((IList<ConsultaGenerica>)cboFormatoImpresion.ItemsSource).Count == 1)
                {
                    cboFormatoImpresion.SelectedId = ((IList<ConsultaGenerica>)cboFormatoImpresion.ItemsSource)[0].Id;
                }
                else
                {
                    cboFormatoImpresion.SelectedId = 0;
                    cboFormatoImpresion.Text = "";
                }
            });
            request.Request(busy_circularCXP, null);
        }
        /// <summary>
        /// Loads the CSV file names without any filter; the same auto-select rule applies: one
        /// entry is selected, otherwise the combo is cleared.
        /// </summary>
        private void ObtenerArchivoCsv()
        {
            AjaxRequest request = new AjaxRequest
            {
                Uri = "CuentasPorPagar/ObtenerCsvSL"
            };
            request.AjaxResponse += ((s, a) =>
            {
                cboCsv.ItemsSource = (IList<ConsultaGenerica>)JsonManager.ConvertJsonToObject(typeof(IList<ConsultaGenerica>), a.Result);
                if (((IList<ConsultaGenerica>)cboCsv.ItemsSource).Count == 1)
                {
                    cboCsv.SelectedId = ((IList<ConsultaGenerica>)cboCsv.ItemsSource)[0].Id;
                }
                else
                {
                    cboCsv.SelectedId = 0;
                    cboCsv.Text = "";
                }
            });
            request.Request(busy_circularCXP, null);
        }

        /// <summary>
        /// Configures the persistence control that supports searching the saved entity. The
        /// supplier/customer box is its key field, and its generic search opens the
        /// "Circular-Auditoria" search view.
        /// </summary>
        private void InicializarAP()
        {
            this.ctrlAP.Busy = this.busy_circularCXP;
            this.ctrlAP.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.CircularAuditoriaSaldo);
            this.ctrlAP.TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaCircularAuditoriaSaldo);
            this.ctrlAP.ControlFoco = "txtProveedor";

            this.ctrlAP.ControlClave = this.txtProveedor.Name;
            this.ctrlAP.PropiedadClave = "Proveedor";

            this.ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Circular-Auditoria");
            };

            this.btnLogotipo.Boton_Click += new EventHandler(btnLogotipo_Boton_Click);
            this.ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            this.ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            this.chkConSaldo.Click += new EventHandler(chkConSaldo_Click);
            // One search-filter helper is shared by both key handlers below.
            ServiciosBusquedaGenerica fb = new ServiciosBusquedaGenerica();
            this.txtProveedor.CajaTexto_KeyDown += (s, a) =>
            {
                // Type 2 filters the box as suppliers and any other type as customers. For
                // example, _tipo 1 searches the Cliente type here, and the account box below
                // searches receivable accounts.
                if (_tipo == 2)
                {
                    fb.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Proveedor), this.txtProveedor);
                }
                else
                {
                    fb.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Cliente), this.txtProveedor);
                }                
            };
            this.txtCuenta.CajaTexto_KeyDown += (s, a) =>
            {
                if (_tipo == 2)
                {
                    fb.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CuentaDeCuentaPorPagar), this.txtCuenta);
                }
                else
                {
                    fb.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CuentaDeCuentaPorCobrar), this.txtCuenta);
                }
            };
        }

        /// <summary>
        /// Lets the user pick one PNG, shows its name and keeps the opened read stream in
        /// ImagenLogotipo. Cancelling leaves the previous name and stream untouched.
        /// </summary>
        private void btnLogotipo_Boton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.Filter = "Logotipos PNG(*.png)|*.png";
            if ((bool)openFileDialog.ShowDialog())
            {
                this.txtLogotipo.Text = openFileDialog.File.Name;
                Stream myStream = openFileDialog.File.OpenRead();
                this.ImagenLogotipo = myStream;
            }
        }

        /// <summary>
        /// Proceeds straight to the save, with no extra checks before it.
        /// </summary>
        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            this.ctrlAP.EjecutarGrabar();           
        }

        /// <summary>
        /// Opens the statement-configuration popup for the selected company and branch, with a
        /// screen kind that depends on customers or suppliers. A zero Id means nothing is selected.
        /// Both error alerts move focus back to the company combo.
        /// </summary>
        private void barra_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            if (cboEmpresas.SelectedId != 0)
            {                
                if(cboSucursales.SelectedId != 0)
                { 
                    PopupConfiguracionEstadoCuenta popup = new PopupConfiguracionEstadoCuenta(cboEmpresas.SelectedId, cboSucursales.SelectedId, this._tipo == 1 ? enumTipoPantalla.CXCCircularAuditoriaSaldos : enumTipoPantalla.CXPCircularAuditoriaSaldos);
                    popup.Show();
                }
                else
                {
                    CajaAlerta.Mostrar("Debe seleccionar una Sucursal.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ninguno, (s, ee) => { cboEmpresas.Foco(1); });
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe seleccionar una Empresa.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ninguno, (s, ee) => { cboEmpresas.Foco(1); });
            }
        }

        /// <summary>
        /// Reloads the CSV list on every click, whether it checks or unchecks. Checking shows the
        /// CSV combo and editor link and hides the payment-condition combo; unchecking reverses
        /// this.
        /// </summary>
        private void chkCSV_Click(object sender, EventArgs e)
        { 
            ObtenerArchivoCsv();

            if (((CajaCheck)sender).IsChecked == true)
            {
                this.cboCsv.Visibility = Visibility.Visible;
                this.lblEditorArchivo.Visibility = Visibility.Visible;
                this.cboTipoCondicionPago.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.cboCsv.Visibility = Visibility.Collapsed;
                this.lblEditorArchivo.Visibility = Visibility.Collapsed;
                this.cboTipoCondicionPago.Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// The payment-condition combo appears again on uncheck only if CSV is not checked, because
        /// the CSV path keeps it hidden.
        /// </summary>
        private void chkConSaldo_Click(object sender, EventArgs e)
        {
            if (((CajaCheck)sender).IsChecked == true)
            {
                this.cboTipoCondicionPago.Visibility = Visibility.Collapsed;
            }
            else
            {
                if(this.chkCSV.IsChecked != true)
                { 
                this.cboTipoCondicionPago.Visibility = Visibility.Visible;
                }
            }
        }
        /// <summary>
        /// Clears the format text before the reload, because the available formats depend on the
        /// labels flag. Unchecking also hides the columns, the CSV check, the CSV combo and the
        /// editor link.
        /// </summary>
        private void chkEtiquetas_Click(object sender, EventArgs e)
        {
            this.cboFormatoImpresion.Text = "";
            ObtenerFormatosdeImpresion();
            if (((CajaCheck)sender).IsChecked == true)
            {
                this.cboColumnas.Visibility = Visibility.Visible;
                this.chkCSV.Visibility = Visibility.Visible;
            }
            else
            {
                this.cboColumnas.Visibility = Visibility.Collapsed;
                this.chkCSV.Visibility = Visibility.Collapsed;

                this.cboCsv.Visibility = Visibility.Collapsed;
                this.lblEditorArchivo.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Sends the user id and reads the fourth pipe-separated field of the reply as a boolean.
        /// For example, "a|b|c|True" sets _consolidado to true. A reply with fewer than four
        /// fields, or a value that is not True/False, throws before the callback runs.
        /// </summary>
        private void ObtenerPermisoUsuario(EventHandler callback)
        {
            new AjaxRequest
            {
                Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario",
                Params = new Dictionary<string, object>
                {
                    {"idUsuario", PaginaPrincipal.DatosConexion.idUsuario }
                },
                AjaxResponse = (s, a) =>
                {
                    var values = a.Result.Split('|');                    
                    this._consolidado = bool.Parse(values[3]);                    
                    callback(null, new EventArgs());
                }
            }.Request();
        }
        /// <summary>
        /// With exactly one company, selects it and reloads its branches, then restores the last
        /// values and loads formats once the branches arrive. With several companies, it does this
        /// right away and focuses the company combo.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            if (((ListaConsultaGenerica)this.cboEmpresas.ItemsSource).Count == 1)
            {
                this.cboEmpresas.SelectedId = (((ListaConsultaGenerica)this.cboEmpresas.ItemsSource))[0].Id;                
                this.cboSucursales.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null", this.cboEmpresas.SelectedId), (ss, aa) =>
                {
                    CargarUltimoTeclado();
                    ObtenerFormatosdeImpresion();
                    this.cboSucursales.Foco();
                }, null, "0");
            }
            else
            {
                CargarUltimoTeclado();
                ObtenerFormatosdeImpresion();
                this.cboEmpresas.Foco();
            }
            
            // Runs independently of the branch reload; it can only check Consolidar, never uncheck
            // it.
            this.ObtenerPermisoUsuario((x, y) =>
            {
                if (this._consolidado)
                {
                    this.chkConsolidar.IsChecked = this._consolidado;
                }
            });

            // Matches the columns combo to the labels flag that the restored values may have set.
            if (this.chkEtiquetas.IsChecked == true)
            {
                this.cboColumnas.Visibility = Visibility.Visible;
            }
            else
            {
                this.cboColumnas.Visibility = Visibility.Collapsed;
            }
        }

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            this.ImpresionCircular();
        }

        /// <summary>
        /// Validates company and branch, then cut-off date, then format. Without labels it fetches
        /// the logo path and then prints; with labels it also needs a column count, and a CSV file
        /// when CSV is checked. correoActivo suppresses the browser window. idsCliProv, mensaje and
        /// ANombreDe come from the e-mail path, and the labels request is the only one that sends
        /// mensaje and ANombreDe.
        /// </summary>
        private void ImpresionCircular(bool correoActivo = false, string idsCliProv = "", string mensaje = "", string ANombreDe = "", bool esEnvioCorreo = false)
        {
            if (!this.imprimiendo)
            {
                this.imprimiendo = true;

                ServiciosImpresionGenerica SIG = new ServiciosImpresionGenerica();
                string hql = string.Empty;
                string filtros = string.Empty;
                //Si se obtienen correctamente los filtros podemos llamar a los string que nos retorno el método ObtenerFiltros                 
                IList<object> controlesAFiltrar = new List<object>();
                //Filtros del proveedor
                if (!esEnvioCorreo)
                {
                    // When sending e-mail, the supplier/customer filter is left out, because the
                    // recipients arrive as idsCliProv instead.
                    controlesAFiltrar.Add(this.txtProveedor);//filtro de proveedor para el detalle
                }

                // With the balance option, a payment condition replaces the account filter. The
                // supplier box's filter property is switched to "p.Clave" for type 2 or "c.Clave"
                // otherwise, and that change stays on the control for later prints.
                if (chkConSaldo.IsChecked == true)
                {
                    if(this.cboTipoCondicionPago.Text != "")
                    { 
                        controlesAFiltrar.Add(this.cboTipoCondicionPago);
                        this.txtProveedor.PropiedadFiltroReporte = (_tipo == 2 ? "p": "c")+".Clave";
                    }
                    else
                    { 
                    controlesAFiltrar.Add(this.txtCuenta);
                    }
                }

                // Builds the HQL filter text from the chosen controls into hql, which every print
                // request sends as "hql".
                SIG.ObtenerFiltros(out hql, out filtros, "VerificaMovtosCxC", "", "", controlesAFiltrar, true, "", "", false);//el hql va en filtro principal en el segundo

                // Uses the non-short-circuit & on two bools, so both texts are evaluated; the
                // result equals &&. A missing branch gets its own message only when a company is
                // present.
                if (cboEmpresas.Text != "" & cboSucursales.Text != "")
                {
                    if (this.cfFechaCorte.Text != "")
                    {
                        if (this.cboFormatoImpresion.Text != "")
                        {
                            if (this.chkEtiquetas.IsChecked == false)
                            {
                                // The busy indicator and imprimiendo are cleared only when the
                                // print response arrives, not when the logo path response arrives.
                                busy_circularCXP.IsBusy = true;
                                AjaxRequest request = new AjaxRequest
                                {                                    
                                    Uri = "CuentasPorPagar/ObtenerLogotipoSL",
                                    Params = new Dictionary<string, object>()
                                    {
                                        {"idEmpresa", cboEmpresas.SelectedId}
                                        ,{"idSucursal", cboSucursales.SelectedId}
                                    }
                                };

                                request.AjaxResponse += ((sss, aaa) =>
                                {
                                    string rutaLogo = aaa.Result;

                                    AjaxRequest ajax_impresion = new AjaxRequest
                                    {
                                        Uri = "CuentasPorPagar/ImprimirCircularAuditoriaSaldoSL",
                                        Params = new Dictionary<string, object>()
                                        {
                                            {"idEmpresa", this.cboEmpresas.SelectedId}
                                            ,{"idSucursal", this.cboSucursales.SelectedId}
                                            ,{"claveSucursal", int.Parse(((ConsultaGenerica)this.cboSucursales.SelectedItem).Clave)}
                                            ,{"nombreSucursal", ((ConsultaGenerica)this.cboSucursales.SelectedItem).Nombre}
                                            ,{"cuenta", this.txtCuenta.Text}
                                            ,{"clavesProveedores", this.txtProveedor.Text}
                                            ,{"rutaLogo", rutaLogo}
                                            ,{"importeInicial", this.txtImporteInicial.Text == ""? 0 : decimal.Parse(this.txtImporteInicial.Text) }
                                            ,{"importeFin", this.txtImporteFin.Text == ""? 0 : decimal.Parse(this.txtImporteFin.Text)}
                                            ,{"fechaCorte", this.cfFechaCorte.Text}
                                            ,{"nombreFormato", this.cboFormatoImpresion.Text}
                                            ,{"tipo", this._tipo}
                                            ,{"ignorarEmpSuc", this.chkConsolidar.IsChecked}
                                            ,{"hql", hql}
                                            ,{"conSaldo", this.chkConSaldo.IsChecked }
                                            ,{"Ordenado", this.cboOrdenado.SelectedId }
                                            ,{"Cuentas", this.txtCuenta.Text }
                                            ,{"idsCliProv", idsCliProv }
                                            ,{"esEnvioCorreo", esEnvioCorreo }
                                        }
                                    };

                                    ajax_impresion.AjaxResponse += (ss, aa) =>
                                    {
                                        this.imprimiendo = false;
                                        this.busy_circularCXP.IsBusy = false;
                                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                                        if (result.success)
                                        {
                                            // On success the server message is a path relative to
                                            // the server URI.
                                            string urlPrint = Tools.ServerUri() + result.message;
                                            if (correoActivo == false)
                                            {
                                                // Opens the report at the available screen size in a
                                                // window named ImpresionComprobante, so later prints
                                                // reuse that same named browser window.
                                                decimal ancho = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                                                decimal alto = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                                                HtmlPage.Window.Eval("window.open(\"" + urlPrint + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + alto + ",width=" + ancho + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                                            }

                                            //Grabar Ultimos Tecleados
                                            rptCircularAuditoriaSaldo cs = (rptCircularAuditoriaSaldo)this.LayoutRoot_Fuente.DataContext;
                                            // Saves the current form object under the
                                            // type-specific file; the next FormComplete restores
                                            // it through CargarUltimoTeclado.
                                            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(cs), this._nombreArchivoUltimosTecleados);
                                        }
                                        else
                                        {
                                            CajaAlerta.Mostrar(result.message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno, null);
                                        }
                                    };
                                    // The logo request and the print request both run through this
                                    // page's request manager, the print one only after the logo
                                    // path is known.
                                    ajax_impresion.Request(null, this.RequestManager);
                                });
                                request.Request(null, this.RequestManager);
                            }
                            else
                            {
                                if (this.cboColumnas.Text != "")
                                {
                                    // Passes when CSV is unchecked, or when CSV is checked and a
                                    // file name is chosen; a null check state fails both tests and
                                    // shows the file warning.
                                    if ((this.chkCSV.IsChecked == true && this.cboCsv.Text != "") || this.chkCSV.IsChecked == false)
                                    {
                                        busy_circularCXP.IsBusy = true;
                                        AjaxRequest request = new AjaxRequest
                                        {
                                            Uri = "CuentasPorPagar/ImprimirCircularAuditoriaSaldoSL",
                                            Params = new Dictionary<string, object>()
                                            {
                                                {"idEmpresa", this.cboEmpresas.SelectedId}
                                                ,{"idSucursal", this.cboSucursales.SelectedId}
                                                ,{"claveSucursal", int.Parse(((ConsultaGenerica)this.cboSucursales.SelectedItem).Clave)}
                                                ,{"nombreSucursal", ((ConsultaGenerica)this.cboSucursales.SelectedItem).Nombre}
                                                ,{"clavesProveedores", this.txtProveedor.Text}
                                                ,{"rutaLogo", "" }
                                                ,{"importeInicial", this.txtImporteInicial.Text == ""? 0 : decimal.Parse(this.txtImporteInicial.Text) }
                                                ,{"importeFin", this.txtImporteFin.Text == ""? 0 : decimal.Parse(this.txtImporteFin.Text) }
                                                ,{"fechaCorte", this.cfFechaCorte.Text}
                                                ,{"nombreFormato", this.cboFormatoImpresion.Text}
                                                ,{"tipo", this._tipo}
                                                ,{"ignorarEmpSuc", this.chkConsolidar.IsChecked}
                                                ,{"etiquetas", this.chkEtiquetas.IsChecked}
                                                ,{"columnas", this.cboColumnas.SelectedId}
                                                ,{"manejarCSV", this.chkCSV.IsChecked}
                                                ,{"hql", hql}
                                                ,{"nombreArchivo", this.cboCsv.Text}
                                                ,{"conSaldo", this.chkConSaldo.IsChecked }
                                                ,{"condicionPago", this.cboTipoCondicionPago.SelectedId }
                                                ,{"Ordenado", this.cboOrdenado.SelectedId }
                                                ,{"Cuentas", this.txtCuenta.Text }
                                                ,{"idsCliProv", idsCliProv }
                                                ,{"mensaje", mensaje }
                                                ,{"ANombreDe", ANombreDe }
                                            }
                                        };

                                        request.AjaxResponse += ((sss, aaa) =>
                                        {
                                            this.imprimiendo = false;
                                            this.busy_circularCXP.IsBusy = false;
                                            ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aaa.Result);
                                            if (result.success)
                                            {
                                                string urlPrint = Tools.ServerUri() + result.message;
                                                if (correoActivo == false)
                                                {
                                                    decimal ancho = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                                                    decimal alto = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                                                    HtmlPage.Window.Eval("window.open(\"" + urlPrint + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + alto + ",width=" + ancho + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                                                }
                                                //Grabar Ultimos Tecleados
                                                rptCircularAuditoriaSaldo cs = (rptCircularAuditoriaSaldo)this.LayoutRoot_Fuente.DataContext;
                                                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(cs), this._nombreArchivoUltimosTecleados);
                                            }
                                            else
                                            {
                                                CajaAlerta.Mostrar(result.message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno, null);
                                            }
                                        });
                                        request.Request(null, this.RequestManager);
                                    }
                                    else
                                    {
                                        // Alerts on this path reset only imprimiendo, since the
                                        // busy indicator is not turned on before these checks.
                                        CajaAlerta.Mostrar("Debe seleccionar el Archivo a utilizar.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ninguno, (s, a) => { this.imprimiendo = false; this.cboFormatoImpresion.Foco(); });
                                    }
                                }
                                else
                                {
                                    CajaAlerta.Mostrar("Debe seleccionar las columnas a utilizar por hoja.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ninguno, (s, a) => { this.imprimiendo = false; this.cboColumnas.Foco(); });
                                }
                            }
                        }
                        else
                        {
                            // Alerts for format, date, branch and company also clear the busy
                            // indicator, because the e-mail path turns it on before calling here.
                            CajaAlerta.Mostrar("Debe seleccionar el Formato a utilizar.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ninguno, (s, a) => { this.busy_circularCXP.IsBusy = false; this.imprimiendo = false; this.cboFormatoImpresion.Foco(); });
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Debe seleccionar la Fecha de corte.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ninguno, (s, a) => { this.busy_circularCXP.IsBusy = false; this.imprimiendo = false; this.cfFechaCorte.Foco(); });
                    }
                }
                else if (cboEmpresas.Text != "")
                {
                    CajaAlerta.Mostrar("Debe seleccionar la Sucursal.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ninguno, (s, a) => { this.busy_circularCXP.IsBusy = false; this.imprimiendo = false; this.cboSucursales.Foco(); });
                }
                else
                {
                    CajaAlerta.Mostrar("Debe seleccionar la Empresa.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ninguno, (s, a) => { this.busy_circularCXP.IsBusy = false; this.imprimiendo = false; this.cboEmpresas.Foco(); });
                }
            }
        }

        /// <summary>
        /// Refreshes the record total, then binds the entity the search returned to the form.
        /// </summary>
        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            this.ctrlAP.TotalRegistros();
            this.LayoutRoot_Fuente.DataContext = (SuperADMINISTRADOR.UI.Core.Pagare)this.ctrlAP.Entidad;
        }

        /// <summary>
        /// Reads the saved values; an empty file leaves a fresh object. Otherwise the JSON is read
        /// again and deserialized, and a malformed file makes the conversion fail. Binding replaces
        /// the form's DataContext, and the single-company selection is then applied again.
        /// </summary>
        private void CargarUltimoTeclado()
        {            
            string ClavesTeclado = IsolatedStorage.LeerArchivo(this._nombreArchivoUltimosTecleados);
            rptCircularAuditoriaSaldo cs = new rptCircularAuditoriaSaldo();            
            if (ClavesTeclado != "")
            {
                cs = (rptCircularAuditoriaSaldo)JsonManager.ConvertJsonToObject(typeof(rptCircularAuditoriaSaldo), IsolatedStorage.LeerArchivo(this._nombreArchivoUltimosTecleados));                
            }
            this.LayoutRoot_Fuente.DataContext = cs;            
            if (((ListaConsultaGenerica)this.cboEmpresas.ItemsSource).Count == 1)
            {
                this.cboEmpresas.SelectedId = (((ListaConsultaGenerica)this.cboEmpresas.ItemsSource))[0].Id;
            }
        }

        /// <summary>
        /// Each company choice reloads the branches of that company only, then moves focus to the
        /// branch combo.
        /// </summary>
        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            this.cboSucursales.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null", this.cboEmpresas.SelectedId), (ss, aa) =>
            {
                this.cboSucursales.Foco();
            }, null, "0");
        }

        /// <summary>
        /// Only ids above zero send the request. The callback receives the server message as its
        /// sender and is skipped when null. Zero or negative ids show an error alert instead.
        /// </summary>
        private void ObtenerCuentasCorreoCliente(int idCliente, EventHandler callback = null)
        {
            if (idCliente > 0)
            {
                AjaxRequest request = new AjaxRequest
                {
                    Uri = "CuentasPorCobrar/ObtenerCuentasCorreoContactosClienteSL",
                    Params = new Dictionary<string, object>{
                        {"idCliente", idCliente }                        
                    }
                };
                request.AjaxResponse += ((s, a) =>
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (callback != null)
                    {
                        callback(result.message, new EventArgs());
                    }
                });
                request.Request();
            }
            else
            {
                CajaAlerta.Mostrar("Debe de indicar un Cliente.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ninguno, (sss, aa) =>
                {
                    return;
                });
            }
        }

        private void btnEnviar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            AbrirVentanaCorreo(false);
        }

        /// <summary>
        /// Fetches the ids of the customers or suppliers that match the filters, then the
        /// company/branch message settings, and finally runs ImpresionCircular in e-mail mode
        /// without opening a window. The busy indicator turned on here is cleared by that print's
        /// response or alerts.
        /// </summary>
        private void AbrirVentanaCorreo(bool esAnualizado)
        {
            try
            {
                busy_circularCXP.IsBusy = true;

                ServiciosImpresionGenerica SIG = new ServiciosImpresionGenerica();
                string hql = string.Empty;
                string filtros = string.Empty;
                //Si se obtienen correctamente los filtros podemos llamar a los string que nos retorno el método ObtenerFiltros                 
                IList<object> controlesAFiltrar = new List<object>();
                //Filtros del proveedor

                controlesAFiltrar.Add(this.txtProveedor);//filtro de proveedor para el detalle
                // Unlike the print path, this adds the payment condition or account filter without
                // checking the balance option. It sets the filter property to "c.Clave" for either
                // type.
                if (this.cboTipoCondicionPago.Text != "")
                {
                    controlesAFiltrar.Add(this.cboTipoCondicionPago);
                    this.txtProveedor.PropiedadFiltroReporte = "c.Clave";                    
                }
                else
                {
                    controlesAFiltrar.Add(this.txtCuenta);                    
                }
                
                SIG.ObtenerFiltros(out hql, out filtros, "VerificaMovtosCxC", "", "", controlesAFiltrar, true, "", "", false);//el hql va en filtro principal en el segundo

                AjaxRequest request = new AjaxRequest
                {
                    Uri = "CuentasPorPagar/ObtenerCliProvSL",
                    Params = new Dictionary<string, object>{
                            {"CliProv", this.txtProveedor.Text == ""? "" : this.txtProveedor.Text}
                            ,{"conSaldo", this.chkConSaldo.IsChecked }
                            ,{"idEmp", this.cboEmpresas.SelectedId}
                            ,{"idSuc", this.cboSucursales.SelectedId}
                            ,{"tipo", this._tipo}
                            , {"fechaCorte", this.cfFechaCorte.Fecha.HasValue ? this.cfFechaCorte.Fecha.Value.ToString("yyyy/MM/dd") : null}
                            ,{"hql", hql}
                    }
                };
                request.AjaxResponse +=
                    ((sss, aaa) =>
                    {
                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aaa.Result);
                        this.ObtenerConfiguracionPorEmpresaSucursal((message, ss) =>
                        {
                            // The callback's sender is the two-element array built in
                            // ObtenerConfiguracionPorEmpresaSucursal: index 0 is the message and
                            // index 1 is the "on behalf of" name.
                            this.ImpresionCircular(true, result.message, ((object[])message)[0].ToString(), ((object[])message)[1].ToString(), true);
                        });
                    });
                request.Request(null, null);

            }
            catch (Exception err)
            {
                this.busy_circularCXP.IsBusy = false;
                throw err;
            }
        }

        /// <summary>
        /// Scans the global settings of the selected company and branch for the HTML message and
        /// the name fields of the current type (CXC for 1, CXP otherwise). A later matching entry
        /// overrides an earlier one, and a missing field stays an empty string. Both values go to
        /// cb as an object array.
        /// </summary>
        private void ObtenerConfiguracionPorEmpresaSucursal(EventHandler cb)
        {
            string mensaje = "";
            string aNombreDe = "";

            new AjaxRequest
            {
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params = new Dictionary<string, object>
                {
                    {"idEmp", cboEmpresas.SelectedId},
                    {"idSuc", cboSucursales.SelectedId}
                },
                AjaxResponse = ((s, a) =>
                {
                    ListaConfiguracionGlobal lcg = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);
                    foreach (ConfiguracionGlobal cg in lcg)
                    {
                        if (this._tipo == 1)
                        {
                            if (cg.Campo == "DiversosCircularCXCHTML")
                            {
                                mensaje = cg.Valor;
                            }
                            if (cg.Campo == "DiversosCircularCXCANombreDe")
                            {
                                aNombreDe = cg.Valor;
                            }
                        }
                        else
                        {
                           if (cg.Campo == "DiversosCircularCXPHTML")
                            {
                                mensaje = cg.Valor;
                            }
                            if (cg.Campo == "DiversosCircularCXPANombreDe")
                            {
                                aNombreDe = cg.Valor;
                            }
                        }
                    }

                    cb(new object[]{mensaje, aNombreDe}, new EventArgs());
                })
            }.Request();
        }

        /// <summary>
        /// Opens the circular format editor with the current labels and CSV flags, and reloads the
        /// format list when it closes so new or renamed formats appear.
        /// </summary>
        private void lblEditorArchivo_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ReporteadorCircular reCir = new ReporteadorCircular(this._tipo, this.chkEtiquetas.IsChecked == true ? true : false, this.chkCSV.IsChecked == true ? true : false);
            reCir.Show();
            reCir.CerroVentana += ((s,a) => 
            {
                ObtenerFormatosdeImpresion();
            });
        }
        /// <summary>
        /// Keeps the chosen CSV's name up to its first dot (for example "saldos.v2.csv" gives
        /// "saldos") and its read stream. rutaCSV is built by joining the directory and file name
        /// directly.
        /// </summary>
        private void btnSeleccionar_Boton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.Filter = "Archivos de formato(*.CSV)|*.csv";
            if ((bool)openFileDialog.ShowDialog())
            {
                this.fileNameToUpload = openFileDialog.File.Name.Split('.')[0];
                Stream myStream = openFileDialog.File.OpenRead();
                this.FileDownUpLoad = myStream;

                this.rutaCSV = openFileDialog.File.DirectoryName + openFileDialog.File.Name;
            }
        }
        /// <summary>
        /// Same as the file editor link, except the CSV flag is always false.
        /// </summary>
        private void LabelEditarFormato_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ReporteadorCircular reCir = new ReporteadorCircular(this._tipo, this.chkEtiquetas.IsChecked == true ? true : false , false);
            reCir.Show();
            reCir.CerroVentana += ((s, a) =>
            {
                ObtenerFormatosdeImpresion();
            });
        }
    }
}
