/*
 * Lets the user choose a company, branch and date range, load the authorized sales returned by
 * "Ventas/ObtenerNotasCreditoAutorizadas" into a grid, check rows and generate one credit note per
 * checked sale. The Loaded handler wires every event once, and the parent's
 * RequestManager.FormComplete then fills in the default company, branch and dates. Generation runs
 * as a chain: GenerarNotaCredito sends one request, and that request's response calls
 * GenerarNotaCredito again with the next index. Each server message is collected in listaPDF, and
 * at the end ObtenerRutas turns those messages into the file list for the download popup.
 * Totalizar recomputes the total of checked rows whenever the selection changes.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Core;
using System.Collections;
using SuperADMINISTRADOR.UI.Catalagos;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class GenerarNotaCreditoAutomatica : PaginaBase
    {
        /// <summary>
        /// Set on the first Loaded so handlers are attached only once; Loaded can fire again when
        /// the page re-enters the visual tree, and each extra attachment would run a handler once
        /// more per click.
        /// </summary>
        bool _cargo;
        /// <summary>
        /// Blocks a second historic-report request while one is pending; it is cleared only in that
        /// request's response callback.
        /// </summary>
        bool _imprimiendo;
        /// <summary>
        /// HTML captured from the comment editor and sent with every credit-note request in a run;
        /// it stays empty until the user edits it.
        /// </summary>
        string _comentarioGlobal = string.Empty;
        /// <summary>
        /// Holds one ServerResult.message per generated note, in order. It is emptied when a run
        /// starts (index 0) and read by ObtenerRutas when the run ends.
        /// </summary>
        IList<string> listaPDF = new List<string>();

        public GenerarNotaCreditoAutomatica()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(GenerarNotaCreditoAutomatica_Loaded);
        }

        /// <summary>
        /// Both properties are resolved again on every access; with the as-cast, a found ancestor
        /// of another type yields null.
        /// </summary>
        PaginaBase Pbase { get { return AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this) as PaginaBase; } }
        Principal Principal { get { return AdministradorPersistencia.ObtenerPadre(typeof(Principal), this) as Principal; } }

        #region GenerarNotaCreditoAutomatica_Loaded
        private void GenerarNotaCreditoAutomatica_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                _cargo = true;

                // The busy indicator stays on until RequestManager_FormComplete clears it.
                busy_generacion_notas.IsBusy = true;

                Pbase.AyudaPagina = "Ayuda02-11-2Ventas-GeneracionNC.htm";
                Pbase.MostrarBotonImprimir = false;

                // Eventos

                Pbase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
                btnAceptar.Boton_Click += (s, a) => ObtenerFacturasParaNotasDeCredito();
                btnGenerar.Boton_Click += new EventHandler(btnGenerar_Boton_Click);

                Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, false);                
                // The configuration button is shown only when the user's VerConfiguracion
                // permission is true.
                Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configuracion, Principal.PermisosUsuario.VerConfiguracion);
                Pbase.ObtenerBarraBotones().btnConfiguracion_onClick += new EventHandler(GenerarNotaCreditoAutomatica_btnConfiguracion_onClick);

                lblComentarioGlobal.Hipervinculo_onClick += new EventHandler(lblComentarioGlobal_Hipervinculo_onClick);

                gridComprobantes.CeldaCheckClic += new EventHandler(gridComprobantes_CeldaCheckClic);

                Pbase.Titulo = "Generación de Notas de Crédito Automáticas";
                Pbase.CajaTotalRegistros.Text = "";

                // chkNinguno and chkTodos act as a mutually exclusive pair: a click forces its own
                // box checked, even when the box was already checked, clears the other one,
                // applies the choice to every row and refreshes the total.
                chkNinguno.Click += (s, a) =>
                {
                    chkNinguno.IsChecked = true;
                    chkTodos.IsChecked = false;

                    SeleccionarDeseleccionar(false);
                    Totalizar();
                };
                chkTodos.Click += (s, a) =>
                {
                    chkNinguno.IsChecked = false;
                    chkTodos.IsChecked = true;

                    SeleccionarDeseleccionar(true);
                    Totalizar();
                };

                gridComprobantes.ImagenCeldaClic += new EventHandler(gridComprobantes_ImagenCeldaClic);
                gridComprobantes.HipervinculoCeldaClic += (s, a) =>
                {
                    // The sender is an object array whose first element is a 1-based row number,
                    // so row 1 maps to lista[0].
                    int rowIndex = (int)((object[])s)[0] - 1;
                    ListaVentaNotaCredito lista = gridComprobantes.ObtenerListaDatos();
                    var details = lista[rowIndex].Detalle;
                    var popup = new PopupDetalleAutorizacionNotasCreditoAutomaticas(details, "Detalle de la Nota de Crédito por Bonificación");
                    popup.Show();
                };
            }
        }

        #endregion
        #region Interacction
        #region gridComprobantes_ImagenCeldaClic
        /// <summary>
        /// Builds a report filter for the clicked row that matches documents with the sale's serie
        /// and folio, and also documents that affect that serie and folio.
        /// </summary>
        private void gridComprobantes_ImagenCeldaClic(object sender, EventArgs e)
        {
            int rowIndex = (int)((object[])sender)[0] - 1;
            int cellIndex = (int)((object[])sender)[1];

            IList<VentaNotaCredito> lista = gridComprobantes.ObtenerListaDatos();
            VentaNotaCredito VentaSeleccionada = lista[rowIndex];

            string numeroVentaAfecta = VentaSeleccionada.Folio;
            string serieVentaAfecta = VentaSeleccionada.Serie;

            // The serie is wrapped in %25, the percent-encoded form of %, and the folio goes
            // unquoted inside in(...). For example, Serie "A" and Folio "15" give "det.docuSerie
            // like '%25A%25' and (  det.docuNumero in (15) ) ...".
            string hql = "(det.docuSerie like '%25" + serieVentaAfecta + "%25' and (  det.docuNumero in (" + numeroVentaAfecta + ") )   or  det.docuAfectaSerie like '%25" + serieVentaAfecta + "%25' and (  det.docuAfectaNumero in (" + numeroVentaAfecta + ") ) )";

            VerHistorico(hql);
        }
        #endregion
        #region VerHistorico
        private void VerHistorico(string hql)
        {
            // There are seven positional values: an empty string, today's date as yyyyMMdd, the
            // filter, another empty string and three "false" strings. Their order must match what
            // the endpoint expects.
            string[] parametros = { "", DateTime.Today.ToString("yyyyMMdd"), hql, "", "false", "false", "false" };

            if (!_imprimiendo)
            {
                _imprimiendo = true;

                busy_generacion_notas.IsBusy = true;

                new AjaxRequest
                {
                    Uri = "CuentasPorCobrar/GuardarParametrosHistoricoComprobantes"
                    , Params = new Dictionary<string, object>() { { "parametros", parametros } }
                    , AjaxResponse = (s, a) =>
                    {
                        // After the parameters are stored, the report viewer opens without any
                        // check of the response content, and the guard is released.
                        busy_generacion_notas.IsBusy = false;

                        Tools.AbrirVisualizadorReporte(true);

                        _imprimiendo = false;
                    }
                }.Request();
            }
        }
        #endregion
        #region btnGenerar_Boton_Click
        private void btnGenerar_Boton_Click(object sender, EventArgs e)
        {
            GenerarNotaCredito();
        }
        #endregion
        #region GenerarNotaCreditoAutomatica_btnConfiguracion_onClick
        private void GenerarNotaCreditoAutomatica_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            // Passes the current company and branch ids, which are 0 when nothing is selected.
            new PopupConfiguracionGeneracionNotaCreditoAutomatica(cboEmpresas.SelectedId, cboSucursales.SelectedId).Show();
        }
        #endregion
        #region lblComentarioGlobal_Hipervinculo_onClick
        private void lblComentarioGlobal_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The editor opens with the current text, and its callback copies the control's Html
            // back into _comentarioGlobal.
            ctrlComentarioGlobal.Mostrar(_comentarioGlobal, false, (s, a) =>
            {
                _comentarioGlobal = ((ctrlComentarioGlobal)s).Html;
            }, "Captura de Comentario Global");
        }
        #endregion
        #region gridComprobantes_CeldaCheckClic
        private void gridComprobantes_CeldaCheckClic(object sender, EventArgs e)
        {
            Totalizar();
        }
        #endregion
        #endregion
        #region Metodos
        #region Totalizar
        /// <summary>
        /// Adds up Total over the checked rows and shows it with thousands separators and two
        /// decimals; for example, 1234.5 and 100 give "1,334.50". With no row checked it shows
        /// "0.00", and with no list bound the label is left unchanged.
        /// </summary>
        private void Totalizar()
        {
            IList<VentaNotaCredito> lista = gridComprobantes.ObtenerListaDatos();

            if (lista != null)
            {
                lista = lista.Where(P => P.Seleccionado).Cast<VentaNotaCredito>().ToList();

                lblTotal.Text = lista.Sum(P => P.Total).ToString("#,##0.00");
            }
        }
        #endregion
        #region RequestManager_FormComplete
        /// <summary>
        /// Clears the busy flag set in Loaded, preselects the company from the connection data and
        /// sets both dates to today.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_generacion_notas.IsBusy = false;

            cboEmpresas.SelectedId = Principal._datosConexion.idEmpresa;            
            cfFechaDesde.Fecha = cfFechaHasta.Fecha = DateTime.Today;

            // With a single company, branches are loaded for it right away and the connection's
            // branch is selected once the reload finishes. Otherwise focus goes to the company
            // box, and picking a company reloads branches through
            // cboEmpresas_ElementoSeleccionado.
            if (cboEmpresas.ItemsSource.Count == 1)
            {
                cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (s, a) =>
                {
                    cboSucursales.SelectedId = Principal._datosConexion.idSucursal;
                    cfFechaDesde.Foco(1);
                }, null, "0");
            }
            else
            {
                cboEmpresas.Foco(1);
            }
        }
        #endregion
        #region cboEmpresas_ElementoSeleccionado
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Branches are filtered by the selected company id; after the reload, focus moves to
            // the branch box.
            cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (s, a) =>
            {
                cboSucursales.Foco(200);
            }, null, "0");
        }
        #endregion
        #region SeleccionarDeseleccionar
        /// <summary>
        /// Sets the flag on every row and then reassigns the same list to FuenteDatos so the grid
        /// shows the new check states. A null list is assigned back as null.
        /// </summary>
        private void SeleccionarDeseleccionar(bool seleccionar)
        {
            ListaVentaNotaCredito lista = gridComprobantes.ObtenerListaDatos();

            if (lista != null)
            {
                foreach (VentaNotaCredito P in lista)
                {
                    P.Seleccionado = seleccionar;
                }
            }

            gridComprobantes.FuenteDatos = lista;
        }
        #endregion
        #region ObtenerFacturasParaNotasDeCredito
        /// <summary>
        /// Checks company, branch, start date and end date in that order; the first missing value
        /// shows an alert and focuses its field. Only when all four are present is the request
        /// sent, and the order of the two dates is not checked.
        /// </summary>
        private void ObtenerFacturasParaNotasDeCredito()
        {
            if (cboEmpresas.SelectedId == 0)
            {
                CajaAlerta.Mostrar(
                  "Debe de indicar una Empresa.",
                   enumTipoAlerta.Informe,
                   enumTipoSecuenciaBotones._Aceptar,
                   (s, a) =>
                   {
                       cboEmpresas.Foco(1);
                   });
            }
            else if (cboSucursales.SelectedId == 0)
            {
                CajaAlerta.Mostrar(
                  "Debe de indicar una Sucursal.",
                   enumTipoAlerta.Informe,
                   enumTipoSecuenciaBotones._Aceptar,
                   (s, a) =>
                   {
                       cboSucursales.Foco(1);
                   });
            }
            else if (string.IsNullOrEmpty(cfFechaDesde.Text))
            {
                CajaAlerta.Mostrar(
                  "Debe de indicar la Fecha Inicio.",
                   enumTipoAlerta.Informe,
                   enumTipoSecuenciaBotones._Aceptar,
                   (s, a) =>
                   {
                       cfFechaDesde.Foco(1);
                   });
            }
            else if (string.IsNullOrEmpty(cfFechaHasta.Text))
            {
                CajaAlerta.Mostrar(
                  "Debe de indicar la Fecha Fin.",
                   enumTipoAlerta.Informe,
                   enumTipoSecuenciaBotones._Aceptar,
                   (s, a) =>
                   {
                       cfFechaHasta.Foco(1);
                   });
            }
            else
            {
                busy_generacion_notas.IsBusy = true;

                new AjaxRequest
                {
                    Uri = "Ventas/ObtenerNotasCreditoAutorizadas"
                    , Params = new Dictionary<string, object>()
                    {
                        { "idEmpresa", cboEmpresas.SelectedId },
                        { "idSucursal", cboSucursales.SelectedId },
                        { "fechaInicio", cfFechaDesde.Text },
                        { "fechaFin", cfFechaHasta.Text }
                    }
                    , AjaxResponse = (s, a) =>
                    {                                                
                        busy_generacion_notas.IsBusy = false;

                        // The total resets on every response and changes again only through
                        // Totalizar.
                        lblTotal.Text = "0.00";

                        // An empty response binds an empty list, so rows from an earlier search
                        // are cleared.
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            ListaVentaNotaCredito lista = (ListaVentaNotaCredito)JsonManager.ConvertJsonToObject(typeof(ListaVentaNotaCredito), a.Result);

                            gridComprobantes.FuenteDatos = lista;
                        }
                        else
                        {
                            gridComprobantes.FuenteDatos = new ListaVentaNotaCredito();
                        }
                    }
                }.Request();
            }
        }
        #endregion
        #region GenerarNotaCredito
        /// <summary>
        /// Runs as a chain of calls. The button click calls it with index 0, and each server
        /// response calls it with index + 1. The checked list is rebuilt from the grid on every
        /// step, and Uso CFDI and Tipo Relación are validated again each time. With three checked
        /// rows, indexes 0, 1 and 2 each send a request, and index 3 finishes the run. btnGenerar
        /// stays disabled for the whole chain and is re-enabled on every exit path.
        /// </summary>
        private void GenerarNotaCredito(int index = 0)
        {
            btnGenerar.IsEnabled = false;

            if (cboUsoCfdi.SelectedId == 0)
            {
                CajaAlerta.Mostrar(
                  "Debe de indicar el Uso Cfdi.",
                   enumTipoAlerta.Alerta,
                   enumTipoSecuenciaBotones._Aceptar,
                   (S, a) =>
                   {
                       cboUsoCfdi.Foco(50);
                   }
                );
                btnGenerar.IsEnabled = true;
            }
            else if (cboTipoRelacion.SelectedId == 0)
            {
                CajaAlerta.Mostrar(
                  "Debe de indicar el Tipo de Relacion SAT.",
                   enumTipoAlerta.Alerta,
                   enumTipoSecuenciaBotones._Aceptar,
                   (S, a) =>
                   {
                       cboTipoRelacion.Foco(50);
                   }
                );
                btnGenerar.IsEnabled = true;
            }
            else
            {
                busy_generacion_notas.IsBusy = true;

                IList<VentaNotaCredito> lista = gridComprobantes.ObtenerListaDatos();

                if (lista != null)
                {
                    lista = lista.Where(P => P.Seleccionado).Cast<VentaNotaCredito>().ToList();

                    if (lista != null)
                    {
                        if (lista.Count > 0)
                        {
                            if (lista.Count > index)
                            {
                                // Runs only on the first step: it shows the progress panel with
                                // the stamping image and empties listaPDF so files from an earlier
                                // run are not offered again.
                                if (index == 0)
                                {
                                    imgProceso.Source = new BitmapImage(new System.Uri("/SuperADMINISTRADOR.UI;component/Content/css/Timbre.PNG", System.UriKind.Relative));
                                    bdrProceso.Visibility = Visibility.Visible;                                    

                                    if (listaPDF != null)
                                        listaPDF.Clear();
                                }

                                //Se genera la nota de credito
                                txtTituloProceso.Text = string.Format("Generando {0} de {1} Notas de Crédito", index + 1, lista.Count);
                                // Only one sale id is sent per request, even though the parameter
                                // is named idsVentas.
                                string idsVenta = lista[index].Id.ToString();
                        
                                new AjaxRequest
                                {
                                    Uri = "Ventas/GenerarNotaCreditoAutomatica"
                                    ,Params = new Dictionary<string, object>()
                                    {
                                        { "idEmpresa", cboEmpresas.SelectedId },
                                        { "idSucursal", cboSucursales.SelectedId },
                                        { "idsVentas", idsVenta },
                                        { "comentarioGlobal", _comentarioGlobal },
                                        { "idUsoCfdi", cboUsoCfdi.SelectedId },
                                        { "idTipoRelacionSat", cboTipoRelacion.SelectedId }
                                    }
                                    ,AjaxResponse = (s, a) =>
                                    {
                                        // The server's message is appended to listaPDF before the
                                        // next step is requested, so the entries line up with the
                                        // order of the checked rows.
                                        ServerResult serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                                        listaPDF.Add(serverResult.message);                                        

                                        GenerarNotaCredito(index + 1);
                                    }
                                }.Request();
                            }
                            else
                            {
                                // Reached when index equals the count, meaning every checked sale
                                // has been sent; the panel switches to the finished image.
                                busy_generacion_notas.IsBusy = false;
                                imgProceso.Source = new BitmapImage(new System.Uri("/SuperADMINISTRADOR.UI;component/Content/css/FinAsistente.PNG", System.UriKind.Relative));
                                txtTituloProceso.Text = "Proceso Terminado";

                                // Del proceso terminado entra en accion el timer de quitar la barra de proceso
                                int dtEspera = 1000;
                                // After 1000 ms the panel hides, the button is re-enabled, the
                                // grid is cleared and the download popup opens with the entries
                                // parsed from listaPDF.
                                Tools.TimerUnaSolaVez(dtEspera, (ss, aa) =>
                                {
                                    bdrProceso.Visibility = Visibility.Collapsed;
                                    btnGenerar.IsEnabled = true;
                                    gridComprobantes.FuenteDatos = new ListaVentaNotaCredito();
                                    new PopupDescargarNotasCredito(ObtenerRutas()).Show();
                                });
                            }
                        }
                        else
                        {
                            // No row is checked, so the busy state and the button are restored and
                            // the user is asked to select at least one invoice.
                            busy_generacion_notas.IsBusy = false;
                            btnGenerar.IsEnabled = true;
                            //por lo menos debe de selecconar una factura
                            CajaAlerta.Mostrar(
                                "Por lo menos debe de seleccionar una Factura para generar la Nota de Crédito.",
                                 enumTipoAlerta.Informe,
                                 enumTipoSecuenciaBotones._Aceptar,
                                 (s, a) =>
                                 {
                                     gridComprobantes.Foco(1);
                                 });
                        }
                    }
                    else
                    {
                        busy_generacion_notas.IsBusy = false;
                        btnGenerar.IsEnabled = true;
                        //por lo menos debe de selecconar una factura
                        CajaAlerta.Mostrar(
                            "Por lo menos debe de seleccionar una Factura para generar la Nota de Crédito.",
                             enumTipoAlerta.Informe,
                             enumTipoSecuenciaBotones._Aceptar,
                             (s, a) =>
                             {
                                 gridComprobantes.Foco(1);
                             });
                    }
                }
                else
                {
                    busy_generacion_notas.IsBusy = false;
                    btnGenerar.IsEnabled = true;
                    //por lo menos debe de selecconar una factura
                    CajaAlerta.Mostrar(
                        "Por lo menos debe de seleccionar una Factura para generar la Nota de Crédito.",
                         enumTipoAlerta.Informe,
                         enumTipoSecuenciaBotones._Aceptar,
                         (s, a) =>
                         {
                             gridComprobantes.Foco(1);
                         });
                }
            }
        }
        #endregion
        #region ObtenerRutas
        /// <summary>
        /// Splits each message on '|'. Part [2] is parsed as a long for Id, and parts [0] and [1]
        /// are joined for the file name; for example, "nota|.pdf|42" gives Id 42 and "nota.pdf". A
        /// message with fewer than three parts throws IndexOutOfRangeException, and a non-numeric
        /// third part throws FormatException.
        /// </summary>
        private ListaArchivoPDF ObtenerRutas()
        {
            ListaArchivoPDF listaArchivos = new ListaArchivoPDF();

            foreach (string item in listaPDF)
            {
                listaArchivos.Add(new ArchivoPDF
                {
                    Id = long.Parse(item.Split('|')[2]),
                    NombreArchivo = item.Split('|')[0] + item.Split('|')[1]
                });
            }

            return listaArchivos;
        }
        #endregion
        #endregion
    }
}
