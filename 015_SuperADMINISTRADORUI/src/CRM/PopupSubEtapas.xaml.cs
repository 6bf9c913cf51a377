/*
 * Maintains sub-stages of sales stages, each an EtapaVenta with a grid of EtapaVentaRequisito
 * rows, through the AdminP persistence administrator. Choosing a parent stage in cboEtapa reloads
 * cboSubEtapa with only that stage's children. AdminP then loads the entity keyed by cboSubEtapa,
 * and ResultadoBusqueda binds the form and the requirement grid. The combo hyperlink opens the
 * parent-stage catalog, and RequestManager.FormComplete reloads the sub-stage list and the entity.
 * Grid edits and deletions mark the button bar as modified.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupSubEtapas : Popup
    {
        public PopupSubEtapas()
        {
            InitializeComponent();
            // AdminP is configured before any of the handlers below are attached.
            IniciaAdministrador();
            Loaded += new RoutedEventHandler(PopupSubEtapas_Loaded);
            cboEtapa.ElementoSeleccionado += new EventHandler(cboEtapa_ElementoSeleccionado);
            bb.btnSalir_onClick += (s, a) => this.Close();
            cboEtapa.Hipervinculo_onClick += new EventHandler(cboEtapa_Hipervinculo_onClick);
            txtNombre.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtNombre_CajaTexto_KeyDown);
            // FormComplete is subscribed on the RequestManager type rather than on an instance.
            VelleLio.Silverlight.Controls.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            gridDetalle.TipoEntidadCaptura = typeof(EtapaVentaRequisito);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaEtapaVentaRequisito);
            gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
            gridDetalle.DespuesEliminarRegistro += (s, a) => bb.ModificarBarra(true);
        }

        /// <summary>
        /// Prevents the parent-stage catalog from opening again: clicks are ignored until the
        /// TimerUnaSolaVez(1000) callback clears the flag.
        /// </summary>
        private bool _catEtapaAbierto;
        private void cboEtapa_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (!_catEtapaAbierto)
            {
                _catEtapaAbierto = true;
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(EtapaVentaPrimerNivel), null, null, "", null, "");
                Tools.TimerUnaSolaVez(1000, (ss, aa) => _catEtapaAbierto = false);
            }
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Reloads the selected parent's sub-stages; SelectedId 5 gives the filter
            // "entidad.EtapaPadre.Id = 5". Then AdminP fetches the entity by Clave, and when it
            // returns, the combo gets focus and its list is hidden after a 300 timer.
            cboSubEtapa.Recargar("entidad.EtapaPadre.Id = " + cboEtapa.SelectedId, (_s, _a) =>
                AdminP.ObtenerEntidad(enumTipoBusquedaEntidad.Clave, 0, "Clave", busy, (s, a) =>
                {
                    cboSubEtapa.Foco();
                    Tools.TimerUnaSolaVez(300, (ss, aa) => cboSubEtapa.OcultarLista());
                }));
            // A new info message is created for MensajeNuevo and collapsed at once.
            AdminP.MensajeNuevo = ctrlMensajeFoco.Mostrar("", LayoutRoot_Fuente, new Thickness(190, 0, 0, 0), enumColorMensajeFoco.Info);
            AdminP.MensajeNuevo.Visibility = Visibility.Collapsed;
        }

        private void txtNombre_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Tab) || e.Key.Equals(Key.Enter) || e.Key.Equals(Key.Down))
            {
                txtOrden.Foco(1);
            }
        }

        private void cboEtapa_ElementoSeleccionado(object sender, EventArgs e)
        {
            ToolTipService.SetToolTip(imgGrafica, string.Format("Ver gráfica de Ciclo de Ventas de " + cboEtapa.Text));
            // Uses the same filter as RequestManager_FormComplete, and after the reload, focus
            // moves to txtNombre.
            cboSubEtapa.Recargar("entidad.EtapaPadre.Id = " + cboEtapa.SelectedId, (s, a) => txtNombre.Foco(100));
        }

        private void PopupSubEtapas_Loaded(object sender, RoutedEventArgs e)
        {
            bb.MostrarBoton(enumTipoBoton.Guardar);
            bb.MostrarBoton(enumTipoBoton.Anadir);
            bb.MostrarBoton(enumTipoBoton.Imprimir);
            bb.MostrarBoton(enumTipoBoton.Actualizar);
            bb.btnImprimir_onClick += new EventHandler(bb_btnImprimir_onClick);
            gridDetalle.FinEdicionRenglon += (s, a) => bb.ModificarBarra(true);
        }

        private void bb_btnImprimir_onClick(object sender, EventArgs e)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Crm/GuardarParametrosSubEtapasVentas";
            ajax.AjaxResponse = (s, a) => Tools.AbrirVisualizadorReporte(true);
            ajax.Request();
        }

        private void AdminP_ResultadoBusqueda(object sender, EventArgs e)
        {
            LayoutRoot_Fuente.DataContext = (EtapaVenta)AdminP.Entidad;
            // Id 0 is handled as a new sub-stage: the grid gets an empty requirement list, and a
            // key of "0" becomes "1". Otherwise the grid edits the entity's own Requisitos list.
            if (((EtapaVenta)AdminP.Entidad).Id == 0)
            {
                if (cboSubEtapa.Text == "0")
                {
                    cboSubEtapa.Text = "1";
                }
                gridDetalle.FuenteDatos = new ListaEtapaVentaRequisito();
            }
            else gridDetalle.FuenteDatos = ((EtapaVenta)AdminP.Entidad).Requisitos;
        }

        private void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            // Column 0 must hold a CajaTexto. If it is left empty, the row edit ends with false,
            // and after a 500 timer, focus returns to the button bar.
            CajaTexto ct = (CajaTexto)gridDetalle.ObtenerControlColumna(0);
            if (String.IsNullOrEmpty(ct.Text))
            {
                gridDetalle.TerminarEdicion(false);
                Tools.TimerUnaSolaVez(500, (ss, aa) => bb.EnviarFoco());
            }
        }

        private void IniciaAdministrador()
        {
            AdminP.Busy = busy;
            AdminP.TipoEntidad = typeof(EtapaVenta);
            AdminP.TipoEntidadLista = typeof(ListaEtapaVenta);
            AdminP.SubClaves = "cboEtapa,false";
            AdminP.PropiedadClave = "Clave";
            AdminP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                // This search filter uses "EtapaPadre.Id=" without the "entidad." prefix that the
                // cboSubEtapa.Recargar calls use.
                string filtro = "EtapaPadre.Id=" + cboEtapa.SelectedId;
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "CRM - SubEtapas", filtro);
            };
            AdminP.ResultadoBusqueda += new EventHandler(AdminP_ResultadoBusqueda);
            // The key control and the focus control are given by control name, not by reference.
            AdminP.ControlClave = cboSubEtapa.Name;
            AdminP.ControlFoco = txtNombre.Name;
            AdminP.ControlValidarDuplicado = "";
        }
    }
}
