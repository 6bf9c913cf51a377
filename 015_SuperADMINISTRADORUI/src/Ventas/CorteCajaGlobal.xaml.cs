/*
 * Runs the global cash-cut screen for a chosen company and date, where the current cut (a
 * CorteGlobal) is the DataContext of LayoutRoot_Fuente and every handler reads and edits it
 * through CorteActual. Loading sets up the toolbar and grid hooks, and FormComplete fills in the
 * default company and today's date. Searching asks the server for a saved cut. If there is none
 * (Id 0), the detail is built by chaining three requests: sales detail, then previous balance,
 * then grouped deposits. The grid shows the detail plus a synthetic "TOTALES" row, which is
 * removed again before saving. Hyperlinked boxes open popups that replace sub-lists and recompute
 * totals, and boolean flags stop each popup, save, print or unlock from starting twice.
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
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class CorteCajaGlobal : PaginaBase
    {
        /// <summary>
        /// Set when a save starts and cleared only when the server answers, so a second save
        /// request made while one is pending is ignored.
        /// </summary>
        private bool _guardando;
        /// <summary>
        /// Passed as the third argument to the previous-balance popup; reset to false whenever
        /// ObtenerSaldoAnteriorCorteGlobal receives its response.
        /// </summary>
        private bool _bloquearSaldoAnterior = false;
        /// <summary>
        /// Makes the Loaded handler run its body once, so event handlers are not subscribed again
        /// if Loaded fires more than once.
        /// </summary>
        private bool _cargo;
        /// <summary>
        /// Shared by the five hyperlink popups, so only one detail popup can be open at a time;
        /// each popup clears it when it closes.
        /// </summary>
        private bool _abriendoP;
        /// <summary>
        /// Blocks a second print request until the first answers, or until the unsaved-cut alert is
        /// accepted.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Blocks opening a second history window; cleared when the window closes or when there is
        /// no history to show.
        /// </summary>
        private bool _abriendo;

        /// <summary>
        /// Resolved through AdministradorPersistencia.ObtenerPadre on every access; the toolbar,
        /// title, help page and new/print buttons are all reached through it.
        /// </summary>
        private PaginaBase Pbase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// Resolved on every access; supplies the connection's user id and company id, plus the
        /// permission flags checked for unlocking.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get
            {
                return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this);
            }
        }

        /// <summary>
        /// Only a cast of the DataContext, so replacing the DataContext (in LimpiarCorte or
        /// BuscarCorteCajaGlobal) changes which object every later edit, total and save works on.
        /// </summary>
        public CorteGlobal CorteActual
        {
            get
            {
                return (CorteGlobal)LayoutRoot_Fuente.DataContext;
            }
        }

        public CorteCajaGlobal()
        {
            InitializeComponent();

            // The busy indicator stays on from construction until RequestManager_FormComplete
            // clears it.
            busy_corte_supervisor.IsBusy = true;

            btnBuscar.Boton_Click += (s, a) =>
            {
                BuscarCorteCajaGlobal();
            };

            // Tells the grid which row type and which list type it holds, matching the
            // ListaCorteGlobalDetalle lists assigned to FuenteDatos below.
            gridVentasContado.TipoEntidadCaptura = typeof(CorteGlobalDetalle);
            gridVentasContado.TipoEntidadCapturaLista = typeof(ListaCorteGlobalDetalle);
            txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
            txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);

            sepGrid.MouseLeftButtonUp += new MouseButtonEventHandler(sepGrid_MouseLeftButtonUp);
            lnkHistorico.Hipervinculo_onClick += new EventHandler(lnkHistorico_Hipervinculo_onClick);

            // Reloads the detail from sales data without a new search, then makes the same
            // ModificarBarra(true) call that follows each popup edit.
            lblSincronizar.Hipervinculo_onClick += (s, a) =>
            {
                ObtenerVentasContado((x, y) => { Pbase.ObtenerBarraBotones().ModificarBarra(true); });

            };


            // Each of the seventeen editable boxes recalculates the cut's totals when it loses
            // focus, so a typed amount is reflected as soon as the user leaves the field.
            txt1.LostFocus += new RoutedEventHandler(perdioFocoCaja);
            txt2.LostFocus += new RoutedEventHandler(perdioFocoCaja);
            txt3.LostFocus += new RoutedEventHandler(perdioFocoCaja);
            txt4.LostFocus += new RoutedEventHandler(perdioFocoCaja);
            txt5.LostFocus += new RoutedEventHandler(perdioFocoCaja);
            txt6.LostFocus += new RoutedEventHandler(perdioFocoCaja);
            txt7.LostFocus += new RoutedEventHandler(perdioFocoCaja);
            txt8.LostFocus += new RoutedEventHandler(perdioFocoCaja);
            txt9.LostFocus += new RoutedEventHandler(perdioFocoCaja);
            txt10.LostFocus += new RoutedEventHandler(perdioFocoCaja);
            txt11.LostFocus += new RoutedEventHandler(perdioFocoCaja);
            txt12.LostFocus += new RoutedEventHandler(perdioFocoCaja);
            txt13.LostFocus += new RoutedEventHandler(perdioFocoCaja);
            txt14.LostFocus += new RoutedEventHandler(perdioFocoCaja);
            txt15.LostFocus += new RoutedEventHandler(perdioFocoCaja);
            txt16.LostFocus += new RoutedEventHandler(perdioFocoCaja);
            txt17.LostFocus += new RoutedEventHandler(perdioFocoCaja);
            Loaded += new RoutedEventHandler(CorteCajaGlobal_Loaded);


            // These five boxes also act as links that open detail popups: txt2 previous balance,
            // txt18 partial deliveries, txt14 earlier-day deposits, txt13 earlier-day amounts to
            // verify, txt17 cashier balance.
            txt2.Hipervinculo_onClick += new EventHandler(txt2_Hipervinculo_onClick);
            txt18.Hipervinculo_onClick += new EventHandler(txt18_Hipervinculo_onClick);
            txt14.Hipervinculo_onClick += new EventHandler(txt14_Hipervinculo_onClick);
            txt13.Hipervinculo_onClick += new EventHandler(txt13_Hipervinculo_onClick);
            txt17.Hipervinculo_onClick += new EventHandler(txt17_Hipervinculo_onClick);
        }

        private void sepGrid_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // After the splitter is released, the grid takes the height of layout row 1 and is
            // re-initialised so it redraws at the new size.
            gridVentasContado.Height = LayoutRoot_Fuente.RowDefinitions[1].Height.Value;
            gridVentasContado.IniciarGrid();
        }


        private void ImprimirAnticiposAplicadosRecibidos(bool esRecibido)
        {
            // A fresh busy state is shown while the server stores the report parameters; the reply
            // clears it and opens the report viewer without inspecting the result.
            ViewModels.ServiciosImpresionGenerica iGenerica = new UI.ViewModels.ServiciosImpresionGenerica();
            busy_corte_supervisor.IsBusy = true;

            AjaxRequest imprimir = new AjaxRequest();
            imprimir.Uri = "Ventas/GuardarParametrosAnticiposRecibidosAplicados";
            // Branch is always 0 and tipo always 1 here; esRecibido picks between the two advance
            // reports, and the date is sent as dd-MM-yyyy.
            imprimir.Params = new Dictionary<string, object>()
            {
                { "idEmpresa", cboEmpresa.SelectedId },
                { "idSucursal", 0 },
                { "esRecibido", esRecibido },
                { "tipo", 1 },
                { "fecha", txtFechaCorte.Fecha.Value.ToString("dd-MM-yyyy") }
            };

            imprimir.AjaxResponse = (s, a) =>
            {
                busy_corte_supervisor.IsBusy = false;
                Tools.AbrirVisualizadorReporte();
            };

            imprimir.Request();

        }

        /// <summary>
        /// Loads the sales-based detail for the chosen company and date, replaces
        /// CorteActual.Detalle with it, appends the TOTALES row, binds the grid and recomputes
        /// totals. The callback runs only on success, so an error reply stops any chain that
        /// depends on it.
        /// </summary>
        private void ObtenerVentasContado(EventHandler cb = null)
        {

            // Resets the branch-name grouping used by column 0 in
            // gridVentasContado_AntesDibujarCelda, so the first branch of the reloaded detail is
            // drawn in bold.
            ultimaSucursal = "";
            busy_corte_supervisor.IsBusy = true;
            AjaxRequest listarVentasContado = new AjaxRequest();
            listarVentasContado.Uri = "Ventas/ObtenerDetalleCorteGlobal";
            listarVentasContado.Params = new Dictionary<string, object>()
            {
                { "idEmp", cboEmpresa.SelectedId },
                { "fecha", txtFechaCorte.Fecha.Value.ToString("yyyyMMdd") }
            };
            listarVentasContado.AjaxResponse = (s, a) =>
            {
                busy_corte_supervisor.IsBusy = false;
                // The reply has the form "flag|payload". A first segment of "false" means success
                // and the second segment is the JSON list; bool.Parse throws if the first segment
                // is not a boolean word.
                bool esError = bool.Parse(a.Result.Split('|')[0]);
                if (!esError)
                {
                    ListaCorteGlobalDetalle vsVentasContado = (ListaCorteGlobalDetalle)JsonManager.ConvertJsonToObject(typeof(ListaCorteGlobalDetalle), a.Result.Split('|')[1]);

                    // The list must be assigned before AgregarTotales, which sums and appends to
                    // CorteActual.Detalle; the grid then gets the same list, TOTALES row included.
                    CorteActual.Detalle = vsVentasContado;

                    AgregarTotales(CorteActual);

                    gridVentasContado.FuenteDatos = vsVentasContado;
                    CorteActual.ColocarTotales();
                    if (cb != null)
                        cb(null, new EventArgs());
                }
                else
                {
                    string txt = a.Result.Split('|')[1];
                    CajaAlerta.Mostrar(txt, enumTipoAlerta.MostrarError);
                }

            };
            listarVentasContado.Request();
        }

        /// <summary>
        /// Replaces the bound cut with an empty one for the selected company and date, so any
        /// unsaved edits on screen are discarded. txtFechaCorte.Fecha must have a value here,
        /// because .Value is read directly.
        /// </summary>
        private void LimpiarCorte()
        {
            SuperADMINISTRADOR.UI.Core.CorteGlobal corte = new SuperADMINISTRADOR.UI.Core.CorteGlobal();

            corte.Empresa = new SuperADMINISTRADOR.UI.Core.EmpresaDTO() { Id = cboEmpresa.SelectedId }; 

            corte.Fecha = txtFechaCorte.Fecha.Value; 
            corte.Detalle = new ListaCorteGlobalDetalle();

            gridVentasContado.FuenteDatos = corte.Detalle;
            LayoutRoot_Fuente.DataContext = corte;

            // The toolbar reset runs once, one second later through Tools.TimerUnaSolaVez, instead
            // of immediately.
            Tools.TimerUnaSolaVez(1000, (s, a) =>
            {
                Pbase.ObtenerBarraBotones().ModificarBarra(false);
            });
        }

        /// <summary>
        /// Validates company and date, then loads the saved cut or builds a new one. The optional
        /// callback is invoked only for a saved cut (Id not 0); GuardarCorteCaja relies on this
        /// after saving.
        /// </summary>
        private void BuscarCorteCajaGlobal(EventHandler cb = null)
        {
            if (cboEmpresa.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la empresa.", enumTipoAlerta.MostrarOk, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                {
                    cboEmpresa.Foco(50);
                });
                return;
            }
            if (string.IsNullOrEmpty(txtFechaCorte.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha del corte.", enumTipoAlerta.MostrarOk, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                {
                    txtFechaCorte.Foco(50);
                });
                return;
            }
            // The grid is emptied before the request, so stale rows from the previous search are
            // not shown while waiting.
            gridVentasContado.FuenteDatos = new ListaCorteGlobalDetalle();
            busy_corte_supervisor.IsBusy = true;

            AjaxRequest buscarCorte = new AjaxRequest();
            buscarCorte.Uri = "Ventas/BuscarCorteCajaGlobal";
            buscarCorte.Params = new Dictionary<string, object>()
            {
                { "idEmp", cboEmpresa.SelectedId },
                { "fecha", txtFechaCorte.Fecha.Value.ToString("dd-MM-yyyy") }
            };
            buscarCorte.AjaxResponse = (s, a) =>
            {
                // Any occurrence of "ERROR" anywhere in the reply selects this branch, and the
                // text after the first '|' is shown.
                if(a.Result.IndexOf("ERROR")!=-1)
                {
                    busy_corte_supervisor.IsBusy = false;
                    CajaAlerta.Mostrar("Error al buscar: " + a.Result.Split('|')[1], enumTipoAlerta.MostrarOk);
                    return;
                }

                // On success the whole reply is the JSON of a CorteGlobal, with no flag prefix.
                CorteGlobal corte = (CorteGlobal)JsonManager.ConvertJsonToObject(typeof(CorteGlobal), a.Result);
                int idEmp = cboEmpresa.SelectedId;

                // Bound before the requests below, so that CorteActual inside
                // ObtenerVentasContado, ObtenerSaldoAnteriorCorteGlobal and
                // ObtenerDepositosAgrupados refers to this cut.
                LayoutRoot_Fuente.DataContext = corte;

                // An Id of 0 means no cut is saved for this company and date: the page switches to
                // new mode, hides the sync link, and builds the detail from sales data.
                if (corte.Id == 0)
                {
                   imgCorteBloqueado.Visibility = Visibility.Collapsed;
                    Pbase.MostrarNuevo();
                    corte.Fecha = txtFechaCorte.Fecha.Value;
                    corte.Empresa = new SuperADMINISTRADOR.UI.Core.EmpresaDTO() { Id = idEmp };

                    lblSincronizar.Visibility = Visibility.Collapsed;
                    

                    // The three loads are nested so each starts only after the previous one
                    // replies: detail first, then previous balance, then grouped deposits, with
                    // totals recalculated at the end once every list is in place.
                    ObtenerVentasContado((x, y) =>
                        {
                            ObtenerSaldoAnteriorCorteGlobal((ss, aa) =>
                            {
                                ObtenerDepositosAgrupados((sss, aaa) =>
                                {
                                    Pbase.ObtenerBarraBotones().ModificarBarra(true);
                                    LayoutRoot_Fuente.DataContext = corte;
                                    busy_corte_supervisor.IsBusy = false;
                                    CorteActual.ColocarTotales();
                                });


                            });
                        });
                }
                else
                {
                    // A saved cut already carries its detail, so only the previous-balance list is
                    // fetched before the lock icon, buttons and grid are updated.
                    ObtenerSaldoAnteriorCorteGlobal((ss, aa) =>
                        {
                            imgCorteBloqueado.Visibility = corte.EstaBloqueado ? Visibility.Visible: Visibility.Collapsed; 
                            Pbase.OcultarNuevo();
                            busy_corte_supervisor.IsBusy = false;
                            lblSincronizar.Visibility = Visibility.Visible;
                            
                            // Here CorteActual is the same object as corte (unless the DataContext
                            // was replaced while the request was pending), so the TOTALES row is
                            // appended to the detail returned by the server and the next
                            // assignment keeps that same list.
                            AgregarTotales(CorteActual);

                            CorteActual.Detalle = corte.Detalle;

                            gridVentasContado.FuenteDatos = CorteActual.Detalle;

                            CorteActual.ColocarTotales();

                            if (cb != null)
                                cb(null, new EventArgs());

                        });

                }
            };
            buscarCorte.Request();
        }

        /// <summary>
        /// Holds the branch name of the last column-0 cell drawn; consecutive rows with the same
        /// branch have their name blanked, so it is reset before a reload.
        /// </summary>
        string ultimaSucursal = "";

        /// <summary>
        /// Appends a row named "TOTALES" holding the sum of every numeric column. Every argument is
        /// evaluated before Add, so the new row is not counted in its own sums. For example, two
        /// rows with VentaBruta 100 and 250 give a TOTALES VentaBruta of 350, and an empty detail
        /// gives a row of zeros. Calling it twice on the same list would add the first totals row
        /// into the second.
        /// </summary>
        private void AgregarTotales(CorteGlobal corte)
        {
            corte.Detalle.Add(new CorteGlobalDetalle()
            {
                Sucursal = new SucursalDTO() { Nombre = "TOTALES"},
                SaldoAnterior = corte.Detalle.Sum(P => P.SaldoAnterior),
                VentaBruta = corte.Detalle.Sum(P => P.VentaBruta),
                Devoluciones = corte.Detalle.Sum(P => P.Devoluciones),
                TotalPagar = corte.Detalle.Sum(P => P.TotalPagar),
                VentaNeta = corte.Detalle.Sum(P => P.VentaNeta),
                AnticipoFacturado = corte.Detalle.Sum(P => P.AnticipoFacturado),
                AnticipoAplicado = corte.Detalle.Sum(P => P.AnticipoAplicado),
                Depositado = corte.Detalle.Sum(P => P.Depositado),
                CajaGeneral = corte.Detalle.Sum(P => P.CajaGeneral),
                Entregado = corte.Detalle.Sum(P => P.Entregado),
                FacturasPagadasDiasAnteriores = corte.Detalle.Sum(P => P.FacturasPagadasDiasAnteriores),
                FacturasDiaAnterior = corte.Detalle.Sum(P => P.FacturasDiaAnterior),
                FacturasDelDia = corte.Detalle.Sum(P => P.FacturasDelDia),
                PendienteCaja = corte.Detalle.Sum(P => P.PendienteCaja),
                SaldoCargo = corte.Detalle.Sum(P => P.SaldoCargo)
            });
        }

        /// <summary>
        /// Copies the rows in order into a ListaCorteGlobalDetalle, because CorteActual.Detalle is
        /// assigned from it and LINQ's ToList produces a plain List.
        /// </summary>
        private ListaCorteGlobalDetalle ConvertirDetalle(IList<CorteGlobalDetalle> vd)
        {
            ListaCorteGlobalDetalle resultado = new ListaCorteGlobalDetalle();
            foreach (CorteGlobalDetalle vdt in vd)
                resultado.Add(vdt);
            return resultado;
        }

        /// <summary>
        /// Saves the cut on screen. Rows come from the grid, the TOTALES row is removed, a history
        /// entry is appended, and the whole object is posted as JSON. On success the cut is
        /// searched again from the server; then, with no callback, the user is asked whether to
        /// print, otherwise the callback runs. esDebloqueo only changes the history entry, and
        /// esImprimir only changes its text.
        /// </summary>
        private void GuardarCorteCaja(bool esImprimir=false, bool esDebloqueo = false, EventHandler cb = null)
        {

            if (_guardando)
                return;
           _guardando = true;

           CorteActual.Empresa = new SuperADMINISTRADOR.UI.Core.EmpresaDTO() { Id = cboEmpresa.SelectedId };

            // The grid's list is read, so values edited in the grid are saved. Any row whose
            // branch is named exactly "TOTALES" is dropped, and every row must have a Sucursal or
            // the filter throws.
            CorteActual.Detalle = gridVentasContado.ObtenerListaDatos();
            CorteActual.Detalle = ConvertirDetalle(CorteActual.Detalle.Where(P => P.Sucursal.Nombre != "TOTALES").Cast<CorteGlobalDetalle>().ToList());
            // A new cut arrives without a history list, so one is created before adding the entry.
            if(CorteActual.Historico==null)
                CorteActual.Historico = new ListaCorteGlobalModificacion();

            if (!esDebloqueo)
            {
                CorteActual.Historico.Add(new CorteGlobalModificacion()
                {
                    FechaModificacion = DateTime.Now,
                    Usuario = new UsuarioDTO { Id = Principal._datosConexion.idUsuario },
                    TipoModificacion = CorteActual.Id == 0 ? (esImprimir ? "Alta e impresión": "Alta") : "Actualización"
                });
            }
            else
            {
                CorteActual.Historico.Add(new CorteGlobalModificacion()
                {
                    FechaModificacion = DateTime.Now,
                    Usuario = new UsuarioDTO { Id = Principal._datosConexion.idUsuario },
                    TipoModificacion ="Desbloqueo de corte"
                });
               
            }

            // The date saved is the one currently in the date picker.
            CorteActual.Fecha = txtFechaCorte.Fecha.Value;

            AjaxRequest gFamilia = new AjaxRequest();
            gFamilia.Uri = "Ventas/GuardarCorteGlobal";
            gFamilia.Params = new Dictionary<string, object>()
            {
                { "strJson", JsonManager.ConvertObjectToJSON(CorteActual) }
            };

            gFamilia.AjaxResponse = (s, a) =>
            {
                // The reply is expected as a ServerResult JSON. The guard is cleared before
                // checking success, so a failed save can be retried.
                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                _guardando = false;

                if (result.success)
                {
                    Pbase.ObtenerBarraBotones().ModificarBarra(false);
                    // The screen is reloaded from what the server stored. If that search still
                    // finds Id 0, neither the print prompt nor the callback runs, because
                    // BuscarCorteCajaGlobal invokes its callback only for saved cuts.
                    BuscarCorteCajaGlobal((x, y) =>
                        {
                            if (cb == null)
                                CajaAlerta.Mostrar("Desea imprimir el Corte de Caja.", enumTipoAlerta.ConfirmarBotones, enumTipoSecuenciaBotones.Si_No, (opcion, yy) =>
                                {
                                    if (((enumTipoBotonAlerta)opcion).Equals(enumTipoBotonAlerta.RespuestaSi))
                                    {
                                        ImprimirCorteCaja();
                                    }
                                });
                            else
                                cb(null, new EventArgs());
                        });

                }
                else
                {
                    CajaAlerta.Mostrar(result.message, enumTipoAlerta.MostrarError);
                }
            };

            gFamilia.Request();
        }

        /// <summary>
        /// Fetches the grouped deposits for the company and date into
        /// ListadoEntregasParcialesaCajaGeneral, the same list the txt18 popup edits, then calls
        /// the callback. The reply is parsed as JSON with no error check.
        /// </summary>
        private void ObtenerDepositosAgrupados(EventHandler cb)
        {
            AjaxRequest gFamilia = new AjaxRequest();
            gFamilia.Uri = "Ventas/ObtenerDepositosAgrupados";

            gFamilia.Params = new Dictionary<string, object>()
            {
                { "idEmpresa", cboEmpresa.SelectedId },
                { "fecha", txtFechaCorte.Fecha.Value.ToString("dd-MM-yyyy") }
            };
            gFamilia.AjaxResponse = (s, a) =>
            {
                ListaDetalleEntregasParcialesaCajaGeneral lst = (ListaDetalleEntregasParcialesaCajaGeneral)JsonManager.ConvertJsonToObject(typeof(ListaDetalleEntregasParcialesaCajaGeneral), a.Result);
                CorteActual.ListadoEntregasParcialesaCajaGeneral = lst;
                cb(null, new EventArgs());
            };

            gFamilia.Request();
        }

        /// <summary>
        /// Fetches the previous-balance list (date as yyyyMMdd), stores it on CorteActual, clears
        /// _bloquearSaldoAnterior, and passes the list as the callback's sender.
        /// </summary>
        private void ObtenerSaldoAnteriorCorteGlobal(EventHandler cb)
        {
            AjaxRequest gFamilia = new AjaxRequest();
            gFamilia.Uri = "Ventas/ObtenerSaldoAnteriorCorteGlobal";
            gFamilia.Params = new Dictionary<string, object>()
            {
                { "idEmpresa", cboEmpresa.SelectedId },
                { "fecha", txtFechaCorte.Fecha.Value.ToString("yyyyMMdd") }
            };
            gFamilia.AjaxResponse = (s, a) =>
            {
                ListaSaldoAnteriorCorteGlobal lst = (ListaSaldoAnteriorCorteGlobal)JsonManager.ConvertJsonToObject(typeof(ListaSaldoAnteriorCorteGlobal), a.Result);
                CorteActual.ListaSaldoAnteriorCajaGeneral = lst;
                _bloquearSaldoAnterior = false;
                cb(lst, new EventArgs());
            };

            gFamilia.Request();
        }


        /// <summary>
        /// Prints the saved cut by its id. Only the id is sent, so the report reflects what the
        /// server has stored, not unsaved edits on screen.
        /// </summary>
        private void ImprimirCorteCaja()
        {
            if (_imprimiendo)
                return;
            _imprimiendo = true;

            // An unsaved cut cannot be printed; the guard stays set until the alert is accepted.
            if (CorteActual.Id == 0)
            {
                CajaAlerta.Mostrar("Primero debe de guardar el corte.", enumTipoAlerta.MostrarOk, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                {
                    _imprimiendo = false;
                });

                return;
            }

            busy_corte_supervisor.IsBusy = true;

            AjaxRequest gFamilia = new AjaxRequest();
            gFamilia.Uri = "Ventas/ImprimirCorteGlobal";
            gFamilia.Params = new Dictionary<string, object>()
            {
                { "idCorte", CorteActual.Id }
            };
            gFamilia.AjaxResponse = (s, a) =>
            {
                _imprimiendo = false;
                busy_corte_supervisor.IsBusy = false;
                Tools.AbrirVisualizadorReporte();
            };

            gFamilia.Request();
        }

        /// <summary>
        /// Used by the grid's column-1 link after ObtenerIdCorteCaja returns a positive id. The
        /// busy state is set by that caller and cleared here when the report is ready.
        /// </summary>
        private void ImprimirCorteCajero( long idCorte)
        {
            AjaxRequest imprimir = new AjaxRequest();
            imprimir.Uri = "Ventas/GuardarParametrosCorteCajaPorCajero";
            imprimir.Params = new Dictionary<string, object>()
            {
                { "idCorte", idCorte }
            };
            imprimir.AjaxResponse = (s, a) =>
            {
                busy_corte_supervisor.IsBusy = false;
                Tools.AbrirVisualizadorReporte();
            };
            imprimir.Request();
        }

        /// <summary>
        /// The reply is parsed as a long and passed as the callback's sender; the caller treats 0
        /// or less as "no cashier cut found". long.Parse throws on a non-numeric reply.
        /// </summary>
        private void ObtenerIdCorteCaja(int idsucursal, int idCajero, EventHandler cb)
        {
            AjaxRequest obtener = new AjaxRequest();
            obtener.Uri = "Ventas/ObtenerIdCorteCaja";
            obtener.Params = new Dictionary<string, object>()
            {
                { "idEmpresa", cboEmpresa.SelectedId },
                { "idSucursal", idsucursal },
                { "idCajero", idCajero },
                { "fecha", txtFechaCorte.Fecha.Value.ToString("dd-MM-yyyy") }
            };
            obtener.AjaxResponse = (s, a) =>
            {
                long id = long.Parse(a.Result);
                cb(id, new EventArgs());
            };
            obtener.Request();
        }

        /// <summary>
        /// Validates company and date, then opens the branch cut popup directly with the company,
        /// branch and date, without any server call from this page.
        /// </summary>
        private void ImprimirCorteCajaSucursal(int idSucursal)
        {
            if (cboEmpresa.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar una Empresa.", enumTipoAlerta.MostrarImprimirError, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    cboEmpresa.Foco(0);
                });
                return;
            }

            if (string.IsNullOrEmpty(txtFechaCorte.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar una fecha.", enumTipoAlerta.MostrarImprimirError, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    txtFechaCorte.Foco(0);
                });
                return;
            }
            PupupContenidoCorteCajaSucursal pup = new PupupContenidoCorteCajaSucursal(cboEmpresa.SelectedId, idSucursal, txtFechaCorte.Fecha.Value);
            pup.Show();
        }
        /// <summary>
        /// renglon is 1-based; for example, renglon 3 reads list index 2. A row without a cashier
        /// leaves idCajero at 0, because the exception from reading Cajero.Id is swallowed. delDia
        /// is sent as the lowercase string "true" or "false".
        /// </summary>
        private void GuardarParametrosCorteCajaFacturasPendientesSucursal(int renglon, bool delDia)
        {
            busy_corte_supervisor.IsBusy = true;
            int idSucursal = gridVentasContado.ObtenerListaDatos()[renglon - 1].Sucursal.Id;
            int idCajero = 0;
            try
            {
                idCajero = gridVentasContado.ObtenerListaDatos()[renglon - 1].Cajero.Id;
            }
            catch
            {}
            AjaxRequest corteReporte = new AjaxRequest();
            corteReporte.Uri = "Ventas/GuardarParametrosCorteCajaFacturasPendientesSucursalPorCajero";
            corteReporte.Params = new Dictionary<string, object>()
            {
                { "idEmpresa", cboEmpresa.SelectedId },
                { "idSucursal", idSucursal },
                { "fecha", txtFechaCorte.Fecha.Value.ToString("dd-MM-yyyy") },
                { "delDia", delDia.ToString().ToLower() },
                { "idCajero", idCajero }
            };
            corteReporte.AjaxResponse = (s, a) =>
            {
                busy_corte_supervisor.IsBusy = false;
                Tools.AbrirVisualizadorReporte();
            };
            corteReporte.Request();
        }

        /// <summary>
        /// Opens the cashier-balance popup on CorteActual's list (created empty first so the popup
        /// never gets null). On close, the popup passes the edited list as sender; it replaces the
        /// stored list and totals are recalculated with ColocarTotales(false, true).
        /// </summary>
        private void txt17_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (_abriendoP) return;
            _abriendoP = true;
            if (CorteActual.ListaSaldoActualcajera == null)
                CorteActual.ListaSaldoActualcajera = new ListaDetalleSaldoActualCajera();
            PopupsCorteGlobal.PopupDetalleCorte ca = new PopupsCorteGlobal.PopupDetalleCorte(PopupsCorteGlobal.EnumTipoDetalleCorte.SaldoCajera, CorteActual.ListaSaldoActualcajera, false, cboEmpresa.SelectedId, txtFechaCorte.Fecha.Value);

            ca.CerroVentana += (s, a) =>
                {
                    _abriendoP = false;
                    CorteActual.ListaSaldoActualcajera = (ListaDetalleSaldoActualCajera)s;
                    CorteActual.ColocarTotales(false, true);
                    Pbase.ObtenerBarraBotones().ModificarBarra(true);
                };
            ca.Show();
        }

        /// <summary>
        /// Same popup pattern as txt17, for the earlier-day amounts still to be verified.
        /// </summary>
        private void txt13_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (_abriendoP) return;
            _abriendoP = true;

            if (CorteActual.ListaPorComprobarCajaGeneralDiasAnteriores == null)
                CorteActual.ListaPorComprobarCajaGeneralDiasAnteriores = new ListaDetallePorComprobarCajaGeneralDiasAnteriores();
            PopupsCorteGlobal.PopupDetalleCorte ca = new PopupsCorteGlobal.PopupDetalleCorte(PopupsCorteGlobal.EnumTipoDetalleCorte.PorComprobarDiasAnteriores, CorteActual.ListaPorComprobarCajaGeneralDiasAnteriores, false, cboEmpresa.SelectedId, txtFechaCorte.Fecha.Value);

            ca.CerroVentana += (s, a) =>
            {
                _abriendoP = false;
                CorteActual.ListaPorComprobarCajaGeneralDiasAnteriores = (ListaDetallePorComprobarCajaGeneralDiasAnteriores)s;
                CorteActual.ColocarTotales(false, true);
                Pbase.ObtenerBarraBotones().ModificarBarra(true);
            };
            ca.Show();
        }

        /// <summary>
        /// Same popup pattern as txt17, for deposits from earlier days.
        /// </summary>
        private void txt14_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (_abriendoP) return;
            _abriendoP = true;
            if (CorteActual.ListaDepositosDiasAnterioresCajaGeneral == null)
                CorteActual.ListaDepositosDiasAnterioresCajaGeneral = new ListaDetalleDepositosDiasAnterioresCajaGeneral();
            PopupsCorteGlobal.PopupDetalleCorte ca = new PopupsCorteGlobal.PopupDetalleCorte(PopupsCorteGlobal.EnumTipoDetalleCorte.PagadosDiasAnteriores, CorteActual.ListaDepositosDiasAnterioresCajaGeneral, false, cboEmpresa.SelectedId, txtFechaCorte.Fecha.Value);

            ca.CerroVentana += (s, a) =>
            {
                _abriendoP = false;
                CorteActual.ListaDepositosDiasAnterioresCajaGeneral = (ListaDetalleDepositosDiasAnterioresCajaGeneral)s;
                CorteActual.ColocarTotales(false, true);
                Pbase.ObtenerBarraBotones().ModificarBarra(true);
            };
            ca.Show();
        }

        /// <summary>
        /// Same popup pattern as txt17, for partial deliveries. This list is also filled by
        /// ObtenerDepositosAgrupados when a new cut is built.
        /// </summary>
        private void txt18_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (_abriendoP) return;
            _abriendoP = true;

            if (CorteActual.ListadoEntregasParcialesaCajaGeneral == null)
                CorteActual.ListadoEntregasParcialesaCajaGeneral = new ListaDetalleEntregasParcialesaCajaGeneral();
            PopupsCorteGlobal.PopupDetalleCorte ca = new PopupsCorteGlobal.PopupDetalleCorte(PopupsCorteGlobal.EnumTipoDetalleCorte.EntregasParciales, CorteActual.ListadoEntregasParcialesaCajaGeneral, false, cboEmpresa.SelectedId, txtFechaCorte.Fecha.Value);

            ca.CerroVentana += (s, a) =>
            {
                _abriendoP = false;
                CorteActual.ListadoEntregasParcialesaCajaGeneral = (ListaDetalleEntregasParcialesaCajaGeneral)s;
                CorteActual.ColocarTotales(false, true);
                Pbase.ObtenerBarraBotones().ModificarBarra(true);
            };
            ca.Show();
        }

        /// <summary>
        /// Opens the previous-balance popup, passing _bloquearSaldoAnterior as its third argument.
        /// Unlike the other popups, on close it also sets SaldoAnteriorCajaGeneral to the sum of
        /// the list's Importe values (for example 100 and 50 give 150), then calls ColocarTotales
        /// with no arguments.
        /// </summary>
        private void txt2_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (_abriendoP) return;
            _abriendoP = true;
            if (CorteActual.ListaSaldoAnteriorCajaGeneral == null)
                CorteActual.ListaSaldoAnteriorCajaGeneral = new ListaSaldoAnteriorCorteGlobal();
            PopupsCorteGlobal.PopupDetalleCorte ca = new PopupsCorteGlobal.PopupDetalleCorte(PopupsCorteGlobal.EnumTipoDetalleCorte.SaldoAnterior, CorteActual.ListaSaldoAnteriorCajaGeneral, _bloquearSaldoAnterior, cboEmpresa.SelectedId, txtFechaCorte.Fecha.Value);

            ca.CerroVentana += (s, a) =>
            {
                _abriendoP = false;
                CorteActual.ListaSaldoAnteriorCajaGeneral = (ListaSaldoAnteriorCorteGlobal)s;
                CorteActual.SaldoAnteriorCajaGeneral = CorteActual.ListaSaldoAnteriorCajaGeneral.Sum(P => P.Importe);
                CorteActual.ColocarTotales();
                Pbase.ObtenerBarraBotones().ModificarBarra(true);

            };
            ca.Show();
        }

        private void perdioFocoCaja(object sender, RoutedEventArgs e)
        {
            CorteActual.ColocarTotales();
        }

        /// <summary>
        /// Opens the history window with the user's PuedeDesbloquearCorte permission. A null or
        /// empty history shows an alert instead, and both paths clear the guard.
        /// </summary>
        void lnkHistorico_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (_abriendo)
                return;
            _abriendo = true;

            if (CorteActual.Historico != null)
            {
                if (CorteActual.Historico.Count > 0)
                {
                    CorteGlobalHistorico chw = new CorteGlobalHistorico(CorteActual.Historico, Principal.PermisosUsuario.PuedeDesbloquearCorte);
                    chw.Closed += (S, a) =>
                    {
                        _abriendo = false;
                    };
                    chw.Show();
                }
                else
                {
                    _abriendo = false;
                    CajaAlerta.Mostrar("No hay histórico para mostrar.", enumTipoAlerta.MostrarOk);
                    return;
                }
            }
            else
            {
                _abriendo = false;
                CajaAlerta.Mostrar("No hay histórico para mostrar.", enumTipoAlerta.MostrarOk);
            }
        }

        /// <summary>
        /// The capture control passes the accepted InformacionGenerica entity as sender; it is
        /// stored on the cut so it is included in the next save.
        /// </summary>
        private void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            CorteActual.InformacionGenerica = (InformacionGenerica)sender;
        }

        /// <summary>
        /// Before the capture opens, it is given the cut's current entity, or a new one when the
        /// cut has none, plus the toolbar.
        /// </summary>
        void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            txtInformacionGenerica.EntidadInformacionGenerica = ((CorteGlobal)LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((CorteGlobal)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            txtInformacionGenerica.Barra = Pbase.ObtenerBarraBotones();

        }


        /// <summary>
        /// One-time page setup: the optional unlock click, grid hooks, search and clear triggers,
        /// toolbar buttons and their save and print actions.
        /// </summary>
        void CorteCajaGlobal_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargo)
                return;
            _cargo = true;

            // Only users allowed to unlock locked cuts get a clickable lock icon. The press is
            // marked handled so it does not bubble to parent elements, and the unlock runs on
            // release.
            if (Principal.PermisosUsuario.PuedeDesbloquearCorteBloqueado)
            {
                System.Windows.Controls.ToolTipService.SetToolTip(imgCorteBloqueado, "Clic para desbloquear el corte de caja");
                imgCorteBloqueado.Cursor = Cursors.Hand;
                imgCorteBloqueado.MouseLeftButtonDown += (s, a) =>
                {
                    a.Handled = true;
                };

                imgCorteBloqueado.MouseLeftButtonUp += new MouseButtonEventHandler(imgCorteBloqueado_MouseLeftButtonUp);
            }

            if (Pbase != null)
                Pbase.AyudaPagina = "Ayuda02-07-2Ventas-CorteCajaGlobal.htm";
            Pbase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            gridVentasContado.AntesDibujarCelda += new EventHandler(gridVentasContado_AntesDibujarCelda);
            gridVentasContado.HipervinculoCeldaClic += new EventHandler(gridVentasContado_HipervinculoCeldaClic);

            // Choosing a company discards the bound cut and moves focus to the date.
            cboEmpresa.ElementoSeleccionado += (s, a) =>
               {
                   LimpiarCorte();
                   txtFechaCorte.Foco(50);
               };
            

            // This runs on every focus loss of the date box, not only when the date changed, so
            // leaving the box discards an unsaved cut on screen.
            txtFechaCorte.LostFocus += (s, a) =>
            {
                LimpiarCorte();
                btnBuscar.Foco(50);
            };

            Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Prueba, false);
            Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Guardar, true);
            Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
            Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Consultar, true);

            lblExportarExcel.Hipervinculo_onClick += (s, a) =>
            {
                // Export is refused when the grid has no rows.
                if (gridVentasContado.ObtenerTotalRegistros() == 0)
                {
                    CajaAlerta.Mostrar("No hay información para exportar.", enumTipoAlerta.MostrarOk);
                }
                else
                {
                    ExportarGrid();

                }
            };

            Pbase.ObtenerBarraBotones().btnGrabar_onClick += (s, a) =>
                {
                    GuardarCorteCaja();
                };

            Pbase.ObtenerBarraBotones().btnImprimir_onClick += (s, a) =>
            {
                ImprimirCorteCaja();
            };

            Pbase.Titulo = "Corte de Caja Global";
            Pbase.OcultarImprimir();
            Pbase.MostrarRegistros = false;
        }
        /// <summary>
        /// Asks the server for an Excel export of the cut by its id. The reply is either
        /// "...ERROR...|message" or a file name under ArchivosExcelCortes/. The file is opened
        /// through JavaScript window.open with the window name "ExcelCorteCajaGlobal", so repeated
        /// exports load into the same browser window.
        /// </summary>
        private void ExportarGrid()
        {
            busy_corte_supervisor.IsBusy = true;

            AjaxRequest request = new AjaxRequest();
            request.Uri = "Ventas/ExportarCorteCajadetalle";
            request.Params = new Dictionary<string, object>()
            {
                { "idCorte", CorteActual.Id }
            };

            request.AjaxResponse = (s, a) =>
            {
                busy_corte_supervisor.IsBusy = false;
                if (a.Result.IndexOf("ERROR") != -1)
                {
                    string txt = a.Result.Split('|')[1];
                    CajaAlerta.Mostrar(txt, enumTipoAlerta.MostrarError);
                }
                else
                {
                    string uri = Tools.ServerUri() + "ArchivosExcelCortes/" + a.Result;
                    System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"" + uri + "\",\"ExcelCorteCajaGlobal\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");

                }
            };

            request.Request();
        }

        /// <summary>
        /// The sender is an object array. Its first element (named columna) is used to select the
        /// row, and its second (named fila) is the clicked column that the switch dispatches on.
        /// Column 1 prints a cashier's cut, 0 opens the branch popup, 6 and 7 print received and
        /// applied advances, and 14 and 13 store the pending-invoice report for the day and for
        /// other days.
        /// </summary>
        void gridVentasContado_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            int columna = (int)((object[])sender)[0];
            int fila = (int)((object[])sender)[1];
            gridVentasContado.SeleccionarRenglon(columna, false, false, false, false, true, false);
            CorteGlobalDetalle seleccionado = (CorteGlobalDetalle)gridVentasContado.ItemSeleccionado;

            switch (fila)
            {
                case 1:
                    // The TOTALES row has no branch or cashier to look up, so column-1 clicks on
                    // it do nothing.
                    if (seleccionado.Sucursal.Nombre != "TOTALES")
                    {
                        busy_corte_supervisor.IsBusy = true;
                        int idSucursal = seleccionado.Sucursal.Id;
                        int idCajero = seleccionado.Cajero.Id;
                        ObtenerIdCorteCaja(idSucursal, idCajero, new EventHandler((s, a) =>
                            {
                                if ((long)s > 0)
                                {
                                    ImprimirCorteCajero((long)s);
                                }
                                else
                                {
                                    busy_corte_supervisor.IsBusy = false;
                                    CajaAlerta.Mostrar("No se encontró un corte de caja registrado, posiblemente la información fue obtenida directo de los datos de ventas", enumTipoAlerta.MostrarOk);
                                }
                            }));
                    }
                    break;
                case 0:
                    ImprimirCorteCajaSucursal(seleccionado.Sucursal.Id);
                    break;
                // Columns 6 and 7 are drawn as links only on the TOTALES row (see
                // gridVentasContado_AntesDibujarCelda), and these reports are not filtered by
                // branch.
                case 6:
                    ImprimirAnticiposAplicadosRecibidos(true);
                    break;
                case 7:
                    ImprimirAnticiposAplicadosRecibidos(false);
                    break;
                case 14:
                    GuardarParametrosCorteCajaFacturasPendientesSucursal(columna, true);
                    break;
                case 13:
                    GuardarParametrosCorteCajaFacturasPendientesSucursal(columna, false);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Blocks repeated unlock prompts; cleared when the user answers no or when the
        /// unlock-and-save chain finishes.
        /// </summary>
        bool desbloqueando;
        /// <summary>
        /// After confirmation, the server is asked to unlock the cut by id. Then GuardarCorteCaja
        /// is called with esDebloqueo, which adds a "Desbloqueo de corte" history entry and reloads
        /// the cut; its callback hides the lock icon and clears the busy state. The unlock reply
        /// itself is not inspected.
        /// </summary>
        void imgCorteBloqueado_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (desbloqueando)
                return;
            desbloqueando = true;
            CajaAlerta.Mostrar("¿Desea desbloquear el corte?", enumTipoAlerta.ConfirmarBotones, enumTipoSecuenciaBotones.Si_No, (s, a) =>
            {
                if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.RespuestaSi))
                {
                    busy_corte_supervisor.IsBusy = true;
                    AjaxRequest ar = new AjaxRequest();
                    ar.Uri = "Ventas/DesbloquearCorteGlobal";
                    ar.Params = new Dictionary<string, object>()
                    {
                        { "idCorte", CorteActual.Id }
                    };
                    ar.AjaxResponse = (ss, aa) =>
                    {
                        GuardarCorteCaja(false, true, new EventHandler((_ss, _aa) =>
                        {
                            imgCorteBloqueado.Visibility = System.Windows.Visibility.Collapsed; 
                            desbloqueando = false;
                            busy_corte_supervisor.IsBusy = false;
                            CajaAlerta.Mostrar("Se desbloqueó el Corte, pida al cajero(a) que busque de nuevo el corte.", enumTipoAlerta.MostrarOk);
                        }));

                    };
                    ar.Request();
                }
                else
                    desbloqueando = false;
            });
        }

        /// <summary>
        /// Same grouping tracker as ultimaSucursal, kept separately for column 17 so the two
        /// columns do not interfere with each other.
        /// </summary>
        string _ultimaSucursal2 = "";
        /// <summary>
        /// The sender is an object array holding the 1-based row, the column, the cell element at
        /// index 3 (used dynamically), and the row entity at index 4. The grouping relies on cells
        /// being drawn in row order: rows for branches A, A, B show "A" in bold, blank, then "B" in
        /// bold.
        /// </summary>
        void gridVentasContado_AntesDibujarCelda(object sender, EventArgs e)
        {
            int fila = ((int)((object[])sender)[0]) - 1;
            int columna = (int)((object[])sender)[1];

            CorteGlobalDetalle cgd = (CorteGlobalDetalle)((object[])sender)[4];

            if (columna == 0 && cgd != null && cgd.Sucursal != null)
            {
                dynamic objeto = (object[])sender;
                objeto[3].FontWeight = FontWeights.Normal;
                if (cgd.Sucursal.Nombre == ultimaSucursal)
                    objeto[3].Text = "";
                else
                    objeto[3].FontWeight = FontWeights.Bold;
                ultimaSucursal = cgd.Sucursal.Nombre;
            }


            if (columna == 17 && cgd != null && cgd.Sucursal != null)
            {
                dynamic objeto = (object[])sender;
                objeto[3].FontWeight = FontWeights.Normal;
                if (cgd.Sucursal.Nombre == _ultimaSucursal2)
                    objeto[3].Text = "";
                else
                    objeto[3].FontWeight = FontWeights.Bold;
                _ultimaSucursal2 = cgd.Sucursal.Nombre;
            }

            // The row is looked up in the grid's list by the 0-based index computed above, so that
            // index must be in range. The TOTALES row is drawn in bold in every column.
            bool esTotales = gridVentasContado.ObtenerListaDatos()[fila].Sucursal.Nombre == "TOTALES";
            dynamic celda = (object[])sender;
            if (esTotales)
                celda[3].FontWeight = FontWeights.Bold;
            // Columns 6 and 7 become links only on the TOTALES row, which matches cases 6 and 7 in
            // gridVentasContado_HipervinculoCeldaClic.
            if (columna == 7 || columna == 6)
                celda[3].EsHipervinculo = esTotales;
        }

        /// <summary>
        /// Runs when the page's request manager reports the form complete: it ends the busy state
        /// set in the constructor, selects the connection's company, sets today's date and focuses
        /// the search button.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_corte_supervisor.IsBusy = false;
            cboEmpresa.SelectedId = Principal._datosConexion.idEmpresa;
            txtFechaCorte.Fecha = DateTime.Today;
            btnBuscar.Foco(50);
        }
    }
}
