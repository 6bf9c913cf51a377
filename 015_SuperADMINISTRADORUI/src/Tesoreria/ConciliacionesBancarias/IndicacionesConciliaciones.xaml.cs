/*
 * A page for editing a single conciliation-indication record of type IndicacionConciliacion, which
 * is held by the persistence control ctrlAP and bound to LayoutRoot_Fuente. The constructor sets
 * up ctrlAP and the control events. The first Loaded event hooks the host page's FormComplete,
 * which selects the session's company and branch. It then reloads branches, the level tree and the
 * series in nested callbacks, fetches the stored indicators and shows them through
 * AsignarResultadoBusqueda. Picking a company or branch reloads the lists that depend on it, and
 * leaving the last level fetches the treasury account. Before a save, the required fields are
 * checked in a fixed order, and any open conciliation screens must be closed before EjecutarGrabar
 * runs.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Tesoreria.ConciliacionesBancarias
{
    public partial class IndicacionesConciliaciones : PaginaBase
    {
        /// <summary>
        /// Host shell given to the constructor. It supplies the session's company, branch and user
        /// ids (DatosConexion), lists and closes open screens, and owns the menu shown after a
        /// save.
        /// </summary>
        private Home.Principal _principal;
        /// <summary>
        /// Found again on every access by searching upward from this control for an ancestor
        /// PaginaBase. Loaded checks it for null before subscribing to the host page.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        private Home.Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        /// <summary>
        /// Cleared at the end of the first Loaded, so the subscriptions made there are added only
        /// once even if Loaded fires again.
        /// </summary>
        private Boolean cargandoForma = true; // para diferenciar el evento de cuando se carga el control del evento de que el usuario cambia la seleccion

        /// <summary>
        /// InicializarAP uses ctrlAP and LayoutRoot_Fuente, so it must run after
        /// InitializeComponent has created them from the XAML.
        /// </summary>
        public IndicacionesConciliaciones(Home.Principal principal)
        {
            InitializeComponent();
            InicializarAP();
            _principal = principal;
            // In this class the level control is filled through RecargarNivel, which sets company,
            // branch and filter before calling ReiniciarEstructura.
            controlNivel.AutoCargar = false;
            cfFechaDesde.OnControlAtras += new EventHandler(cfFechaDesde_OnControlAtras);
            this.Loaded += new RoutedEventHandler(ConceptosTesoreria_Loaded);
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            cboSucursales.ElementoSeleccionado += new EventHandler(cboSucursales_ElementoSeleccionado);
            controlNivel.PerdioFocoUltimoNivel += new EventHandler(controlNivel_PerdioFocoUltimoNivel);
            // The series combo's hyperlink opens the generic catalog for
            // IndicacionConciliacionSerie. When that catalog calls back, the series list is
            // reloaded for the selected company and branch and focus returns to the combo.
            cboSerie.Hipervinculo_onClick +=(s,a) =>
                {
                    ServiciosCatalogoGenerico.MostrarCatalogo(
                        typeof(SuperADMINISTRADOR.UI.Core.IndicacionConciliacionSerie), null,
                        (ss,aa) =>
                        {
                            RecargarSeries(cboEmpresas.SelectedId, cboSucursales.SelectedId, (rss, rsa) => { cboSerie.Foco(100); });
                        });
                };
        }

        /// <summary>
        /// Does its work only while cargandoForma is true, that is, on the first load.
        /// </summary>
        private void ConceptosTesoreria_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                if (PaginaBase != null)
                {
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                    PaginaBase.AyudaPagina = "Ayuda07-16-1Tesoreria-IndicacionesConciliaciones.htm";

                    // Hides every toolbar button, then shows only Buscar, BuscarRegistrosGuardados
                    // and Agregar.
                    PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Buscar, true);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.BuscarRegistrosGuardados, true);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.BuscarRegistrosGuardados, true);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Agregar, true);
                }
                cargandoForma = false;

                // These text-control subscriptions are made even when no host page was found.
                this.txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
                this.txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
                this.txtSerieArchivo.CajaTexto_TextChanged += new EventHandler(txtSerieArchivo_CajaTexto_TextChanged);
            }
        }
        /// <summary>
        /// Reloads branches filtered by the new company; for company 3 the filter is
        /// "entidad.Empresa.Id =3". Levels and series are not reloaded here; that waits until a
        /// branch is selected.
        /// </summary>
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            this.cboSucursales.Recargar("entidad.Empresa.Id ="+cboEmpresas.SelectedId, (rs, ra) =>
                        {
                            this.cboSucursales.Foco(0);
                        });
        }

        /// <summary>
        /// Going back out of the start-date control moves focus to the level control.
        /// </summary>
        private void cfFechaDesde_OnControlAtras(object sender, EventArgs e)
        {
            controlNivel.Foco(100);
        }

        /// <summary>
        /// Once focus leaves the last level, the treasury account for the chosen line is fetched
        /// and stored in the entity.
        /// </summary>
        private void controlNivel_PerdioFocoUltimoNivel(object sender, EventArgs e)
        {
            ObtenerCuentaTesoreria();
        }

        /// <summary>
        /// Reloads levels and then series, one after the other, and sets focus only in the last
        /// callback so it lands after both lists are ready.
        /// </summary>
        private void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
                RecargarNivel(this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId, (ss, ee) =>
                {
                    RecargarSeries(this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId, (rss, rsa) =>
                    {
                        //Debe pegarse de foco al control del nivel, no por tabulador
                        controlNivel.Foco(1);
                    });
                });
        }
        /// <summary>
        /// After a successful save, shows a PopupMenu built with the shell; closing that menu
        /// leaves the host page.
        /// </summary>
        private void ctrlAP_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            PopupMenu _menu = new PopupMenu(Principal, 1);
            _menu.Closing += (s, a) =>
            {
                PaginaBase.Salir();
            };
            _menu.Show();
        }

        /// <summary>
        /// Copies the series-file text into all three conciliation labels, in the same way
        /// AsignarResultadoBusqueda fills them from SerieArchivo.
        /// </summary>
        void txtSerieArchivo_CajaTexto_TextChanged(object sender, EventArgs e)
        {
            lblConciliacionAnt.Text = sender.ToString();
            lblConciliacionNost.Text = sender.ToString();
            lblConciliacionEllos.Text = sender.ToString();
        }

        /// <summary>
        /// Checks in a fixed order: company, branch, treasury account, series, start date, end
        /// date. Only the first missing field is reported, and focus moves to its control. The save
        /// runs only when all are set, and only after CerrarPantallasConciliacion calls back, so
        /// answering No there saves nothing.
        /// </summary>
        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            IndicacionConciliacion entidad = (IndicacionConciliacion)ctrlAP.Entidad;
            if (entidad.Empresa == null)
            {
                CajaAlerta.Mostrar("Debe indicar una Empresa.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.OK, (rs, ra) => {
                    cboEmpresas.Foco(0);
                });
            }
            else
            if (entidad.Sucursal == null)
            {
                CajaAlerta.Mostrar("Debe indicar una Sucursal.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.OK, (rs, ra) =>
                {
                    cboSucursales.Foco(0);
                });
            }
            else
            if (entidad.Ct == null)
            {
                CajaAlerta.Mostrar("Debe indicar una Cuenta de Tesorería.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.OK, (rs, ra) =>
                {
                    controlNivel.Foco(150);
                });
            }
            else
            if (entidad.Serie == null)
            {
                CajaAlerta.Mostrar("Debe indicar una Serie.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.OK, (rs, ra) =>
                {
                    this.cboSerie.Foco();
                });
            }
            else
            if (entidad.FechaInicio == null)
            {
                CajaAlerta.Mostrar("Debe capturar la Fecha Inicio.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.OK, (rs, ra) =>
                {
                    cfFechaDesde.Foco();
                });
            }
            else
            if (entidad.FechaFin == null)
            {
                CajaAlerta.Mostrar("Debe capturar la Fecha Fin.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.OK, (rs, ra) =>
                {
                    cfFechaHasta.Foco();
                }); 
            }
            else
            {
                CerrarPantallasConciliacion((cs, ca) =>
                {
                    ctrlAP.EjecutarGrabar();
                });
            }
        }

        /// <summary>
        /// Hands the capture control the entity's InformacionGenerica, or a new empty one when that
        /// is null, along with the toolbar and ctrlAP. It reads the DataContext, which
        /// InicializarAP and AsignarResultadoBusqueda keep equal to ctrlAP.Entidad.
        /// </summary>
        void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            txtInformacionGenerica.EntidadInformacionGenerica = ((IndicacionConciliacion)this.LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((IndicacionConciliacion)this.LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
            txtInformacionGenerica.Ap = ctrlAP;
        }

        /// <summary>
        /// The accepted capture arrives as the sender and is stored back into the bound entity.
        /// </summary>
        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((IndicacionConciliacion)this.LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }

        /// <summary>
        /// Sends ServiciosImpresionGenerica the catalog-print parameters, with an HQL-style query
        /// over IndicacionConciliacion and its titles.
        /// </summary>
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            List<object> Datos = new List<object>();
            ServiciosImpresionGenerica Imprimir = new ServiciosImpresionGenerica();
            Imprimir.GrabarParametrosCatalago(" from IndicacionConciliacion ", "", "Indicaciones de Conciliaciones", "Detalle", "IndicacionConciliacion"
                                             , "Indicaciones de Conciliaciones", "Indicaciones de Conciliaciones", 1, 3, "", 0, 0, 0, null);
        }

        /// <summary>
        /// Initial fill, each step starting only in the previous step's callback. It sets the
        /// company combo to the session company and reloads that company's branches. It selects the
        /// session branch and writes both ids into the entity's Empresa and Sucursal. It then
        /// reloads levels and series, asks the server for the indicators saved for this company,
        /// branch and user, and shows the result.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboEmpresas.SelectedId = Principal.DatosConexion.idEmpresa;
            cboSucursales.Recargar("entidad.Empresa.Id =" + Principal.DatosConexion.idEmpresa, (sss, aaa) =>
            {
                cboSucursales.SelectedId = Principal.DatosConexion.idSucursal;
                ((IndicacionConciliacion)ctrlAP.Entidad).Empresa.Id = Principal.DatosConexion.idEmpresa;
                ((IndicacionConciliacion)ctrlAP.Entidad).Sucursal.Id = Principal.DatosConexion.idSucursal;
                RecargarNivel(cboEmpresas.SelectedId, cboSucursales.SelectedId, (aa, ss) =>
                {
                    RecargarSeries(Principal.DatosConexion.idEmpresa, Principal.DatosConexion.idSucursal, (rss, rsa) =>
                    {
                        ServiciosConciliaciones.ObtenerIndicadores(Principal.DatosConexion.idEmpresa, Principal.DatosConexion.idSucursal, Principal.DatosConexion.idUsuario ,(sr, ar) =>
                        {
                            AsignarResultadoBusqueda((IndicacionConciliacion)sr);
                        });
                    });
                });
            });
        }

        /// <summary>
        /// ctrlAP already holds the entity it found, so this only runs the common display logic on
        /// it.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            AsignarResultadoBusqueda((IndicacionConciliacion)ctrlAP.Entidad);
        }

        /// <summary>
        /// Id 0 marks a record not yet saved: it gets Empresa and Sucursal DTOs from the current
        /// combo selections. Any other record drives the combos instead, reloading branches, levels
        /// and series for its own company and branch, then restoring its account and labels. The
        /// DataContext is set at once in both cases and set again after the asynchronous chain
        /// ends.
        /// </summary>
        private void AsignarResultadoBusqueda(IndicacionConciliacion entity)
        {
            ctrlAP.Entidad = entity;
            ctrlAP.TotalRegistros();
            if (((IndicacionConciliacion)ctrlAP.Entidad).Id == 0)
            {
                ((IndicacionConciliacion)ctrlAP.Entidad).Empresa = new EmpresaDTO {Id = cboEmpresas.SelectedId};
                ((IndicacionConciliacion)ctrlAP.Entidad).Sucursal = new SucursalDTO { Id = cboSucursales.SelectedId };
            }
            else
            {
                // The combos follow the loaded record, so they may move away from the session
                // company and branch.
                cboEmpresas.SelectedId = ((IndicacionConciliacion)ctrlAP.Entidad).Empresa.Id;
                cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (s, a) =>
                    {
                        cboSucursales.SelectedId = ((IndicacionConciliacion)ctrlAP.Entidad).Sucursal.Id;
                        RecargarNivel(cboEmpresas.SelectedId, cboSucursales.SelectedId, (ss, aa) =>
                        {
                            RecargarSeries(cboEmpresas.SelectedId, cboSucursales.SelectedId, (rss, rsa) =>
                            {
                                busy_conceptos_tesoreria.IsBusy = false;
                                if (((IndicacionConciliacion)ctrlAP.Entidad).Ct != null)
                                {
                                    // Selects the stored account's line in the level control by
                                    // its Nivel id, then fetches the account again to refresh the
                                    // name label and Ct.
                                    controlNivel.ObtenerLineaPorId(((Nivel)((IndicacionConciliacion)ctrlAP.Entidad).Ct).Id, false);
                                    ObtenerCuentaTesoreria();
                                }
                                if (((IndicacionConciliacion)ctrlAP.Entidad).SerieArchivo != null)
                                {
                                    lblConciliacionAnt.Text = ((IndicacionConciliacion)ctrlAP.Entidad).SerieArchivo.ToString();
                                    lblConciliacionNost.Text = ((IndicacionConciliacion)ctrlAP.Entidad).SerieArchivo.ToString();
                                    lblConciliacionEllos.Text = ((IndicacionConciliacion)ctrlAP.Entidad).SerieArchivo.ToString();
                                }
                                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                            });
                        });
                    });
                // Turned on after the reload chain starts; it is turned off in the chain's last
                // callback above.
                busy_conceptos_tesoreria.IsBusy = true;
            }
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
        }

        /// <summary>
        /// The three checkboxes act as a group where checking one clears the other two. Unchecking
        /// clears nothing, so all three may end up unchecked.
        /// </summary>
        private void chkBancariaDeudor_Click(object sender, EventArgs e)
        {
            if (((CajaCheck)sender).IsChecked)
            {
                chkClienteDeudor.IsChecked = false;
                chkProveedorAcreedor.IsChecked = false;
            }
        }

        private void chkClienteDeudor_Click(object sender, EventArgs e)
        {
            if (((CajaCheck)sender).IsChecked)
            {
                chkBancariaDeudor.IsChecked = false;
                chkProveedorAcreedor.IsChecked = false;
            }
        }

        private void chkProveedorAcreedor_Click(object sender, EventArgs e)
        {
            if (((CajaCheck)sender).IsChecked)
            {
                chkClienteDeudor.IsChecked = false;
                chkBancariaDeudor.IsChecked = false;
            }
        }

        /// <summary>
        /// Keeps the current series id, clears the combo and reloads it filtered by company and
        /// branch. For company 1 and branch 2 the filter is "entidad.Empresa.Id=1 and
        /// entidad.Sucursal.Id=2 ". The old id is then restored even if the new list does not
        /// contain it, and the optional callback gets a null sender.
        /// </summary>
        private void RecargarSeries(int idEmpresa, int idSucursal, EventHandler callback = null)
        {
            int _id = cboSerie.SelectedId;
            cboSerie.SelectedId = 0;
            cboSerie.Text = "";
            cboSerie.ItemsSource = null;
            cboSerie.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} ",
                idEmpresa, idSucursal), (rss, rsa) =>
            {
                cboSerie.SelectedId = _id;
                if (callback != null)
                    callback(null, new EventArgs());
            });
        }

        /// <summary>
        /// Posts the level control's selected id. On success it turns the JSON result into a
        /// CuentaTesoreriaNivel, shows its Nombre and stores it as the entity's Ct, the field the
        /// save validation checks. On error nothing changes, so the label and Ct keep their earlier
        /// values.
        /// </summary>
        private void ObtenerCuentaTesoreria()
        {
            new AjaxRequest
            {
                Uri = "Tesoreria/ObtenerCuentaTesoreriaNivel",
                Params = new Dictionary<string, object>
				{
                    { "id", controlNivel.ObtenerIdSeleccionado(true)}
				},
                AjaxResponse = ((s, a) =>
                {
                    if (a.Error == null)
                    {
                        CuentaTesoreriaNivel _nct = (CuentaTesoreriaNivel)JsonManager.ConvertJsonToObject(typeof(CuentaTesoreriaNivel), a.Result);
                        lblNombreCuenta.Text = _nct.Nombre;
                        ((IndicacionConciliacion)ctrlAP.Entidad).Ct = _nct;
                    }
                })
            }.Request();
        }

        /// <summary>
        /// Collects the open screens whose titles exactly match one of five conciliation screen
        /// titles. If any are open, the user is asked. Si closes each one and then continues, while
        /// any other answer never calls the callback. With none open, the callback runs at once.
        /// </summary>
        private void CerrarPantallasConciliacion(EventHandler callback)
        {
            List<string> pa = Principal.PantallasAbiertas();
            List<string> _pcon = new List<string>();
            foreach (string pr in pa)
            {
                if (
                        pr.Equals("Estados de Cuenta Para Conciliar") ||
                        pr.Equals("Verificador de Estados de Cuenta") ||
                        pr.Equals("Conciliación automática") ||
                        pr.Equals("Conciliación Manual") ||
                        pr.Equals("Resumen de conciliación")
                   )
                {
                    _pcon.Add(pr);
                }
            }

            if (_pcon.Count > 0)
            {
                CajaAlerta.Mostrar("Debe cerrar todas las ventanas del Módulo de Conciliaciones para poder continuar. ¿Desea cerrar todas las ventanas?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, (cs, ca) =>
                {
                    if ((enumTipoBotonAlerta)cs == enumTipoBotonAlerta.Si)
                    {
                        foreach (string pr in _pcon)
                        {
                            Principal.CerrarPantalla(pr);
                        }
                        callback(null, new EventArgs());
                    }
                });
            }
            else
            {
                callback(null, new EventArgs());
            }
        }

        /// <summary>
        /// Binds a new empty entity to the layout and sets up ctrlAP: entity and list types, key
        /// property "Clave", the name of the control that gets focus, the busy indicator and
        /// generic search. Subscribes the search-result and before and after save handlers;
        /// ResultadoClaveSiguiente is given an empty handler.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Entidad = new IndicacionConciliacion();
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
            ctrlAP.Busy = busy_conceptos_tesoreria;
            ctrlAP.TipoEntidad = typeof(IndicacionConciliacion);
            ctrlAP.TipoEntidadLista = typeof(ListaIndicacionConciliacion);
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.ControlFoco = "controlNivel";
            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) => ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Tesoreria-Conceptos_CargosAbonos_Tesoreria");
            ctrlAP.ResultadoClaveSiguiente += (s, a) => { };

            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            ctrlAP.DespuesGrabarEntidad += new EventHandler(ctrlAP_DespuesGrabarEntidad);
        }

        
        /// <summary>
        /// Every caller in this class passes the selected combo ids, so the level control's ids,
        /// taken from the combos, match the filter built from the parameters. The callback runs
        /// with a null sender after ReiniciarEstructura completes.
        /// </summary>
        public void RecargarNivel(int idEmpresa, int idSucursal,
            EventHandler _callback = null)
        {
            controlNivel.IdEmpresa = cboEmpresas.SelectedId;
            controlNivel.IdSucursal = cboSucursales.SelectedId;
            controlNivel.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", idEmpresa, idSucursal);

            controlNivel.ReiniciarEstructura((ss, aa) =>
            {
                if (_callback != null)
                    _callback(null, new EventArgs());
            });
        }
    }
}
