/*
 * A popup for capturing a CRM sales opportunity. It ties the form's controls to an Oportunidad
 * held in LayoutRoot_Fuente.DataContext, which most handlers read and change. AdminP is configured
 * in IniciaAdministrador. After RequestManager.FormComplete, chained combo reloads create a blank
 * opportunity for the given company, branch and user. When a search result or new record arrives,
 * AdminP_ResultadoBusqueda binds it and sets the current stage. Stage changes are checked against
 * that stage and may open a requirements popup. Client, consignee, history and requirement lookups
 * go through AjaxRequest calls whose callbacks write back into the bound opportunity.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Base;
using Divelements.SilverlightTools;
using VelleLio.Silverlight.Controls.Archivos;
using System.Windows.Resources;
using VelleLio.Silverlight.Controls.Modulos;
using Microsoft.Maps.MapControl;
using System.Net.NetworkInformation;


namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupOportunidades : Popup
    {
        /// <summary>
        /// Company, branch, opportunity and user ids passed to the constructor. The company, branch
        /// and user ids seed the blank opportunity built in RequestManager_FormComplete and filter
        /// the user, branch and search lists.
        /// </summary>
        private int _idEmpresa;
        private int _idSucursal;
        private int _idOportunidad;
        private int _idUsuario;
        /// <summary>
        /// Host window used by lblVerCiclo_Hipervinculo_onClick to open the life-cycle view. It is
        /// null unless the caller passes one.
        /// </summary>
        Home.Principal _principal;
        public PopupOportunidades(int idEmpresa, int idSucursal, int idOportunidad = 0, int idUsuario = 0, Home.Principal principal = null)
        {
            InitializeComponent();
            // IniciaAdministrador runs before the id fields below are assigned. This works because
            // its search lambda reads _idUsuario only when a search is requested, by which time
            // the field is set.
            IniciaAdministrador();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idOportunidad = idOportunidad;
            _idUsuario = idUsuario;
            _principal = principal;

            txtPorcUtilidadEstimada.LostFocus += new RoutedEventHandler(txtPorcUtilidadEstimada_LostFocus);
            lblVerCiclo.Hipervinculo_onClick += new EventHandler(lblVerCiclo_Hipervinculo_onClick);
            cboEtapaPrimerNivel.ElementoSeleccionado += new EventHandler(cboEtapaPrimerNivel_ElementoSeleccionado);
            // Each catalog hyperlink opens the generic catalog editor for that entity type and
            // refreshes the given combo.
            cboAgrupador.Hipervinculo_onClick += (s, a) => ServiciosCatalogoGenerico.MostrarCatalogo(typeof(AgrupadorOportunidad), cboAgrupador);
            cboEstado.Hipervinculo_onClick += (s, a) => ServiciosCatalogoGenerico.MostrarCatalogo(typeof(EstadoOportunidad), cboEstado);
            tab.SelectionChanged += new SelectionChangedEventHandler(tab_SelectionChanged);
            grdHistorico.TipoEntidadCaptura = typeof(OportunidadHistorico);
            grdHistorico.TipoEntidadCapturaLista = typeof(ListaOportunidadHistorico);
            cboEtapa.ElementoSeleccionado += new EventHandler(cboEtapa_ElementoSeleccionado);
            Loaded += new RoutedEventHandler(PopupOportunidades_Loaded);
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            bb.btnSalir_onClick += new EventHandler(bbPerfil_btnSalir_onClick);
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            // One ServiciosBusquedaGenerica instance is shared by every key press on txtCliente.
            var sbg = new ServiciosBusquedaGenerica();
            txtFechaCierre.FechaSeleccionada += new EventHandler(txtFechaCierre_FechaSeleccionada);
            // Typing in txtCliente filters Cliente records by "Clave". A chosen client fills the
            // name label and sets the opportunity's client with only Id and Clave, while
            // BuscarCliente also fills Nombre.
            txtCliente.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtCliente, false, (ss, aa) =>
            {
                if (ss != null)
                {
                    var e = (Cliente)ss;
                    lblNombreCliente.Text = e.Nombre;
                    ((Oportunidad)LayoutRoot_Fuente.DataContext).Cliente = new ClienteDTO
                    {
                        Id = e.Id,
                        Clave = e.Clave,
                    };
                }
            }, "Clave");
            // The consignee is re-queried only when a previous value exists and the text differs
            // from it. If ValorAnterior is null, leaving the box does nothing.
            txtConsignadoA.LostFocus += (s, a) =>
            {
                if (txtConsignadoA.ValorAnterior != null)
                {
                    if (txtConsignadoA.Text != txtConsignadoA.ValorAnterior.ToString())
                    {
                        ObtenerConsignados();
                    }
                }
            };
           
            // On the next-navigation key, the control's own navigation is cancelled and focus is
            // sent to txtCliente. The one-shot timer turns navigation back on, so later key
            // presses behave normally.
            txtNombre.CajaTexto_KeyDown += (s, a) =>
            {
                if (Tools.teclaNavegacionSiguiente(a))
                {
                    txtNombre.CancelarNavegacion = true;
                    txtCliente.Foco(100);
                    Tools.TimerUnaSolaVez(500, (ss, aa) =>
                    {
                        txtNombre.CancelarNavegacion = false;
                    });
                }
            };
            txtConsignadoA.Hipervinculo_onClick += new EventHandler(txtConsignadoA_Hipervinculo_onClick);
            // F2 in the consignee box opens the consignee search dialog instead of typing a key.
            txtConsignadoA.CajaTexto_KeyDown += (s, a) =>
            {
                if (a.Key.Equals(Key.F2))
                {
                    ObtenerBusquedaConsignadoA();
                }
            };
            cboEtapaPrimerNivel.Hipervinculo_onClick += (s, a) => ServiciosCatalogoGenerico.MostrarCatalogo(typeof(EtapaVentaPrimerNivel), cboEtapaPrimerNivel);
            // After the sub-stage editor closes, the currently selected stage id is captured. The
            // stage list is then reloaded for the selected first-level stage and that id is
            // re-selected, so catalog edits appear without losing the choice. With no first-level
            // stage selected, no reload happens.
            cboEtapa.Hipervinculo_onClick += (s, a) =>
            {
                var popupEtapaVenta = new PopupSubEtapas();
                popupEtapaVenta.Closed += (ss, aa) =>
                {
                    var idEtapa = cboEtapa.SelectedId;
                    if (cboEtapaPrimerNivel.SelectedId > 0)
                    {
                        cboEtapa.Recargar("entidad.EtapaPadre.Id = " + cboEtapaPrimerNivel.SelectedId, (_s, _a) => cboEtapa.SelectedId = idEtapa, orden: "Orden");
                    }
                };
                popupEtapaVenta.Show();
            };
            cboOrigen.Hipervinculo_onClick += (s, a) => ServiciosCatalogoGenerico.MostrarCatalogo(typeof(OrigenInteresado), cboOrigen);
            cboTipo.Hipervinculo_onClick += (s, a) => ServiciosCatalogoGenerico.MostrarCatalogo(typeof(TipoOportunidad), cboTipo);
            cboTipoCredito.Hipervinculo_onClick += (s, a) => ServiciosCatalogoGenerico.MostrarCatalogo(typeof(TipoCreditoOportunidad), cboTipoCredito);
            cboClase.Hipervinculo_onClick += (s, a) => ServiciosCatalogoGenerico.MostrarCatalogo(typeof(ClaseOportunidad), cboClase);
            cboRangoEmpleados.Hipervinculo_onClick += (s, a) => ServiciosCatalogoGenerico.MostrarCatalogo(typeof(RangoEmpleadosOportunidad), cboRangoEmpleados);
            cboSegmentos.Hipervinculo_onClick += (s, a) => ServiciosCatalogoGenerico.MostrarCatalogo(typeof(SegmentoClienteFinalOportunidad), cboSegmentos);
            cboActividadEconomica.Hipervinculo_onClick += (s, a) => ServiciosCatalogoGenerico.MostrarCatalogo(typeof(ActividadEconomicaClienteFinalOportunidad), cboActividadEconomica);
            cboMotivoPerdida.Hipervinculo_onClick += (s, a) => ServiciosCatalogoGenerico.MostrarCatalogo(typeof(MotivoExitoPerdidaOportunidad), cboMotivoPerdida);
            // Moving forward out of a non-empty client box looks the client up by key on the
            // server.
            txtCliente.OnControlAdelante += (s, a) =>
            {
                if (!string.IsNullOrEmpty(txtCliente.Text))
                {
                    BuscarCliente(txtCliente.Text);
                }
            };
        }
        /// <summary>
        /// Recomputes the estimated profit whenever the percentage box loses focus and both boxes
        /// have text. Thousands separators are stripped before decimal.Parse, which throws if the
        /// text is still not numeric. Example: "15" and "1,000.00" give 1000 × 0.15 = 150.00.
        /// </summary>
        private void txtPorcUtilidadEstimada_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtPorcUtilidadEstimada.Text) && !string.IsNullOrEmpty(txtMonto.Text))
            {
                var porc = decimal.Parse(txtPorcUtilidadEstimada.Text.Replace(",", ""));
                var monto = decimal.Parse(txtMonto.Text.Replace(",", ""));
                var utilidad = Math.Round(monto * (porc / 100), 2);
                txtUtilidadGlobal.Text = utilidad.ToString("0.00");
            }
        }
        /// <summary>
        /// For unsaved opportunities only (Id 0), the billing date defaults to one month after the
        /// chosen close date. AddMonths clamps end-of-month days to the last day of the next month.
        /// Saved opportunities keep whatever billing date they have.
        /// </summary>
        private void txtFechaCierre_FechaSeleccionada(object sender, EventArgs e)
        {
            if (((Oportunidad)LayoutRoot_Fuente.DataContext).Id == 0)
            {
                if (txtFechaCierre.Fecha != null)
                {
                    DateTime fechaCierre = (DateTime)txtFechaCierre.Fecha;
                    txtFechaFacturacion.Fecha = fechaCierre.AddMonths(1);
                }
            }

        }
        /// <summary>
        /// Opens the consignee editor for the bound client. The editor needs a client with Id &gt;
        /// 0. A null client and an Id of 0 both show the same warning and return focus to the
        /// client box.
        /// </summary>
        private void txtConsignadoA_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (((Oportunidad)LayoutRoot_Fuente.DataContext).Cliente != null)
            {
                if (((Oportunidad)LayoutRoot_Fuente.DataContext).Cliente.Id > 0)
                {
                    var buscarOrigen = false;
                    var c = new Catalagos.ctrlConsignadoaDatos(((Oportunidad)LayoutRoot_Fuente.DataContext).Cliente.Id, buscarOrigen) { TipoConsignado = global::SuperADMINISTRADOR.UI.Catalagos.enumTipoConsignado.Cliente }; 
                    c.CerrarConsignado += (s, a) => txtConsignadoA.Foco(1);
                    c.Show();
                }
                else
                {
                    CajaAlerta.Mostrar("Primero debe de seleccionar un Cliente.", enumTipoAlerta._Advertencia, enumTipoSecuenciaBotones._Aceptar, (s, a) => txtCliente.Foco());
                }
            }
            else
            {
                CajaAlerta.Mostrar("Primero debe de seleccionar un Cliente.", enumTipoAlerta._Advertencia, enumTipoSecuenciaBotones._Aceptar, (s, a) => txtCliente.Foco());
            }
        }
        /// <summary>
        /// The life-cycle view needs a saved opportunity, its Etapa and the principal given to the
        /// constructor. The popup is closed before the principal shows the view for this
        /// opportunity's id, stage order and name.
        /// </summary>
        private void lblVerCiclo_Hipervinculo_onClick(object sender, EventArgs e)
        {
            var oportunidad = (Oportunidad)LayoutRoot_Fuente.DataContext;
            if (oportunidad.Id == 0)
            {
                CajaAlerta.Mostrar("Primero debe grabar la Oportunidad.", enumTipoAlerta._Validacion, enumTipoSecuenciaBotones._Aceptar);
                return;
            }
            this.Close();
            _principal.MostrarCicloVidaPorOportunidad(oportunidad.Id, oportunidad.Etapa.Orden, oportunidad.Nombre, 0, 0);

        }
        /// <summary>
        /// Id and order of the stage the opportunity currently holds. They are the baseline for
        /// allowed stage moves and the value restored when a move is rejected. For new records both
        /// are reset to 1 in AdminP_ResultadoBusqueda.
        /// </summary>
        int _etapaActual = 1;
        int _ordenActual = 1;
        /// <summary>
        /// Enforces one-step stage progress. The chosen item's Extra holds its order. A new record
        /// may only take order 1. A saved record may stay on its order or move up by exactly one.
        /// Example: with _ordenActual 3, picking order 4 fetches requirements, order 5 (difference
        /// 2) or order 2 is rejected, and the combo is reset to _etapaActual. Items with empty
        /// Extra are ignored.
        /// </summary>
        private void cboEtapa_ElementoSeleccionado(object sender, EventArgs e)
        {
            // An item whose ToString is "System.Object" is a bare placeholder, not a
            // ConsultaGenerica, so the cast below is skipped for it.
            if (cboEtapa.SelectedItem.ToString() == "System.Object")
                return;

            var etapa = (ConsultaGenerica)cboEtapa.SelectedItem;
            if (!string.IsNullOrEmpty(etapa.Extra))
            {
                var ordenSeleccionado = int.Parse(etapa.Extra.Trim());
                // A new record starting at order 1 falls through to the final else, because 1
                // equals the initial _ordenActual, and gets its requirements checked.
                if (((Oportunidad)LayoutRoot_Fuente.DataContext).Id == 0 && ordenSeleccionado > 1)
                {
                    CajaAlerta.Mostrar("Debe seleccionar solo la Etapa que sigue, no se permite saltar procesos.", enumTipoAlerta._Advertencia, enumTipoSecuenciaBotones._Aceptar, (ss, aa) => cboEtapa.SelectedId = _etapaActual);
                }
                else if (ordenSeleccionado > _ordenActual)
                {
                    if (ordenSeleccionado - _ordenActual >= 2)
                    {
                        CajaAlerta.Mostrar("Debe seleccionar solo la Etapa que sigue, no se permite saltar procesos.", enumTipoAlerta._Advertencia, enumTipoSecuenciaBotones._Aceptar, (ss, aa) => cboEtapa.SelectedId = _etapaActual);
                    }
                    else
                    {                        
                        ObtenerRequisitosPorEtapa();
                    }
                }
                else if (ordenSeleccionado < _ordenActual)
                {
                    CajaAlerta.Mostrar("Debe seleccionar solo la Etapa que sigue, no se permite regresar procesos.", enumTipoAlerta._Advertencia, enumTipoSecuenciaBotones._Aceptar, (ss, aa) => cboEtapa.SelectedId = _etapaActual);
                }
                else
                {
                    ObtenerRequisitosPorEtapa();
                }
            }
        }
        /// <summary>
        /// Changing the first-level stage reloads the sub-stage list filtered by parent id and
        /// sorted by "Orden". Focus then moves there and the list opens, so the user picks a
        /// sub-stage next.
        /// </summary>
        private void cboEtapaPrimerNivel_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboEtapa.Recargar("entidad.EtapaPadre.Id = " + cboEtapaPrimerNivel.SelectedId, (s, a) =>
            {
                cboEtapa.Foco(500);
                cboEtapa.MostrarLista();
            }, orden: "Orden");
        }
        /// <summary>
        /// Each tab index moves focus to that tab's first field. Index 7 is the history tab, which
        /// instead refetches history every time it is selected.
        /// </summary>
        private void tab_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (tab.SelectedIndex)
            {
                case 0:
                    txtCliente.Foco(500);
                    break;
                case 1:
                    txtConsignadoA.Foco(500);
                    break;
                case 2:
                    txtAutorizaProyecto.Foco(500);
                    break;
                case 3:
                    txtFechaGasto.Foco(500);
                    break;
                case 4:
                    txtNumeroConcurso.Foco(500);
                    break;
                case 5:
                    txtAutorizaPrecios.Foco(500);
                    break;
                case 6:
                    grdInvitados.Foco(500);
                    break;
                case 7:
                    ObtenerHistoricoMovimientosOportunidades();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs before AdminP saves. A save is only started here, and only when a client is set.
        /// The order from the selected stage's Extra is copied onto Etapa.Orden when Etapa exists,
        /// and the invitee grid rows replace Invitados before EjecutarGrabar is called.
        /// </summary>
        private void AdminP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (((Oportunidad)LayoutRoot_Fuente.DataContext).Cliente == null)
            {
                CajaAlerta.Mostrar("Debe de indicar un Cliente.", enumTipoAlerta._Advertencia, enumTipoSecuenciaBotones._Aceptar, (s, a) => txtCliente.Foco(100));
                return;
            }
            // The cast assumes the stage combo holds a ConsultaGenerica at save time.
            var eTapa = (ConsultaGenerica)cboEtapa.SelectedItem;
            if (!string.IsNullOrEmpty(eTapa.Extra))
            {
                var orden = int.Parse(eTapa.Extra.Trim());
                if (((Oportunidad)LayoutRoot_Fuente.DataContext).Etapa != null)
                {
                    ((Oportunidad)LayoutRoot_Fuente.DataContext).Etapa.Orden = orden;
                }
            }

            ((Oportunidad)LayoutRoot_Fuente.DataContext).Invitados = grdInvitados.ObtenerListaDatos();
            AdminP.EjecutarGrabar();
        }

        private void bbPerfil_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Wiring that uses grdInvitados, txtInformacionGenerica and the print button is done on
        /// Loaded rather than in the constructor.
        /// </summary>
        private void PopupOportunidades_Loaded(object sender, RoutedEventArgs e)
        {
            txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
            txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
            #region btn
            bb.MostrarBoton(enumTipoBoton.Editar, true);
            bb.MostrarBoton(enumTipoBoton.Borrado, true);
            bb.MostrarBoton(enumTipoBoton.Importar_Excel, true);
            bb.MostrarBoton(enumTipoBoton.Imprimir, true);
            #endregion
            grdInvitados.TipoEntidadCaptura = typeof(OportunidadInvitado);
            grdInvitados.TipoEntidadCapturaLista = typeof(ListaOportunidadInvitado);
            grdInvitados.FinEdicionCelda += new EventHandler(grdInvitados_FinEdicionCelda);
            bb.btnImprimir_onClick += new EventHandler(bb_btnImprimir_onClick);

            txtObservaciones.OnControlAdelante += (s, a) => txtCliente.Foco();
            // Deleting an invitee row sets the button bar to its modified state, so the removal
            // can be saved.
            grdInvitados.DespuesEliminarRegistro += new EventHandler((s, a) => bb.ModificarBarra(true));
        }
        /// <summary>
        /// Column 0 of the invitee grid is a user combo. A positive id stores a UsuarioDTO with
        /// that id and the combo's text on the selected row. Otherwise the invitee is cleared,
        /// editing ends with false, and focus returns to the button bar after the timer fires.
        /// </summary>
        void grdInvitados_FinEdicionCelda(object sender, EventArgs e)
        {
            var cbo = (ComboText)grdInvitados.ObtenerControlColumna(0);
            if (cbo.SelectedId > 0)
            {
                ((OportunidadInvitado)grdInvitados.ItemSeleccionado).Invitado = new UsuarioDTO { Id = cbo.SelectedId, Nombre = cbo.Text };
            }
            else
            {
                ((OportunidadInvitado)grdInvitados.ItemSeleccionado).Invitado = null;
                grdInvitados.TerminarEdicion(false);
                Tools.TimerUnaSolaVez(500, (ss, aa) => bb.EnviarFoco());
            }
        }
        private void bb_btnImprimir_onClick(object sender, EventArgs e)
        {
            var pantallaImprimir = new PopupImpresionOportunidades();
            pantallaImprimir.Closed += (s, a) => txtNombre.Foco();
            pantallaImprimir.Show();
        }

        /// <summary>
        /// Cascading reload when the company changes: branches for that company, then opportunities
        /// for that company and the branch the branch combo now holds. With no existing
        /// opportunities the key is set to "1" and focus moves to the name. Otherwise focus goes to
        /// the key combo.
        /// </summary>
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            ///Obtengo la lista de las Sucursales al cambiar la Empresa
            cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (s, a) =>
            {
                cboOprtunidad.Recargar(string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id ={1}", cboEmpresas.SelectedId, cboSucursales.SelectedId), (ss, aa) =>
                {
                    if (cboOprtunidad.NumeroRegistros == 0)
                    {
                        cboOprtunidad.Text = "1";
                        txtNombre.Foco(1);
                    }
                    else { cboOprtunidad.Foco(1); }
                }, orden: "0");
            }, orden: "0");
        }
        /// <summary>
        /// Before the generic-information editor opens, it gets the opportunity's
        /// InformacionGenerica or a new empty one if none exists, plus this form's button bar and
        /// AdminP.
        /// </summary>
        private void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            txtInformacionGenerica.EntidadInformacionGenerica = ((Oportunidad)LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((Oportunidad)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }
            txtInformacionGenerica.Barra = bb;
            txtInformacionGenerica.Ap = AdminP;
        }
        /// <summary>
        /// The editor passes the edited InformacionGenerica as sender, and it replaces the
        /// opportunity's value.
        /// </summary>
        private void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((Oportunidad)LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }
        /// <summary>
        /// Runs once the form's requests are complete. It links stage, grouping, status and
        /// economic-activity combos for forward and back navigation. It then chains reloads of
        /// branches, the single user with _idUsuario, and that user's opportunities. Only the last
        /// reload creates the blank Oportunidad for this company, branch and user and starts a new
        /// record through the bar.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboEtapa.ControlSiguiente = cboAgrupador;
            cboAgrupador.ControlAnterior = cboEtapa;
            cboAgrupador.ControlSiguiente = cboEstado;
            cboEstado.ControlAnterior = cboAgrupador;
            cboEstado.ControlSiguiente = cboActividadEconomica;
            cboActividadEconomica.ControlAnterior = cboEstado;

            ///Obtengo la lista de las Sucursales al cambiar la Empresa
            cboSucursales.Recargar("entidad.Empresa.Id = " + _idEmpresa, (s, a) =>
            {
                //Obtengo la lista de los Usuarios
                cboUsuario.Recargar("entidad.Id = " + _idUsuario, (_w, _q) =>
                {
                    cboOprtunidad.Recargar("entidad.Usuario.Id = " + _idUsuario, (io, ls) =>
                    {
                        PManager.IdAnterior = 0;
                        PManager.Entidad = new Oportunidad
                        {
                            Empresa = new EmpresaDTO { Id = _idEmpresa },
                            Sucursal = new SucursalDTO { Id = _idSucursal }, 
                            Usuario = new UsuarioDTO { Id = _idUsuario }
                        };
                        bb.FuncionNuevo(true);
                    },orden:"0");
                }, orden:"0");
                // The new-record focus message is created in the branch-reload callback and kept
                // collapsed until AdminP shows it.
                AdminP.MensajeNuevo = ctrlMensajeFoco.Mostrar("", LayoutRoot_Fuente, new Thickness(500, 0, 0, 0), enumColorMensajeFoco._Tiempo);
                AdminP.MensajeNuevo.Visibility = Visibility.Collapsed;
            }, orden: "0");
        }

        /// <summary>
        /// Binds each entity AdminP returns and resets the form around it. A new record (Id 0) gets
        /// the history tab disabled, the caller's user, the first stage, stage trackers at 1, an
        /// empty invitee list and 0.00% progress; a key of "0" becomes "1". A saved record fills
        /// client, consignee and progress labels, takes its stage id and order as the trackers, and
        /// reloads the stage list for its first-level stage before re-selecting its stage.
        /// </summary>
        private void AdminP_ResultadoBusqueda(object sender, EventArgs e)
        {
            tab.SelectedIndex = 0;
            LayoutRoot_Fuente.DataContext = (Oportunidad)AdminP.Entidad;
            if (((Oportunidad)AdminP.Entidad).Id == 0)
            {
                ((TabItem)tab.Items[7]).IsEnabled = false;
                cboUsuario.SelectedId = _idUsuario;
                cboEtapa.SeleccionarPrimerItem();
                _etapaActual = 1;
                _ordenActual = 1;
                grdInvitados.FuenteDatos = new ListaOportunidadInvitado();
                lblAvance.Text = "Avance: 0.00%";
                if (cboOprtunidad.Text == "0")
                {
                    cboOprtunidad.Text = "1";
                }

                lblNombreCliente.Text = "";
                txtConsignadoA.Text = "";
                lblNombreConsignado.Text = "";
            }
            else
            {
                ((TabItem)tab.Items[7]).IsEnabled = true;
                // A saved opportunity is expected to carry Cliente, Etapa and EtapaPrimerNivel
                // here.
                lblNombreCliente.Text = ((Oportunidad)AdminP.Entidad).Cliente.Nombre;
                lblAvance.Text = string.Format("Avance: {0}%", ((Oportunidad)AdminP.Entidad).PorcentajeAvance.ToString("0.00"));
                if (((Oportunidad)AdminP.Entidad).Consignado != null)
                {
                    txtConsignadoA.Text = ((Oportunidad)AdminP.Entidad).Consignado.Clave.ToString();
                    lblNombreConsignado.Text = ((Oportunidad)AdminP.Entidad).Consignado.Nombre;
                }
                _etapaActual = ((Oportunidad)AdminP.Entidad).Etapa.Id;
                _ordenActual = ((Oportunidad)AdminP.Entidad).Etapa.Orden;                
                grdInvitados.FuenteDatos = ((Oportunidad)AdminP.Entidad).Invitados;
                cboEtapa.Recargar("entidad.EtapaPadre.Id = " + ((Oportunidad)AdminP.Entidad).EtapaPrimerNivel.Id, (s, a) => cboEtapa.SelectedId = ((Oportunidad)AdminP.Entidad).Etapa.Id, orden: "Orden");
            }
        }
        /// <summary>
        /// Looks up the typed consignee key for the bound client. It runs only with a client whose
        /// Id is not 0 and non-empty text. int.Parse throws if the key is not numeric. Without a
        /// client or text, any existing consignee's Id is zeroed and its name cleared.
        /// </summary>
        private void ObtenerConsignados()
        {
            if (((Oportunidad)LayoutRoot_Fuente.DataContext).Cliente != null && ((Oportunidad)LayoutRoot_Fuente.DataContext).Cliente.Id != 0 && !string.IsNullOrEmpty(txtConsignadoA.Text))
            {
                var solicitud = new AjaxRequest
                {
                    Uri = "Control/BusquedaConsignadosAPorClaveSL",
                    Params = new Dictionary<string, object>
                    { 
                        {"idPersona",((Oportunidad)LayoutRoot_Fuente.DataContext).Cliente.Id},
                        {"tipo",1},
                        {"claveConsignadoA",int.Parse(txtConsignadoA.Text)}
                    },
                    AjaxResponse = (s, a) =>
                    {
                        // The response is a ServerResult. On success its message holds a
                        // Base64-encoded JSON ConsignadoA, which is decoded and then deserialized.
                        var resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (resultado.success)
                        {
                            var consginadoA = (ConsignadoA)JsonManager.ConvertJsonToObject(typeof(ConsignadoA), VelleLio.Base.Security.EncryptionHelper.Base64Decode(resultado.message));
                            txtConsignadoA.Text = consginadoA.Clave.ToString();
                            lblNombreConsignado.Text = consginadoA.Nombre;
                            if (((Oportunidad)LayoutRoot_Fuente.DataContext).Consignado == null)
                            {
                                ((Oportunidad)LayoutRoot_Fuente.DataContext).Consignado = new ConsignadoA();
                            }
                            ((Oportunidad)LayoutRoot_Fuente.DataContext).Consignado = consginadoA;
                        }
                        else
                        {
                            lblNombreConsignado.Text = string.Empty;
                            // For an unknown consignee, the alert's callback clears both the text
                            // and ValorAnterior, so the next LostFocus does not re-query. It
                            // zeroes the bound consignee's Id and refocuses the box.
                            CajaAlerta.Mostrar("No existe el Cosignado indicado.", enumTipoAlerta._Precaucion, enumTipoSecuenciaBotones._Aceptar, (ss, aa) =>
                            {
                                txtConsignadoA.ValorAnterior = string.Empty;
                                txtConsignadoA.Text = string.Empty;
                                if (((Oportunidad)LayoutRoot_Fuente.DataContext).Consignado != null)
                                {
                                    ((Oportunidad)LayoutRoot_Fuente.DataContext).Consignado.Id = 0;
                                }
                                txtConsignadoA.Foco();
                               
                            });
                           
                        }
                    },
                };
                solicitud.Request();
            }
            else if(((Oportunidad)LayoutRoot_Fuente.DataContext).Consignado != null)
            {
                ((Oportunidad)LayoutRoot_Fuente.DataContext).Consignado.Id = 0;
                lblNombreConsignado.Text = string.Empty;
            }
        }
        /// <summary>
        /// Opens the generic search over ConsignadoA keyed by "Clave", limited to type 1 consignees
        /// of the bound client. The dialog is shown only when a client with Id &gt; 0 is set;
        /// otherwise a warning sends focus to the client box. A chosen row becomes the
        /// opportunity's consignee and fills the key and name.
        /// </summary>
        private void ObtenerBusquedaConsignadoA()
        {
            var permitirBusqueda = true;

            var ctrlAP = new AdministradorPersistencia
            {
                TipoEntidad = typeof(ConsignadoA),
                TipoEntidadLista = typeof(ListaConsignadoA),
                PropiedadClave = "Clave",
            };
            ctrlAP.ResultadoBusqueda += (s, a) =>
            {
                var con = (ConsignadoA)ctrlAP.Entidad;
                txtConsignadoA.Text = con.Clave.ToString();
                ((Oportunidad)LayoutRoot_Fuente.DataContext).Consignado = con;
                lblNombreConsignado.Text = con.Nombre;
                txtConsignadoA.Foco(1);
            };
            var b = new BusquedaGenerica(ctrlAP,"")
            {
                Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/building.png", UriKind.Relative)) },
            };
            if (((Oportunidad)LayoutRoot_Fuente.DataContext).Cliente != null)
            {
                if (((Oportunidad)LayoutRoot_Fuente.DataContext).Cliente.Id > 0)
                {
                    b.FiltroTipo = string.Format("Tipo=1 and obj.Persona={0}", ((Oportunidad)LayoutRoot_Fuente.DataContext).Cliente.Id);
                    
                }
                else
                {
                    permitirBusqueda = false;
                }
            }
            else
            {
                permitirBusqueda = false;
            }
            b.NombreArchivoExcel = "Consignado A.";
            // The Id column has width 0, so it takes no visible space while its value stays in the
            // result rows.
            var listaColumnas = new ListaColumnaBusqueda
            {
                new ColumnaBusqueda() { PropiedadMapeo = "Id", Alineacion=TextAlignment.Left, Ancho= 0,Encabezado = "Id"},
	            new ColumnaBusqueda() { PropiedadMapeo = "Clave", Alineacion=TextAlignment.Center,Encabezado = "Clave", Ancho= 40},
                new ColumnaBusqueda() { PropiedadMapeo = "Nombre",Alineacion=TextAlignment.Center,Encabezado = "Nombre", Ancho= 80},
                new ColumnaBusqueda() { PropiedadMapeo = "RFC",Alineacion=TextAlignment.Center,Encabezado = "R.F.C.", Ancho= 80},
                new ColumnaBusqueda() { PropiedadMapeo = "CURP",Alineacion=TextAlignment.Center,Encabezado = "C.U.R.P.", Ancho= 120},
                new ColumnaBusqueda() { PropiedadMapeo = "Direccion.PaisNombre",Alineacion=TextAlignment.Center,Encabezado = "País", Ancho= 60},
                new ColumnaBusqueda() { PropiedadMapeo = "Direccion.CodigoPostal",Alineacion=TextAlignment.Center,Encabezado = "Código Postal", Ancho= 60},
                new ColumnaBusqueda() { PropiedadMapeo = "Direccion.Calle",Alineacion=TextAlignment.Center,Encabezado = "Calle", Ancho= 80},
	            new ColumnaBusqueda() { PropiedadMapeo = "Direccion.Colonia",Alineacion=TextAlignment.Center,Encabezado = "Colonia", Ancho= 80},
                new ColumnaBusqueda() { PropiedadMapeo = "Direccion.Ciudad",Alineacion=TextAlignment.Center,Encabezado = "Ciudad", Ancho= 80},
                new ColumnaBusqueda() { PropiedadMapeo = "Direccion.Municipio",Alineacion=TextAlignment.Center,Encabezado = "Municipio", Ancho= 80},
                new ColumnaBusqueda() { PropiedadMapeo = "Direccion.EstadoNombre",Alineacion=TextAlignment.Center,Encabezado = "Estado", Ancho= 80},
                new ColumnaBusqueda() { PropiedadMapeo = "Direccion.EntreCalle",Alineacion=TextAlignment.Center,Encabezado = "Entre Calles", Ancho= 80},
                new ColumnaBusqueda() { PropiedadMapeo = "Direccion.Telefono",Alineacion=TextAlignment.Center,Encabezado = "Telefonos", Ancho= 80},
                new ColumnaBusqueda() { PropiedadMapeo = "Direccion.Internet",Alineacion=TextAlignment.Center,Encabezado = "Internet", Ancho= 80}
            };
            b.Columnas = listaColumnas;
            if (permitirBusqueda) 
            {
                b.Show(); 
            }
            else
            {
                CajaAlerta.Mostrar("Debe indicar el Cliente.", enumTipoAlerta._Advertencia, enumTipoSecuenciaBotones._Aceptar, (s, a) => txtCliente.Foco());
            }
        }
        /// <summary>
        /// Loads the movement history of a saved opportunity into grdHistorico. Unsaved records (Id
        /// 0) send no request. An empty response leaves the grid as it was.
        /// </summary>
        private void ObtenerHistoricoMovimientosOportunidades()
        {
            var idOportunidad = ((Oportunidad)LayoutRoot_Fuente.DataContext).Id;
            if (idOportunidad > 0)
            {
                var solicitud = new AjaxRequest
                {
                    Uri = "Crm/ObtenerHistoricoMovimientosOportunidades",
                    Params = new Dictionary<string, object>{
                        { "idOportunidad", idOportunidad },
                    },
                    AjaxResponse = (s, a) =>
                    {
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            var lista = (ListaOportunidadHistorico)JsonManager.ConvertJsonToObject(typeof(ListaOportunidadHistorico), a.Result);
                            grdHistorico.FuenteDatos = lista;
                        }
                    },
                };
                solicitud.Request();
            }
        }
        /// <summary>
        /// Configures AdminP: busy indicator, entity and list types, sub-key controls, key property
        /// "Clave" shown in cboOprtunidad, focus and duplicate checks on txtNombre, and the hooks
        /// for search results and pre-save checks.
        /// </summary>
        private void IniciaAdministrador()
        {
            AdminP.Busy = busy_oportunidad;
            AdminP.TipoEntidad = typeof(Oportunidad);
            AdminP.TipoEntidadLista = typeof(ListaOportunidad);
            AdminP.SubClaves = "cboEmpresas,false|cboSucursales,true,|cboUsuario,false";
            AdminP.PropiedadClave = "Clave";
            // The generic search is limited to opportunities of the user passed to the
            // constructor.
            AdminP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                var filtro = string.Format("Usuario.Id = {0}", _idUsuario);
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "CRM - Oportunidades", filtro);
            };
            AdminP.ResultadoBusqueda += new EventHandler(AdminP_ResultadoBusqueda);
            AdminP.ControlClave = "cboOprtunidad";
            AdminP.ControlFoco = "txtNombre";
            AdminP.ControlValidarDuplicado = "txtNombre";
            AdminP.AntesGrabarEntidad += new EventHandler(AdminP_AntesGrabarEntidad);
        }
        /// <summary>
        /// Fetches a client by key within the selected company and branch, using txtCliente's text
        /// when no key is given. A client whose Baja date is today or earlier is refused with an
        /// alert, and any previously set client stays. A found client is stored as a ClienteDTO
        /// with id, key and name. An empty response clears the box, its previous value and the
        /// label after the alert.
        /// </summary>
        void BuscarCliente(string claveCliente = "", EventHandler callback = null)
        {
            var solicitud = new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerClientePorClaveEmpresaSucursalVentas",
                Params = new Dictionary<string, object>{
                    { "claveCliente",string.IsNullOrEmpty(claveCliente)?txtCliente.Text: claveCliente },
                    { "empresa",cboEmpresas.SelectedId},
                    { "sucursal", cboSucursales.SelectedId },
                },
                AjaxResponse = (s, a) =>
                {
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        var r = (Cliente)JsonManager.ConvertJsonToObject(typeof(Cliente), a.Result);
                        if(r.InformacionGenerica != null)
                        {
                            if(r.InformacionGenerica.Baja != null)
                            {
                                if (r.InformacionGenerica.Baja.Value <= DateTime.Today)
                                {
                                    CajaAlerta.Mostrar("El cliente esta dado de baja.", enumTipoAlerta._Validacion, enumTipoSecuenciaBotones._Aceptar, (we, rt) => {txtCliente.Foco(); });
                                    return;
                                }
                            }
                        }
                        ((Oportunidad)LayoutRoot_Fuente.DataContext).Cliente = new ClienteDTO { Id = r.Id, Clave = r.Clave, Nombre = r.Nombre };
                        lblNombreCliente.Text = r.Nombre;
                    }
                    else
                    {
                        lblNombreCliente.Text = string.Empty;
                        CajaAlerta.Mostrar("No existe el Cliente indicado.", enumTipoAlerta._Precaucion, enumTipoSecuenciaBotones._Aceptar, (ss, aa) =>
                        {
                            txtCliente.ValorAnterior = string.Empty;
                            txtCliente.Text = string.Empty;
                            txtCliente.Foco(1);
                            lblNombreCliente.Text = "";
                        });
                    }
                },
            };
            solicitud.Request();
        }
        /// <summary>
        /// Asks the server for the requirements of the selected stage. A non-empty list opens
        /// PopupRequisitosEtapa for this user and switches to tab 1. A parsed list with no items
        /// changes nothing. An empty response marks the opportunity as meeting requirements and
        /// authorized.
        /// </summary>
        void ObtenerRequisitosPorEtapa()
        {
            var solicitud = new AjaxRequest
            {
                Uri = "Crm/ObtenerRequisitosPorEtapa",
                Params = new Dictionary<string, object>{
                    { "idEtapaVenta",cboEtapa.SelectedId},
                },
                AjaxResponse = (s, a) =>
                {
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        var r = (ListaEtapaVentaRequisito)JsonManager.ConvertJsonToObject(typeof(ListaEtapaVentaRequisito), a.Result);
                        if(r.Count > 0)
                        {
                            var requisitos = new PopupRequisitosEtapa(r,_idUsuario);
                            // The popup sends an object[] as sender. Element 0 says whether it was
                            // closed by accepting, 3 is a requirements flag and 4 holds the
                            // comments; 1 and 2 are read but not used here. On accept,
                            // CumpleRequisitos and ComentariosPaseEtapa are set from these.
                            // Otherwise the stage combo reverts to _etapaActual.
                            requisitos.CerroVentana += (_s, _a) =>
                            {
                                var cerroPopup = (bool)((object[])_s)[0];
                                var textoCerroPopup = ((object[])_s)[1].ToString();
                                var noSeElimino = (bool)((object[])_s)[2];
                                var cumpleRequisitos = (bool)((object[])_s)[3];
                                var comentariosPaseEtapa = ((object[])_s)[4].ToString();
                                if (cerroPopup)
                                {
                                    ((Oportunidad)LayoutRoot_Fuente.DataContext).CumpleRequisitos = !cumpleRequisitos;
                                    ((Oportunidad)LayoutRoot_Fuente.DataContext).ComentariosPaseEtapa = comentariosPaseEtapa;
                                }
                                else
                                {
                                    cboEtapa.SelectedId =_etapaActual;
                                }
                            };
                            requisitos.Show();
                            tab.SelectedIndex = 1;
                        }
                    }
                    else
                    {
                        ((Oportunidad)LayoutRoot_Fuente.DataContext).CumpleRequisitos = true;
                        ((Oportunidad)LayoutRoot_Fuente.DataContext).TieneAutorizacion = true;
                    }
                },
            };
            solicitud.Request();
        }
    }
}
