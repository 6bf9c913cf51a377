/*
 * Fills a bank reconciliation summary page and sends its figures to the server for printing. When
 * the host page's request manager reports the form complete, the reconciliation indications are
 * fetched. They are used in turn to pick the company, reload and pick the branch, rebuild the
 * level tree filtered by both, and select the treasury account if one is set. Each step runs
 * inside the callback of the one before it. Picking a branch or leaving the last tree level
 * queries the selected account's name. Imprimir packs dates, ids and amounts into JSON, encodes it
 * in Base64, posts it and opens the report viewer.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Base.Security;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

 
namespace SuperADMINISTRADOR.UI.Tesoreria.ConciliacionesBancarias
{
    public partial class ResumenConciliaciones : PaginaBase
    {
        #region Variables
        /// <summary>
        /// The Loaded handler sets this true, and it is reset to false by the constructor and at
        /// the end of the indications response in ObtenerIndicacionesConciliacion.
        /// </summary>
        bool cargandoForma;
        int idCuentaTeso;
        /// <summary>
        /// Filled from the server; later steps and Imprimir read its dates, series, company, branch
        /// and optional account from here.
        /// </summary>
        IndicacionConciliacion indicacionesConsolidacion;
        /// <summary>
        /// The last account returned by ObtenerCuentaTesoreria; Imprimir reads its LineaImpresion
        /// and Nombre for the report.
        /// </summary>
        CuentaTesoreriaNivel _cuentaServer;
        #endregion Variables
        public ResumenConciliaciones()
        {
            InitializeComponent();
            // Automatic loading is off, so the tree is only filled through RecargarNivel once
            // company and branch are known.
            controlNivel.AutoCargar = false;
            cargandoForma = false;
            // The page starts busy; the innermost callback of RequestManager_FormComplete clears
            // this after the level tree is rebuilt.
            busy_resumen_conciliacion.IsBusy = true;
            this.Loaded += new RoutedEventHandler(ConceptosTesoreria_Loaded);
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado); //en este evento esperará paraq ue se recargue la lista de sucursales
            cboSucursales.ElementoSeleccionado += new EventHandler(cboSucursales_ElementoSeleccionado);
            controlNivel.PerdioFocoUltimoNivel += new EventHandler(controlNivel_PerdioFocoUltimoNivel);
        }
        void ConceptosTesoreria_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once for the same control, and the flag stops the event
            // subscriptions from being added again.
            if (!cargandoForma)
            {
                // If no PaginaBase parent is found the setup is skipped, but the flag below is
                // still set.
                if (this.PaginaBase != null)
                {
                    this.PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    PaginaBase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
                    PaginaBase.btnImprimir_onClick += new EventHandler((s, a) => Imprimir());
                    PaginaBase.AyudaPagina = "Ayuda07-16-6Tesoreria-ResumenConciliacion.htm";
                    // Every toolbar button is hidden first, so printing is the only action left on
                    // the bar.
                    PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
                    PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += new EventHandler((s, a) => Imprimir());
                }
                this.cargandoForma = true;

            }
        }

        /// <summary>
        /// The nested callbacks fix the order: indications, company, branch list reload, branch
        /// selection, level tree, and finally the account. Each step needs the ids that the step
        /// before it selected.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            //Busca los Indicadores
            int idEmpresa = Principal._datosConexion.idEmpresa;
            int idSucursal = Principal._datosConexion.idSucursal;
            int idUsuario = Principal._datosConexion.idUsuario;

            ServiciosConciliaciones.ObtenerIndicadoresAbrirPantalla(idEmpresa, idSucursal, idUsuario, Principal, PaginaBase, (ss, aa) =>
                {
                    indicacionesConsolidacion = (IndicacionConciliacion)ss;
                    lblSerieActiva.Text = indicacionesConsolidacion.Serie.Nombre;
                    // Both dates are read through Value, so the indications must carry them; the
                    // label shows them as day/month/four-digit year joined by "al".
                    lblRango.Text = String.Format("{0} al {1}", indicacionesConsolidacion.FechaInicio.Value.ToString("dd/MM/yyyy"), indicacionesConsolidacion.FechaFin.Value.ToString("dd/MM/yyyy")); //dd/mm/yyyy

                    //Cargando Combos
                    cboEmpresas.SelectedId = indicacionesConsolidacion.Empresa.Id;
                    cboSucursales.Recargar(String.Format("entidad.Empresa.Id ={0}", indicacionesConsolidacion.Empresa.Id), (sss, aaa) =>
                    {
                        //Marcando con seleccionada la Sucursal
                        cboSucursales.SelectedId = indicacionesConsolidacion.Sucursal.Id;

                        //Cargando el estructura de nivel. 
                        RecargarNivel(indicacionesConsolidacion.Empresa.Id, indicacionesConsolidacion.Sucursal.Id, (rs, ra) =>
                        {
                            //Cargando Registros
                            busy_resumen_conciliacion.IsBusy = false;
                            // Without an account in the indications nothing is selected in the
                            // tree and no account lookup runs.
                            if (indicacionesConsolidacion.Ct != null)
                            {
                                controlNivel.ObtenerLineaPorId(indicacionesConsolidacion.Ct.Id, false);
                                // When BloquearCT is true, disabling the tree keeps the user on
                                // the account set by the indications.
                                if (indicacionesConsolidacion.BloquearCT == true)
                                {
                                    controlNivel.IsEnabled = false;
                                }
                                ObtenerCuentaTesoreria();
                            }
                        });
                    }, null, "0");
                });
            // This runs right after the request starts, before its callback, so the page shows as
            // busy while the chain runs.
            busy_resumen_conciliacion.IsBusy = true;
        }
        #region Variables 

        /// <summary>
        /// Both properties search the parent controls again on each access; nothing is cached.
        /// </summary>
        PaginaBase PaginaBase
        {
            get { return (PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }
        Home.Principal Principal
        {
            get { return (Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); }
        }
        #endregion Variables 

        /// <summary>
        /// Leaving the last level of the tree is taken as the point where an account has been
        /// chosen.
        /// </summary>
        void controlNivel_PerdioFocoUltimoNivel(object sender, EventArgs e)
        {
            ObtenerCuentaTesoreria();
        }

        /// <summary>
        /// The tree is rebuilt for the new branch, and the account from the indications is selected
        /// again if it exists. The lookup then runs through a one-shot timer of 400 ms.
        /// </summary>
        void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            RecargarNivel(cboEmpresas.SelectedId, cboSucursales.SelectedId, (aa, ss) =>
            {
                ///Cargando Cuentas
                if (indicacionesConsolidacion != null && indicacionesConsolidacion.Ct != null)
                    controlNivel.ObtenerLineaPorId(indicacionesConsolidacion.Ct.Id, false);
                Tools.TimerUnaSolaVez(400, (aaa, sss) =>
                {
                    ObtenerCuentaTesoreria();
                });

            });
        }

        /// <summary>
        /// Imprimir reads indicacionesConsolidacion and _cuentaServer, so both must have been
        /// loaded by the chains above first. The report account id comes from the tree selection,
        /// not from the indications.
        /// </summary>
        private void Imprimir()
        {
            List<object> lstParametros = new List<object>();
            ServiciosImpresionGenerica servicioImpresion = new ServiciosImpresionGenerica();
            string nombreCuentaTeoesoreria = txtNombre.Text.ToUpper();
            // The same range text is used in the title and in Rango.
            string rango = servicioImpresion.ObtenerRangoFechas(indicacionesConsolidacion.FechaInicio, indicacionesConsolidacion.FechaFin, 0, true);
            rptResumenConciliacionUI rptAuxiliarConciliacionUI = new rptResumenConciliacionUI
            {
                Titulo = nombreCuentaTeoesoreria + " " + rango,
                FechaInicio = indicacionesConsolidacion.FechaInicio.Value,
                FechaFin = indicacionesConsolidacion.FechaFin.Value,
                Rango = rango,
                CuentaTesoreriaId = controlNivel.ObtenerIdSeleccionado(true),
                CuentaTesoreriaNombre = _cuentaServer.LineaImpresion + " " + _cuentaServer.Nombre,
                EmpresaId = cboEmpresas.SelectedId,
                SucursalId = cboSucursales.SelectedId,
                SerieId = indicacionesConsolidacion.Serie.Id
            };

            // Each amount is set only when its box parses as a decimal. Text such as "abc" leaves
            // that property unset, and conversor is simply overwritten by the next TryParse.
            decimal conversor = 0.0M;
            if (decimal.TryParse(txtSaldoActualEllos.Text, out conversor)) rptAuxiliarConciliacionUI.SaldoActualEllos = conversor;
            if (decimal.TryParse(txtCargosEllos.Text, out conversor)) rptAuxiliarConciliacionUI.CargosEllos = conversor;
            if (decimal.TryParse(txtAbonosEllos.Text, out conversor)) rptAuxiliarConciliacionUI.AbonosEllos = conversor;
            if (decimal.TryParse(txtCargosNos.Text, out conversor)) rptAuxiliarConciliacionUI.CargosNosotros = conversor;
            if (decimal.TryParse(txtAbonosNos.Text, out conversor)) rptAuxiliarConciliacionUI.AbonosNosotros = conversor;
            if (decimal.TryParse(txtSaldoActualNos.Text, out conversor)) rptAuxiliarConciliacionUI.SaldoActualNosotros = conversor;

            // The raw box texts are sent as well, so the report gets each box's content even when
            // it did not parse.
            rptAuxiliarConciliacionUI.EtiquetaSaldoActualEllos = txtSaldoActualEllos.Text;
            rptAuxiliarConciliacionUI.EtiquetaCargosEllos = txtCargosEllos.Text;
            rptAuxiliarConciliacionUI.EtiquetaAbonosEllos = txtAbonosEllos.Text;
            rptAuxiliarConciliacionUI.EtiquetaCargosNos = txtCargosNos.Text;
            rptAuxiliarConciliacionUI.EtiquetaAbonosNos = txtAbonosNos.Text;
            rptAuxiliarConciliacionUI.EtiquetaSaldoActualNos = txtSaldoActualNos.Text;

            string json = JsonManager.ConvertObjectToJSON(rptAuxiliarConciliacionUI);
            // The Base64 text of the JSON is what the server receives under the parametrosSL key.
            json = Security.Base64Encode(json);

            busy_resumen_conciliacion.IsBusy = true;
            AjaxRequest ajaxRequest = new AjaxRequest();
            ajaxRequest.Uri = "Tesoreria/GuardarParametrosResumenConciliacion";
            ajaxRequest.Params = new Dictionary<string, object>
            {
                {"parametrosSL",json}
            };
            // The parameters are saved on the server first; the viewer is opened only when that
            // request answers.
            ajaxRequest.AjaxResponse += (s, a) =>
            {
                busy_resumen_conciliacion.IsBusy = false;
                Tools.AbrirVisualizadorReporte();
            };
            ajaxRequest.Request();
        }

        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Only the branch list is reloaded here, with an empty callback; the tree is rebuilt
            // by the branch handler.
            cboSucursales.Recargar(String.Format("entidad.Empresa.Id ={0}", cboEmpresas.SelectedId), (sss, aaa) => { }, null, "0");
        }

        void ObtenerCuentaTesoreria()
        {
            AjaxRequest consultaNivel = new AjaxRequest();
            consultaNivel.Uri = "Tesoreria/ObtenerCuentaTesoreriaNivel";
            consultaNivel.Params = new Dictionary<string, object> 
                                { 
                                    {"id",controlNivel.ObtenerIdSeleccionado(true)}
                                };
            // On error nothing is assigned, so _cuentaServer and the label keep whatever the
            // previous lookup left.
            consultaNivel.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    _cuentaServer = (CuentaTesoreriaNivel)JsonManager.ConvertJsonToObject(typeof(CuentaTesoreriaNivel), a.Result);
                    lblNombreCuenta.Text = _cuentaServer.Nombre;
                }
            };
            consultaNivel.Request();
        }
        /// <summary>
        /// The tree's company and branch ids come from the combos, while the filter uses the
        /// parameters. Callers pass either the combo values or the indications ids they have just
        /// put into the combos. The callback always gets a null sender.
        /// </summary>
        public void RecargarNivel(int idEmpresa, int idSucursal, EventHandler callback)
        {
            //Recargando el control que contiene la estructura Nivel
            controlNivel.IdEmpresa = cboEmpresas.SelectedId;
            controlNivel.IdSucursal = cboSucursales.SelectedId;
            controlNivel.Filtro = String.Format("Empresa.Id={0} and Sucursal.Id={1}", idEmpresa, idSucursal);
            controlNivel.ReiniciarEstructura((ss, aa) => callback(null, new EventArgs()));
        }
        /// <summary>
        /// The response holds a ServerResult whose message is the Base64 JSON of the indications.
        /// </summary>
        private void ObtenerIndicacionesConciliacion(EventHandler callback)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Tesoreria/ObtenerIndicacionesConciliacion";
            request.Params = new Dictionary<string, object>
            {
                { "idEmpresa",cboEmpresas.SelectedId},
                { "idSucursal",cboSucursales.SelectedId}
            };
            request.AjaxResponse += (s, a) =>
            {
                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                indicacionesConsolidacion = (IndicacionConciliacion)JsonManager.ConvertJsonToObject(typeof(IndicacionConciliacion), EncryptionHelper.Base64Decode(result.message));


                //Cargando el id seleccionado con la instruccion del combo de empresas y el id con la de sucursal
                if (indicacionesConsolidacion.Id != 0)
                {
                    cboEmpresas.SelectedId = indicacionesConsolidacion.Empresa.Id;
                    cboSucursales.Recargar(string.Format("entidad.Empresa.Id = {0}", indicacionesConsolidacion.Empresa.Id), (ss, aa) =>
                    {
                        cboSucursales.SelectedId = indicacionesConsolidacion.Sucursal.Id;

                        callback(null, new EventArgs());
                    }, null, "0");
                }
                else
                {
                    //el sistema no encontro Indicadores de consolidacion
                    busy_resumen_conciliacion.IsBusy = false;
                    //IR al catalogo de indicaciones de Consolidacion de Cuentas
                    CajaAlerta.Mostrar("Primero se debe de capturar las indicaciones de la conciliación.", enumTipoAlerta.Acierto, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                    {
                        Principal.AbrirPantalla("Indicaciones de Conciliaciones");
                        PaginaBase.Salir();
                    });
                }
                // This runs in both branches, so the next Loaded event repeats the page setup.
                cargandoForma = false;
            };
            request.Request();
        }
    }
}
