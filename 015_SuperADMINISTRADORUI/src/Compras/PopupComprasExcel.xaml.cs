/*
 * A popup gathers a date range, lookup filters and column choices, then asks the server for a
 * purchases spreadsheet and opens it in a new browser window. On Loaded it wires the lookup boxes
 * and restores the last settings object from isolated storage into the DataContext of
 * LayoutRoot_Fuente. On accept it checks the dates and builds a filter string with
 * ServiciosImpresionGenerica plus an emission-date clause. It reads Col1 to Col22 from that
 * DataContext into a flag list and posts both through AjaxRequest. When the reply arrives, the
 * DataContext is saved back under the same file name, so the next opening starts from these
 * choices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Controles;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupComprasExcel : Popup
    {
        /// <summary>
        /// Isolated-storage file name for the JSON settings; CargarUltimoTeclado reads it and the
        /// response handler writes it, so both must use this same name.
        /// </summary>
        private const String _NOMBRE_ARCHIVO = "COMPRAS_EXCEL";

        public PopupComprasExcel()
        {

            InitializeComponent();

            this.Loaded += new RoutedEventHandler(PopupVentasExcel_Loaded);

            this.btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            this.btnCancelar.Boton_Click += (s, a) => { Close(); };
        }

        /// <summary>
        /// Each failed date check shows an alert whose callback refocuses the offending date box,
        /// then returns before any request is built.
        /// </summary>
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtFechaInicio.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha inicial.", enumTipoAlerta.Info, enumTipoSecuenciaBotones.FocoUnico, (s, a) => { txtFechaInicio.Foco(500); }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                return;
            }
            if (String.IsNullOrEmpty(txtFechaFin.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha final.", enumTipoAlerta.Info, enumTipoSecuenciaBotones.FocoUnico, (s, a) => { txtFechaFin.Foco(500); }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                return;
            }
            // Reached only when both date texts are non-empty; Fecha.Value is read directly.
            if (txtFechaInicio.Fecha.Value > txtFechaFin.Fecha.Value)
            {
                CajaAlerta.Mostrar("La fecha inicio no debe ser mayor que la fecha final.", enumTipoAlerta.Info, enumTipoSecuenciaBotones.FocoUnico, (s, a) => { txtFechaInicio.Foco(500); }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                return;
            }

            String filtros;
            String columnas;
            List<Object> lstFiltros;
            ServiciosImpresionGenerica servicio;

            filtros = "";
            columnas = "";

            // These lookup boxes go to ObtenerFiltros, which fills filtros and columnas through
            // out parameters; columnas is overwritten below by the checkbox flags.
            lstFiltros = new List<Object>();
            lstFiltros.Add(txtEmpresa);
            lstFiltros.Add(txtSucursal);
            lstFiltros.Add(txtProveedor);
            lstFiltros.Add(txtTipoComp);
            lstFiltros.Add(txtMoneda);
            lstFiltros.Add(txtCategoria);
            lstFiltros.Add(txtArticulo);


            servicio = new ServiciosImpresionGenerica();
            servicio.ObtenerFiltros(out filtros, out columnas, "VENTAEXCEL", 
                                    "", "", lstFiltros, 
                                    true, "", "", false, 0, "",
                                    false, false, false);

            // Both dates are formatted as yyyyMMdd to match SQL Server convert style 112, so
            // fixed-width digit strings compare in date order; for example, 1 to 31 March 2024
            // gives between '20240301' and '20240331'.
            filtros = filtros + " and (convert(varchar,doc.fechaemision,112) between '" + this.txtFechaInicio.Fecha.Value.ToString("yyyyMMdd") + "' and '" + this.txtFechaFin.Fecha.Value.ToString("yyyyMMdd") + "') ";

            // After the date clause filtros is never empty, so this always runs; every "where" in
            // the text becomes " and ".
            if (!string.IsNullOrEmpty(filtros))
                filtros = filtros.Replace("where", " and ");

            StringBuilder sb;
            sb = new StringBuilder();

            // Reads the boolean properties Col1 to Col22 by reflection and writes one digit each;
            // for example, Col2 false and the rest true gives "1,0,1,...,1" with 22 digits. A
            // missing or non-boolean property throws here.
            for (int i = 1; i <= 22; i++)
            {
                Boolean value = (Boolean)this.LayoutRoot_Fuente.DataContext.GetType().GetProperty("Col" + i).GetValue(this.LayoutRoot_Fuente.DataContext, null);
                sb.Append(value ? "1" : "0");
                sb.Append(",");
            }

            // Removes the trailing comma left by the loop.
            columnas = sb.ToString().Substring(0, sb.ToString().Length - 1);


            // The busy indicator stays on until the response handler clears it.
            this.busy_pagos_comprobante.IsBusy = true;

            AjaxRequest ajReq = new AjaxRequest();
            ajReq.Uri = "Compras/ObtenerComprasEXCEL";
            ajReq.Params.Add("where", filtros);
            ajReq.Params.Add("columnas", columnas);
            ajReq.Params.Add("monedaNacional", chkMonedaNacional.IsChecked);

            // Runs when the reply arrives. It saves the current settings before checking the
            // result, so they are kept even when no file is produced.
            ajReq.AjaxResponse = (s, a) =>
            {

                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(this.LayoutRoot_Fuente.DataContext), _NOMBRE_ARCHIVO);

                busy_pagos_comprobante.IsBusy = false;
                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                if (result.success)
                {
                    // On success the file is opened from a fixed path under the server root, in a
                    // window named ImpresionComprobante; browsers reuse a named window, so later
                    // exports load into that same window.
                    string uri = Tools.ServerUri() + "ArchivosExcelCompras/ComprasEXCEL.xls";
                    HtmlPage.Window.Eval("window.open(\"" + uri + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");
                }
                else
                {
                    CajaAlerta.Mostrar("No se generó el archivo.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.FocoUnico, null, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                }
            };
            ajReq.Request();


        }
        
        /// <summary>
        /// Sets the help page, wires the lookups and restores the saved settings once the popup is
        /// on screen.
        /// </summary>
        void PopupVentasExcel_Loaded(object sender, RoutedEventArgs e)
        {

            this.PopupBase.AyudaPagina = "Ayuda05-20Compras-ReporteComprasAExcel.htm";

            
            // Sets all 22 column checkboxes to true in one chained assignment.
            btnTodos.Boton_Click += (s, a) =>
            {
                this.chk1.IsChecked = this.chk2.IsChecked = this.chk3.IsChecked = this.chk4.IsChecked = this.chk5.IsChecked = this.chk6.IsChecked = this.chk7.IsChecked =
                this.chk8.IsChecked = this.chk9.IsChecked = this.chk10.IsChecked = this.chk11.IsChecked = this.chk12.IsChecked = this.chk13.IsChecked = this.chk14.IsChecked =
                this.chk15.IsChecked = this.chk16.IsChecked = this.chk17.IsChecked = this.chk18.IsChecked = this.chk19.IsChecked = this.chk20.IsChecked = this.chk21.IsChecked = this.chk22.IsChecked =
                 true;

            };

            // One search helper is shared by every lookup box; each KeyDown passes the key, the
            // entity type and the box itself to FiltrarBusqueda.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtEmpresa, true, null); };
            txtSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtSucursal, true, null); };
            txtProveedor.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtProveedor, true, null); };
            txtMoneda.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Moneda), txtMoneda, true, null); };
            txtCategoria.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtCategoria, true, null); };
            txtArticulo.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtArticulo, true, null); };
            this.txtTipoComp.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteCompra), txtTipoComp, true, null); };

            txtFechaInicio.Foco(500);
            // Runs last, after the handlers are attached, and sets the DataContext that the accept
            // handler later needs.
            CargarUltimoTeclado();

        }


        /// <summary>
        /// An empty read means nothing has been saved yet, so defaults are built; otherwise the
        /// stored JSON is deserialized into rptDiariodeVentas.
        /// </summary>
        private void CargarUltimoTeclado() 
		{
		
            String item = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_NOMBRE_ARCHIVO);

            rptDiariodeVentas printerLetra = new rptDiariodeVentas();
            
                if (item != "")
                {
                    printerLetra = (rptDiariodeVentas)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(rptDiariodeVentas), VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_NOMBRE_ARCHIVO));
                }
                else
                {
                    //cargar por default
                    printerLetra.FechaInicio = DateTime.Today;
                    // The default range is today to today.
                    printerLetra.FechaFin = DateTime.Today;
                    printerLetra.Todas = true;
                    // Sets Col1 to Col21 to true; Col22 is not assigned here and keeps whatever
                    // value the new object starts with.
                    printerLetra.Col1 = printerLetra.Col2 = printerLetra.Col3 = printerLetra.Col4 = printerLetra.Col5 = printerLetra.Col6 = printerLetra.Col7 = printerLetra.Col8 = printerLetra.Col9 = printerLetra.Col10 =
                    printerLetra.Col11 = printerLetra.Col12 = printerLetra.Col13 = printerLetra.Col14 = printerLetra.Col15 = printerLetra.Col16 = printerLetra.Col17 = printerLetra.Col18 = printerLetra.Col19 = printerLetra.Col20 =
                    printerLetra.Col21 = true;
                }



            // The accept handler reads this object by reflection, and the response handler
            // serializes it back to storage.
            this.LayoutRoot_Fuente.DataContext = printerLetra;
	
        }
        


        /// <summary>
        /// Sets the same help page as the Loaded handler.
        /// </summary>
        private void Boton_Loaded(object sender, RoutedEventArgs e)
        {
            
            this.PopupBase.AyudaPagina = "Ayuda05-20Compras-ReporteComprasAExcel.htm";
            
        }

        
    }
}
