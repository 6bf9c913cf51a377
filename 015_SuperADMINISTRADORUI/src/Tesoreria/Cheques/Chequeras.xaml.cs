/*
 * Maintains the treasury record that this screen labels "Chequera" when the tipo is 1 and "Folio"
 * otherwise, using the ctrlAP persistence control to search, load and save ChequeraTesoreria
 * entities. The company, branch, treasury account, payment type and key combos form a cascade, and
 * each reload is asynchronous, so every later step runs inside the callback of the step before it.
 * When the host form reports FormComplete, the connection's company and branch are selected, the
 * chain is reloaded and ctrlAP is asked for the entity by key. Every search result passes through
 * AsignarResultadoBusqueda, which fills in defaults for new records and realigns the combos before
 * AsignarDataContext binds the record to LayoutRoot_Fuente. Before a save,
 * ctrlAP_AntesGrabarEntidad checks the bound record and stamps the print formats and tipo on it,
 * and only then calls EjecutarGrabar. The record holds two folio ranges, and a pair of mutually
 * exclusive checkboxes decides which of them can be edited.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Browser;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using VelleLio.Silverlight.Base.Datos;

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    /// <summary>
    /// Represents the Chequeras control.
    /// </summary>
    /// <summary>
    /// Represents the Chequeras control.
    /// </summary>
    /// <summary>
    /// Represents the Chequeras control.
    /// </summary>
    /// <summary>
    /// Represents the Chequeras control.
    /// </summary>
    public partial class Chequeras : PaginaBase
    {
        #region Variables de Clase
        /// <summary>
        /// Set to true by the toolbar's Nuevo handler.
        /// </summary>
        bool nuevo;

        /// <summary>
        /// Screen mode, fixed at construction. It drives the labels, the layout and currency
        /// combos, the key filter, the search filter and the Tipo written on save.
        /// </summary>
        int _tipo;

        /// <summary>
        /// Host window, used to open related catalog screens and to read the company and branch of
        /// the current connection.
        /// </summary>
        Home.Principal _principal;

        private PaginaBase PaginaBase
        {
            // Looks up the enclosing PaginaBase on every read, so the result can be null when the
            // control is not hosted inside one.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        /// <summary>
        /// Gets the Principal.
        /// </summary>
        /// <summary>
        /// Gets the Principal.
        /// </summary>
        /// <summary>
        /// Gets the Principal.
        /// </summary>
        /// <summary>
        /// Gets the Principal.
        /// </summary>
        public Home.Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the Chequeras class.
        /// </summary>
        /// <summary>
        /// Initializes a new instance of the Chequeras class.
        /// </summary>
        /// <summary>
        /// Initializes a new instance of the Chequeras class.
        /// </summary>
        /// <summary>
        /// Initializes a new instance of the Chequeras class.
        /// </summary>
        /// <param name="principal">The principal.</param>
        /// <param name="tipo">The tipo (Default: 1) </param>
        public Chequeras(Principal principal, int tipo=1)
        {
            // The named controls used below, including ctrlAP, exist only after this call.
            InitializeComponent();

            // ctrlAP is configured before Loaded can fire, so its events are wired before any
            // search runs.
            this.InicializarAP();

            // Loaded can fire more than once, so Chequeras_Loaded runs its setup only while
            // cargandoForma is true.
            this.Loaded += new RoutedEventHandler(Chequeras_Loaded);

            _tipo = tipo;

            this._principal = principal;

            // Opens the report designer. When it closes, the list of print formats is fetched
            // again.
            LabelEditarFormato.Hipervinculo_onClick += new EventHandler(LabelEditarFormato_Hipervinculo_onClick);

            //Eventos
            cboEmpresas.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Empresas"); };
            // Choosing a company reloads only the branches of that company. Accounts and keys wait
            // until a branch is chosen.
            cboEmpresas.ElementoSeleccionado += (s, a) => { cboSucursales_Recargar(this.cboEmpresas.SelectedId, (ss, aa) => { this.cboSucursales.Foco(100); }); };
            cboSucursales.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Sucursales"); };
            cboSucursales.ElementoSeleccionado += (s, a) =>
            {
                // Choosing a branch reloads the treasury account tree for the company and branch
                // pair. If the payment type list has more than one entry, its first entry is
                // selected. A non-zero id reloads keys for that payment type and focuses the key
                // combo. Otherwise keys are reloaded with payment type 0 and focus goes to the
                // payment type combo.
                this.RecargarCuentasTesoreria(this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId, (ss, aa) =>
                    {
                        if (this.cboTipoPago.ItemsSource.Count > 1)
                        {
                            this.cboTipoPago.SelectedId = ((ListaConsultaGenerica)this.cboTipoPago.ItemsSource)[0].Id;

                            if (this.cboTipoPago.SelectedId != 0)
                                this.cboClave_Recargar(this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId, this.cboTipoPago.SelectedId, (cs, ca) => { this.cboClave.Foco(100); });
                            else
                                this.cboClave_Recargar(this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId, 0, (cs, ca) => { this.cboTipoPago.Foco(100); });
                        }
                        else
                            this.cboClave_Recargar(this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId, 0, (cs, ca) => { this.cboTipoPago.Foco(100); });
                    
                    });
            };
           
            cboTipoPago.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Tipos de Pagos"); };
            // Picking a payment type reloads the keys for the current context. If none exist yet,
            // the key text is set to "1", so the first record gets key 1.
            cboTipoPago.ElementoSeleccionado += (s, a) => { this.cboClave_Recargar(this.cboEmpresas.SelectedId,this.cboSucursales.SelectedId,this.cboTipoPago.SelectedId,  
                (ss, aa) => { if (cboClave.ItemsSource.Count == 0) { cboClave.Text = "1"; } cboClave.Foco(1); }); };
            
            // The account tree is loaded explicitly by RecargarCuentasTesoreria once the company
            // and branch are known, not when the tree is created.
            controlNivel.AutoCargar = false;

            txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
            txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
            // Keep the first folio range ordered while the user types it; see the two LostFocus
            // handlers.
            txtFolioDesdeVigente.LostFocus += new RoutedEventHandler(txtFolioDesdeVigente_LostFocus);
            txtFolioHastadeVigente.LostFocus += new RoutedEventHandler(txtFolioHastadeVigente_LostFocus);

            // Both labels switch wording on the tipo: 1 gives the checkbook texts and any other
            // value gives the folio texts.
            cboClave.Etiqueta = _tipo == 1 ? "Chequera" : "Folio";
            this.fieldIdentificacion.Etiqueta = "Identificación " + (_tipo == 1 ? "de la Chequera." : "del Folio");
            // cboTipo stays collapsed, but it is named in ctrlAP.SubClaves, so its selected value
            // is set to _tipo here.
            CargarTipo();
            cboTipo.Visibility = Visibility.Collapsed;
            // The layout file and currency combos appear only when the tipo is 2.
            cboArchivoLayout.Visibility = _tipo == 2 ? Visibility.Visible : Visibility.Collapsed;
            cboMoneda.Visibility = _tipo == 2 ? Visibility.Visible : Visibility.Collapsed;
        }

        #endregion

        #region Eventos

        /// <summary>
        /// One-shot guard for the Loaded setup.
        /// </summary>
        private bool cargandoForma = true;

        void Chequeras_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                // The toolbar wiring and help page apply only when a host PaginaBase is found.
                if (PaginaBase != null)
                {
                    // FormComplete starts the initial load chain in RequestManager_FormComplete.
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    // The print popup receives the screen's tipo, read when the button is clicked.
                    PaginaBase.btnImprimir_onClick += (s, a) => { int t = this._tipo; new PopupImpresionChequeras(null,t).Show(); };

                    PaginaBase.ObtenerBarraBotones().btnNuevo_onClick += new EventHandler(Chequeras_btnNuevo_onClick);
                    // Hides the Aplicar, Cancelar, Anterior and Siguiente buttons for this screen.
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Aplicar, false);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Cancelar, false);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Anterior, false);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Siguiente, false);

                    // The help page depends on the tipo.
                    if (this._tipo == 1)
                        PaginaBase.AyudaPagina = "Ayuda07-03Tesoreria-Chequera.htm";
                    else
                        PaginaBase.AyudaPagina = "Ayuda07-06-1Tesoreria-FoliosTransferencias.htm";
                }

                // Cleared even when no host was found, so a later Loaded never repeats the
                // subscriptions or the combo fills.
                cargandoForma = false;

                // Both combos are filled once, whether or not they are visible for this tipo.
                ServiciosCheque.LlenarArchivoLayout(cboArchivoLayout);
                ServiciosCheque.LlenarMonedaLayout(cboMoneda);
            }
        }

        /// <summary>
        /// Runs the initial load strictly in order: branches of the connection's company, then
        /// branch selection, then payment types, then keys with payment type 0, then the account
        /// tree, and only then the key lookup. Each step sits in the previous step's callback.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            this.cboEmpresas.SelectedId = this.Principal.DatosConexion.idEmpresa;
            cboSucursales_Recargar(this.Principal.DatosConexion.idEmpresa, (ss, aa) =>
            {
                cboSucursales.SelectedId = this.Principal.DatosConexion.idSucursal;
                cboTipoPago_Recargar((sss, aaa) => {

                cboClave_Recargar(this.Principal.DatosConexion.idEmpresa, this.Principal.DatosConexion.idSucursal, 0, (cs, ca) =>
                {
                    this.RecargarCuentasTesoreria(this.Principal.DatosConexion.idEmpresa, this.Principal.DatosConexion.idSucursal, (st, at) =>
                    {
                        // For example, tipo 2 gives the filter "Tipo=2|Clave". The result arrives
                        // through ResultadoBusqueda and AsignarResultadoBusqueda.
                        string filtro = string.Format("Tipo={0}|Clave", _tipo);
                        this.ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.PorClave, 0, filtro, busy_chequera);
                    });
                });

                });
            });
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Initializes the AP.
        /// </summary>
        void InicializarAP()
        {
            // The busy indicator is shared by ctrlAP and by the format request in
            // ObtenerFormatosdeImpresion.
            this.ctrlAP.Busy = busy_chequera;
            this.ctrlAP.TipoEntidad = typeof(UI.Core.ChequeraTesoreria);
            this.ctrlAP.TipoEntidadLista = typeof(UI.Core.ListaChequeraTesoreria);
            // txtNombre receives focus and is the field checked for duplicates.
            this.ctrlAP.ControlFoco = "txtNombre";
            this.ctrlAP.ControlValidarDuplicado = "txtNombre";
            // The key typed in cboClave maps to the entity's Clave property.
            this.ctrlAP.ControlClave = "cboClave";
            this.ctrlAP.PropiedadClave = "Clave";
            // The key is scoped by these four controls. Each is followed by a flag, and the flag
            // is true only for cboSucursales.
            this.ctrlAP.SubClaves = "cboEmpresas,false|cboSucursales,true|cboTipo,false|cboTipoPago,false";

            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                // Generic search is limited to the screen's tipo, for example "obj.Tipo=1".
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Tesoreria-Cuenta_Bancaria_Checkera", "obj.Tipo=" + this._tipo);
            };
            // Once ctrlAP supplies the next free key, editing continues at the name.
            ctrlAP.ResultadoClaveSiguiente += (s, a) => { this.txtNombre.Focus(); };
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            // After a save, the host's company and branch combos are refreshed.
            ctrlAP.DespuesGrabarEntidad += (s, a) => { Principal.ObtenerEmpresasSucursalesCombo((ss, aa) => { }); };
        }

        /// <summary>
        /// Each check shows an error, moves focus and returns without calling EjecutarGrabar, so
        /// any single failure cancels the save. The checks run in this order: key, active ranges,
        /// account level, account present, policy type.
        /// </summary>
        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // Validates the record bound to the form, which is the instance AsignarDataContext set
            // and the user edited.
            ChequeraTesoreria chequera = (ChequeraTesoreria)LayoutRoot_Fuente.DataContext;

            //Si no hay clavea
            if (chequera.Clave == 0)
            {
                CajaAlerta.Mostrar("Debe Indicar una Clave correcta.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, ee) => { this.cboClave.Foco(); });
                return;
            }

            // A range is checked only when it is flagged active. For example, Activo with
            // FolioDesde 1 and FolioHasta 0 blocks the save.
            if (chequera.Activo)
                if (chequera.FolioDesde == 0 || chequera.FolioHasta == 0)
                {
                    CajaAlerta.Mostrar("Debe indicar un rango de folios validos.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, ee) => { this.txtFolioDesdeVigente.Foco(); });
                    return;
                }

            if (chequera.Activo2)
                if (chequera.FolioDesde2 == 0 || chequera.FolioHasta2 == 0)
                {
                    CajaAlerta.Mostrar("Debe indicar un rango de folios validos.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, ee) => { this.txtFolioDesdeVigente2.Foco(); });
                    return;
                }

            // When an account is selected in the tree, it must be a leaf: NumeroHijos > 0 rejects
            // it, and otherwise only its Id is stored on the record. When nothing is selected, the
            // record keeps its existing account, which the next check then requires.
            if (this.controlNivel.ObtenerIdSeleccionado(true) != 0)
            {
                var nivelSeleccionado = this.controlNivel.CuentasTesoreria.Where(f => f.Id == this.controlNivel.ObtenerIdSeleccionado(true)).ToList();

                if (nivelSeleccionado[0].NumeroHijos > 0)
                {
                    CajaAlerta.Mostrar("Cuenta de Tesorería no es de último nivel.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, ee) => { this.controlNivel.Foco(150); });
                    return;
                }
                else
                    chequera.CuentaTesoreriaNivel = new CuentaTesoreriaNivel() { Id = nivelSeleccionado[0].Id };
            }

            if (chequera.CuentaTesoreriaNivel == null)
            {
                CajaAlerta.Mostrar("Cuenta de Tesorería es Obligatoria.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, ee) => { this.controlNivel.Foco(150); });
                return;
            }

            // The error text for a missing policy type is taken from the combo's TextoAyuda.
            if (chequera.TipoPoliza == null)
            {
                CajaAlerta.Mostrar(this.cboTipoPoliza.TextoAyuda, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, ee) => { this.controlNivel.Foco(150); });
                return;
            }

            // The print formats are taken from the combo text at save time.
            chequera.FormatoImpresion = this.cboFormatoImpresion.Text;
            chequera.FormatoImpresion2 = this.cboFormatoImpresion2.Text;

            // Stamps the screen's tipo on the record, so a record is always saved under the mode
            // it was edited in.
            chequera.Tipo = this._tipo;

            // Reached only after every check has passed. DespuesGrabarEntidad then runs the host
            // refresh.
            this.ctrlAP.EjecutarGrabar();
        }

        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            // ctrlAP.Entidad holds the search result, which is normalized and bound by
            // AsignarResultadoBusqueda.
            AsignarResultadoBusqueda((ChequeraTesoreria)this.ctrlAP.Entidad);
        }

        /// <summary>
        /// Carries the company, branch and payment type of the record on screen into ctrlAP's new
        /// entity, so a new record starts in the same context.
        /// </summary>
        void Chequeras_btnNuevo_onClick(object sender, EventArgs e)
        {
            ((ChequeraTesoreria)this.ctrlAP.Entidad).Empresa = ((ChequeraTesoreria)LayoutRoot_Fuente.DataContext).Empresa;
            ((ChequeraTesoreria)this.ctrlAP.Entidad).Sucursal = ((ChequeraTesoreria)LayoutRoot_Fuente.DataContext).Sucursal;
            ((ChequeraTesoreria)this.ctrlAP.Entidad).TipoPago = ((ChequeraTesoreria)LayoutRoot_Fuente.DataContext).TipoPago;
            // Nothing else in this class reads this flag.
            nuevo = true;
        }

        /// <summary>
        /// Empty fields count as 0. If Desde exceeds Hasta, an alert is shown and focus returns to
        /// Hasta. For example, Desde 100 and Hasta 50 triggers the alert.
        /// </summary>
        void txtFolioHastadeVigente_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Decimal.Parse(this.txtFolioDesdeVigente.Text == "" ? "0" : this.txtFolioDesdeVigente.Text) > Decimal.Parse(this.txtFolioHastadeVigente.Text == "" ? "0" : this.txtFolioHastadeVigente.Text))
            {
                CajaAlerta.Mostrar("No puede ser menos al valor capturado en el campo desde.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,(ss,ee)=>{this.txtFolioHastadeVigente.Foco();});
                return;
            }
        }


        /// <summary>
        /// Leaving Desde with a larger value than Hasta copies Desde into Hasta instead of
        /// alerting. For example, Desde 500 and Hasta 100 makes Hasta 500; an empty Hasta counts as
        /// 0, so any positive Desde is copied.
        /// </summary>
        void txtFolioDesdeVigente_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Decimal.Parse(this.txtFolioDesdeVigente.Text == "" ? "0" : this.txtFolioDesdeVigente.Text) > Decimal.Parse(this.txtFolioHastadeVigente.Text == "" ? "0" : this.txtFolioHastadeVigente.Text))
            {
                this.txtFolioHastadeVigente.Text = this.txtFolioDesdeVigente.Text;
            }
        }

        void LabelEditarFormato_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // When the designer window closes, the format list is fetched again with no callback,
            // so newly created formats become selectable.
            Reporteador r = new Reporteador(3);
            r.CerroVentana += (s, a) => { ObtenerFormatosdeImpresion(null); };
            r.Show();
        }

        /// <summary>
        /// Gives the capture control the record's InformacionGenerica, or a blank one when that is
        /// null, together with the toolbar and ctrlAP.
        /// </summary>
        void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            txtInformacionGenerica.EntidadInformacionGenerica = ((ChequeraTesoreria)this.LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((ChequeraTesoreria)this.LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
                this.txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();

            txtInformacionGenerica.Barra = this.PaginaBase.ObtenerBarraBotones();
            this.txtInformacionGenerica.Ap = this.ctrlAP;
        }

        /// <summary>
        /// The accept event sends the edited InformacionGenerica as sender, and it is stored back
        /// on the bound record.
        /// </summary>
        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((ChequeraTesoreria)this.LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }

        /// <summary>
        /// Checking this box unchecks the second one, and only the checked box's range stays
        /// editable. chkFolioActivo2_Click mirrors this.
        /// </summary>
        void chkFolioActivo_Click(object sender, EventArgs e)
        {
            this.chkFolioActivo2.IsChecked = !((CajaCheck)sender).IsChecked;

            if (((CajaCheck)sender).IsChecked)
            {
                this.txtFolioDesdeVigente2.EsSoloLectura = true;
                this.txtFolioHastadeVigente2.EsSoloLectura = true;
                this.txtFolioDesdeVigente.EsSoloLectura = false;
                this.txtFolioHastadeVigente.EsSoloLectura = false;
            }
            else
            {
                this.txtFolioDesdeVigente2.EsSoloLectura = false;
                this.txtFolioHastadeVigente2.EsSoloLectura = false;
                this.txtFolioDesdeVigente.EsSoloLectura = true;
                this.txtFolioHastadeVigente.EsSoloLectura = true;
            }
        }


        void chkFolioActivo2_Click(object sender, EventArgs e)
        {
            // Mirror of chkFolioActivo_Click: the two boxes always end up in opposite states.
            this.chkFolioActivo.IsChecked = !((CajaCheck)sender).IsChecked;

            if (((CajaCheck)sender).IsChecked)
            {
                this.txtFolioDesdeVigente.EsSoloLectura = true;
                this.txtFolioHastadeVigente.EsSoloLectura = true;
                this.txtFolioDesdeVigente2.EsSoloLectura = false;
                this.txtFolioHastadeVigente2.EsSoloLectura = false;
            }
            else
            {
                this.txtFolioDesdeVigente.EsSoloLectura = false;
                this.txtFolioHastadeVigente.EsSoloLectura = false;
                this.txtFolioDesdeVigente2.EsSoloLectura = true;
                this.txtFolioHastadeVigente2.EsSoloLectura = true;
            }
        }

        /// <summary>
        /// true makes the first range editable and the second read-only; false does the reverse.
        /// AsignarDataContext passes the record's Activo flag.
        /// </summary>
        void HabilitarControles(bool control1)
        {
            this.txtFolioDesdeVigente.EsSoloLectura = !control1;
            this.txtFolioHastadeVigente.EsSoloLectura = !control1;
            this.txtFolioDesdeVigente2.EsSoloLectura = control1;
            this.txtFolioHastadeVigente2.EsSoloLectura = control1;
        }

        void ObtenerFormatosdeImpresion(EventHandler callback = null)
        {
            // Fetches the list of available print formats from the server.
            AjaxRequest i = new AjaxRequest();
            i.Uri = "Tesoreria/ObtenerFormatoImpresionSL";
            i.AjaxResponse += (s, a) =>
            {
                // The JSON is deserialized twice, so each combo gets its own list instance.
                this.cboFormatoImpresion.ItemsSource = (IList<ConsultaGenerica>)JsonManager.ConvertJsonToObject(typeof(IList<ConsultaGenerica>), a.Result);

                this.cboFormatoImpresion2.ItemsSource = (IList<ConsultaGenerica>)JsonManager.ConvertJsonToObject(typeof(IList<ConsultaGenerica>), a.Result);

                // Restores the combo texts from ctrlAP.Entidad. An empty format clears the text.
                if (this.cboFormatoImpresion.ItemsSource != null && this.ctrlAP.Entidad != null)
                {
                    if (!string.IsNullOrEmpty( ((ChequeraTesoreria)this.ctrlAP.Entidad).FormatoImpresion))
                        this.cboFormatoImpresion.Text = ((ChequeraTesoreria)this.ctrlAP.Entidad).FormatoImpresion;
                    else
                        this.cboFormatoImpresion.Text = "";

                    if (!string.IsNullOrEmpty( ((ChequeraTesoreria)this.ctrlAP.Entidad).FormatoImpresion2))
                        this.cboFormatoImpresion2.Text = ((ChequeraTesoreria)this.ctrlAP.Entidad).FormatoImpresion2;
                    else
                        this.cboFormatoImpresion2.Text = "";
                }

                // The callback runs after that restore, so AsignarDataContext's callback has the
                // final say with its own record's formats.
                if (callback != null)
                    callback(null, new EventArgs());
            };
            // The busy indicator shows while the request is pending.
            i.Request(busy_chequera);
        }

        /// <summary>
        /// Cargars the tipo.
        /// </summary>
        void CargarTipo()
        {
            // The ids 1 and 2 match the values _tipo takes.
            AgregarItemCombo(cboTipo, 1, "Chequera");
            AgregarItemCombo(cboTipo, 2, "Folio");
            cboTipo.SelectedId = this._tipo;
        }

        /// <summary>
        /// Agregars the item combo.
        /// </summary>
        /// <param name="cbo">The cbo.</param>
        /// <param name="id">The id.</param>
        /// <param name="nombre">The nombre.</param>
        void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            // The list is created on first use, so repeated calls append to the same list.
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new ListaConsultaGenerica();

            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica() { Id = id, Clave = nombre, ClaveNombre = nombre });
        }

        /// <summary>
        /// Asignars the resultado busqueda.
        /// </summary>
        /// <param name="chequera">The chequera.</param>
        void AsignarResultadoBusqueda(ChequeraTesoreria chequera)
        {
            // Refreshes ctrlAP's record count before the result is handled.
            ctrlAP.TotalRegistros();

            // A record of the other tipo is not shown. It is replaced by a blank record with the
            // same key, or key 1 when the key is 0. For example, a tipo 2 record with Clave 5 on a
            // tipo 1 screen becomes a new record with Clave 5 and Id 0, which then takes the
            // defaults below.
            if (chequera.Tipo != _tipo)
                chequera = new ChequeraTesoreria() { Clave = chequera.Clave == 0 ? (short)1 : chequera.Clave };

            // Defaults for a new record: active first range 1 to 99999999, and company and branch
            // from the combos. The payment type is the first list entry when there is more than
            // one entry, and otherwise whatever is currently selected.
            if (chequera.Id == 0)
            {
                chequera.Tipo = _tipo;
                chequera.Activo = true;
                chequera.FolioDesde = 1;
                chequera.FolioHasta = 99999999;
                chequera.Empresa = new SuperADMINISTRADOR.UI.Core.EmpresaDTO() { Id = cboEmpresas.SelectedId };
                chequera.Sucursal = new SuperADMINISTRADOR.UI.Core.SucursalDTO() { Id = cboSucursales.SelectedId };

                if (cboTipoPago.ItemsSource.Count > 1)
                    cboTipoPago.SelectedId = ((ListaConsultaGenerica)cboTipoPago.ItemsSource)[0].Id;

                chequera.TipoPago = new TipoPago() { Id = cboTipoPago.SelectedId };

                // Keys are reloaded for the new record's context. Inside the callback, key 0
                // becomes 1, a key combo showing "0" takes the record's key, and only then is the
                // record bound.
                this.cboClave_Recargar(chequera.Empresa.Id, chequera.Sucursal.Id, chequera.TipoPago.Id,
                     (cs, ca) => { 
                         if(chequera.Clave== 0)
                         {
                             cboClave.Text = "1";
                             chequera.Clave = 1;
                         }

                         if (cboClave.Text == "0")
                             cboClave.Text = chequera.Clave.ToString();
                          
                         AsignarDataContext(chequera); });
            }
            else
            {
                // Only the branch id is compared. A record from another branch re-selects its
                // company, reloads and selects its branch, then reloads keys and accounts before
                // binding. The same branch needs only a key reload.
                if (chequera.Sucursal.Id != this.cboSucursales.SelectedId)
                {
                    this.cboEmpresas.SelectedId = chequera.Empresa.Id;
                    cboSucursales_Recargar(chequera.Empresa.Id, (s, a) =>
                    {
                        this.cboSucursales.SelectedId = chequera.Sucursal.Id;

                        this.cboClave_Recargar(chequera.Empresa.Id, chequera.Sucursal.Id, chequera.TipoPago.Id,
                     (cs, ca) => {
                         this.RecargarCuentasTesoreria(chequera.Empresa.Id, chequera.Sucursal.Id, (st, at) => { AsignarDataContext(chequera); });
                     });
                    });
                }
                else
                    this.cboClave_Recargar(chequera.Empresa.Id, chequera.Sucursal.Id, chequera.TipoPago.Id,
                     (cs, ca) => { AsignarDataContext(chequera); });
            }
        }

        void AsignarDataContext(ChequeraTesoreria chequera)
        {
            // Binding here is what ctrlAP_AntesGrabarEntidad and the Nuevo handler read back
            // later.
            this.LayoutRoot_Fuente.DataContext = chequera;
            
            // Saved records are selected in the key combo by their Id. New records (Id 0) keep the
            // typed key text.
            if (chequera.Id > 0)
                this.cboClave.SelectedId = chequera.Id;

            // Shows the record's treasury account in the account tree.
            controlNivel.AsignarNivel(chequera.CuentaTesoreriaNivel);

            // The formats are fetched again, and this callback sets the texts from this record
            // after the fetch's own restore.
            ObtenerFormatosdeImpresion((fs, fa) =>
                {
                    if (!string.IsNullOrEmpty(chequera.FormatoImpresion))
                        this.cboFormatoImpresion.Text = chequera.FormatoImpresion;
                    else
                        this.cboFormatoImpresion.Text = "";

                    if (!string.IsNullOrEmpty(chequera.FormatoImpresion2))
                        this.cboFormatoImpresion2.Text = chequera.FormatoImpresion2;
                    else
                        this.cboFormatoImpresion2.Text = "";
                });

            // The editable folio range follows the record's Activo flag.
            HabilitarControles(chequera.Activo);
        }
        
        /// <summary>
        /// cboTipoPago_s the recargar.
        /// </summary>
        /// <param name="callback">The callback.</param>
        void cboTipoPago_Recargar(EventHandler callback = null)
        {
            // Only payment types whose InformacionGenerica.Baja is null are listed.
            string filtro = "entidad.InformacionGenerica.Baja is null ";
            string ordenamiento = "0";
            this.cboTipoPago.Recargar(filtro, (s, a) => { if (callback != null) callback(null, new EventArgs()); }, null, ordenamiento);

        }

        /// <summary>
        /// cboSucursales_s the recargar.
        /// </summary>
        /// <param name="callback">The callback.</param>
        void cboSucursales_Recargar(int idEmpresa, EventHandler callback = null)
        {
            string filtro = "";
            string ordenamiento = "0";
            // For example, company 3 gives "entidad.Empresa.Id=3 ".
            filtro = "entidad.Empresa.Id={0} ";

            this.cboSucursales.Recargar(string.Format(filtro, idEmpresa), (s, a) => { if (callback != null) callback(null, new EventArgs()); }, null, ordenamiento);
        }

        /// <summary>
        /// cboClave_s the recargar.
        /// </summary>
        /// <param name="callback">The callback.</param>
        void cboClave_Recargar(int idEmpresa, int idSucursal, int idTipoPago, EventHandler callback = null)
        {
            string filtro = "";
            string ordenamiento = "0";
            // The keys are limited to one company, branch, tipo and payment type. For example,
            // company 1, branch 2, tipo 1 and payment type 4 give "entidad.Empresa.Id=1 and
            // entidad.Sucursal.Id=2 and entidad.Tipo=1 and entidad.TipoPago.Id=4 ". Callers pass 0
            // as the payment type when none is chosen.
            filtro = "entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.Tipo={2} and entidad.TipoPago.Id={3} ";
            this.cboClave.Recargar(string.Format(filtro, idEmpresa, idSucursal,_tipo, idTipoPago), (s, a) =>
            {
                if (callback != null) callback(null, new EventArgs());

            }, null, ordenamiento);
        }

        /// <summary>
        /// Points the account tree at the company and branch, rebuilds it, and calls back once the
        /// rebuild finishes. The account checks in ctrlAP_AntesGrabarEntidad read this tree.
        /// </summary>
        void RecargarCuentasTesoreria(int idEmpresa, int idSucursal, EventHandler callback = null)
        {
            controlNivel.IdEmpresa = idEmpresa;
            controlNivel.IdSucursal = idSucursal;
            this.controlNivel.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", idEmpresa, idSucursal);

            this.controlNivel.ReiniciarEstructura( (s, a) =>
            {
                if (callback != null)
                    callback(null, new EventArgs());
            });
        }
        #endregion

    }
}
