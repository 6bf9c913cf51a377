/*
 * Drives a Silverlight bank-reconciliation screen that runs an automatic reconciliation for one
 * company, branch and treasury account over the period stored in the active reconciliation
 * indications. The constructor configures ctrlAP and binds the form; the first Loaded event wires
 * toolbar, combo, level-control and button events. When the host's RequestManager reports
 * FormComplete, the indications are fetched and the company combo, branch combo and account level
 * control are filled in that order, because each step depends on the one before.
 * GeneracionConciliacionAutomatica then validates the selections, asks for confirmation, posts the
 * request and shows a totals popup whose closing exits the page. The indications object is shared
 * state kept in indicacionesConsolidacion.
 */
using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Linq;
using Microsoft.Maps.MapControl;
using SuperADMINISTRADOR.UI.Home;
using System.Windows.Controls.Primitives;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Base.Security;
using System.Net;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using Lite.Library;
using SuperADMINISTRADOR.UI.Catalagos;
using VelleLio.Silverlight.Controls.EditorHTML;
using Divelements.SilverlightTools;

namespace SuperADMINISTRADOR.UI.Tesoreria.ConciliacionesBancarias
{
    public partial class ConciliacionAutomatica : PaginaBase
    {
        /// <summary>
        /// Set to true at the end of the first Loaded run, so later Loaded events (which fire again
        /// if the page is re-added to the tree) skip re-subscribing every handler.
        /// </summary>
        private bool cargandoForma = false;
        /// <summary>
        /// Active reconciliation indications (period, series, company, branch, account); stays null
        /// until FormComplete or ObtenerIndicacionesConciliacion fills it, and
        /// GeneracionConciliacionAutomatica refuses to run while it is null.
        /// </summary>
        private IndicacionConciliacion indicacionesConsolidacion;

        public ConciliacionAutomatica()
        {
            InitializeComponent();

            // The level control is not loaded on its own; it is loaded through RecargarNivel once
            // company and branch are known.
            controlNivel.AutoCargar = false;
            // Runs before Loaded so ctrlAP already has its entity, types and key property when
            // ObtenerEntidad is called in the Loaded handler.
            InicializarAP();

            this.Loaded += new RoutedEventHandler(ConciliacionAutomatica_Loaded);
        }

        private void ConciliacionAutomatica_Loaded(object sender, RoutedEventArgs e) 
        {
            // One-time setup guard; see cargandoForma.
            if (cargandoForma == false)
            {
                // The host page is found by walking up the parents; when none is found the
                // toolbar, help and level-control wiring is skipped, but the generate button and
                // ctrlAP are still wired.
                if (PaginaBase != null)
                {
                    PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;

                    PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.AyudaPagina = "Ayuda07-16-4Tesoreria-ConciliacionAutomatica.htm";
                    // All toolbar buttons are hidden; the screen is driven only by its own
                    // generate button and the print handler.
                    Pbase.ObtenerBarraBotones().OcultarTodosLosBotones();

                    #region Configuraciones para el Control de niveles

                    //Cambio de Sucursal . sobreescribimos el evento en esta instancia
                    cboSucursales.ElementoSeleccionado += (s, a) =>
                    {
                        //Cargamos la lista de la busqueda de NIVEL
                        RecargarNivel(cboEmpresas.SelectedId, cboSucursales.SelectedId, (ss, aa) =>
                        {
                            // Runs only after the level structure has been rebuilt for the new
                            // branch, so focus lands on a control that already has the new data.
                            controlNivel.Foco(100);
                        });
                    };

                    //Keydown en el controlNivel - para ver si se modifican los campos superiores
                    controlNivel.KeyDownNivel += new KeyEventHandler(controlNivel_KeyDownNivel);
                    //asignamos layout_root (necesario para el control de niveles)
                    controlNivel.LayoutRoot = LayoutRoot_Fuente;
                    // Leaving the last level of the account means a full account is chosen, so its
                    // name is looked up for the label.
                    controlNivel.PerdioFocoUltimoNivel += (s, a) =>
                    {
                        PerdioFocoCuentaTesoreria();
                    };

                    #endregion
                }


                this.btnGeneraConcAuto.MouseLeftButtonUp += (s, a) =>
                {
                    GeneracionConciliacionAutomatica();
                };

                ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
                // Loads the entity with key 0 through ctrlAP; the completion callback does
                // nothing.
                ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Clave, 0, "Clave", busy_conceptos_tesoreria, (s, a) =>
                {

                });

                cargandoForma = true;

            }
        }

        /// <summary>
        /// Resolved on every access by looking up the nearest PaginaBase parent; Pbase performs the
        /// identical lookup.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get { return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); }
        }
        /// <summary>
        /// Main shell, looked up the same way; it supplies the connection data (company, branch,
        /// user) and opens other screens.
        /// </summary>
        private Home.Principal Principal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); }
        }
        private VelleLio.Silverlight.Controls.PaginaBase Pbase
        {
            get { return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); }
        }

        #region Funciones de los Niveles

        /// <summary>
        /// Fetches the name of the account currently selected in the level control and shows it in
        /// lblNombreCuenta. If the response carries an error the label keeps its previous text.
        /// </summary>
        private void PerdioFocoCuentaTesoreria() 
        {
            Dictionary<string, object> parametros = new Dictionary<string, object>();
            parametros.Add("id", controlNivel.ObtenerIdSeleccionado());

            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Tesoreria/ObtenerCuentaTesoreriaNivel";
            peticion.Params = parametros;
            peticion.AjaxResponse = (s, a) =>
            {
                if (a.Error == null)
                {
                    CuentaTesoreriaNivel objetoResultado = (CuentaTesoreriaNivel)JsonManager.ConvertJsonToObject(typeof(CuentaTesoreriaNivel), a.Result);
                    lblNombreCuenta.Text = objetoResultado.Nombre;
                }
            };

            peticion.Request();
        }

        private void controlNivel_KeyDownNivel(object sender, KeyEventArgs e)
        {
            if(e !=null && e.Key == Key.Enter)
            {
                ComboText cbo = (ComboText)controlNivel.ObtenerControlFoco();
                if(cbo !=null)
                {
                    if (string.IsNullOrEmpty(cbo.Text) == false)
                    {

                    }
                    
                }
            }
        }

        #endregion



        /// <summary>
        /// Checks in order: indications loaded, company, branch, then account. The first failing
        /// check shows an alert and moves focus back to that field. Only when all pass is the user
        /// warned that records reconciled in the period will be unreconciled. On Aceptar the
        /// request is posted; any other button does nothing. FechaInicio and FechaFin must have
        /// values, since .Value throws otherwise.
        /// </summary>
        public void GeneracionConciliacionAutomatica() 
        {

            if (indicacionesConsolidacion != null)
            {
                if (cboEmpresas.SelectedId != 0)
                {

                    if (cboSucursales.SelectedId != 0)
                    {

                        if (controlNivel.ObtenerIdSeleccionado() != 0)
                        {

                            CajaAlerta.Mostrar("Si Existen registros conciliados en el período: " +
                                indicacionesConsolidacion.FechaInicio.Value.ToString("dd/MM/yyyy") + " al " + indicacionesConsolidacion.FechaFin.Value.ToString("dd/MM/yyyy")
                                + ", serán desconciliados y se le quitará la referencia. para inciar una conciliación automática. ¿Desea Continuar?",
                                enumTipoAlerta.Informativo,
                                enumTipoSecuenciaBotones.AceptarCancelar,
                                (aa, ss) =>
                                {
                                    if (((enumTipoBotonAlerta)aa).Equals(enumTipoBotonAlerta.Aceptar))
                                    {
                                        busy_conceptos_tesoreria.IsBusy = true;

                                        AjaxRequest peticion = new AjaxRequest();
                                        peticion.Uri = "Tesoreria/GeneracionConciliacionAutomatica";
                                        peticion.Params = new Dictionary<string, object>();
                                        peticion.Params.Add("idEmpresa", cboEmpresas.SelectedId);
                                        peticion.Params.Add("idSucursal", cboSucursales.SelectedId);
                                        // Dates go to the server as yyyyMMdd, e.g. 1 March 2024
                                        // becomes "20240301", while the alerts show them as
                                        // dd/MM/yyyy.
                                        peticion.Params.Add("fechaInicio", indicacionesConsolidacion.FechaInicio.Value.ToString("yyyyMMdd"));
                                        peticion.Params.Add("fechaFin", indicacionesConsolidacion.FechaFin.Value.ToString("yyyyMMdd"));
                                        peticion.Params.Add("idCuenta", controlNivel.ObtenerIdSeleccionado());
                                        peticion.Params.Add("idSerie", indicacionesConsolidacion.Serie.Id);
                                        // IsChecked is a nullable bool, so this sends "True" or
                                        // "False", or an empty string when it is null.
                                        peticion.Params.Add("soloContraImportes", chkConciliarContraImportes.IsChecked.ToString());

                                        peticion.AjaxResponse = (s, a) =>
                                        {
                                            // The busy indicator set before the request is cleared
                                            // here. The totals popup receives the same company,
                                            // branch, account, series and yyyyMMdd dates that were
                                            // sent, so it reports on exactly the period just
                                            // processed.
                                            busy_conceptos_tesoreria.IsBusy = false;

                                            PopupTotalesConciliacionAutomatica popup = new PopupTotalesConciliacionAutomatica(cboEmpresas.SelectedId, cboSucursales.SelectedId, controlNivel.ObtenerIdSeleccionado(), indicacionesConsolidacion.Serie.Id, indicacionesConsolidacion.FechaInicio.Value.ToString("yyyyMMdd"), indicacionesConsolidacion.FechaFin.Value.ToString("yyyyMMdd"));
                                            popup.CerroPopup += (aaa, sss) =>
                                            {

                                                // Closing the totals popup also leaves the page, so
                                                // a new run starts from a fresh screen load.
                                                PaginaBase.Salir(); //Solo cerramos y salimos de la pantalla

                                            };
                                            popup.Show();
                                        };
                                        peticion.Request();
                                    }
                                });
                        }
                        else
                        {
                            CajaAlerta.Mostrar("Debe seleccionar la Cuenta de Tesorería",
                                enumTipoAlerta.Informativo,
                                enumTipoSecuenciaBotones.Aceptar,
                                (ss, ee) =>
                                {
                                    //Devolvemos el foco a la propiedad solicitada
                                    controlNivel.Foco(1);
                                });
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Debe seleccionar la Sucursal",
                            enumTipoAlerta.Informativo,
                            enumTipoSecuenciaBotones.Aceptar,
                            (ss, ee) =>
                            {
                                //Devolvemos el foco a la propiedad solicitada
                                cboSucursales.Foco(1);
                            });
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("Debe seleccionar la Empresa",
                        enumTipoAlerta.Informativo,
                        enumTipoSecuenciaBotones.Aceptar,
                        (ss, ee) =>
                        {
                            //Devolvemos el foco a la propiedad solicitada
                            cboEmpresas.Foco(1);
                        });
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe Capturar las Indicaciones", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, (ss, ee) =>
                {

                });
            }
        }

        /// <summary>
        /// Copies the sender's ToString() text into the three reconciliation labels, so all three
        /// always show the same value.
        /// </summary>
        private void txtSerieArchivo_CajaTexto_TextChanged(object sender, EventArgs e)
        {
            this.lblConciliacionAnt.Text = (sender.ToString());
            this.lblConciliacionNost.Text = (sender.ToString());
            this.lblConciliacionEllos.Text = (sender.ToString());
        }

        /// <summary>
        /// Saving is triggered straight from ctrlAP's before-save event.
        /// </summary>
        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e) 
        {
            ctrlAP.EjecutarGrabar();
        }

        /// <summary>
        /// Stores the accepted generic-information object on the bound entity. DataContext must
        /// still be an IndicacionConciliacion and sender an InformacionGenerica, or the casts
        /// throw.
        /// </summary>
        private void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e) 
        {
            ((IndicacionConciliacion)LayoutRoot_Fuente.DataContext).InformacionGenerica = (SuperADMINISTRADOR.UI.Core.InformacionGenerica)sender;
        }

        /// <summary>
        /// Print passes a query over IndicacionConciliacion and report titles to the generic print
        /// service.
        /// </summary>
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            var servicios = new SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica();

            servicios.GrabarParametrosCatalago(
            " from IndicacionConciliacion ",
            "",
            "Indicaciones de Conciliaciones",
            "Detalle",
            "IndicacionConciliacion",
            "Indicaciones de Conciliaciones",
            "Indicaciones de Conciliaciones",
            1,
            3,
            "",
            0, 0, 0,
            null);

        }

        /// <summary>
        /// Starts from the session's company, branch and user, then fills the screen in a fixed
        /// chain. The branch list is reloaded for the indications' company before its branch is
        /// selected, so that item exists in the list. The level control is rebuilt only after that,
        /// because RecargarNivel reads IdEmpresa and IdSucursal from the combos' current
        /// selections.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            int idEmpresa = Principal._datosConexion.idEmpresa;
            int idSucursal = Principal._datosConexion.idSucursal;
            int idUsuario = Principal._datosConexion.idUsuario;

            ServiciosConciliaciones.ObtenerIndicadoresAbrirPantalla(idEmpresa, idSucursal, idUsuario, Principal, PaginaBase, (ss, aa) =>
                {
                    indicacionesConsolidacion = ((IndicacionConciliacion)ss);
                    etqSerie.Text = "Serie Activa: " + indicacionesConsolidacion.Serie.Nombre;
                    lblRangoFechas.Text = indicacionesConsolidacion.FechaInicio.Value.ToString("dd/MM/yyyy") + " al " + indicacionesConsolidacion.FechaFin.Value.ToString("dd/MM/yyyy");

                    cboEmpresas.SelectedId = indicacionesConsolidacion.Empresa.Id;

                    cboSucursales.Recargar("entidad.Empresa.Id = " + indicacionesConsolidacion.Empresa.Id, (s, a) =>
                    {
                        cboSucursales.SelectedId = indicacionesConsolidacion.Sucursal.Id;

                        RecargarNivel(indicacionesConsolidacion.Empresa.Id, indicacionesConsolidacion.Sucursal.Id, (sss, aaa) =>
                        {
                            // With no account in the indications the level control stays empty for
                            // the user to fill in. When BloquearCT is true the preset account is
                            // selected and the control is disabled so it cannot be changed.
                            if (indicacionesConsolidacion.Ct != null)
                            {
                                controlNivel.ObtenerLineaPorId(indicacionesConsolidacion.Ct.Id, false);

                                if (indicacionesConsolidacion.BloquearCT == true)
                                {
                                    controlNivel.IsEnabled = false;
                                }
                            }
                        });
                    }, null, "0");
                });

        }
        #region Metodos de los Indicadores AP

        /// <summary>
        /// Sets up ctrlAP for IndicacionConciliacion entities searched by the "Clave" property. The
        /// form's DataContext is bound to the same new entity instance ctrlAP holds.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Entidad = new IndicacionConciliacion();
            //DataContex
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
            //Busy
            ctrlAP.Busy = this.busy_conceptos_tesoreria;
            //Tipos
            ctrlAP.TipoEntidad = typeof(IndicacionConciliacion);
            // List type used by ctrlAP for search results.
            ctrlAP.TipoEntidadLista = typeof(ListaIndicacionConciliacion);
            //Propiedad Clave
            ctrlAP.PropiedadClave = "Clave";

            // The generic search opens the search definition registered under this key, with the
            // sending AdministradorPersistencia as owner.
            ctrlAP.ResultadoObtenerBusquedaGenerica += new EventHandler(delegate(object s, EventArgs a)
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica(((AdministradorPersistencia)s),
                    "Tesoreria-Conceptos_CargosAbonos_Tesoreria", "");
            });

            // Requests for the next key value are handled with no action.
            ctrlAP.ResultadoClaveSiguiente += new EventHandler(delegate(object s, EventArgs a)
            {

            });

            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);

        }

        /// <summary>
        /// Asks the server for the indications of the selected company and branch. The reply's
        /// message is Base64-encoded JSON that decodes to an IndicacionConciliacion.
        /// </summary>
        private void ObtenerIndicacionesConciliacion(EventHandler callback)
        {

            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Tesoreria/ObtenerIndicacionesConciliacion";
            peticion.Params = new Dictionary<string, object>();
            peticion.Params.Add("idEmpresa", cboEmpresas.SelectedId);
            peticion.Params.Add("idSucursal", cboSucursales.SelectedId);
            peticion.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
            {

                // a.Error is not checked here; a.Result is parsed directly.
                ServerResult resultados = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                indicacionesConsolidacion = (IndicacionConciliacion)JsonManager.ConvertJsonToObject(typeof(IndicacionConciliacion), EncryptionHelper.Base64Decode(resultados.message));

                // Id 0 means no indications have been captured for this company and branch.
                if (indicacionesConsolidacion.Id != 0)
                {
                    etqConcAnt.Text = indicacionesConsolidacion.SerieArchivo;
                    etqConcEllos.Text = indicacionesConsolidacion.SerieArchivo;
                    etqConcNos.Text = indicacionesConsolidacion.SerieArchivo;
                    this.etqSerie.Text = "Serie Activa: " + indicacionesConsolidacion.Serie.Nombre;
                    etqNumPosCheque.Text = indicacionesConsolidacion.DigitoDocumento.ToString();
                    lblRangoFechas.Text = indicacionesConsolidacion.FechaInicio.Value.ToString("dd/MM/yyyy") + " al " + indicacionesConsolidacion.FechaFin.Value.ToString("dd/MM/yyyy");

                    cboEmpresas.SelectedId = indicacionesConsolidacion.Empresa.Id;

                    // Same order as in FormComplete: reload the branches for the company, select
                    // the branch, and only then call the callback that loads the treasury account.
                    cboSucursales.Recargar("entidad.Empresa.Id = " + indicacionesConsolidacion.Empresa.Id, (ss, aa) =>
                    {
                        cboSucursales.SelectedId = indicacionesConsolidacion.Sucursal.Id;
                        //Obtenemos la cuenta tesoreria
                        callback.Invoke(null, new EventArgs());

                    });

                }
                else 
                {
                    // Without indications the screen cannot work, so after the alert it opens the
                    // indications screen and closes itself.
                    CajaAlerta.Mostrar("Primero se debe de capturar las indicaciones de la conciliación.", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                    {
                        Principal.AbrirPantalla("Indicaciones de Conciliaciones");
                        PaginaBase.Salir();
                    });
                }

            };
            peticion.Request();
        }

        /// <summary>
        /// Updates the record count and rebinds the form, because after a search ctrlAP.Entidad may
        /// be a different instance from the one the bindings point to.
        /// </summary>
        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            ctrlAP.TotalRegistros();

            //DataContex
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
        }

        #endregion

        /// <summary>
        /// Rebuilds the account level structure for a company and branch, then calls the callback,
        /// which must not be null. IdEmpresa and IdSucursal are taken from the combos, not from the
        /// arguments, so the combos must already hold the same selection.
        /// </summary>
        public void RecargarNivel(int idEmpresa, int idSucursal, EventHandler callback) 
        {
            controlNivel.IdEmpresa = cboEmpresas.SelectedId;
            controlNivel.IdSucursal = cboSucursales.SelectedId;
            // For example, idEmpresa 3 and idSucursal 7 give the filter "Empresa.Id=3 and
            // Sucursal.Id=7".
            controlNivel.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", idEmpresa, idSucursal);
            controlNivel.ReiniciarEstructura((ss, aa) =>
            {
                // The callback is invoked with a null sender, so callers must not rely on it.
                callback.Invoke(null, new EventArgs());
            });
        }
    }
}
