/*
 * A Silverlight page for requesting SAT XML downloads over a date range, for the selected company
 * or for every company in cboEmpresas. On each load it reloads the company list and restores the
 * earlier selection, but wires its handlers only on the first load. When no company is selected,
 * requests walk the list one AJAX call at a time, and each response starts the next one.
 * Verification posts the pending requests, groups the results by requesting RFC into a summary
 * grid, and CerrarGrid hides that summary and reloads the pending list.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using System.Collections.Generic;
using System.Net;
using System.Linq;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    #region Class ctrlDescargaSatNuevo
    public partial class ctrlDescargaSatNuevo: PaginaBase
    {
        /// <summary>
        /// Resolved through AdministradorPersistencia.ObtenerPadre on every access, not cached;
        /// used to open the "Empresas" screen.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal { get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this); } }
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }

        #region Instanciates & Loads

        public ctrlDescargaSatNuevo()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(ctrlDescargaSatNuevo_Loaded);
        }
        /// <summary>
        /// Loaded can fire more than once, for example each time the control re-enters the visual
        /// tree, so this flag limits the one-time setup below to the first load.
        /// </summary>
        private bool _loaded = false;
        private void ctrlDescargaSatNuevo_Loaded(object sender, RoutedEventArgs e)
        {                    
            // The selection is captured before the reload replaces ItemsSource so the callback can
            // restore it; an id of 0 or less means there was nothing selected to restore.
            var idS = cboEmpresas.SelectedId;
            ObtenerEmpresas(delegate(object s, EventArgs aa) {
                if (idS > 0)
                    cboEmpresas.SelectedId = idS;
                cboEmpresas.Foco(150);
            });

            // The company list refreshes on every Loaded, but defaults and subscriptions run once;
            // without this guard each handler would be attached again and fire several times per
            // click.
            if (_loaded)
                return;
            _loaded = true;

            // Both tabs default to the last seven days through today, e.g. if today is day 10 the
            // range starts on day 3.
            txtFechaInicioRecibido.Fecha = DateTime.Today.AddDays(-7);
            txtFechaFinalRecibido.Fecha = DateTime.Today;
            txtFechaInicio.Fecha = DateTime.Today.AddDays(-7);
            txtFechaFin.Fecha = DateTime.Today;

            btnSolicitaDescarga.Boton_Click += new EventHandler(btnSolicitaDescarga_Boton_Click);
            tabEmitidosRecibidos.SelectionChanged += new SelectionChangedEventHandler(tabEmitidosRecibidos_SelectionChanged);

            gridDetalle.TipoEntidadCaptura = typeof(SolicitudDescargaXML);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaSolicitudDescargaXML);

            gridResumen.TipoEntidadCaptura = typeof(ResumenDescarga);
            gridResumen.TipoEntidadCapturaLista = typeof(ListaResumenDescarga);

            // Despite its name, this handler styles the summary grid, making RFC header rows bold
            // italic.
            gridResumen.AntesDibujarCelda += new EventHandler(gridDetalle_AntesDibujarCelda);

            lblFirma.Hipervinculo_onClick += new EventHandler(lblFirma_Hipervinculo_onClick);
            btnVerificar.Boton_Click += new EventHandler(btnVerificar_Boton_Click);

            btnCerrarP.Boton_Click += delegate(object s, EventArgs a) {
                CerrarGrid();
            };

            // Both end-date fields pass focus on to the request button as their next control.
            this.txtFechaFin.ControlSiguiente = this.txtFechaFinalRecibido.ControlSiguiente = this.btnSolicitaDescarga;
        }
        void lblFirma_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Empresas");
        }
        #endregion
        #region Eventos
        void gridDetalle_AntesDibujarCelda(object sender, EventArgs e)
        {            
            // The sender is an object array; position 3 holds the cell's TextBlock and position 4
            // the row's ResumenDescarga, as the casts require.
            var celda = (TextBlock)((object[])sender)[3];
            var row = (ResumenDescarga)((object[])sender)[4];

            if (row.EsRFC)
            {
                celda.FontStyle = FontStyles.Italic;
                celda.FontWeight = FontWeights.Bold;
            }
            else
            {
                celda.FontStyle = FontStyles.Normal;
                celda.FontWeight = FontWeights.Normal;
            }
        }
        void btnVerificar_Boton_Click(object sender, EventArgs e)
        {
            // Verification runs only when the detail grid, filled by ObtenerSolicitudesPendientes,
            // has at least one pending request.
            if (gridDetalle.ObtenerTotalRegistros() > 0)
            {
                // The wait overlay shows and the old summary hides; both buttons stay disabled
                // until the response arrives, so a second verify or a close cannot start while one
                // is in flight.
                bdrEspera.Visibility = grdEspera.Visibility = Visibility.Visible;
                gridResumen.Visibility = Visibility.Collapsed;

                btnVerificar.IsEnabled = btnCerrarP.IsEnabled = false;

                var ver = new AjaxRequest();
                ver.Uri = "Fiscal/VerificarSolicitudes";
                ver.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    btnVerificar.IsEnabled = btnCerrarP.IsEnabled = true;
                    btnCerrarP.Foco(50);

                    // An empty result list goes to CerrarGrid, which hides the overlay and reloads
                    // the pending requests.
                    var resu = (ListaResultadoSolicitudDescargaXML)JsonManager.ConvertJsonToObject(typeof(ListaResultadoSolicitudDescargaXML), a.Result);
                    if (resu.Count > 0)
                    {
                        gridResumen.Visibility = Visibility.Visible;

                        ListaResumenDescarga dat2 = new ListaResumenDescarga();
                        foreach (var item in resu)
                        {
                            var x = dat2;
                            // Builds one block per distinct RfcSolicita, detected by substring
                            // search over existing row texts. Each block has an "RFC:" header,
                            // three totals summed over every result with that RFC, an optional SAT
                            // error line and a blank spacer. Example: results A(EnSAT 3), A(EnSAT
                            // 5), B(EnSAT 2) give A with 8 and B with 2; the second A adds
                            // nothing. With "#,##", 1234 shows as 1,234 and a total of 0 shows as
                            // an empty string.
                            if (x.Where(p => p.Texto.IndexOf(item.RfcSolicita) != -1).Count() == 0)
                            {
                                dat2.Add(new ResumenDescarga
                                {
                                    EsRFC = true,
                                    Texto = "RFC: " + item.RfcSolicita
                                });
                                var z = dat2;
                                z.Add(new ResumenDescarga { Texto = "Existentes en SAT:", Numero = resu.Where(P => P.RfcSolicita == item.RfcSolicita).Sum(P => P.EnSAT).ToString("#,##") });
                                var zc = dat2;
                                zc.Add(new ResumenDescarga { Texto = "Existentes en Nosotros:", Numero = resu.Where(P => P.RfcSolicita == item.RfcSolicita).Sum(P => P.EnSA).ToString("#,##") });
                                var cv = dat2;
                                cv.Add(new ResumenDescarga { Texto = "Descargados:", Numero = resu.Where(P => P.RfcSolicita == item.RfcSolicita).Sum(P => P.Descargados).ToString("#,##") });

                                // Only the result that opened the block is checked for a "Error
                                // SAT:" description; later results for the same RFC are not.
                                if (!string.IsNullOrEmpty(item.DescripcionEstado) && item.DescripcionEstado.IndexOf("Error SAT:") != -1)
                                {
                                    dat2.Add(new ResumenDescarga{Texto = item.DescripcionEstado});
                                }
                                dat2.Add(new ResumenDescarga { Texto = "" });
                            }
                        }

                        gridResumen.FuenteDatos = dat2;
                    }
                    else
                    {
                        CerrarGrid();
                    }
                };
                ver.Request();
            }
            else
            {
                CajaAlerta.Mostrar("No hay solicitudes para verificar.", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.Aceptar, null);
            }
        }
        void tabEmitidosRecibidos_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The pending list is fetched again every time the second tab (index 1) becomes
            // selected.
            if (tabEmitidosRecibidos.SelectedIndex == 1)
                ObtenerSolicitudesPendientes();
        }
        void btnSolicitaDescarga_Boton_Click(object sender, EventArgs e)
        {
            string FechaInicio = "";
            string FechaFin = "";
            // Index 0 uses the issued-date fields and any other index uses the received-date
            // fields; SolicitarDescarga sends the same index test as the "emitidos" flag. Dates go
            // out as two-digit day, two-digit month, four-digit year separated by dashes.
            if (tabControl1.SelectedIndex == 0)
            {
                if (string.IsNullOrEmpty(txtFechaInicio.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar la fecha de inicio.", enumTipoAlerta.Preguntar, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a)
                    {
                        txtFechaInicio.Foco(150);
                    });
                    return;
                }
                FechaInicio = txtFechaInicio.Fecha.Value.ToString("dd-MM-yyyy");
                if (string.IsNullOrEmpty(txtFechaFin.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar la fecha fin.", enumTipoAlerta.Preguntar, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a)
                    {
                        txtFechaFin.Foco(150);
                    });
                    return;
                }
                FechaFin = txtFechaFin.Fecha.Value.ToString("dd-MM-yyyy");
            }
            else
            {
                if (string.IsNullOrEmpty(txtFechaInicioRecibido.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar la fecha de inicio.", enumTipoAlerta.Preguntar, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a)
                    {
                        txtFechaInicioRecibido.Foco(150);
                    });
                    return;
                }
                FechaInicio = txtFechaInicioRecibido.Fecha.Value.ToString("dd-MM-yyyy");
                if (string.IsNullOrEmpty(txtFechaFinalRecibido.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar la fecha fin.", enumTipoAlerta.Preguntar, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a)
                    {
                        txtFechaFinalRecibido.Foco(150);
                    });
                    return;
                }
                FechaFin = txtFechaFinalRecibido.Fecha.Value.ToString("dd-MM-yyyy");
            }

            // With no companies loaded, nothing is requested; the user is offered the "Empresas"
            // screen instead.
            if (cboEmpresas.NumeroRegistros == 0)
            {
                CajaAlerta.Mostrar("No se encontró ninguna empresa que tenga capturada la e.Firma (antes FIEL). \n ¿desea dar de alta la e.Firma en este momento?", enumTipoAlerta.Preguntar, enumTipoSecuenciaBotones.SiNo, delegate(object ss, EventArgs aa)
                {
                    if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                    {
                        PaginaPrincipal.AbrirPantalla("Empresas");
                    }
                });
                return;
            }

            // Cleared by SolicitarDescarga, either after the single company's response or after
            // the walk passes the last company.
            busy.IsBusy = true;

            // A selected company gets one request; otherwise idEmpresa 0 starts the walk at
            // position 0 of the combo's list.
            if (cboEmpresas.SelectedId > 0)
            {
                SolicitarDescarga(FechaInicio, FechaFin, cboEmpresas.SelectedId, 0);
            }
            else
            {
                SolicitarDescarga(FechaInicio, FechaFin, 0, 0);
            }
        }
        /// <summary>
        /// A nonzero idEmpresa requests that company only. A zero idEmpresa takes the company at
        /// posicion, and the response handler calls again with posicion + 1, so requests stay
        /// strictly sequential. Example: with three companies, positions 0, 1 and 2 are requested
        /// and the call with 3 ends the walk with one success alert, shown even if some companies
        /// failed.
        /// </summary>
        void SolicitarDescarga(string fechaInicio, string fechaFin, Int32 idEmpresa, int posicion)
        {
            Int32 rt = idEmpresa;
            if (rt == 0)
            {
                var lista = (ListaConsultaGenerica)cboEmpresas.ItemsSource;
                if (posicion < lista.Count)
                    rt = lista[posicion].Id;
                else
                {
                    busy.IsBusy = false;
                    CajaAlerta.Mostrar("Se generaron las solicitudes de descarga con éxito.", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa){});
                    return;
                }
            }

            var ajax = new AjaxRequest();
            ajax.Uri = "Fiscal/SolicitarDescargaSAT";
            ajax.Params = new Dictionary<string, object>();
            ajax.Params.Add("fechaInicio", fechaInicio);
            ajax.Params.Add("fechaFin", fechaFin);
            ajax.Params.Add("idEmpresa", rt);
            ajax.Params.Add("emitidos", (tabControl1.SelectedIndex == 0));
            ajax.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
            {
                // In walk mode busy stays on across the whole chain and is cleared only when
                // posicion runs past the list.
                if (cboEmpresas.SelectedId > 0)
                    busy.IsBusy = false;

                var resu = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                if (resu.success)
                {
                    if (cboEmpresas.SelectedId > 0)
                    {
                        CajaAlerta.Mostrar("Se generó la solicitud de descarga con éxito.", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa){});
                    }
                    else
                    {
                        SolicitarDescarga(fechaInicio, fechaFin, 0, posicion + 1);
                    }
                }
                else
                {
                    // The error names the company: the selected item in single mode, or the list
                    // entry at posicion during the walk.
                    string nombre = "";
                    if (cboEmpresas.SelectedId > 0)
                        nombre = ((ConsultaGenerica)cboEmpresas.SelectedItem).Nombre;
                    else
                        nombre = ((ListaConsultaGenerica)cboEmpresas.ItemsSource)[posicion].Nombre;

                    string estatus = "[" + nombre + "]\n\n" + resu.message;
                    // During the walk, the next company is requested only after the user dismisses
                    // this error alert.
                    CajaAlerta.Mostrar(estatus, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa) {
                        if (cboEmpresas.SelectedId == 0)
                            SolicitarDescarga(fechaInicio, fechaFin, 0, posicion + 1);
                    });
                }
            };
            ajax.Request();
        }
        #endregion
        #region Metodos
        /// <summary>
        /// Fills the detail grid with the server's pending requests; btnVerificar counts these
        /// rows, and CerrarGrid calls this again to refresh them.
        /// </summary>
        void ObtenerSolicitudesPendientes()
        {
            busy.IsBusy = true;
            var ajax = new AjaxRequest();
            ajax.Uri = "Fiscal/ObtenerSolicitudes";
            ajax.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
            {
                busy.IsBusy = false;

                var resu = (ListaSolicitudDescargaXML)JsonManager.ConvertJsonToObject(typeof(ListaSolicitudDescargaXML), a.Result);
                
                gridDetalle.FuenteDatos = resu;
            };
            ajax.Request();
        }
        /// <summary>
        /// Returns the page to its idle state after verification: empty summary, hidden overlay,
        /// buttons re-enabled, and a fresh pending list to reflect new request states.
        /// </summary>
        void CerrarGrid()
        {
            gridResumen.Visibility = Visibility.Collapsed;
            gridResumen.FuenteDatos = new ListaResumenDescarga();

            bdrEspera.Visibility = grdEspera.Visibility = Visibility.Collapsed;

            btnVerificar.IsEnabled = btnCerrarP.IsEnabled = true;

            ObtenerSolicitudesPendientes();
        }
        /// <summary>
        /// Replaces the combo's items on every call. The callback, or a default focus when there is
        /// none, runs only for a non-empty list; an empty list shows the same e.Firma prompt that
        /// the request button uses.
        /// </summary>
        void ObtenerEmpresas(EventHandler cb = null)
        {
            busy.IsBusy = true;

            var ajax = new AjaxRequest();
            ajax.Uri = "Configuracion/ObtenerListaEmpresas";
            ajax.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
            {
                busy.IsBusy = false;

                var listGrid = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);

                cboEmpresas.ItemsSource = listGrid;

                if (listGrid.Count > 0)
                {
                    if (cb != null)
                        cb(null, new EventArgs());
                    else
                        cboEmpresas.Foco(150);
                }
                else
                {
                    CajaAlerta.Mostrar("No se encontró ninguna empresa que tenga capturada la e.Firma (antes FIEL). \n ¿desea dar de alta la e.Firma en este momento?", enumTipoAlerta.Preguntar, enumTipoSecuenciaBotones.SiNo, delegate(object ss, EventArgs aa)
                    {
                        if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                        {
                            PaginaPrincipal.AbrirPantalla("Empresas");
                        }
                    });
                }
            };
            ajax.Request();
        }
        #endregion
    }
    #endregion
}
