/*
 * Builds the criteria screen for a movements report over accounts receivable (Tipo 1) or accounts
 * payable (Tipo 2), then asks the server to store those criteria before the report viewer opens.
 * The constructor adapts labels and filter column aliases to the chosen Tipo and wires lookup
 * searches for each filter box. On first load the screen fills its combos with defaults, then
 * restores the criteria last saved in isolated storage. Any extra parameters are applied once the
 * form completes. Pressing Print turns the filters into a condition string and an ordering, sends
 * them with the other options as one positional string array, and saves the bound criteria object
 * for the next visit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class VerificadorMovimientosCuentasXCobrar : PaginaBase
    {
        /// <summary>
        /// Set once the first Loaded pass has run, so combos, defaults and event hookups are not
        /// repeated if Loaded fires again.
        /// </summary>
        private bool _cargoForma;
        /// <summary>
        /// True while a save-parameters request is in flight; the Print handler sends a new request
        /// only when this is false.
        /// </summary>
        private bool Imprimiendo;

        /// <summary>
        /// Walks up the visual tree for the hosting PaginaBase; it shares its name with the base
        /// type and is looked up again on each read.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        /// <summary>
        /// Replaced in the Loaded handler by the host page's button bar when a host is found.
        /// </summary>
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Chooses between receivable (1) and payable (2) throughout: filter aliases, lookup entity
        /// types, order-by columns, endpoint and storage file.
        /// </summary>
        int Tipo;//1=A Cobrar
        /// <summary>
        /// Pipe-separated values applied by CargarParametrosExtras; the constructor stores them
        /// only when tipo is not 2.
        /// </summary>
        string _parametrosExtras = "";
        /// <summary>
        /// Isolated-storage file holding the JSON of the last printed criteria; the payable branch
        /// of the constructor swaps in its own file name.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "VerificadorMovtosCxC_rptVerificadorMovimientosCxC.txt";
        /// <summary>
        /// For tipo 2 every report filter is pointed at payable-side aliases (md, p, ccxp, m,
        /// cca…), receivable-only controls are hidden and the supplier invoice filter is shown. For
        /// any other tipo the XAML defaults stay and parametrosExtras is kept.
        /// </summary>
        public VerificadorMovimientosCuentasXCobrar(int tipo, string parametrosExtras = "")
        {
            InitializeComponent();
            Tipo = tipo;
            if (tipo == 2)//A Pagar
            {
                cboComplemento.Visibility = Visibility.Collapsed;
                chkAcumulados.Visibility = Visibility.Collapsed;
                txtNombreReporte.Text = "VERIFICADOR DE MOVIMIENTOS DE CUENTAS POR PAGAR";
                txtNombreReporte.TextoAyuda = "Título del reporte (100 caracteres). Ejemplo: VERIFICADOR DE MOVIMIENTOS DE CUENTAS POR PAGAR.";
                _nombreArchivoUltimosTecleados = "VerificadorMovtosCxP_rptVerificadorMovimientosCxP.txt";
                txtFiltroCliente.Etiqueta = "Proveedor";
                txtFiltroDocumento.PropiedadFiltroReporte = "md.DocuNumero";
                txtFiltroEmpresa.PropiedadFiltroReporte = "e.Clave";
                txtFiltroSucursal.PropiedadFiltroReporte = "s.Clave";
                cboEstadoSAT.PropiedadFiltroReporte = "md.FechaCancelacion";
                cboTipoPoliza.PropiedadFiltroReporte = "tp.Clave";
                txtFiltroCuenta.PropiedadFiltroReporte = "ccxp.Clave";
                txtFiltroCliente.PropiedadFiltroReporte = "p.Clave";
                txtFiltroPoliza.PropiedadFiltroReporte = "m.Clave";
                txtFiltroConcepto.PropiedadFiltroReporte = "cca.Clave";
                cboTipoMovto.PropiedadFiltroReporte = "md.MovimientoAutomatico";
                txtFiltroDocumentoAfecta.PropiedadFiltroReporte = "md.DocuAfectaNumero";
                cfFechaVence2.EsUltimoControl = false;
                txtFiltroCobrador.Visibility = Visibility.Collapsed;
                txtFiltroFacturaProveedor.Visibility = Visibility.Visible;
                txtFiltroFacturaProveedor.Margin = new Thickness(10, 0, 0, 12);
                txtFiltroCliente.PropiedadMapeo = "Proveedor";
                txtFiltroSerie.PropiedadFiltroReporte = "md.DocuSerie";
                txtFiltroDocumento.PropiedadFiltroReporte = "md.DocuNumero";


            }
            else
                _parametrosExtras = parametrosExtras;
            // The Loaded handler does the data-dependent setup and removes itself after its first
            // full pass.
            this.Loaded += new RoutedEventHandler(VerificadorMovimientosCuentasXCobrar_Loaded);
            // One search service instance is captured by every key-down lambda below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            cboOrdenadoPrimeroPor.ElementoSeleccionado += new EventHandler(cboOrdenadoPrimeroPor_ElementoSeleccionado);
            #region Filtros
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal); };
            // Tipo is read when the key is pressed, not at wiring time, so the lookup entity
            // always matches the field's current value.
            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) =>
            {
                if (Tipo == 2)
                    sbg.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorPagar), txtFiltroCuenta);
                else
                    sbg.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorCobrar), txtFiltroCuenta);
            };
            txtFiltroCliente.CajaTexto_KeyDown += (s, a) =>
            {
                if (Tipo == 2)
                    sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroCliente);
                else
                    sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente);
            };
            txtFiltroPoliza.CajaTexto_KeyDown += (s, a) =>
            {
                if (Tipo == 2)
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(TipoPoliza), txtFiltroPoliza);
                }
                else
                    sbg.FiltrarBusqueda(a.Key, typeof(TipoPoliza), txtFiltroPoliza);
            };
            txtFiltroConcepto.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, Tipo == 2 ? typeof(ConceptoCargoAbonoCuentaPorPagar) : typeof(ConceptoCargoAbonoCuentaPorCobrar), txtFiltroConcepto); };
            // Cobrador lookups are limited to users with EsCobrador = 1.
            txtFiltroCobrador.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroCobrador, true, null, "Clave", 0, " where obj.EsCobrador = 1 "); };
            // Level 1 treasury accounts are restricted only by NumeroNivel; they have no parent
            // filter.
            txtFiltroCuentaTesoreria1.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CuentaTesoreriaNivel), txtFiltroCuentaTesoreria1, true, null, "LineaImpresion", 1, " where obj.NumeroNivel = 1 "); };
            // Each level from 2 to 4 narrows its lookup to children of the keys typed in the box
            // one level up. For example, level 1 text "10-12" appends " and obj.Padre.Clave
            // in(10,12) ". An empty box above leaves only the level filter.
            txtFiltroCuentaTesoreria2.CajaTexto_KeyDown += (s, a) =>
            {
                string cadena = " where obj.NumeroNivel = 2 ";
                if (!string.IsNullOrEmpty(txtFiltroCuentaTesoreria1.Text))
                {
                    cadena += " and obj.Padre.Clave in(" + ClavesSeparadasPorComa(txtFiltroCuentaTesoreria1.Text) + ") ";
                }
                sbg.FiltrarBusqueda(a.Key, typeof(CuentaTesoreriaNivel), txtFiltroCuentaTesoreria2, true, null, "LineaImpresion", 2, cadena);
            };
            txtFiltroCuentaTesoreria3.CajaTexto_KeyDown += (s, a) =>
            {
                string cadena = " where obj.NumeroNivel = 3 ";
                if (!string.IsNullOrEmpty(txtFiltroCuentaTesoreria2.Text))
                {
                    cadena += " and obj.Padre.Clave in(" + ClavesSeparadasPorComa(txtFiltroCuentaTesoreria2.Text) + ") ";
                }
                sbg.FiltrarBusqueda(a.Key, typeof(CuentaTesoreriaNivel), txtFiltroCuentaTesoreria3, true, null, "LineaImpresion", 3, cadena);
            };
            txtFiltroCuentaTesoreria4.CajaTexto_KeyDown += (s, a) =>
            {
                string cadena = " where obj.NumeroNivel = 4 ";
                if (!string.IsNullOrEmpty(txtFiltroCuentaTesoreria3.Text))
                {
                    cadena += " and obj.Padre.Clave in(" + ClavesSeparadasPorComa(txtFiltroCuentaTesoreria3.Text) + ") ";
                }
                sbg.FiltrarBusqueda(a.Key, typeof(CuentaTesoreriaNivel), txtFiltroCuentaTesoreria4, true, null, "LineaImpresion", 4, cadena);
            };
            // Level 5 is filtered by level number alone, without using level 4's text.
            txtFiltroCuentaTesoreria5.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(CuentaTesoreriaNivel), txtFiltroCuentaTesoreria5, true, null, "LineaImpresion", 5);
            };
            #endregion
            // Choosing how many treasury levels to capture enables that many level boxes and
            // clears the rest.
            cboCuentasTesoreria.ElementoSeleccionado += new EventHandler(cboCuentasTesoreria_ElementoSeleccionado);
            if (tipo == 2)
                chkSinEmpleados.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Turns the text of a key box into a comma list for an SQL-like IN clause. Dashes become
        /// commas, then every character other than a digit or comma is dropped. "A1-B2" gives
        /// "1,2", and "10 - 12" gives "10,12". Both ends of a dash are kept, but the keys between
        /// them are not added.
        /// </summary>
        private static string ClavesSeparadasPorComa(string texto)
        {
            return new string(texto.Replace('-', ',').Where(ch => char.IsDigit(ch) || ch == ',').ToArray());
        }

        void cboCuentasTesoreria_ElementoSeleccionado(object sender, EventArgs e)
        {
            HabilitaDesHabilitaCapturaLineas(cboCuentasTesoreria.SelectedId);
        }

        /// <summary>
        /// Enables boxes 1..n and clears and disables boxes n+1..5. With n = 3, boxes 1–3 stay
        /// editable and boxes 4–5 are emptied and locked. n = 0 locks all five. FindName must
        /// resolve txtFiltroCuentaTesoreria1..5, so n is expected to be between 0 and 5.
        /// </summary>
        private void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {
            for (int a = 1; a < lineasSubLineas + 1; a++)
            {
                CajaTexto cadena = (CajaTexto)this.FindName("txtFiltroCuentaTesoreria" + a);
                cadena.IsEnabled = true;
            }
            for (int a = lineasSubLineas + 1; a < 6; a++)
            {
                CajaTexto cadena = (CajaTexto)this.FindName("txtFiltroCuentaTesoreria" + a);
                cadena.Text = string.Empty;
                cadena.IsEnabled = false;
            }
        }

        /// <summary>
        /// Id 9 is the "Cobrador" ordering; only that choice shows the payment-periods checkbox.
        /// </summary>
        void cboOrdenadoPrimeroPor_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboOrdenadoPrimeroPor.SelectedId == 9)
                chkPeriodosPagos.Visibility = Visibility.Visible;
            else
                chkPeriodosPagos.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Runs once: later Loaded events are ignored through _cargoForma, and the handler
        /// unsubscribes at the end. Host-page wiring (print button, title, help page) happens only
        /// when a PaginaBase ancestor is found.
        /// </summary>
        private void VerificadorMovimientosCuentasXCobrar_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                cboTipoPoliza.Recargar("", null);
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    #region Bloqueados
                    PaginaBase.EsCatalogo = false;
                    #endregion
                    if (Tipo == 2)
                    {
                        chkMostrarCancelacion.Visibility = Visibility.Collapsed;
                        PaginaBase.Titulo = "Verificador de Movimientos de Cuentas por Pagar";
                        PaginaBase.AyudaPagina = "Ayuda06-08CuentasPorPagar-Verificador-Movimientos-CxP.htm";
                    }
                    else
                    {
                        PaginaBase.Titulo = "Verificador de Movimientos de Cuentas por Cobrar";
                        PaginaBase.AyudaPagina = "Ayuda03-20CuentasPorCobrar-Verificador-Movimientos-CxC.htm";
                    }
                }
                // Defaults go in first; CargarUltimoTeclado then replaces the DataContext with the
                // saved or default criteria object.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);

                _cargoForma = true;
                // Extra parameters are applied on FormComplete, after this load pass, so they
                // overwrite the restored dates, policy type and policy filter.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                // The predefined-print control gets a screen name and report type that depend on
                // Tipo, and shares the same bound layout root.
                ctrlPredefinidoImp.NombrePantalla = Tipo == 2 ? "VerificadorMovimientosCXP" : "VerificadorMovimientosCXC";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = Tipo == 2 ? typeof(rptVerificadorMovimientosCxP) : typeof(rptVerificadorMovimientosCxC);

                this.Loaded -= new RoutedEventHandler(VerificadorMovimientosCuentasXCobrar_Loaded);
            }
        }

        /// <summary>
        /// Applies the constructor's extra parameters once the host reports the form is complete.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            CargarParametrosExtras();
        }

        /// <summary>
        /// Builds the criteria in three stages: a condition string from the filter controls,
        /// order-by columns from the three ordering combos, and a positional parameter array. It
        /// then posts the array and, on response, opens the report viewer and saves the criteria
        /// locally.
        /// </summary>
        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            #region Condiciones
            // Empty ordering and content combos fall back to their first item so the casts to
            // ConsultaGenerica below do not see null.
            if (cboOrdenadoPrimeroPor.SelectedItem == null)
                cboOrdenadoPrimeroPor.SeleccionarPrimerItem();

            if (cboContenido.SelectedItem == null)
                cboContenido.SeleccionarPrimerItem();

            if (cboOrdenadoDespuesPor1.SelectedItem == null)
                cboOrdenadoDespuesPor1.SeleccionarPrimerItem();
            if (cboOrdenadoDespuesPor2.SelectedItem == null)
                cboOrdenadoDespuesPor2.SeleccionarPrimerItem();

            string Condiciones = string.Empty;
            string Returns = string.Empty;

            List<object> controles = new List<object>();
            controles.Add(txtFiltroEmpresa);
            controles.Add(txtFiltroSucursal);
            controles.Add(cboTipoPoliza);
            controles.Add(txtFiltroCuenta);
            controles.Add(txtFiltroCliente);
            controles.Add(txtFiltroPoliza);
            controles.Add(cboEstadoSAT);
            controles.Add(txtFiltroConcepto);
            controles.Add(txtFiltroSerie);
            controles.Add(txtFiltroDocumento);
            // Id 3 ("Ambos") is reset to 0, an Id with no item in the list built by cargarCombos,
            // before the filters are collected.
            if (cboTipoMovto.SelectedId == 3)
                cboTipoMovto.SelectedId = 0;
            controles.Add(cboTipoMovto);
            controles.Add(txtFiltroDocumentoAfecta);
            controles.Add(txtFiltroImporte);
            controles.Add(txtFiltroFormaPago);
            controles.Add(cfFechaVence1);
            controles.Add(cfFechaVence2);
            // The collector reads only the controls in this list, so a filter box not added here
            // does not reach the condition string. The cobrador filter is added only for
            // receivables and the supplier invoice filter only for payables.
            if (Tipo == 1)
                controles.Add(txtFiltroCobrador);
            ViewModels.ServiciosImpresionGenerica ser = new ViewModels.ServiciosImpresionGenerica();
            if (Tipo == 2)
                controles.Add(txtFiltroFacturaProveedor);
            ser.ObtenerFiltros(out Condiciones, out Returns, "VerificaMovtosCx" + (Tipo == 2 ? "P" : "C"), "", "", controles, true);

            if (Condiciones.IndexOf("Ambos") != -1)
                Condiciones = Condiciones.Replace("( m" + (Tipo == 2 ? "p" : "c") + "d.MovimientoAutomatico = 'Ambos')", "1 = 1");
            if (Condiciones.IndexOf("Vigentes") != -1)
                Condiciones = Condiciones.Replace("( m" + (Tipo == 2 ? "p" : "c") + "d.FechaCancelacion = 'Vigentes')", "( m" + (Tipo == 2 ? "p" : "c") + "d.FechaCancelacion is null)");
            if (Condiciones.IndexOf("Cancelados") != -1)
                Condiciones = Condiciones.Replace("( m" + (Tipo == 2 ? "p" : "c") + "d.FechaCancelacion = 'Cancelados')", "( m" + (Tipo == 2 ? "p" : "c") + "d.FechaCancelacion is not null)");
            if (Condiciones.IndexOf("Todos") != -1)
                Condiciones = Condiciones.Replace("( m" + (Tipo == 2 ? "p" : "c") + "d.FechaCancelacion = 'Todos')", " 1 = 1 ");
            if (Condiciones.IndexOf("'Automático'") != -1)
                Condiciones = Condiciones.Replace("'Automático'", "1");
            if (Condiciones.IndexOf("'Manual'") != -1)
                Condiciones = Condiciones.Replace("'Manual'", "0");

            // For receivables, the no-employees checkbox keeps only clients with a null or empty
            // CodigoNomina.
            if (Tipo == 1 && chkSinEmpleados.IsChecked)
                Condiciones += " and (c.CodigoNomina is null or c.CodigoNomina = \'\' ) ";
            #endregion

            #region Datos para clase de Reportes
            string tituloReporte = txtNombreReporte.Text.ToUpper();
            // Content and ordering Ids are sent as text. The switches below replace known Ids with
            // column lists; unknown Ids (such as 10) pass through as their number.
            string Contenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
            string ordenado1Por = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
            // Most cases pick receivable aliases (mc, mcd, c) and swap in payable ones (m, md, p)
            // when Tipo is 2. Cases 7, 8, 9 and 11 have one column list for both kinds.
            switch (ordenado1Por)
            {
                case "1":
                    ordenado1Por = "mc.Clave";//Poliza
                    if (Tipo == 2)
                        ordenado1Por = "m.Clave";//Poliza
                    break;
                case "2":
                    ordenado1Por = "mc.Fecha,mc.Clave";//Fecha
                    if (Tipo == 2)
                        ordenado1Por = "m.Fecha,m.Clave";//Fecha
                    break;
                case "3":
                    ordenado1Por = "c.Clave,mc.Fecha";//Cuenta
                    if (Tipo == 2)
                        ordenado1Por = "p.Clave,m.Fecha";//Cuenta
                    break;
                case "4":
                    ordenado1Por = "c.Clave,mcd.DocuAfectaSerie,mcd.DocuAfectaNumero,cca.Clave,mcd.DocuSerie,mcd.DocuNumero";//Comprobante Afecta
                    if (Tipo == 2)
                        ordenado1Por = "p.Clave,md.DocuAfectaSerie,md.DocuAfectaNumero,cca.Clave,md.DocuSerie,md.DocuNumero";//Comprobante Afecta
                    break;
                case "5":
                    ordenado1Por = "cca.Clave,mcd.DocuSerie,mcd.DocuNumero";//Concepto Cargo/Abono - Comprobante
                    if (Tipo == 2)
                        ordenado1Por = "cca.Clave,md.DocuSerie,md.DocuNumero";//Concepto Cargo/Abono - Comprobante
                    break;
                case "6":
                    ordenado1Por = "dmp.Clave";//Metodo de Pago
                    if (Tipo == 2)
                        ordenado1Por = "fp.Clave";//Metodo de Pago
                    break;
                case "7"://Folio Comprobante
                    ordenado1Por = "mcd.DocuNumero";
                    break;
                case "8"://Cliente Nombre
                    ordenado1Por = "c.Nombre";
                    break;
                case "9":
                    ordenado1Por = "cob.Clave";//Cobrador
                    break;

                case "11":
                    ordenado1Por = "mc.Fecha";
                    break;
                default:
                    break;
            }

            // Id 1 is sent as the literal "ninguno" for no secondary ordering; Id 2 orders by the
            // account key of the matching kind.
            string ordenado2Por = ((ConsultaGenerica)cboOrdenadoDespuesPor1.SelectedItem).Id.ToString();
            switch (ordenado2Por)
            {
                case "1":
                    ordenado2Por = "ninguno";//Ninguno
                    break;
                case "2":
                    ordenado2Por = "ccxc.Clave";//Cuenta
                    if (Tipo == 2)
                        ordenado2Por = "ccxp.Clave";//Cuenta
                    break;
                default:
                    break;
            }

            // The third ordering works the same way; its Id 2 uses navigation paths for
            // receivables but table aliases for payables.
            string ordenado3Por = ((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id.ToString();
            switch (ordenado3Por)
            {
                case "1":
                    ordenado3Por = "ninguno";//Ninguno
                    break;
                case "2":
                    ordenado3Por = "mc.Empresa.Clave,mc.Sucursal.Clave";//Empresa - Sucursal
                    if (Tipo == 2)
                        ordenado3Por = "e.Clave,s.Clave";//Empresa - Sucursal
                    break;
                default:
                    break;
            }

            string saltoCuenta = chkSaltoCuenta.IsChecked.ToString();
            string saltoEmpSuc = chkSaltoEmpresaSucursal.IsChecked.ToString();
            // The date range text is appended to the upper-cased title and is also sent on its
            // own.
            string fechas = ser.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);

            tituloReporte += " " + fechas;
            // Positions in this array are fixed and must line up with what the endpoint receives.
            // Both date pickers need a value because .Value is read directly. Dates are formatted
            // yyyy/MM/dd.
            string[] parametrosSL = new string[]{tituloReporte,cfFechaDesde.Fecha.Value.ToString("yyyy/MM/dd"),cfFechaHasta.Fecha.Value.ToString("yyyy/MM/dd"),Contenido,ordenado1Por,ordenado2Por,ordenado3Por,
            saltoCuenta,saltoEmpSuc,Condiciones,fechas,"","false",chkMonedaNacional.IsChecked.ToString(),chkMostrarCancelacion.IsChecked.ToString(),chkPeriodosPagos.IsChecked.ToString(),chkAcumulados.IsChecked.ToString(),cboComplemento.SelectedId.ToString(),
            txtFiltroNumCuenta.Text,txtFiltroCuentaTesoreria1.Text,txtFiltroCuentaTesoreria2.Text,txtFiltroCuentaTesoreria3.Text,txtFiltroCuentaTesoreria4.Text,txtFiltroCuentaTesoreria5.Text,};
            #endregion
            // The busy indicator is turned on before the in-flight check and turned off only in
            // the response callback.
            busy_Verificador_Movtos_CxC.IsBusy = true;
            if (!Imprimiendo)
            {
                Imprimiendo = true;
                AjaxRequest r = new AjaxRequest();
                if (Tipo == 2)
                    r.Uri = "CuentasPorPagar/GuardarParametrosVerificadorMovimientosCXPSL";
                else
                    r.Uri = "CuentasPorCobrar/GuardarParametrosVerificadorMovimientosCXCSL";
                // The whole criteria array is sent as a single parameter named parametrosSL.
                r.Params = new Dictionary<string, object>() { { "parametrosSL", parametrosSL } };
                // The response clears the in-flight flag and busy state, opens the viewer, then
                // serializes the bound criteria object to JSON in isolated storage.
                // CargarUltimoTeclado reads it back on the next load. The cast follows Tipo, so
                // the DataContext must be the matching report type.
                r.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    Imprimiendo = false;
                    busy_Verificador_Movtos_CxC.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    if (Tipo == 2)
                    {
                        rptVerificadorMovimientosCxP rptCxC = (rptVerificadorMovimientosCxP)LayoutRoot_Fuente.DataContext;
                        VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(rptCxC), _nombreArchivoUltimosTecleados);
                    }
                    else
                    {
                        rptVerificadorMovimientosCxC rptCxC = (rptVerificadorMovimientosCxC)LayoutRoot_Fuente.DataContext;
                        VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(rptCxC), _nombreArchivoUltimosTecleados);
                    }
                });
                r.Request();
            }
        }

        /// <summary>
        /// The extras string needs at least three '|'-separated parts: a date for both ends of the
        /// range, a policy-type Id, and policy filter text. Empty parts are skipped; fewer than
        /// three parts throws IndexOutOfRangeException, and an unparsable date or Id throws a
        /// format error.
        /// </summary>
        void CargarParametrosExtras()
        {
            if (!string.IsNullOrEmpty(_parametrosExtras))
            {
                string[] pExtras = _parametrosExtras.Split('|');
                if (!string.IsNullOrEmpty(pExtras[0]))
                {
                    // The same date goes into both From and To, so the range covers a single day.
                    cfFechaDesde.Fecha = DateTime.Parse(pExtras[0]);
                    cfFechaHasta.Fecha = DateTime.Parse(pExtras[0]);
                }
                if (!string.IsNullOrEmpty(pExtras[1]))
                {
                    cboTipoPoliza.SelectedId = int.Parse(pExtras[1]);
                }
                if (!string.IsNullOrEmpty(pExtras[2]))
                {
                    txtFiltroPoliza.Text = pExtras[2];
                }
            }
        }

        /// <summary>
        /// Fills the combos, sets both dates to now and the title by Tipo. It selects detail
        /// content, the first ordering choices and "Ambos" as movement type.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = Tipo == 2 ? "VERIFICADOR DE MOVIMIENTOS DE CUENTAS POR PAGAR" : "VERIFICADOR DE MOVIMIENTOS DE CUENTAS POR COBRAR";
            cboContenido.SelectedId = 2;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor1.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 1;
            cboTipoMovto.SelectedId = 3;
        }

        /// <summary>
        /// List position sets display order, while Id drives the ordering switches, so the two are
        /// unrelated. "Acumulado Diario" (Id 11) is listed second. Payables get Proveedor entries
        /// instead of Folio and Cliente Nombre.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "A Detalle", Nombre = "A Detalle", ClaveNombre = "A Detalle" });
            cboContenido.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Póliza", Nombre = "Póliza", ClaveNombre = "Póliza" });
            lista.Add(new ConsultaGenerica { Id = 11, Clave = "Acumulado Diario", Nombre = "Acumulado Diario", ClaveNombre = "Acumulado Diario" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Fecha - Póliza", Nombre = "Fecha - Póliza", ClaveNombre = "Fecha - Póliza" });
            if (Tipo == 2)
            {
                lista.Add(new ConsultaGenerica { Id = 3, Clave = "Proveedor - Fecha", Nombre = "Proveedor - Fecha", ClaveNombre = "Proveedor - Fecha" });
                lista.Add(new ConsultaGenerica { Id = 4, Clave = "Proveedor - Comprobante Afecta - Concepto - Comprobante", Nombre = "Proveedor - Comprobante Afecta - Concepto - Comprobante", ClaveNombre = "Proveedor - Comprobante Afecta - Concepto - Comprobante" });
            }
            else
            {
                lista.Add(new ConsultaGenerica { Id = 7, Clave = "Folio Comprobante", Nombre = "Folio Comprobante", ClaveNombre = "Folio Comprobante" });
                lista.Add(new ConsultaGenerica { Id = 8, Clave = "Cliente Nombre", Nombre = "Cliente Nombre", ClaveNombre = "Cliente Nombre" });
                lista.Add(new ConsultaGenerica { Id = 3, Clave = "Cliente - Fecha", Nombre = "Cliente - Fecha", ClaveNombre = "Cliente - Fecha" });
                lista.Add(new ConsultaGenerica { Id = 4, Clave = "Cliente - Comprobante Afecta - Concepto - Comprobante", Nombre = "Cliente - Comprobante Afecta - Concepto - Comprobante", ClaveNombre = "Cliente - Comprobante Afecta - Concepto - Comprobante" });
            }
            lista.Add(new ConsultaGenerica { Id = 5, Clave = "Concepto de Cargo/Abono - Comprobante", Nombre = "Concepto de Cargo/Abono - Comprobante", ClaveNombre = "Concepto de Cargo/Abono - Comprobante" });
            lista.Add(new ConsultaGenerica { Id = 6, Clave = "Metodo de Pago", Nombre = "Metodo de Pago", ClaveNombre = "Metodo de Pago" });
            lista.Add(new ConsultaGenerica { Id = 9, Clave = "Cobrador", Nombre = "Cobrador", ClaveNombre = "Cobrador" });
            lista.Add(new ConsultaGenerica { Id = 10, Clave = "Cobrador - Pagos", Nombre = "Cobrador - Pagos", ClaveNombre = "Cobrador - Pagos" });
            cboOrdenadoPrimeroPor.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Cuenta", Nombre = "Cuenta", ClaveNombre = "Cuenta" });
            cboOrdenadoDespuesPor1.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Vigentes", Nombre = "Vigentes", ClaveNombre = "Vigentes" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Cancelados", Nombre = "Cancelados", ClaveNombre = "Cancelados" });
            lista.Add(new ConsultaGenerica { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboEstadoSAT.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            cboOrdenadoDespuesPor2.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Manual", Nombre = "Manual", ClaveNombre = "Manual" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Automático", Nombre = "Automático", ClaveNombre = "Automático" });
            lista.Add(new ConsultaGenerica { Id = 3, Clave = "Ambos", Nombre = "Ambos", ClaveNombre = "Ambos" });
            cboTipoMovto.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Con Recibo Electrónico", Nombre = "Con Recibo Electrónico", ClaveNombre = "Con Recibo Electrónico" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Sin Recibo Electrónico", Nombre = "Sin Recibo Electrónico", ClaveNombre = "Sin Recibo Electrónico" });
            lista.Add(new ConsultaGenerica { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboComplemento.ItemsSource = lista;
            // Treasury level names come from the server asynchronously. Each level becomes an item
            // whose Id is the level number and whose display text is zero-padded, so level 3 named
            // "Banco" shows as "03 Banco". All five level boxes are locked until a level count is
            // chosen.
            new AjaxRequest
            {
                Uri = "Ventas/CargarLineasSL",
                Params = new Dictionary<string, object>
                {
                    {"tipo", 7}
                },
                AjaxResponse = delegate(object sender, UploadStringCompletedEventArgs e)
                {
                    // Reassigns the captured local list, so this runs after the synchronous combo
                    // setup has already handed out its lists.
                    lista = new ListaConsultaGenerica();
                    EstructuraNivel Estructura = (EstructuraNivel)JsonManager.ConvertJsonToObject(typeof(EstructuraNivel), e.Result);
                    foreach (var item in Estructura.NombresNiveles)
                    {
                        lista.Add(new ConsultaGenerica() { Id = item.Nivel, Clave = item.Nivel.ToString(), Nombre = item.NombreEtiqueta, ClaveNombre = item.Nivel.ToString().PadLeft(2, '0') + " " + item.NombreEtiqueta });
                    }
                    cboCuentasTesoreria.ItemsSource = lista; HabilitaDesHabilitaCapturaLineas(0);
                }
            }.Request();
        }

        /// <summary>
        /// Restores the last printed criteria from isolated storage when the file is not empty.
        /// Otherwise it creates a fresh report object covering the first to last day of the current
        /// month, using Tools.DiasXMes for the end day, and reapplies CargarDatosIniciales. The
        /// file is read twice when present.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string seleccionarFoco = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            Type tipo = Tipo == 2 ? typeof(rptVerificadorMovimientosCxP) : typeof(rptVerificadorMovimientosCxC);
            // dynamic lets one code path set members on either the receivable or payable report
            // type.
            dynamic resultado = Activator.CreateInstance(tipo);
            if (seleccionarFoco != "")
            {
                resultado = (dynamic)JsonManager.ConvertJsonToObject(tipo, IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                resultado.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                resultado.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                resultado.Contenido = 1;
                resultado.Ordenado1 = 1;
                resultado.Ordenado2 = 1;
                resultado.Ordenado3 = 1;
                resultado.NombreReporte = Tipo == 2 ? "VERIFICADOR DE MOVIMIENTOS DE CUENTAS POR PAGAR" : "VERIFICADOR DE MOVIMIENTOS DE CUENTAS POR COBRAR";
                resultado.NoMostrarEmpleados = false;
                resultado.SaltoCuenta = false;
                resultado.SaltoEmpresaSucursal = false;
                CargarDatosIniciales();
            }
            // The restored or default object becomes the binding source for the criteria layout
            // and is the object saved again after printing.
            LayoutRoot_Fuente.DataContext = resultado;
            // Applies the cobrador-ordering visibility rule to the restored selection; it only
            // shows the checkbox and never collapses it.
            if (cboOrdenadoPrimeroPor.SelectedId == 9)
            {
                chkPeriodosPagos.Visibility = Visibility.Visible;
            }

        }
    }
}
