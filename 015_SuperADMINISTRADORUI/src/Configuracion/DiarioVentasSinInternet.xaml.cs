/*
 * Report page for the sales journal kept without internet: the first Loaded event sets up the
 * toolbar, the filters and default values, and a print click checks the date range, builds a
 * filter condition and posts it to the server. The server's reply then opens the report viewer.
 * Two flags are shared across these steps: _cargo makes the setup run only once, and _imprimiendo
 * blocks a new print request while one is being validated or still waiting for its reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Server.Entidades;
using System.ServiceModel;
using System.Windows.Controls.Navigation;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Configuracion
{
    public partial class DiarioVentasSinInternet : PaginaBase
    {
        /// <summary>
        /// Silverlight can raise Loaded more than once, for example when the page is put back into
        /// the visual tree, so this flag stops the handlers from being subscribed a second time.
        /// </summary>
        bool _cargo = false;
        bool _imprimiendo = false;

        /// <summary>
        /// The parent is looked up again on every access; it is not cached.
        /// </summary>
        private PaginaBase Pbase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
        private Home.Principal Principal { get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); } }


        public DiarioVentasSinInternet()
        {
            InitializeComponent();

            Loaded += DiarioVentasSinInternet_Loaded;

        }

        void DiarioVentasSinInternet_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargo) return;
            _cargo = true;

            Pbase.AyudaPagina = "Ayuda01-07-3Configuracion-DiarioVentasSinInternet.htm";          
            Pbase.ObtenerBarraBotones().OcultarTodosLosBotones();
            Pbase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Imprimir, true);            
            // Two print events are subscribed here, and both call ImprimirReporte; if both fire
            // for one click, the _imprimiendo guard makes the second call return at once.
            Pbase.btnImprimir_onClick += new EventHandler(Pbase_btnImprimir_onClick);
            Pbase.ObtenerBarraBotones().btnImprimir_onClick += new EventHandler(DiarioVentasSinInternet_btnImprimir_onClick);
            
            Pbase.OcultarNuevo();
            Pbase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;

            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica lade = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica(){
				new VelleLio.Silverlight.Controls.Core.ConsultaGenerica{Id=1,Clave="Sincronizados",Nombre="Sincronizados",ClaveNombre="Sincronizados"},
                new VelleLio.Silverlight.Controls.Core.ConsultaGenerica{Id=2,Clave="Pendientes",Nombre="Pendientes",ClaveNombre="Pendientes"},
				new VelleLio.Silverlight.Controls.Core.ConsultaGenerica{Id=3,Clave="Todos",Nombre="Todos",ClaveNombre="Todos"}
			};
            cboContenido.ItemsSource = lade;
            cboContenido.SelectedId = 3;
            cboContenido.IsEnabled = false;

            txtNombreReporte.Foco(50);
            // The title suffix depends on whether the user works on the backup system: EMITIDOS if
            // so, RECIBIDOS if not.
            txtNombreReporte.Text = "DIARIO DE VENTAS SIN INTERNET " + (Principal.PermisosUsuario.EsSistemaDeRespaldo ? "(EMITIDOS)" : "(RECIBIDOS)");

            txtFechaInicio.Fecha = txtFechaFin.Fecha = DateTime.Today;


            SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica sbg = new Servicios.ServiciosBusquedaGenerica();
            // A single search helper serves all four filter boxes; each box passes its own entity
            // type to it.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.Empresa), txtFiltroEmpresa); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.Sucursal), txtFiltroSucursal); };
            txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.TipoComprobanteVenta), txtFiltroTipoComprobante); };
            txtFiltroTrabajador.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.Usuario), txtFiltroTrabajador); };
                                   	
        }

        void Pbase_btnImprimir_onClick(object sender, EventArgs e)
        {
            ImprimirReporte();
        }

        void DiarioVentasSinInternet_btnImprimir_onClick(object sender, EventArgs e)
        {
            ImprimirReporte();
        }

        void ImprimirReporte()
        {
            // Set here and cleared on each early return or in the reply callback; otherwise later
            // clicks would be ignored.
            if (_imprimiendo) return;
            _imprimiendo = true;

            if (string.IsNullOrEmpty(txtFechaInicio.Text))
            {
                // After the alert, focus goes back to the empty field; the flag is cleared so the
                // user can try again.
                CajaAlerta.Mostrar("Debe de indicar una fecha de inicio.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Siguiente, (s, a) => { txtFechaInicio.Foco(50); });
                _imprimiendo = false; return;
            }
            if (string.IsNullOrEmpty(txtFechaFin.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar una fecha fin.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Siguiente, (s, a) => { txtFechaFin.Foco(50); });
                _imprimiendo = false; return;
            }
            if (cboContenido.IsEnabled && cboContenido.SelectedId == 0) cboContenido.SelectedId = 3;


            busy.IsBusy = true;

            var sip = new SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica();
            string titulo = sip.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha);
            List<object> la = new List<object>();
            la.Add(txtFiltroEmpresa);
            la.Add(txtFiltroSucursal);
            la.Add(txtFiltroTipoComprobante);
            la.Add(txtFiltroTrabajador);
            string from = string.Empty, where = string.Empty;
            // The filter helper returns SQL-like fragments built from the four filter boxes; the
            // replace below removes the keyword prefixes, so a value such as " where A=1" is sent
            // as just "A=1".
            sip.ObtenerFiltros(out where, out from, "", "", "", la, false, "", "", false);
            where = where.Replace("from  ", "").Replace(" where ", "");



            new VelleLio.Silverlight.Base.AjaxRequest
            {
                // Both dates are sent as eight-digit year-month-day strings, and the date range
                // text is added to the report name to form the title.
                Uri = "Configuracion/ImprimirDiarioVentasSinInternet",
                Params = new Dictionary<string, object>{
					{"where",where},
					{"fechaInicio",txtFechaInicio.Fecha.Value.ToString("yyyyMMdd")},
					{"fechaFin",txtFechaFin.Fecha.Value.ToString("yyyyMMdd")},
					{"titulo",txtNombreReporte.Text + " " + titulo},
                    {"contenido",cboContenido.SelectedId},
                    {"esSistemaRespaldo",Principal.PermisosUsuario.EsSistemaDeRespaldo}
				},
                AjaxResponse = (s, a) =>
                {
                    // The reply clears the busy indicator and the guard before opening the viewer;
                    // the reply's content is not checked.
                    busy.IsBusy = false;
                    _imprimiendo = false;
                    VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                }
            }.Request(null, null);            
        }

       
    }
}
