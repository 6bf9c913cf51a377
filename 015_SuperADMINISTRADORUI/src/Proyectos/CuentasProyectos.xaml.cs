/*
 * Page for maintaining project accounts, built around the ctrlAP persistence control. The
 * constructor configures ctrlAP with the CuentaProyecto entity and list types, key and focus
 * controls, and result handlers. The first Loaded event then hooks printing, the help page and the
 * parent page's FormComplete. When the form completes, the record is requested by key, and each
 * search result is bound to LayoutRoot_Fuente. The generic-information editor reads from that
 * binding and writes back through ctrlAP.Entidad.
 */
#region [ Forma ]
#region [ Using ]

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Recursos.Mensajes.VelleLio;

#endregion

namespace SuperADMINISTRADOR.UI.Proyectos
{
    public partial class CuentasProyectos : PaginaBase
    {
        
        #region [ Enumeradores ]
        #endregion

        #region [ Constantes ]
        #endregion
        #region [ Variables ]
        /// <summary>
        /// Guards the Loaded handler, which can run more than once, so its subscriptions and help
        /// setting are applied only on the first load.
        /// </summary>
        private Boolean _cargado;
        #endregion
        #region [ Propiedades ]
        private Principal PaginaPrincipal
        {
            get
            {
                // Resolved through ObtenerPadre on every access; the as cast yields null when the
                // parent found is not a Principal.
                return AdministradorPersistencia.ObtenerPadre(typeof(Principal), this) as Principal;
            }
        }

        private PaginaBase PaginaBase
        {
            get
            {
                // Looked up again on each access, so every use below walks to the parent page
                // anew.
                return AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this) as PaginaBase;
            }
        }
        #endregion

        #region [ Eventos ]
        #endregion 
        #region [ Constructor ]
        public CuentasProyectos()
        {
            InitializeComponent();

            _cargado = false;
            
            this.Loaded += new RoutedEventHandler(CuentasProyectos_Loaded);

            // Sets up ctrlAP in the constructor, before the Loaded wiring that later triggers its
            // first lookup.
            InicializarAP();


            // The edited generic information arrives as the event sender and is stored on the
            // current entity.
            txtInformacionGenerica.Aceptar_Click += (s, a) => ctrlAP.Entidad.InformacionGenerica = s;
            txtInformacionGenerica.AntesAbrirCaptura += new System.EventHandler(txtInformacionGenerica_AntesAbrirCaptura);

      

        }

        
        #endregion

        #region [ Forma ]
        

        private void CuentasProyectos_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargado)
            {
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                //Mandar llamar el Evento de RequestManager_FormComplete Vinculado a este Usuario Control
                if (PaginaBase != null)
                {

                    // FormComplete drives the initial record load in RequestManager_FormComplete.
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

                    PaginaBase.AyudaPagina = "Ayuda11-02Proyectos-Cuentas.htm";

                }
                _cargado = true;
            }

        }

		#endregion

        #region [ Control AP ]
        /// <summary>
        /// Tells ctrlAP which entity and list types to build, which control receives focus, and
        /// that the Clave property, shown in cboClave, is the key. It also names txtNombre as the
        /// control checked for duplicates.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_cuentas_proyectos;
            ctrlAP.TipoEntidad = typeof(CuentaProyecto);
            ctrlAP.TipoEntidadLista = typeof(ListaCuentaProyecto);
            ctrlAP.ControlFoco = "txtNombre";
            ctrlAP.ControlClave = "cboClave";
            ctrlAP.PropiedadClave = "Clave";

            // The sender is cast to AdministradorPersistencia and passed to the generic search
            // together with this window title.
            ctrlAP.ResultadoObtenerBusquedaGenerica += new EventHandler((s, a) => ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Administración de Proyectos - Cuentas de Proyectos", string.Empty, null, false, null, null, string.Empty));
            // After the next key is obtained, entry continues at the name field.
            ctrlAP.ResultadoClaveSiguiente += new EventHandler((s, a) => txtNombre.Focus());
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            ctrlAP.ControlValidarDuplicado = "txtNombre";
        }

        /// <summary>
        /// Gives the editor the current record's generic information, or a fresh
        /// InformacionGenerica when the record has none, so it never opens on null. It also passes
        /// the page's button bar and ctrlAP.
        /// </summary>
        private void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            txtInformacionGenerica.EntidadInformacionGenerica = ((dynamic)LayoutRoot_Fuente.DataContext).InformacionGenerica;

            if (((dynamic)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }

            txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
            txtInformacionGenerica.Ap = ctrlAP;
        }

        /// <summary>
        /// Refreshes the record count and rebinds the form to the entity just found. The
        /// generic-information editor later reads from this DataContext.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            ctrlAP.TotalRegistros();
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
        }
        #endregion

        #region [ Eventos ]


        #region [ Eventos AP]
        #endregion

        #region << cboClave >>
        #endregion

        #region << txtNombre >>
        #endregion

        #region << chkPresupuestoAlerta >>
        #endregion

        
        #region [ Diseño ]


        #endregion
        #endregion
        #region [ Metodos ]

        /// <summary>
        /// Each print click creates and shows a new report popup.
        /// </summary>
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            PopupImpresionCuentasProyectos popup = new PopupImpresionCuentasProyectos();
            popup.Show();
        }
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Requests the entity with the key search type, 0 and the Clave property, using the
            // page's busy indicator. Once the request is done, focus goes to cboClave.
            ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Clave, 0, "Clave", busy_cuentas_proyectos, (s, a) => { cboClave.Foco(700); });
        }
        #endregion
        #endregion


    }

}
