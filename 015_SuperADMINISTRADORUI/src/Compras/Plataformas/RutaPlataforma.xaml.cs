/*
 * Edits shipping-route records of type Core.RutaPlataforma through the persistence control ctrlAP.
 * The constructor configures ctrlAP and wires the checkbox and generic-information events. The
 * first Loaded event hooks the parent page's title, print button, help page and form-complete
 * event, and the company combo's selection event. Each search result from ctrlAP becomes the
 * DataContext of LayoutRoot_Fuente. The generic-information editor reads from that entity and
 * writes back to it. Choosing a company, or completing a form, reloads the entity by key while the
 * busy indicator is shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using System.IO.IsolatedStorage;

using System.Windows.Threading;
using System.ServiceModel.Channels;
using System.Windows.Browser;





using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;

using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Compras.Plataformas
{
    public partial class RutaPlataforma : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// Set on the first Loaded event so that any later Loaded event returns early and does not
        /// subscribe the parent-page and combo handlers a second time.
        /// </summary>
        private Boolean _cargo = false;

        /// <summary>
        /// True while the print popup is open, so that repeated print clicks do not open a second
        /// popup.
        /// </summary>
        private Boolean _abierto;


        #region Propertys
        /// <summary>
        /// Obtiene la pagina principal de manera directa.
        /// </summary>
        private Principal PaginaPrincipal
        {
            // Resolved through ObtenerPadre on every access, not cached; used to read the
            // connected company id.
            get { return (Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""); }
        }
        /// <summary>
        /// Obtiene una pagina padre.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get { return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, ""); }
        }
        #endregion




        public RutaPlataforma()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it sets properties and handlers on
            // ctrlAP and busy, which the generated code creates.
            InicializarAP();

            this.Loaded += new RoutedEventHandler(this.Plataformas_Loaded);
            this.txtInformacionGenerica.Aceptar_Click += new EventHandler(this.txtInformacionGenerica_Aceptar_Click);
            this.txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(this.txtInformacionGenerica_AntesAbrirCaptura);
            this.chkOrigen.Click += new EventHandler(this.chkOrigen_Click);
            this.chkDestino.Click += new EventHandler(this.chkDestino_Click);
        }


        /// <summary>
        /// chkOrigen and chkDestino behave as a pair in which exactly one stays checked. For
        /// example, with Origen checked, a click on Destino checks it and clears Origen. A second
        /// click on Destino unchecks it, and this handler checks it again.
        /// </summary>
        void chkDestino_Click(object sender, EventArgs e)
        {
            if (this.chkDestino.IsChecked)
            {
                this.chkOrigen.IsChecked = false;
            }
            else
            {
                this.chkDestino.IsChecked = true;
            }
        }

        void chkOrigen_Click(object sender, EventArgs e)
        {
            if (this.chkOrigen.IsChecked)
            {
                this.chkDestino.IsChecked = false;
            }
            else
            {
                this.chkOrigen.IsChecked = true;
            }
        }

        /// <summary>
        /// Before the capture opens, gives the editor the current entity's InformacionGenerica, or
        /// a new empty one when the entity has none, plus the parent's button bar and ctrlAP. The
        /// cast of DataContext assumes that a search result has already been assigned.
        /// </summary>
        private void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            this.txtInformacionGenerica.EntidadInformacionGenerica = ((SuperADMINISTRADOR.UI.Core.RutaPlataforma)this.LayoutRoot_Fuente.DataContext).InformacionGenerica;

            if (((SuperADMINISTRADOR.UI.Core.RutaPlataforma)this.LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                this.txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }


            this.txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
            this.txtInformacionGenerica.Ap = ctrlAP;
        }

        /// <summary>
        /// The editor passes the edited InformacionGenerica as sender. It is stored on
        /// ctrlAP.Entidad, the same object that ctrlAP_ResultadoBusqueda set as DataContext.
        /// </summary>
        private void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {

            ((SuperADMINISTRADOR.UI.Core.RutaPlataforma)ctrlAP.Entidad).InformacionGenerica = (InformacionGenerica)sender;

        }

        void Plataformas_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargo == true)
            {
                return;
            }
            _cargo = true;

            busy.IsBusy = true;

            PaginaBase.Titulo = "Altas, Bajas, Cambios, Consultas y/o Impresión";
            PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
            PaginaBase.RequestManager.FormComplete += new EventHandler(this.RequestManager_FormComplete);
            this.cboEmpresas.ElementoSeleccionado += new EventHandler(this.cboEmpresas_ElementoSeleccionado);
            this.PaginaBase.AyudaPagina = "Ayuda05-15Compras-RutasEnvio.htm";

        }

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (_abierto)
            {
                return;
            }
            _abierto = true;

            // The Closed handler clears _abierto, so the next print click can open a new popup.
            PopupImpresionRutasPlataformas impresion = new PopupImpresionRutasPlataformas(null, null);
            impresion.Closed += (s, a) =>
            {
                _abierto = false;
            };

            impresion.Show();
        }

        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            this.busy.IsBusy = true;

            // Reloads the entity for the selected company by key (ClaveOCampo on the Clave
            // property). The callback clears the busy indicator and focuses the key combo with a
            // delay of 700.
            this.ctrlAP.ObtenerEntidad(VelleLio.Silverlight.Controls.enumTipoBusquedaEntidad.ClaveOCampo, 0, "Clave", busy, (s, a) =>
            {
                busy.IsBusy = false;
                this.cboClave.Foco(700);
            }, 0);
        }

        /// <summary>
        /// Evento que se ejecuta cuando la forma se completa despues de un delete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Puts the company combo back to the connection's company id from Principal before
            // reloading, so the reload runs for that company.
            this.cboEmpresas.SelectedId = this.PaginaPrincipal._datosConexion.idEmpresa;
            
            this.ctrlAP.ObtenerEntidad(VelleLio.Silverlight.Controls.enumTipoBusquedaEntidad.ClaveOCampo, 0, "Clave", busy, (s, a) =>
            {
                busy.IsBusy = false;
                this.cboClave.Foco(700);
            }, 0);
        }

        /// <summary>
        /// Refreshes the record count, then binds the returned entity. When the entity is new (Id
        /// 0) and the key box holds "" or "0", it asks ctrlAP for the next free key; the callback
        /// writes the sender's ToString into cboClave. A key the user already typed is kept.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            this.ctrlAP.TotalRegistros();

            // asignamos entidad
            this.LayoutRoot_Fuente.DataContext = (SuperADMINISTRADOR.UI.Core.RutaPlataforma)this.ctrlAP.Entidad;

            if (((SuperADMINISTRADOR.UI.Core.RutaPlataforma)this.ctrlAP.Entidad).Id == 0)
            {
                if (this.cboClave.Text == "" || this.cboClave.Text == "0")
                {
                    this.ctrlAP.BuscarSiguienteClave(false, false, new EventHandler((Ss, aa) =>
                    {
                        this.cboClave.Text = Ss.ToString();
                    }));
                }
            }
        }

        /// <summary>
        /// Tells ctrlAP which entity and list types to build, and names the controls it uses for
        /// focus, key entry and duplicate checking. The generic-search event opens the search
        /// dialog titled for shipping routes. A next-key result moves focus to txtNombre.
        /// </summary>
        private void InicializarAP()
        {
            this.ctrlAP.Busy = busy;
            this.ctrlAP.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.RutaPlataforma);
            this.ctrlAP.TipoEntidadLista = typeof(ListaRutaPlataforma);
            this.ctrlAP.ControlFoco = "txtNombre";
            this.ctrlAP.ControlClave = "cboClave";
            this.ctrlAP.PropiedadClave = "Clave";
            this.ctrlAP.SubClaves = "cboEmpresas,false";

            this.ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((VelleLio.Silverlight.Controls.AdministradorPersistencia)s, "Compras - Rutas de Envío", "", null, false, null, null, "");
            };

            this.ctrlAP.ResultadoClaveSiguiente += (s, a) =>
            {
                this.txtNombre.Focus();
            };

            this.ctrlAP.ResultadoBusqueda += new EventHandler(this.ctrlAP_ResultadoBusqueda);
            this.ctrlAP.ControlValidarDuplicado = "txtNombre";
        }

        
    }
}
