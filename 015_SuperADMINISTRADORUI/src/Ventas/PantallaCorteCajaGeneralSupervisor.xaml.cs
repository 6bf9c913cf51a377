/*
 * Drives a screen for the company-wide cash cut of one date. The user picks a company and a date,
 * and the search either loads a saved cut or, when the server returns one with Id 0, builds a new
 * one by chaining three requests: cash sales of all branches, then grouped partial deliveries,
 * then a pipe-separated string of amounts. The cut object is the DataContext of LayoutRoot_Fuente
 * and is read and written through CorteActual. Two grids and many amount boxes feed
 * ColocarTotales, which recomputes every summary label after edits, lost focus or popup saves.
 * Saving drops the synthetic TOTALES row, posts the cut as JSON, searches again and offers to
 * print; hyperlinks either open popups that edit JSON copies of deposit lists or post report
 * parameters and open the report viewer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Text;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PantallaCorteCajaGeneralSupervisor : PaginaBase
    {
        /// <summary>
        /// True from the moment GuardarCorteCaja starts posting until the server reports failure or
        /// the follow-up search callback runs; while it is true, further save clicks are ignored.
        /// </summary>
        private bool _guardando;

        /// <summary>
        /// Looks up the enclosing PaginaBase on every access through
        /// AdministradorPersistencia.ObtenerPadre; the button bar, the request manager and the page
        /// title are all reached through it.
        /// </summary>
        private PaginaBase Pbase 
        { 
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        /// <summary>
        /// Enclosing Home.Principal, read only when the form completes, to preselect the company of
        /// the current connection.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, ""); }
        }

        /// <summary>
        /// Row currently selected in the pending-by-branch grid; FinEdicionCelda writes the chosen
        /// branch into it.
        /// </summary>
        public CorteCajaSupervisorOtrosPendientes PendienteActual
        {
            get 
            { 
                return (CorteCajaSupervisorOtrosPendientes)gridPendientesSucursales.ItemSeleccionado; 
            }
        }

        /// <summary>
        /// The cut lives only as the DataContext of LayoutRoot_Fuente, so once
        /// BuscarCorteCajaSupervisor assigns a new DataContext, every later read or write here
        /// targets the new object.
        /// </summary>
        public CorteCajaGeneralSupervisor CorteActual
        {
            get 
            { 
                return (CorteCajaGeneralSupervisor)LayoutRoot_Fuente.DataContext; 
            }
        }

        /// <summary>
        /// Base balance from which previous-day deposits are subtracted to fill txtDiasAnteriores.
        /// ObtenerImportesCorteCajaSupervisor overwrites it with the fourth pipe field; otherwise
        /// the first positive value typed in txtDiasAnteriores is taken while it is still zero.
        /// Example: a base of 5,000.00 with deposits of 1,200.00 and 800.00 leaves 3000.00 in the
        /// box.
        /// </summary>
        private decimal _saldoCajeraGeneralOriginal = 0;

        public PantallaCorteCajaGeneralSupervisor()
        {
            InitializeComponent();

            // The indicator stays on until RequestManager_FormComplete clears it.
            busy_corte_supervisor.IsBusy = true;

            btnBuscar.Boton_Click += (s, a) => { BuscarCorteCajaSupervisor(); };

            Loaded += PantallaCorteCajaGeneralSupervisor_Loaded;

            // Each grid is told the row type and the list type it holds; ColocarTotales and
            // GuardarCorteCaja later cast ObtenerListaDatos to these list types.
            gridPendientesSucursales.TipoEntidadCaptura = typeof(CorteCajaSupervisorOtrosPendientes);
            gridPendientesSucursales.TipoEntidadCapturaLista = typeof(ListaCorteCajaSupervisorOtrosPendientes);

            gridVentasContado.TipoEntidadCaptura = typeof(CorteCajaSupervisorVentaContado);
            gridVentasContado.TipoEntidadCapturaLista = typeof(ListaCorteCajaSupervisorVentaContado);

            // AntesDibujarCelda styles the TOTALES row, and the two hyperlink events dispatch
            // report and popup actions by column.
            gridVentasContado.AntesDibujarCelda += new EventHandler(gridVentasContado_AntesDibujarCelda);
            gridVentasContado.HipervinculoCeldaClic += new EventHandler(gridVentasContado_HipervinculoCeldaClic);
            gridVentasContado.HipervinculoColumnaClic += new EventHandler(gridVentasContado_HipervinculoColumnaClic);
            gridPendientesSucursales.FinEdicionCelda += new EventHandler(gridPendientesSucursales_FinEdicionCelda);
            gridPendientesSucursales.FinEdicionRenglon += new EventHandler(gridPendientesSucursales_FinEdicionRenglon);            
            // Starts with an empty list so that ColocarTotales has a list to sum before any search
            // binds real data.
            gridPendientesSucursales.FuenteDatos = new ListaCorteCajaSupervisorOtrosPendientes();
            txtTraspasos.Hipervinculo_onClick += (s, a) => { ImprimirCambioCuentaVenta(); };
            txtAnticiposAplicados.Hipervinculo_onClick += (s, a) => { ImprimirAnticiposAplicadosRecibidos(false); };
            txtAnticiposRecibidos.Hipervinculo_onClick += (s, a) => { ImprimirAnticiposAplicadosRecibidos(true); };

            // Both steps are deferred 500 ms through a one-shot timer, so they run after the
            // delete handler has returned rather than inside it. The bar is flagged as modified so
            // the deletion can be saved.
            gridPendientesSucursales.DespuesEliminarRegistro += (s, a) =>
                {
                    Tools.TimerUnaSolaVez(500, (x, y) =>
                    {
                        Pbase.ObtenerBarraBotones().ModificarBarra(true);
                        ColocarTotales();
                    });
                };

            lblDiferenciaPorDepositar.Hipervinculo_onClick += new EventHandler(lblDiferenciaPorDepositar_Hipervinculo_onClick);
            lblDepositosExtras.Hipervinculo_onClick += new EventHandler(lblDepositosExtras_Hipervinculo_onClick);
            // Reloads sales, partial deliveries and amounts from the server into the current cut,
            // then recomputes. The search shows this label only for a cut that already has an Id.
            lblSincronizar.Hipervinculo_onClick += (s, a) => { ObtenerVentasContado((x, y) => { ColocarTotales(); }); };
            txtDiasAnteriores.Hipervinculo_onClick += (s, a) => { AbrirVentanaDepositosDiasAnteriores(); };

            // Takes a typed positive value as the base only while no base exists, so typing never
            // replaces a base that is already set; an empty box counts as 0.
            txtDiasAnteriores.LostFocus += (s, a) =>
            {
                decimal saldoAnteriores = string.IsNullOrEmpty(txtDiasAnteriores.Text) ? 0 : decimal.Parse(txtDiasAnteriores.Text.Replace(",", ""));
                if (saldoAnteriores > 0 && _saldoCajeraGeneralOriginal == 0)
                {
                    _saldoCajeraGeneralOriginal = saldoAnteriores;
                }
            };

            // Every amount box recomputes the totals when it loses focus, so the labels follow
            // typed values without a separate button.
            txtDoctosCobrar.LostFocus += (s, a) => { ColocarTotales(); };
            txtTraspasosFuncionarios.LostFocus += (s, a) => { ColocarTotales(); };
            txtOtros1.LostFocus += (s, a) => { ColocarTotales(); };
            txtOtros2.LostFocus += (s, a) => { ColocarTotales(); };
            txtGastosCajaChica.LostFocus += (s, a) => { ColocarTotales(); };
            txtPendEnvBanco.LostFocus += (s, a) => { ColocarTotales(); };
            txtDiasAnteriores.LostFocus += (s, a) => { ColocarTotales(); };
            txtCheques.LostFocus += (s, a) => { ColocarTotales(); };
            txtEfectivo.LostFocus += (s, a) => { ColocarTotales(); };
            txtEfectivoFeria.LostFocus += (s, a) => { ColocarTotales(); };
            txtGastosPendientes.LostFocus += (s, a) => { ColocarTotales(); };
            txtDepositosPendientes.LostFocus += (s, a) => { ColocarTotales(); };
        }

        /// <summary>
        /// Wires the shared button bar once the page is loaded: Grabar saves, Imprimir prints the
        /// cut and Eliminar deletes it, while Guardar and AutorizarComentarios are hidden.
        /// FormComplete from the parent's request manager ends the initial busy state.
        /// </summary>
        void PantallaCorteCajaGeneralSupervisor_Loaded(object sender, RoutedEventArgs e)
        {
            Pbase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.AutorizarComentarios, false);
            Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Grabar, true);
            Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Eliminar, true);
            Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
            Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Guardar, false);

            Pbase.ObtenerBarraBotones().btnGrabar_onClick += (s, a) => { GuardarCorteCaja(); };
            Pbase.ObtenerBarraBotones().btnImprimir_onClick += (s, a) => { ImprimirCorteCaja(); };
            Pbase.ObtenerBarraBotones().btnEliminar_onClick += new EventHandler(barra_btnEliminar_onClick);

            Pbase.Titulo = "Corte de Caja Empresarial";
            Pbase.OcultarImprimir();
            Pbase.MostrarRegistros = false;
        }

        /// <summary>
        /// Defaults the company to the connection's company and the date to today, then focuses the
        /// search button; no search runs until the user triggers it.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_corte_supervisor.IsBusy = false;

            cboEmpresa.SelectedId = this.Principal._datosConexion.idEmpresa;
            txtFechaCorte.Fecha = DateTime.Today;
            btnBuscar.Foco();
        }

        /// <summary>
        /// sender is an object array of the 1-based row, the column, a type string and the cell
        /// control; subtracting 1 gives the list index, so sender row 3 reads item 2. In the
        /// TOTALES row each non-null cell is bold, and among Etiqueta cells only column 7 stays a
        /// hyperlink.
        /// </summary>
        void gridVentasContado_AntesDibujarCelda(object sender, EventArgs e)
        {
            int renglon = (int)((object[])sender)[0] - 1;
            int columna = (int)((object[])sender)[1];
            string esTipo = ((object[])sender)[2].ToString();
            dynamic txt = (((object[])sender)[3]);

            if (gridVentasContado.ObtenerListaDatos()[renglon].Sucursal.Nombre == "TOTALES")
            {
                if (txt != null)
                {
                    txt.FontWeight = FontWeights.Bold;
                }
                if (txt.GetType() == typeof(Etiqueta))
                {                    
                    if (columna == 7)
                    {
                        txt.EsHipervinculo = true;
                    }
                    else
                    {
                        txt.EsHipervinculo = false;
                    }
                }
            }
        }

        #region "Configuracion de Grids"

        /// <summary>
        /// Opens the deposits popup in mode 3 on a JSON round-trip copy of DepositosExtras, so
        /// edits reach the cut only when the popup closes with its saved flag set. The close sender
        /// is an object array holding the edited list and that flag. On save, the list replaces the
        /// cut's list and the bar is flagged modified, with no recalculation.
        /// </summary>
        private void lblDepositosExtras_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // A null list is replaced by an empty one so there is always something to serialize
            // and hand to the popup.
            if (CorteActual.DepositosExtras == null)
            {
                CorteActual.DepositosExtras = new ListaCorteCajaDepositoDiaAnterior();
            }

            var copia = (ListaCorteCajaDepositoDiaAnterior)JsonManager.ConvertJsonToObject(
                                                                typeof(ListaCorteCajaDepositoDiaAnterior), 
                                                                JsonManager.ConvertObjectToJSON(CorteActual.DepositosExtras));

            PopupCorteCajaDepositosDiasAnteriores ventana = new PopupCorteCajaDepositosDiasAnteriores(
                                                                                    copia, 
                                                                                    CorteActual.Id,
                                                                                    txtFechaCorte.Fecha.Value, 3);
            
            ventana.CerroVentana += (x, y) => {
                bool seGuardo = (bool)((object[])x)[1];
                if (seGuardo)
                {
                    Pbase.ObtenerBarraBotones().ModificarBarra(true);
                    var lista = (ListaCorteCajaDepositoDiaAnterior)((object[])x)[0];
                    CorteActual.DepositosExtras = lista;
                }
            };

            ventana.Show();
        }

        void lblDiferenciaPorDepositar_Hipervinculo_onClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The header hyperlink opens the deposit detail popup for the cut date with both numeric
        /// arguments set to 0, whereas the per-row version passes the branch Id as the second
        /// argument.
        /// </summary>
        void gridVentasContado_HipervinculoColumnaClic(object sender, EventArgs e)
        {
            PopupDetalleDepositos ventana = new PopupDetalleDepositos(0, 0, txtFechaCorte.Fecha.Value);
            ventana.Show();
        }

        /// <summary>
        /// Here the row in sender is 1-based, and every callee subtracts 1 before indexing the
        /// sales list. Columns 2 and 3 print the sales journal with type 30 or 50, columns 6 and 7
        /// print pending invoices with delDia true or false, column 8 shows deposits and column 9
        /// prints the branch cut. Other columns do nothing.
        /// </summary>
        void gridVentasContado_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            int renglon = (int)((object[])sender)[0];
            int columna = (int)((object[])sender)[1];

            switch (columna)
            {
                case 2:
                    ImprimirDiarioVentas(renglon, 30);
                    break;
                case 3:
                    ImprimirDiarioVentas(renglon, 50);
                    break;
                case 6:
                    GuardarParametrosCorteCajaFacturasPendientesSucursal(renglon, true);
                    break;
                case 7:
                    GuardarParametrosCorteCajaFacturasPendientesSucursal(renglon, false);
                    break;
                case 8:
                    // The TOTALES row has a Sucursal built with only a name, so its Id is not
                    // above 0. Column 8 on that row therefore opens the popup for deposits still
                    // to be made that day instead of a branch detail.
                    if (gridVentasContado.ObtenerListaDatos()[renglon - 1].Sucursal.Id > 0)
                    {
                        MostrarDetalleDepositosyTerminales(renglon);
                    }
                    else
                    {
                        // Same copy-and-replace pattern as the extra deposits, here in mode 2 on
                        // DepositosPorDepositarDelDia. ColocarTotales adds the entries of this
                        // list that carry a branch into the deposit total.
                        if (CorteActual.DepositosPorDepositarDelDia == null) 
                        {
                            CorteActual.DepositosPorDepositarDelDia = new ListaCorteCajaDepositoDiaAnterior();
                        }

                        var copia = (ListaCorteCajaDepositoDiaAnterior)JsonManager.ConvertJsonToObject(
                                                                            typeof(ListaCorteCajaDepositoDiaAnterior),
                                                                            JsonManager.ConvertObjectToJSON(CorteActual.DepositosPorDepositarDelDia));

                        PopupCorteCajaDepositosDiasAnteriores ventana = new PopupCorteCajaDepositosDiasAnteriores(
                                                                                                copia,
                                                                                                CorteActual.Id,
                                                                                                txtFechaCorte.Fecha.Value, 2);
            
                        ventana.CerroVentana += (x, y) => {
                            bool seGuardo = (bool)((object[])x)[1];
                            if (seGuardo)
                            {
                                Pbase.ObtenerBarraBotones().ModificarBarra(true);
                                var lista = (ListaCorteCajaDepositoDiaAnterior)((object[])x)[0];
                                CorteActual.DepositosPorDepositarDelDia = lista;
                            }
                        };

                        ventana.Show();
                    }
                    break;
                case 9:
                    // Only real branch rows can print a branch cut; clicks on TOTALES are ignored.
                    if (gridVentasContado.ObtenerListaDatos()[renglon - 1].Sucursal.Id > 0)
                    {
                        ImprimirCorteCajaSucursal(renglon);
                    }
                    break;
            }
        }

        /// <summary>
        /// A cut with Id 0 has never been saved, so there is nothing to delete and the user is only
        /// warned. Otherwise, after a Yes answer, the generic EliminarEntidad endpoint is called
        /// with the entity name and Id. A failure shows the server message, and success reruns the
        /// search for the same company and date to refresh the screen.
        /// </summary>
        private void barra_btnEliminar_onClick(object sender, EventArgs e)
        {
            if (CorteActual.Id == 0)
            {
                CajaAlerta.Mostrar(
                  "Primero debe guardar el Corte de Caja General",
                  enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar,
                  (s, a) => { Pbase.ObtenerBarraBotones().EnviarFoco(); });

                return;
            }

            CajaAlerta.Mostrar(
                  "¿Esta seguro de eliminar el registro?",
                  enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo,
                  (s, a) =>
                  {
                      if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                      {
                          busy_corte_supervisor.IsBusy = true;
                          AjaxRequest req = new AjaxRequest();
                          req.Uri = "Control/EliminarEntidad";
                          req.Params.Add("entidad", "CorteCajaSupervisor");
                          req.Params.Add("id", CorteActual.Id);
                          req.AjaxResponse =
                              (x, y) =>
                              {
                                  busy_corte_supervisor.IsBusy = false;
                                  ServerResult r = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), y.Result);
                                  if (r.success == false)
                                  {
                                      CajaAlerta.Mostrar(
                                        r.message,
                                        enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar,
                                        (w, p) => { Pbase.ObtenerBarraBotones().EnviarFoco(); });
                                  }
                                  else
                                  {
                                      BuscarCorteCajaSupervisor();
                                  }
                              };
                          req.Request();
                      }
                  });
        }
        
        /// <summary>
        /// Recalculation after a finished row is deferred 500 ms by a one-shot timer, the same way
        /// as after a delete.
        /// </summary>
        void gridPendientesSucursales_FinEdicionRenglon(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(500, (x, y) =>
            {
                ColocarTotales();
            });
        }

        /// <summary>
        /// When column 1 finishes editing, the branch picked in the column 0 combo is copied into
        /// the selected row. A SelectedId of 0 leaves Sucursal null, and ColocarTotales skips rows
        /// whose Sucursal is null or has Id 0.
        /// </summary>
        void gridPendientesSucursales_FinEdicionCelda(object sender, EventArgs e)
        {
            int columna = int.Parse(((object[])sender)[1].ToString());

            if (columna == 1)
            {
                PendienteActual.Sucursal = ((ComboText)gridPendientesSucursales.ObtenerControlColumna(0)).SelectedId > 0
                    ? new SucursalDTO()
                    {
                        Id = ((ComboText)gridPendientesSucursales.ObtenerControlColumna(0)).SelectedId,
                        Nombre = ((ComboText)gridPendientesSucursales.ObtenerControlColumna(0)).SelectedItem.Nombre
                    }
                    : null;
            }
        }        

        #endregion

        #region Barra Botones y Top

        /// <summary>
        /// Opens the popup in mode 1 on a copy of DepositosDiasAnteriores. On save, the list
        /// replaces the cut's list, txtDiasAnteriores becomes the base balance minus the sum of
        /// Importe, and the totals are recomputed. For example, a base of 4,000.00 and one deposit
        /// of 1,500.00 gives 2500.00.
        /// </summary>
        private void AbrirVentanaDepositosDiasAnteriores()
        {
            if (CorteActual.DepositosDiasAnteriores == null)
            {
                CorteActual.DepositosDiasAnteriores = new ListaCorteCajaDepositoDiaAnterior();
            }

            var copia = (ListaCorteCajaDepositoDiaAnterior)JsonManager.ConvertJsonToObject(
                                                                typeof(ListaCorteCajaDepositoDiaAnterior), 
                                                                JsonManager.ConvertObjectToJSON(CorteActual.DepositosDiasAnteriores));

            PopupCorteCajaDepositosDiasAnteriores ventana = new PopupCorteCajaDepositosDiasAnteriores(
                                                                copia,
                                                                CorteActual.Id,
                                                                txtFechaCorte.Fecha.Value, 1);
            
            ventana.CerroVentana += (x, y) => {
                bool seGuardo = (bool)((object[])x)[1];
                if (seGuardo)
                {
                    Pbase.ObtenerBarraBotones().ModificarBarra(true);
                    var lista = (ListaCorteCajaDepositoDiaAnterior)((object[])x)[0];
                    CorteActual.DepositosDiasAnteriores = lista;
                    decimal resultado =
                        _saldoCajeraGeneralOriginal - 
                        lista.Sum(P => P.Importe);
                    txtDiasAnteriores.Text = resultado.ToString("0.00");
                    ColocarTotales();
                }
            };

            ventana.Show();
        }

        /// <summary>
        /// renglon is the 1-based row from the grid event; the branch Id of that row and the cut
        /// date scope the deposit detail popup.
        /// </summary>
        private void MostrarDetalleDepositosyTerminales(int renglon)
        {
            int idSucursal = gridVentasContado.ObtenerListaDatos()[renglon-1].Sucursal.Id;
            PopupDetalleDepositos ventana = new PopupDetalleDepositos(0, idSucursal, txtFechaCorte.Fecha.Value);
            ventana.Show();
        }

        /// <summary>
        /// Opens the branch cut for the selected company, the branch of the 1-based row and the cut
        /// date.
        /// </summary>
        private void ImprimirCorteCajaSucursal(int renglon)
        {
            int idSucursal = gridVentasContado.ObtenerListaDatos()[renglon - 1].Sucursal.Id;
            PupupContenidoCorteCajaSucursal ventana = 
                new PupupContenidoCorteCajaSucursal(cboEmpresa.SelectedId, idSucursal, txtFechaCorte.Fecha.Value);
            ventana.Show();
        }

        /// <summary>
        /// Sends report parameters for advances. esRecibido is true from the received box and false
        /// from the applied box; company and branch are sent as 0, and the date as dd-MM-yyyy. When
        /// the response arrives, the busy indicator is cleared and the report viewer opens.
        /// </summary>
        private void ImprimirAnticiposAplicadosRecibidos(bool esRecibido)
        {
            ServiciosImpresionGenerica servicios = new ServiciosImpresionGenerica();

            busy_corte_supervisor.IsBusy = true;
            AjaxRequest req = new AjaxRequest();
            req.Uri = "Ventas/GuardarParametrosAnticiposRecibidosAplicados";
                req.Params.Add("idEmpresa",0);
                req.Params.Add("idSucursal",0);
            req.Params.Add("esRecibido", esRecibido);            
            req.Params.Add("tipo", 1);
            req.Params.Add("fecha", txtFechaCorte.Fecha.Value.ToString("dd-MM-yyyy"));
            req.AjaxResponse = (s, a) => {
                busy_corte_supervisor.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);
            };
            req.Request();
        }

        /// <summary>
        /// Builds a positional string array for the account-change report: a filter clause, the cut
        /// date twice as yyyyMMdd for both ends of the range, two fixed "1" values, and a title
        /// with the range text from ObtenerRangoFechas. The report viewer opens after the server
        /// answers.
        /// </summary>
        private void ImprimirCambioCuentaVenta()
        {
            ServiciosImpresionGenerica servicios = new ServiciosImpresionGenerica();

            string rango = servicios.ObtenerRangoFechas(txtFechaCorte.Fecha.Value, txtFechaCorte.Fecha.Value, 0, false);
            string[] parametros = new string[]
            {
                " where c.CuentaNueva.PagoA = 2 ",
                txtFechaCorte.Fecha.Value.ToString("yyyyMMdd"),
                txtFechaCorte.Fecha.Value.ToString("yyyyMMdd"),
                "1",
                "1",
                "CAMBIOS DE CUENTA DE VENTA " + rango
            };

            busy_corte_supervisor.IsBusy = true;
            AjaxRequest req = new AjaxRequest();
            req.Uri = "Ventas/GuardarParametrosCambioCuentaVenta";
            req.Params.Add("parametros", parametros);
            req.AjaxResponse = (s, a) =>
            {
                busy_corte_supervisor.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);
            };
            req.Request();
        }

        /// <summary>
        /// Prints the pending invoices of one branch. delDia is sent as lowercase "true" from
        /// column 6 or "false" from column 7, and the branch Id is read from the 1-based row as it
        /// stands.
        /// </summary>
        private void GuardarParametrosCorteCajaFacturasPendientesSucursal(int renglon, bool delDia)
        {
            busy_corte_supervisor.IsBusy = true;

            int idSucursal = gridVentasContado.ObtenerListaDatos()[renglon-1].Sucursal.Id;

            AjaxRequest req = new AjaxRequest();
            req.Uri = "Ventas/GuardarParametrosCorteCajaFacturasPendientesSucursal";
            req.Params.Add("idSucursal", idSucursal);
            req.Params.Add("fecha", txtFechaCorte.Fecha.Value.ToString("dd-MM-yyyy"));
            req.Params.Add("delDia", delDia.ToString().ToLower());
            req.AjaxResponse += (s, a) => {
                busy_corte_supervisor.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);
            };
            req.Request();
        }

        /// <summary>
        /// Prints the sales journal of one branch for one day. The filter matches the branch by
        /// name with single quotes doubled, so a'b is written as a''b and a null name as an empty
        /// string. tipo, 30 or 50 from the caller, is inserted as the voucher type key, and only
        /// sales whose account has PagoA 1 are kept.
        /// </summary>
        private void ImprimirDiarioVentas(int renglon, int tipo)
        {
            busy_corte_supervisor.IsBusy = true;

            ServiciosImpresionGenerica servicios = new ServiciosImpresionGenerica();

            StringBuilder parte0 = new StringBuilder();
            string sucursal = gridVentasContado.ObtenerListaDatos()[renglon - 1].Sucursal.Nombre;
            parte0.Append(string.Format(" where (vd.Venta.Sucursal.Nombre='{0}')", (sucursal ?? "").Replace("'", "''")));
            parte0.Append(string.Format(
                " and (vd.Venta.TipoComprobanteVenta.Tipo.Clave = {0}) and (vd.Venta.CuentaVenta.PagoA = 1) ", 
                tipo));

            string rango = servicios.ObtenerRangoFechas(this.txtFechaCorte.Fecha.Value, this.txtFechaCorte.Fecha.Value, 0, false);
            // The array is positional: the same filter clause goes in twice, and the dates use
            // yyyy/MM/dd here, unlike the dd-MM-yyyy used by the other requests.
            string[] parametros = new string[]
            {
                "DIARIO DE VENTAS",
                txtFechaCorte.Fecha.Value.ToString("yyyy/MM/dd"),
                txtFechaCorte.Fecha.Value.ToString("yyyy/MM/dd"),
                "10",
                "1",
                "2",
                "false",
                "false",
                parte0.ToString(),
                parte0.ToString(),
                rango,
                "0",
                "false",
                "false",
                "",
                "false",
                "false",
                "false",
                "false",
                "false",
                "0",
                "false",
                "false"
            };

            
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Ventas/GuardarParametrosDiarioVentasSL";
            request.Params.Add("parametrosSL", parametros);
            request.AjaxResponse += (s, a) => {
                busy_corte_supervisor.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);
            };
            request.Request();
        }

        /// <summary>
        /// Both a company and a date text are required before any request; each missing value shows
        /// an alert that focuses its field and stops. The response cut becomes the DataContext
        /// right away, so CorteActual refers to it for everything that follows.
        /// </summary>
        private void BuscarCorteCajaSupervisor(EventHandler cb = null)
        {
            if (cboEmpresa.SelectedId == 0)
            {
                CajaAlerta.Mostrar(
                    "Debe de indicar la empresa.",
                    enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar,
                    (s, a) => { cboEmpresa.Foco(); });

                return;
            }

            if (string.IsNullOrEmpty(txtFechaCorte.Text))
            {
                CajaAlerta.Mostrar(
                    "Debe de indicar la fecha del corte.",
                    enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar,
                    (s, a) => { txtFechaCorte.Foco(); });

                return;
            }

            busy_corte_supervisor.IsBusy = true;
            AjaxRequest req = new AjaxRequest();
            req.Uri = "Ventas/BuscarCorteCajaSupervisorPorParametros";
            req.Params.Add("idEmp", cboEmpresa.SelectedId);
            req.Params.Add("fecha", txtFechaCorte.Fecha.Value.ToString("dd-MM-yyyy"));
            req.AjaxResponse +=
                (s, a) =>
                {
                    busy_corte_supervisor.IsBusy = false;                    
                    CorteCajaGeneralSupervisor corte = (CorteCajaGeneralSupervisor)JsonManager.ConvertJsonToObject(typeof(CorteCajaGeneralSupervisor), a.Result);
                    int idEmpresa = cboEmpresa.SelectedId;
                    LayoutRoot_Fuente.DataContext = corte;

                    // Id 0 means no cut is saved for this company and date. The cut is filled from
                    // the live data chain, the bar is flagged modified so it can be saved, and the
                    // method returns without invoking cb, so cb runs only for a cut that already
                    // has an Id.
                    if (corte.Id == 0)
                    {                        
                        corte.Empresa = new EmpresaDTO() { Id = idEmpresa };
                        lblSincronizar.Visibility = Visibility.Collapsed;

                        ObtenerVentasContado(
                          (x, y) =>
                          {
                              Pbase.ObtenerBarraBotones().ModificarBarra(true);
                              LayoutRoot_Fuente.DataContext = corte;
                              ColocarTotales();
                          });
                        return;
                    }
                    else
                    {
                        lblSincronizar.Visibility = Visibility.Visible;
                        // For a saved cut, the stored lists are shown. The TOTALES row is appended
                        // before the sales list is bound, and ColocarTotales then fills the
                        // summary labels from both lists.
                        gridPendientesSucursales.FuenteDatos = corte.OtrosPendientes;
                        AgregarTotales(corte);
                        gridVentasContado.FuenteDatos = corte.VentasContado;
                    }

                    ColocarTotales();

                    if (cb != null) { cb.Invoke(null, new EventArgs()); }
                };
            req.Request();
        }

        /// <summary>
        /// Appends a synthetic row named TOTALES holding the column sums. The sums are evaluated
        /// before Add runs, so they cover only the rows already present; for example, branch cash
        /// amounts of 100.00 and 250.00 give 350.00. Other code tells this row apart by its name or
        /// by its Sucursal Id not being above 0.
        /// </summary>
        private void AgregarTotales(CorteCajaGeneralSupervisor corte)
        {
            corte.VentasContado.Add(new CorteCajaSupervisorVentaContado()
            {
                Sucursal = new SucursalDTO() { Nombre = "TOTALES" },
                ImporteContado = corte.VentasContado.Sum(P => P.ImporteContado),
                ImporteDevolucion = corte.VentasContado.Sum(P => P.ImporteDevolucion),
                ImporteNeto = corte.VentasContado.Sum(P => P.ImporteNeto),
                SaldoAnterior = corte.VentasContado.Sum(P => P.SaldoAnterior),
                PendienteLiquidar = corte.VentasContado.Sum(P => P.PendienteLiquidar),
                PendienteOtrosDias = corte.VentasContado.Sum(P => P.PendienteOtrosDias),
                ImporteDepositos = corte.VentasContado.Sum(P => P.ImporteDepositos),
                TotalEntregado = corte.VentasContado.Sum(P => P.TotalEntregado),
                Debe = corte.VentasContado.Sum(P => P.Debe)
            });
        }
        
        /// <summary>
        /// Loads the grouped partial deliveries for the company and date into the pending grid,
        /// then invokes callBack, which must not be null.
        /// </summary>
        private void ObtenerEntregasParcialesAgrupadas(EventHandler callBack)
        {
            AjaxRequest req = new AjaxRequest();
            req.Uri = "Ventas/ObtenerEntregasParcialesAgrupadas";
            req.Params.Add("idEmp", cboEmpresa.SelectedId);
            req.Params.Add("fecha", txtFechaCorte.Fecha.Value.ToString("dd-MM-yyyy"));
            req.AjaxResponse +=
                (s, a) =>
                {
                    ListaCorteCajaSupervisorOtrosPendientes movs = (ListaCorteCajaSupervisorOtrosPendientes)JsonManager.ConvertJsonToObject(typeof(ListaCorteCajaSupervisorOtrosPendientes), a.Result);

                    #region Otros Pendientes

                    gridPendientesSucursales.FuenteDatos = movs;
                    callBack.Invoke(null, new EventArgs());

                    #endregion
                };
            req.Request();
        }

        /// <summary>
        /// Runs the live-data chain: the cash sales request, then partial deliveries, then amounts.
        /// The sales response is parsed only after the deliveries arrive; it is then written into
        /// CorteActual with a TOTALES row and bound. cb receives the parsed list as sender once the
        /// amounts are in, and the busy indicator set here is cleared in
        /// ObtenerImportesCorteCajaSupervisor at the end of the chain.
        /// </summary>
        private void ObtenerVentasContado(EventHandler cb)
        {
            busy_corte_supervisor.IsBusy = true;
            AjaxRequest req = new AjaxRequest();
            req.Uri = "Ventas/ObtenerVentasContadoTodasSucursales";
            req.Params.Add("idEmp", cboEmpresa.SelectedId);
            req.Params.Add("fecha", txtFechaCorte.Fecha.Value.ToString("dd-MM-yyyy"));
            req.AjaxResponse +=
                (s, a) =>
                {
                    ObtenerEntregasParcialesAgrupadas((xx, yy) => {
                        ListaCorteCajaSupervisorVentaContado movs = (ListaCorteCajaSupervisorVentaContado)JsonManager.ConvertJsonToObject(typeof(ListaCorteCajaSupervisorVentaContado), a.Result);
                        CorteActual.VentasContado = movs;
                        AgregarTotales(CorteActual);
                        gridVentasContado.FuenteDatos = CorteActual.VentasContado;

                        ObtenerImportesCorteCajaSupervisor(
                          (x, y) =>
                          {
                              cb.Invoke(movs, new EventArgs());
                          }
                        );
                    });
                };
            req.Request();
        }        

        /// <summary>
        /// Only a saved cut can be printed: its Id and the date range text are posted, and the
        /// report viewer opens after the response.
        /// </summary>
        private void ImprimirCorteCaja()
        {
            if (CorteActual.Id == 0)
            {
                CajaAlerta.Mostrar(
                    "Primero debe de indicar un Corte de Caja.",
                    enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar,
                    (s, a) => { Pbase.ObtenerBarraBotones().EnviarFoco(); });

                return;
            }

            ServiciosImpresionGenerica servicios = new ServiciosImpresionGenerica();
            string rango = servicios.ObtenerRangoFechas(txtFechaCorte.Fecha.Value, txtFechaCorte.Fecha.Value, 0, false);

            busy_corte_supervisor.IsBusy = true;
            AjaxRequest req = new AjaxRequest();
            req.Uri = "Ventas/GuardarParametrosCorteCajaSupervisor";
            req.Params.Add("idCorte", CorteActual.Id);
            req.Params.Add("rangoFecha", rango);
            req.AjaxResponse += (s, a) =>
            {
                busy_corte_supervisor.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);
            };
            req.Request();
        }

        /// <summary>
        /// The response is a pipe-separated string whose first four fields are parsed as decimals:
        /// advances received, advances applied, account-change amount and total balance owed. The
        /// fourth also resets the base balance. txtDiasAnteriores becomes that base minus the
        /// previous-day deposits, or the base alone when that list is null; for example,
        /// "0|0|0|5000.00" with deposits of 1,200.00 shows 3800.00.
        /// </summary>
        private void ObtenerImportesCorteCajaSupervisor(EventHandler cb = null)
        {
            AjaxRequest req = new AjaxRequest();
            req.Uri = "Ventas/ObtenerImportesCorteCajaSupervisor";
            req.Params.Add("idEmp", cboEmpresa.SelectedId);
            req.Params.Add("fecha", txtFechaCorte.Fecha.Value.ToString("dd-MM-yyyy"));
            req.AjaxResponse +=
                (s, a) =>
                {
                    busy_corte_supervisor.IsBusy = false;
                    CorteActual.AnticiposRecibidos = decimal.Parse(a.Result.Split('|')[0]);
                    CorteActual.AnticiposAplicados = decimal.Parse(a.Result.Split('|')[1]);
                    CorteActual.MontoCambioCuentaVenta = decimal.Parse(a.Result.Split('|')[2]);
                    CorteActual.TotalSaldoDebe = decimal.Parse(a.Result.Split('|')[3]);

                    _saldoCajeraGeneralOriginal = decimal.Parse(a.Result.Split('|')[3]);
                    decimal resultado = 
                        _saldoCajeraGeneralOriginal - 
                        (CorteActual.DepositosDiasAnteriores == null 
                            ? 0 
                            : CorteActual.DepositosDiasAnteriores.Sum(P => P.Importe));

                    txtDiasAnteriores.Text = resultado.ToString("0.00");

                    if (cb != null) { cb.Invoke(null, new EventArgs()); }
                };
            req.Request();
        }

        #endregion

        /// <summary>
        /// Recomputes every summary label from the two grids, the cut's deposits-of-the-day list
        /// and the amount boxes, and writes DiferenciaDepositarDelDia into the cut. Rows whose
        /// Sucursal Id is not above 0, such as TOTALES, are left out of every sum, and an empty box
        /// counts as 0.
        /// </summary>
        private void ColocarTotales()
        {
            //Totales de gridVentasContado
            var listaContado = (ListaCorteCajaSupervisorVentaContado)(gridVentasContado.ObtenerListaDatos());

            decimal ventasContado = listaContado
                                        .Where(P => P.Sucursal.Id > 0)
                                        .Sum(P => P.ImporteContado);

            decimal devolucionContado = listaContado
                                            .Where(P => P.Sucursal.Id > 0)
                                            .Sum(P => P.ImporteDevolucion);

            decimal pendiente = listaContado
                                    .Where(P => P.Sucursal.Id > 0)
                                    .Sum(P => P.PendienteLiquidar);

            decimal depositos = listaContado
                                    .Where(P => P.Sucursal.Id > 0)
                                    .Sum(P => P.ImporteDepositos);

            // Deposits also include those still to be made that day, counting only entries whose
            // branch has an Id above 0.
            depositos += CorteActual.DepositosPorDepositarDelDia == null ? 0 : CorteActual.DepositosPorDepositarDelDia.Where(P => P.Sucursal.Id > 0)
                                             .Sum(P => P.Importe);

            decimal subTotal = ventasContado - devolucionContado;
            
            lblTotalVentasContado.Text = ventasContado.ToString("#,##0.00");
            lblTotalDevolucionContado.Text = devolucionContado.ToString("#,##0.00");
            lblTotalPendiente.Text = pendiente.ToString("#,##0.00");
            lblTotalVentaNeta.Text = subTotal.ToString("#,##0.00");
            txtTotdorleFen.Text = subTotal.ToString("#,##0.00");
            lblFacturasPorLiquidarDia.Text = pendiente.ToString("#,##0.00");
            lblTotalDepositos.Text = depositos.ToString("#,##0.00");
            lblDepositosDelDia.Text = depositos.ToString("#,##0.00");

            //Calculo de Datos que no son medios de pago            
            decimal anticiposRecibidos = !string.IsNullOrEmpty(txtAnticiposRecibidos.Text) ? decimal.Parse(txtAnticiposRecibidos.Text) : 0;
            decimal anticiposAplicados = !string.IsNullOrEmpty(txtAnticiposAplicados.Text) ? decimal.Parse(txtAnticiposAplicados.Text) : 0;
            decimal traspasos = !string.IsNullOrEmpty(txtTraspasos.Text) ? decimal.Parse(txtTraspasos.Text) : 0;
            decimal doctosPorCobrar = !string.IsNullOrEmpty(txtDoctosCobrar.Text) ? decimal.Parse(txtDoctosCobrar.Text) : 0;
            decimal traspasosfunc = !string.IsNullOrEmpty(txtTraspasosFuncionarios.Text) ? decimal.Parse(txtTraspasosFuncionarios.Text) : 0;
            decimal otros1 = !string.IsNullOrEmpty(txtOtros1.Text) ? decimal.Parse(txtOtros1.Text) : 0;
            decimal otros2 = !string.IsNullOrEmpty(txtOtros2.Text) ? decimal.Parse(txtOtros2.Text) : 0;
            decimal cajachica = !string.IsNullOrEmpty(txtGastosCajaChica.Text) ? decimal.Parse(txtGastosCajaChica.Text) : 0;

            // Cash sales net of returns, plus advances received, minus every non-payment
            // deduction. For example, sales of 10,000.00, returns of 500.00, advances received of
            // 300.00 and applied of 100.00, with the other boxes empty, give 9,700.00.
            decimal total = (ventasContado - devolucionContado) + 
                            anticiposRecibidos - anticiposAplicados - traspasos - doctosPorCobrar - 
                            traspasosfunc - otros1 - otros2 - cajachica;
            
            lblTotalIngresos.Text = total.ToString("#,##0.00");
            lblVentasDeldia.Text = total.ToString("#,##0.00"); 
            
            //OBTENCION DE LOS PENDIENTES A ENVIAR AL BANCO O REDUCCION DE SALDO DE CAJERA DE LOS DIAS ANTERIORES            
            lblDiferenciaPorDepositar.Text = listaContado
                                            .Where(P => P.Sucursal.Id > 0)
                                            .Sum(P => P.Debe).ToString("#,##0.00"); 
            
            
            // Stored on the cut rounded to two decimals, so it is saved with the cut; with
            // 8,000.00 deposited, the example gives 1,700.00.
            CorteActual.DiferenciaDepositarDelDia = 
                Math.Round(total - depositos, 2);
            
            lblDepositosDeldiaPendientes.Text = (total - depositos).ToString("#,##0.00");

            //Obtener Pendientes del grid pendientesSucursals
            var listagridPendientesSucursales = (ListaCorteCajaSupervisorOtrosPendientes)(gridPendientesSucursales.ObtenerListaDatos());
            decimal pendientes = listagridPendientesSucursales
                                        .Where(P => P.Sucursal != null && P.Sucursal.Id > 0)
                                        .Sum(P => P.Importe);
            
            //Datos que restan al adeudo
            decimal pendEnvBanco = !string.IsNullOrEmpty(txtPendEnvBanco.Text) ? decimal.Parse(txtPendEnvBanco.Text) : 0;
            decimal diasAnteriores = !string.IsNullOrEmpty(txtDiasAnteriores.Text) ? decimal.Parse(txtDiasAnteriores.Text) : 0;

            // Amounts in the pending grid, reduced by what is pending to send to the bank and by
            // the previous-day balance.
            decimal adeudo = pendientes - (pendEnvBanco + diasAnteriores);            
            
            lblTotalOtrosPendientes.Text = adeudo.ToString("#,##0.00");
            lblTotalAdeudoCajaGeneral.Text = (pendiente + adeudo).ToString("#,##0.00");

            
            //Medios de pagos en lo que se deposita la caja principal
            decimal cheques = !string.IsNullOrEmpty(txtCheques.Text) ? decimal.Parse(txtCheques.Text) : 0;
            decimal efectivo = !string.IsNullOrEmpty(txtEfectivo.Text) ? decimal.Parse(txtEfectivo.Text) : 0;
            decimal efectivank = !string.IsNullOrEmpty(txtEfectivoFeria.Text) ? decimal.Parse(txtEfectivoFeria.Text) : 0; 
            decimal gastos = !string.IsNullOrEmpty(txtGastosPendientes.Text) ? decimal.Parse(txtGastosPendientes.Text) : 0;
            decimal depositospen = !string.IsNullOrEmpty(txtDepositosPendientes.Text) ? decimal.Parse(txtDepositosPendientes.Text) : 0;

            // Sum of the payment media in which the main cash box is deposited.
            decimal totalEnvBanco = cheques + efectivo + efectivank + gastos + depositospen;
            
            lblTotalTotal.Text = totalEnvBanco.ToString("#,##0.00");
            
            lblTotalCajaPrincipal.Text = totalEnvBanco.ToString("#,##0.00");
            
            lblDepositosDiasAnteriores.Text = diasAnteriores.ToString("#,##0.00");
            // Equals total − pendiente − depositos − totalEnvBanco plus the lblDiasDiaActual
            // amount. Continuing the example with pendiente 400.00, totalEnvBanco 1,000.00 and
            // diasAnteriores 3,800.00 gives 5,800.00.
            lblTotalPendienteGeneral.Text = (total - pendiente - depositos - totalEnvBanco + diasAnteriores + (total - depositos)).ToString("#,##0.00");
            
            // diasAnteriores plus today's difference to deposit: 3,800.00 + 1,700.00 = 5,500.00 in
            // the example. GuardarCorteCaja parses this label into TotalSaldoDebe, so the totals
            // must be computed before a save.
            lblDiasDiaActual.Text = (diasAnteriores + (total - depositos)).ToString("#,##0.00");
            // The difference of the two previous amounts reduces to total − pendiente − depositos
            // − totalEnvBanco, which is 300.00 in the example.
            lblDiferencia.Text = ((total - pendiente - depositos - totalEnvBanco + diasAnteriores + (total - depositos)) - (diasAnteriores + (total - depositos))).ToString("#,##0.00");
            
        }        

        /// <summary>
        /// Wraps any list of sales rows in a new ListaCorteCajaSupervisorVentaContado, the list
        /// type the rest of the page casts VentasContado to; the rows themselves are added as they
        /// are.
        /// </summary>
        private ListaCorteCajaSupervisorVentaContado ConvertirDetalle(IList<CorteCajaSupervisorVentaContado> vd)
        {
            ListaCorteCajaSupervisorVentaContado lista = new ListaCorteCajaSupervisorVentaContado();
            foreach (var detalle in vd)
                lista.Add(detalle);
            return lista;
        }

        /// <summary>
        /// Ignored while a save is pending. Builds the cut from the screen and posts it as JSON. On
        /// success the bar is marked unmodified and the search runs again; its callback clears
        /// _guardando and offers to print. On failure the flag is cleared at once and the server
        /// message is shown. Because the search invokes its callback only for a cut with an Id, the
        /// flag reset and the prompt depend on the saved cut being found.
        /// </summary>
        private void GuardarCorteCaja()
        {
            if (!_guardando)
            {
                _guardando = true;
                CorteActual.Empresa = new EmpresaDTO() { Id = cboEmpresa.SelectedId };
                CorteActual.VentasContado = gridVentasContado.ObtenerListaDatos();

                // The synthetic TOTALES row is removed by name in a filtered copy, so it is never
                // saved while the grid itself keeps showing it.
                CorteActual.VentasContado = ConvertirDetalle(((ListaCorteCajaSupervisorVentaContado)CorteActual.VentasContado).Where(P => P.Sucursal.Nombre != "TOTALES").ToList());

                CorteActual.OtrosPendientes = gridPendientesSucursales.ObtenerListaDatos();
                // lblDiasDiaActual is formatted with thousands separators, so commas are stripped
                // before parsing.
                CorteActual.TotalSaldoDebe = decimal.Parse(lblDiasDiaActual.Text.Replace(",", ""));
                CorteActual.FechasComentarios = new InformacionGenerica();
                CorteActual.Fecha = txtFechaCorte.Fecha.Value;

                AjaxRequest req = new AjaxRequest();
                req.Uri = "Ventas/GuardarCorteSupervisor";
                req.Params.Add("strJson", JsonManager.ConvertObjectToJSON(CorteActual));
                req.AjaxResponse +=
                    (s, a) =>
                    {
                        ServerResult rs = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                        if (rs.success)
                        {
                            Pbase.ObtenerBarraBotones().ModificarBarra(false);

                            BuscarCorteCajaSupervisor((x, y) => 
                            {
                                _guardando = false;
                                CajaAlerta.Mostrar(
                                  "Desea imprimir el Corte de Caja.",
                                  enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo,
                                  (opcion, yy) =>
                                  {
                                      if (((enumTipoBotonAlerta)opcion).Equals(enumTipoBotonAlerta.Si))
                                      {
                                          ImprimirCorteCaja();
                                      }
                                  });
                            });
                        }
                        else
                        {
                            _guardando = false;
                            CajaAlerta.Mostrar(rs.message);
                        }
                    };
                req.Request();
            }
        }
    }
}
