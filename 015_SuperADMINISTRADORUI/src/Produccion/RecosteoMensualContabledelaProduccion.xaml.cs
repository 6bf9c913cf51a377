/*
 * Recalculates a month's production cost against the accounting cost for one company and branch,
 * and can apply, undo or recompute that adjustment on the server. Construction wires the Loaded
 * and company-selection events; the first Loaded subscribes to the enclosing page's FormComplete,
 * which hooks the print button, fills the month combo and loads the header defaults. Choosing a
 * month fills the from/to dates. The calculate, apply, un-apply and recalculate buttons all call
 * CalcularCostosContableyOperacionaldeProduccion with different flag combinations. That method
 * posts the filters by Ajax and parses the reply into the totals and the status banner.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Home;
namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class RecosteoMensualContabledelaProduccion : PaginaBase
    {
        #region Mapeo




        /// <summary>
        /// Looks up the enclosing PaginaBase through AdministradorPersistencia.ObtenerPadre on
        /// every access instead of using this instance; the help page, print button and
        /// RequestManager are all reached through this lookup.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
        #endregion

        string _pFolio = "";


        int _pidEmpresa;
        int _pidSucursal;
        DateTime _pfechas;
        /// <summary>
        /// Guard so the FormComplete subscription and help assignment in the Loaded handler happen
        /// only on the first load, not on later reloads.
        /// </summary>
        bool cargandoForma = true;
        public RecosteoMensualContabledelaProduccion()
        {
            //Le indicamos al framework que esta pantalla no es de captura
            this.EsCatalogo = false;
            this.MostrarRegistros = false;
            this.MostrarBotonImprimir = false;

            this.InitializeComponent();
            InicializarAP();
            Loaded += new RoutedEventHandler(RecosteoMensualContabledelaProduccion_Loaded);


            // Picking a company reloads the branch combo, so branches always match the selected
            // company.
            cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
            this.txtClaveArticulo.OnControlAdelante += new EventHandler(txtClaveArticulo_OnControlAdelante);
        }

        /// <summary>
        /// Evento de cuando se selecciona una empresa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            //Cargamos las sucursales que se le asignaron al usuario
            cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId, delegate(Object ss, EventArgs aa) { cboSucursal.Foco(0); }, null, "0");
        }
        void txtClaveArticulo_OnControlAdelante(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Este metodo se ejecuta al terminar de actulizar por ajax los componentes de esta pantalla
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Connects the enclosing page's print button to Imprimir; it is wired here rather than
            // in the constructor because PaginaBase is reached through the parent lookup.
            PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
            // The month combo is filled before CargarDatosCabecera runs, because that method
            // selects a month in it.
            cargarCombos();
            CargarDatosCabecera();

        }
        private void CargarDatosCabecera()
        {
            // Defaults company and branch to the ones in the current connection data.
            cboEmpresa.SelectedId = this.Principal.DatosConexion.idEmpresa;
            cboSucursal.SelectedId = this.Principal.DatosConexion.idSucursal;

            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            cfFechaDesde.Foco(0);
            // Preselects the previous month by id: at month 3 this selects id 2, whose range
            // AsignarFechasPorSelecciondeMes then fills; at month 1 the id is 0, which that method
            // skips, so both dates stay at today.
            cboMesAProcesar.SelectedId = DateTime.Now.Month - 1;
            // Called explicitly so the dates follow the preselected month without relying on the
            // combo's selection event.
            AsignarFechasPorSelecciondeMes();

        }

        void RecosteoMensualContabledelaProduccion_Loaded(object sender, RoutedEventArgs e)
        {
            //Si es la primera vez que se carga la pantalla (no refrescar)
            if (cargandoForma)
            {
                // Registered only on the first Loaded, because the cargandoForma guard is cleared
                // just below.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

                //Se le asigna la ayuda
                if (PaginaBase != null) PaginaBase.AyudaPagina = "Ayuda12-08Produccion-CapturaCostosIndirectosBatch.htm";

                cargandoForma = false;
            }

            // Re-applied on every Loaded, together with the header defaults, so each time the page
            // is shown it returns to the non-catalog settings and the default filters.
            this.EsCatalogo = false;
            MostrarRegistros = false;
            this.MostrarBotonImprimir = false;

            CargarDatosCabecera();

        }
        /// <summary>
        /// Evento que se ejecuta cuando en el administrador de pantallas le especificamos a cual registro ir
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            CargarDatosCabecera();
        }

        /// <summary>
        /// Método que se utiliza para inicializar los campos de la aplicación
        /// </summary>
        void InicializarAP()
        {
        }

        #region Abrir Pantallas
        void cboEmpresa_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the companies screen from the company combo's hyperlink.
            PaginaPrincipal.AbrirPantalla("Empresas", null, null, "", false, true, null, 0, 1, false, 0, null, null, null, false);
        }
        void cboSucursal_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the branches screen from the branch combo's hyperlink.
            PaginaPrincipal.AbrirPantalla("Sucursales", null, null, "", false, true, null, 0, 1, false, 0, null, null, null, false);
        }
        #endregion
        /// <summary>
        /// Both properties perform the same parent lookup for the Principal page on each access;
        /// Principal also supplies the connection data used for the header defaults.
        /// </summary>
        private Principal PaginaPrincipal { get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); } }
        private Principal Principal { get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); } }

        private void Imprimir()
        {
            // Packs company text, branch text, from-date and article key into one pipe-separated
            // string passed to the verifier screen; cfFechaDesde.Fecha.Value throws if the date is
            // empty.
            string vQueryStr = cboEmpresa.Text + "|" + cboSucursal.Text + "|" + cfFechaDesde.Fecha.Value.ToShortDateString() + "|" + txtClaveArticulo.Text;
            PaginaPrincipal.AbrirPantalla("Verificador de Ajustes de Costos Diferencias", null, null, vQueryStr, false, true, null, 0, 1, false, 0, null, null, null, false);

        }
        /// <summary>
        /// Evento del Click al botón de Imprimir
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }

        /// <summary>
        /// Se inicializa el combo de Meses
        /// </summary>
        void cargarCombos()
        {
            // Month ids are 1 to 12, so an id of 0 means no month is selected, which
            // AsignarFechasPorSelecciondeMes treats as "leave the dates alone".
            var lCombo = new ListaConsultaGenerica();
            lCombo.Add(new ConsultaGenerica() { Id = 1, Clave = "1", Nombre = "Enero", ClaveNombre = "1 Enero" });
            lCombo.Add(new ConsultaGenerica() { Id = 2, Clave = "2", Nombre = "Febrero", ClaveNombre = "2 Febrero" });
            lCombo.Add(new ConsultaGenerica() { Id = 3, Clave = "3", Nombre = "Marzo", ClaveNombre = "3 Marzo" });
            lCombo.Add(new ConsultaGenerica() { Id = 4, Clave = "4", Nombre = "Abril", ClaveNombre = "4 Abril" });
            lCombo.Add(new ConsultaGenerica() { Id = 5, Clave = "5", Nombre = "Mayo", ClaveNombre = "5 Mayo" });
            lCombo.Add(new ConsultaGenerica() { Id = 6, Clave = "6", Nombre = "Junio", ClaveNombre = "6 Junio" });
            lCombo.Add(new ConsultaGenerica() { Id = 7, Clave = "7", Nombre = "Julio", ClaveNombre = "7 Julio" });
            lCombo.Add(new ConsultaGenerica() { Id = 8, Clave = "8", Nombre = "Agosto", ClaveNombre = "8 Agosto" });
            lCombo.Add(new ConsultaGenerica() { Id = 9, Clave = "9", Nombre = "Septiembre", ClaveNombre = "9 Septimbre" });
            lCombo.Add(new ConsultaGenerica() { Id = 10, Clave = "10", Nombre = "Octubre", ClaveNombre = "10 Octubre" });
            lCombo.Add(new ConsultaGenerica() { Id = 11, Clave = "11", Nombre = "Noviembre", ClaveNombre = "11 Noviembre" });
            lCombo.Add(new ConsultaGenerica() { Id = 12, Clave = "12", Nombre = "Diciembre", ClaveNombre = "12 Diciembre" });
            cboMesAProcesar.ItemsSource = lCombo;
        }

        /// <summary>
        /// Evento de cuando se selecciona un mes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboMesAProcesar_ElementoSeleccionado(object sender, EventArgs e)
        {
            AsignarFechasPorSelecciondeMes();
        }

        /// <summary>
        /// Se asignan las fechas desde y hasta por la selección del combo del mes
        /// </summary>
        private void AsignarFechasPorSelecciondeMes()
        {
            // Id 0 (no month) skips the block, keeping whatever dates are already shown.
            if (cboMesAProcesar.SelectedId != 0)
            {
                DateTime vDesde = new DateTime();
                DateTime vHasta = new DateTime();
                // Builds the first day as a day/month/year string, for example month 2 gives
                // 01/02/ plus the current year; Convert.ToDateTime reads it using the current
                // culture's date format.
                string vDesdeStr = "01/" + cboMesAProcesar.SelectedId.ToString().PadLeft(2, '0') + "/" + (DateTime.Now.Year).ToString().PadLeft(4, '0');
                vDesde = Convert.ToDateTime(vDesdeStr);

                // The last day comes from DateTime.DaysInMonth for the selected month of the
                // current year, so month 2 gives 28 or 29 and month 4 gives 30, in the same
                // day/month/year form.
                vHasta = Convert.ToDateTime(DateTime.DaysInMonth(DateTime.Now.Year, cboMesAProcesar.SelectedId).ToString().PadLeft(2, '0') + "/" + cboMesAProcesar.SelectedId.ToString().PadLeft(2, '0') + "/" + DateTime.Now.Year.ToString().PadLeft(4, '0'));
                cfFechaDesde.Fecha = vDesde;
                cfFechaHasta.Fecha = vHasta;

            }

        }

        /// <summary>
        /// Click al botón de calcular
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalcular_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            CalcularCostosContableyOperacionaldeProduccion();
        }

        /// <summary>
        /// Se Calculan Costos Contable y Operacional de Producción
        /// </summary>
        private void CalcularCostosContableyOperacionaldeProduccion(bool aplicar = false, bool ponerEnCeros = false, bool reCalcularSinAplicarAjuste = false)
        {

            // The busy indicator stays on until the Ajax reply arrives, whether it succeeds or
            // fails.
            busy_RecosteoMensualContabledelaProduccion.IsBusy = true;
            if (aplicar)
            {
                // When applying, Aplicar is disabled before the request; if the reply has an
                // error, only the busy flag is cleared, so the button stays disabled.
                btnAplicar.IsEnabled = false;
            }
            AjaxRequest vAjax = new AjaxRequest();
            vAjax.Uri = "Produccion/CalcularCostosContableyOperacionaldeProduccion";
            // Dates are sent as yyyyMMdd; the three flags choose between calculate only, apply,
            // un-apply and full recalculation on the server.
            vAjax.Params = new System.Collections.Generic.Dictionary<string, object>
            { 
                {"idEmpresa",cboEmpresa.SelectedId},
                {"idSucursal",cboSucursal.SelectedId},
                {"claveArticulo",txtClaveArticulo.Valor.ToString()},
                {"fechaInicial",cfFechaDesde.Fecha.Value.ToString("yyyyMMdd")},
                {"fechaFinal",cfFechaHasta.Fecha.Value.ToString("yyyyMMdd")},
                {"agregarCosto",txtAgregarAlGosto.Valor.ToString()},
                {"agregarObservaciones",txtObsevacionesRecosteo.Valor.ToString()},
                {"aplicar",aplicar},
                {"ponerEnCeros",ponerEnCeros},
                {"reCalcularSinAplicarAjuste",reCalcularSinAplicarAjuste},
                {"cuentaInventario",txtClaveCuentaInventario.Text}
            };


            //Cuando se complete el llamado de ajax le indicamos que ejecute
            //el siguiente metodo
            vAjax.AjaxResponse += delegate(Object s, System.Net.UploadStringCompletedEventArgs a)
            {
                busy_RecosteoMensualContabledelaProduccion.IsBusy = false;
                if (a.Error == null)
                {
                    // The banner checks run in order and later ones overwrite earlier ones:
                    // un-apply sends aplicar and ponerEnCeros, so it first sets CALCULO/APLICACION
                    // and then ends as SE DES-APLICO with Aplicar enabled; recalculate sends all
                    // three and ends as RECALCULAR COSTOS.
                    if (aplicar)
                    {
                        txtAplicada.Text = "CALCULO/APLICACION";
                        txtAplicada.IniciarAnimacion();
                        btnAplicar.IsEnabled = false;

                    }
                    else
                    {
                        txtAplicada.Text = "SOLO CALCULO";
                        txtAplicada.IniciarAnimacion();
                        btnAplicar.IsEnabled = true;
                    }
                    if (ponerEnCeros)
                    {
                        txtAplicada.Text = "SE DES-APLICO";
                        txtAplicada.IniciarAnimacion();
                        btnAplicar.IsEnabled = true;
                    }
                    if (reCalcularSinAplicarAjuste)
                    {
                        txtAplicada.Text = "RECALCULAR COSTOS";
                        txtAplicada.IniciarAnimacion();
                        btnAplicar.IsEnabled = true;
                    }
                    #region asignacion de datos
                    decimal dTotalContable = 0;
                    decimal dTotalProduccion = 0;
                    decimal dDiferencia = 0;
                    decimal dUnidadesFabricadas = 0;
                    decimal dTotalArticulos = 0;

                    decimal dAgregarAlCosto = 0;
                    string vAgregarObservaciones = "";
                    if (!string.IsNullOrEmpty(a.Result.ToString()))
                    {
                        string vResultado = a.Result.ToString();
                        // The reply holds records separated by ',' whose fields are separated by
                        // '|'.
                        var vSeparadorPrincipal = vResultado.Split(',');
                        var vLengthSeparadorPrincipal = vSeparadorPrincipal.Length;
                        if (vLengthSeparadorPrincipal > 0)
                        {
                            foreach (string vSubItemParaSeparar in vSeparadorPrincipal)
                            {
                                var vSeparadorSecundario = vSubItemParaSeparar.Split('|');
                                // Only records with at least 11 fields and a field 9 other than
                                // "0" count; field 6 adds to units made, field 7 to the production
                                // total and field 9 to the accounting total.
                                if (vSeparadorSecundario.Length > 10)
                                {

                                    if (vSeparadorSecundario.GetValue(9).ToString() != "0")
                                    {
                                        dUnidadesFabricadas = dUnidadesFabricadas + decimal.Parse(vSeparadorSecundario.GetValue(6).ToString());
                                        dTotalProduccion = dTotalProduccion + decimal.Parse(vSeparadorSecundario.GetValue(7).ToString());
                                        dTotalContable = dTotalContable + decimal.Parse(vSeparadorSecundario.GetValue(9).ToString());
                                        // The TOTAL CONTABLE row replaces the accounting total
                                        // accumulated so far with its own field 9, supplies the
                                        // observations from field 5, and is excluded from the
                                        // article count by the -1 that cancels the +1 below.
                                        if (vSeparadorSecundario.GetValue(4).ToString() == "TOTAL CONTABLE")
                                        {
                                            dTotalContable = decimal.Parse(vSeparadorSecundario.GetValue(9).ToString());
                                            vAgregarObservaciones = vSeparadorSecundario.GetValue(5).ToString();

                                            dTotalArticulos = dTotalArticulos - 1;
                                        }
                                        dTotalArticulos = dTotalArticulos + 1;
                                    }



                                }
                            }
                            // Example: one article row with fields 6=10, 7=100, 9=120, then a
                            // TOTAL CONTABLE row with 6=0, 7=0, 9=500, gives units 10, production
                            // 100, accounting 500, articles 1, difference 400, and 40 to add per
                            // unit.
                            dDiferencia = dTotalContable - dTotalProduccion;

                            // A per-unit cost is computed only for a positive difference, and the
                            // check for zero units avoids division by zero; otherwise it stays 0.
                            if (dDiferencia > 0 && dUnidadesFabricadas != 0)
                            {
                                dAgregarAlCosto = dDiferencia / dUnidadesFabricadas;
                            }
                            // Un-apply and recalculate zero the displayed figures regardless of
                            // what the server returned; the article count is not zeroed.
                            if (ponerEnCeros)
                            {
                                dAgregarAlCosto = 0;
                                dTotalContable = 0;
                                dTotalProduccion = 0;
                                dDiferencia = 0;
                                dUnidadesFabricadas = 0;
                            }
                            // Every total box is cleared first and then filled only for non-zero
                            // values, so a zero shows as blank rather than 0.00.
                            txtTotalCostosContable.Text = "";
                            txtTotalCostosProduccion.Text = "";
                            txtTotalDiferencia.Text = "";
                            txtProduccionesDelMEs.Text = "";
                            txtArticulosDelMEs.Text = "";
                            txtGostoAsignarAlProductoenProduccion.Text = "";
                            if (dTotalContable != 0)
                            {
                                txtTotalCostosContable.Text = dTotalContable.ToString("#,###,##0.00");
                            }
                            if (dTotalProduccion != 0)
                            {
                                txtTotalCostosProduccion.Text = dTotalProduccion.ToString("#,###,##0.00");
                            }
                            if (dDiferencia != 0)
                            {
                                txtTotalDiferencia.Text = dDiferencia.ToString("#,###,##0.00");
                            }
                            if (dUnidadesFabricadas != 0)
                            {
                                txtProduccionesDelMEs.Text = dUnidadesFabricadas.ToString("#,###,##0");
                            }
                            if (dTotalArticulos != 0)
                            {
                                txtArticulosDelMEs.Text = dTotalArticulos.ToString("#,###,##0");
                            }
                            if (dAgregarAlCosto != 0)
                            {
                                // The format shows at least 2 and up to 6 decimals, keeping small
                                // per-unit amounts such as 0.012345 visible.
                                txtGostoAsignarAlProductoenProduccion.Text = dAgregarAlCosto.ToString("#,###,##0.00####");
                            }
                            if (!string.IsNullOrEmpty(vAgregarObservaciones))
                            {
                                // '~' is turned back into ',' because ',' is the record separator
                                // in the reply.
                                txtObsevacionesRecosteo.Text = vAgregarObservaciones.Replace('~', ',');
                            }
                        }
                    }
                    // Opens the report viewer after every successful reply, including an empty
                    // one.
                    Tools.AbrirVisualizadorReporte(true);
                }
                    #endregion


            };

            vAjax.Request();

        }

        /// <summary>
        /// Evento de aplicar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAplicar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Apply runs the same calculation with aplicar set; the banner then shows
            // CALCULO/APLICACION and Aplicar stays disabled.
            CalcularCostosContableyOperacionaldeProduccion(true);
        }

        /// <summary>
        /// Evento
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDesAplicar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Un-apply sends aplicar and ponerEnCeros, which zeros the shown totals and re-enables
            // Aplicar.
            CalcularCostosContableyOperacionaldeProduccion(true, true, false);
        }

        /// <summary>
        /// Evento de cuando se va a volver a recostear compleatmente
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRecalcularProducciones_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Full recalculation sends all three flags; the totals are zeroed just as in un-apply,
            // but the banner reads RECALCULAR COSTOS.
            CalcularCostosContableyOperacionaldeProduccion(true, true, true);
        }
    }
}
