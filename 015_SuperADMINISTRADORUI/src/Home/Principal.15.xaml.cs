/*
 * Part of the main page that opens work tabs and loads dashboard data. The tab commands first look
 * for an already open tab with a given title and select it. If there is none, they show a
 * preliminary window and open the tab only once that window closes. Other handlers pick a quote
 * screen, clear Silverlight isolated storage through a server call, open a commission account
 * statement after an asynchronous provider lookup, and fill the sales chart with opportunity
 * counts per sales stage. A small class at the end carries a chosen company, branch and accept
 * flag.
 */
using System;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using Microsoft.Maps.MapControl;
using SuperADMINISTRADOR.UI.Caja;
using SuperADMINISTRADOR.UI.Compras;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.CuentasPorCobrar;
using SuperADMINISTRADOR.UI.Tesoreria;
using SuperADMINISTRADOR.UI.Ventas;
using A = SuperADMINISTRADOR.UI.EmbarqueFacil;
using SuperADMINISTRADOR.UI.FacturacionElectronica;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Banco;
using TabItem = System.Windows.Controls.TabItem;
using SuperADMINISTRADOR.UI.Contabilidad;
using SuperADMINISTRADOR.UI.ActivoFijo;
using SuperADMINISTRADOR.UI.Almacen;
using SuperADMINISTRADOR.UI.Nomina;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class Principal : Page
    {
        #region "Comandos Tab"

        private void SelectTabCXCMovimientos()
        {
            
            // Matches the exact title text, so a tab opened under any other title is not found and
            // a new one is started.
            var tipoMovimientoCXC = WindowTabItem.Tabs.Where( P => P == "Captura de Movimientos de Cuentas por Cobrar").FirstOrDefault();
            
            if (tipoMovimientoCXC != null)
                WindowTabItem.SelectedItem = tipoMovimientoCXC;
            else
            {
                var pantalla = new TipoRelacionCuenta();
                // The tab is opened from the Closed handler, so it appears only after the user
                // dismisses the relationship-type window.
                pantalla.Closed += (ss,aa) => 
                {
                    WindowTabItem.SeleccionarTab("Captura de Movimientos de Cuentas por Cobrar", null, null);
                };

                pantalla.Show();
            }
        }

        private void SelectTabCXCEmitirREP()
        {

            var EmitirRecibo = WindowTabItem.Tabs.Where(P => P == "Emitir Recibo Electrónico de Pago").FirstOrDefault();

            if (EmitirRecibo != null)
                WindowTabItem.SelectedItem = EmitirRecibo;
            else
            {
                var pantalla = new REPVentana();
                pantalla.Closed += (ss, aa) =>
                {
                    WindowTabItem.SeleccionarTab("Emitir Recibo Electrónico de Pago", null, null);
                };

                pantalla.Show();
            }
        }

        private void cotizadorSA_Click(object s, EventArgs a)
        {
            // The sender is unboxed as an int, so callers must pass a boxed int. A value of 1
            // opens CotizadorSA, and any other value opens CotizadorSN.
            WindowTabItem.AbrirPantalla(((int)s == 1) ? "CotizadorSA" : "CotizadorSN");
        }

        private void btnBorrarCacheSilverlight_Click(object s, RoutedEventArgs a)
        {
            string mensaje;
            var client = new WebClient();
            client.UploadStringCompleted += (ss, a1) =>
            {
                try
                {
                    // Reading a1.Result throws if the request failed, and the catch below then
                    // reports that error instead.
                    var serverResult = JsonManager.ConvertJsonToObject(typeof(ServerResult), a1.Result) as ServerResult;

                    if (serverResult.success && !String.IsNullOrEmpty(serverResult.message))
                    {
                        // The server may return a new computer id in message. Otherwise the value
                        // already held in _appComputerID is kept.
                        _appComputerID = serverResult.message;
                    }
                    IsolatedStorage.LimpiarCarpetaAlmacenamiento();

                    // Written after the storage folder is cleared, so the computer id survives the
                    // wipe that would otherwise remove it.
                    IsolatedStorageSettings.ApplicationSettings["computerid"] = _appComputerID;
                    CajaAlerta.Mostrar("Se borró la memoria de Silverlight satisfactoriamente. Para aplicar los cambios es necesario salir del sistema.", 
                        enumTipoAlerta.Informacion, 
                        enumTipoSecuenciaBotones.Aceptar, 
                        (s2, a2) => SalirSistema(), "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                }
                catch (Exception e)
                {
                    CajaAlerta.Mostrar(e.Message, 
                        enumTipoAlerta.Error, 
                        enumTipoSecuenciaBotones.Aceptar, null, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                }
            };

            mensaje = "Se borró la memoria de Silverlight satisfactoriamente. Para aplicar los cambios es necesario salir del sistema.";
            // Posts an empty body and passes mensaje only as the user state. Backslashes in the
            // configured base URL are turned into forward slashes.
            client.UploadStringAsync(
                new Uri(String.Format("{0}/{1}", AppManager.Configuracion.BaseURL, "usuario/DeleteIsolatedStorageUser").Replace(@"\", "/")), 
                string.Empty, 
                mensaje);
        }

        private void MostrarEstadoCuentaComisiones(object ss, string pantalla, int index, TabItem tab)
        {
            // The caller must pass a ComisionVentaGeneradaConfiguracion as ss, or this cast
            // throws.
            var configuracion = (ComisionVentaGeneradaConfiguracion)ss;

            if (configuracion.CuentaCXP != null)
            {
                int idCuentaCXP = configuracion.CuentaCXP.Id;
                // The provider key is looked up for the current user, and its result arrives later
                // in the callback.
                ServiciosUsuario.ObtenerClaveProveedor(DatosConexion.idUsuario, (sss, aaa) =>
                {
                    int claveProveedor = Convert.ToInt32(sss);
                    // A key of zero or less means the user has no provider, so the same "no
                    // commissions" alert is shown instead of the tab.
                    if (claveProveedor > 0)
                    {
                        // Fills the tab content with an accounts-payable statement for the
                        // configured account before the tab is opened.
                        AgregarPantallaBase(tab.Content, new CuentasPorCobrar.EstadoCuenta(CuentasPorCobrar.enumTipoPantalla.CXP, idCuentaCXP, claveProveedor));
                        AbrirTab(pantalla, index, tab);
                        return;
                    }

                    CajaAlerta.Mostrar("No hay Comisiones para Mostrar.",
                        enumTipoAlerta.Informacion,
                        enumTipoSecuenciaBotones.Aceptar, null, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                });
                // Returning here keeps the synchronous alert below from firing while the lookup is
                // still pending.
                return;
            }

            CajaAlerta.Mostrar("No hay Comisiones para Mostrar.",
                enumTipoAlerta.Informacion,
                enumTipoSecuenciaBotones.Aceptar, null, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
        }

        #endregion

        private void CargarGraficaOportunidades(string hql, UploadStringCompletedEventArgs a)
        {
            // a.Result holds the sales stages (the sales cycle) from an earlier request. An empty
            // list means no cycle is defined.
            var lista = (ListaEtapaVenta)JsonManager.ConvertJsonToObject(typeof(ListaEtapaVenta), a.Result);

            if (lista.Count > 0)
            {
                var request = new AjaxRequest();
                request.Uri = "Crm/ObtenerOportunidadesGrafica";
                // Each date filter is sent as yyyyMMdd, or as an empty string when unset. For
                // example, 5 March 2024 becomes "20240305".
                request.Params = new Dictionary<string, object>
                {
                    { "hql", hql },
                    { "fechaInicioCierre", cfFechaDesde.Fecha.HasValue ? cfFechaDesde.Fecha.Value.ToString("yyyyMMdd") : "" },
                    { "fechaFinCierre", cfFechaHasta.Fecha.HasValue ? cfFechaHasta.Fecha.Value.ToString("yyyyMMdd") : "" },
                    { "fechaInicioFactura", cfFechaFacturaDesde.Fecha.HasValue ? cfFechaFacturaDesde.Fecha.Value.ToString("yyyyMMdd") : "" },
                    { "fechaFinFactura", cfFechaFacturaFinal.Fecha.HasValue ? cfFechaFacturaFinal.Fecha.Value.ToString("yyyyMMdd") : "" }
                };
                request.AjaxResponse = (ss, aa) =>
                {
                    var oportunidades = (ListaOportunidad)JsonManager.ConvertJsonToObject(typeof(ListaOportunidad), aa.Result);
                    // Clears the first series only, so that series must already exist on the
                    // chart.
                    graficaVentas.Series[0].DataPoints.Clear();

                    foreach (var etapa in lista)
                    {
                        var punto = new Visifire.Charts.DataPoint();
                        punto.AxisXLabel = etapa.Nombre;
                        punto.ToolTipText = etapa.Descripcion;
                        // Counts opportunities whose stage Orden equals this stage's Orden. With
                        // stages of Orden 1 and 2 and opportunities at orders 1, 1 and 2, the
                        // points are 2 and 1. Opportunities whose Orden matches no stage are not
                        // plotted.
                        punto.YValue = oportunidades.Count(P => P.Etapa.Orden == etapa.Orden);
                        graficaVentas.Series[0].DataPoints.Add(punto);
                    }

                    graficaVentas.UpdateLayout();
                };
                request.Request(null, null);
                return;
            }

            CajaAlerta.Mostrar("No se encontró un Ciclo de Venta definido, verifique.",
                enumTipoAlerta.Informacion,
                enumTipoSecuenciaBotones.Aceptar,
                (ss, aa) => txtFiltroEtapa.Foco(500), "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
        }
    }

    /// <summary>
    /// Holds the company and branch ids picked in a selection step, and EsAceptar records whether
    /// the choice was confirmed.
    /// </summary>
    public class SeleccionEmpresaSucursal
    {
        private int _idEmpresa;
        private int _idSucursal;
        private bool _esAceptar;
        public int IdEmpresa { 
            get { return _idEmpresa; } 
            set { _idEmpresa = value; } 
        }

        public int IdSucursal { 
            get { return _idSucursal; } 
            set { _idSucursal = value; } 
        }

        public bool EsAceptar { 
            get { return _esAceptar; } 
            set { _esAceptar = value; } 
        }
    }
}
