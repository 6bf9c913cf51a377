/*
 * Prints an inventory account statement for one article and account over a range of months in the
 * cut-off year. The caller passes the article, account, company, branch and cut-off date, which
 * are kept in fields. On Loaded the popup restores a saved CatalagoSeleccion from isolated storage
 * into the form's DataContext and presets both month boxes. The month boxes are checked on key
 * presses and on focus loss. Print turns the two months into the first and last day of that span,
 * packs them with the ids into a positional string array and posts it to an inventory report
 * endpoint, opening the report viewer when the response arrives; Imprimir writes the bound
 * settings back to storage.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Base.Collections;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.Modulo.SuperAdministrador.UI;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using SuperADMINISTRADOR.UI.Inventario;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.UIEntidades;


namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupImpresionEstadodeCuentaInventarios : Popup
    {
        /// <summary>
        /// This is the page that gets keyboard focus back when the popup closes; it may be null.
        /// </summary>
        PaginaBase _paginaBase;
        int _tipo;
        Int64 _idArticulo;
        int _idCuenta;
        int _idEmpresa;
        int _idSucursal;
        /// <summary>
        /// This is the cut-off date from the caller. Its year fixes the report year, and when no
        /// settings are saved its month presets both month boxes.
        /// </summary>
        DateTime _fechaCorte;
        bool ChkSaldoEmpSuc = false;
        /// <summary>
        /// This is the isolated storage file that holds the last CatalagoSeleccion as JSON;
        /// CargarUltimoTeclado reads it and Imprimir writes it.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "Inv_rptEdoCtas.txt";

        /// <summary>
        /// IniFecha becomes _fechaCorte. The root visual must be a UserControlContainer, or the
        /// base constructor's cast throws.
        /// </summary>
        public PopupImpresionEstadodeCuentaInventarios(int tipoPantalla,
                                       Int64 IdArticulo,
                                       int IdCuenta,
                                       System.DateTime IniFecha,
                                       int IdEmpresa,
                                       int IdSucursal,
                                       bool chkSaldoEmpSuc,
                                      Principal p = null, PaginaBase paginaBase = null)
            : base((UserControlContainer)System.Windows.Application.Current.RootVisual)
        {
            _tipo = tipoPantalla;
            _fechaCorte = IniFecha;
            _idEmpresa = IdEmpresa;
            _idSucursal = IdSucursal;

            // The field assignments above touch no controls; every subscription below uses named
            // controls and needs InitializeComponent to have run.
            InitializeComponent();

            _paginaBase = paginaBase;

            Loaded += PopupImpresionCuentaCXC_Loaded;

            ChkSaldoEmpSuc = chkSaldoEmpSuc;

            bbEstadoCuenta.btnImprimir_onClick += new EventHandler(bbCuentaCXC_btnImprimir_onClick);
            bbEstadoCuenta.btnSalir_onClick += new EventHandler(bbCuentaCXC_btnSalir_onClick);

         

            // txtMes1 is checked on every key and on focus loss, while txtMes2 is checked only on
            // focus loss.
            txtMes1.LostFocus += txtMes1_LostFocus;
            txtMes1.CajaTexto_KeyDown +=new EventHandler<KeyEventArgs> (txtMes1_CajaTexto_KeyDown);

            txtMes2.LostFocus += txtMes2_LostFocus;


            _idArticulo = IdArticulo;
            _idCuenta = IdCuenta;

            // Closed hands focus back to the calling page.
            Closed += PopupImpresionCuentaCXC_Closed;
        }

        void txtMes1_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // Runs on each key press. Once the text parses above 12, a warning alert appears, and
            // its Aceptar callback puts focus back on txtMes1 so the value can be corrected.
            if (!string.IsNullOrEmpty(txtMes1.Text)) { 
                if (int.Parse(txtMes1.Text) > 12) { 
             CajaAlerta.Mostrar("El Valor del Mes inicio no puede se mayor a 12.",
                                   enumTipoAlerta.Advertencia,
                                   enumTipoSecuenciaBotones.Aceptar,
                                   (sd, args) =>
                                   {
                                       txtMes1.Foco(0);
                                   }
                                   );


            }
            }
        }

        void PopupImpresionCuentaCXC_Closed(object sender, EventArgs e)
        {
            // Only a page passed to the constructor receives focus; with none, closing does
            // nothing further.
            if (_paginaBase != null)
            {
                _paginaBase.Focus();
            }
        }

        void bbCuentaCXC_btnSalir_onClick(object sender, EventArgs e)
        {
            Close();
        }

        void bbCuentaCXC_btnImprimir_onClick(object sender, EventArgs e)
        {
            PrepararImpresionNueva();
        }

       
        /// <summary>
        /// The buttons are set first, then focus is requested on the report name, and last the
        /// saved settings are restored, which also overwrites both month boxes.
        /// </summary>
        void PopupImpresionCuentaCXC_Loaded(object sender, RoutedEventArgs e)
        {
            bbEstadoCuenta.MostrarBoton(enumTipoBoton.Buscar, false);
            bbEstadoCuenta.MostrarBoton(enumTipoBoton.Imprimir, true);
            bbEstadoCuenta.MostrarBoton(enumTipoBoton.Salir, true);
            txtNombreReporte.Foco(1000);
            CargarUltimoTeclado();


        }

        private void PrepararImpresionNueva()
        {
            string _fechainicial = string.Empty;
            string _fechafinal  = string.Empty;
            // Both dates start at the current time only as placeholders; they are replaced once
            // both month boxes have text.
            DateTime _FechaInicio =DateTime.Now ;
            DateTime _FechaFin =DateTime.Now;
            // The report is requested only when both month boxes hold text. If either is empty,
            // the informational alert is shown instead and nothing is sent.
            if (!string.IsNullOrEmpty(txtMes1.Text) && !string.IsNullOrEmpty(txtMes2.Text))
            {
                int _idCuenta = this._idCuenta;
                ServiciosImpresionGenerica _servicio = new ServiciosImpresionGenerica();
                _FechaInicio = this._fechaCorte;
                int _mes1 = 1;
                int _mes2 = 1;
                if (!string.IsNullOrEmpty(txtMes1.Text))
                {
                    _mes1 = int.Parse(txtMes1.Text);
                }
                else {
                    _mes1 = _FechaInicio.Month;
                }

                if (!string.IsNullOrEmpty(txtMes2.Text))
                {
                    _mes2 =int.Parse(txtMes2.Text);
                }
                else {
                    _mes2 = _FechaInicio.Month;
                }
                // The start is day 01 of _mes1 in the cut-off year. It is built as a dd/MM/yyyy
                // string and parsed by Convert.ToDateTime, so parsing follows the current
                // culture's date order.
                _FechaInicio = Convert.ToDateTime( "01/" + _mes1.ToString().PadLeft(2, '0') + "/" + _FechaInicio.Year.ToString().PadLeft(4, '0'));
                // The end is the last day of _mes2 in the same year. For _mes2 = 4, DaysInMonth
                // returns 30 and the string becomes "30/04/" plus the year; for February it gives
                // 28 or 29 depending on the year. A range therefore never crosses into another
                // year.
                _FechaFin = Convert.ToDateTime(DateTime.DaysInMonth(_FechaInicio.Year,_mes2).ToString().PadLeft(2,'0') + "/" + _mes2 .ToString().PadLeft(2,'0')+ "/" + _FechaInicio.Year.ToString().PadLeft(4, '0'));;
                // The readable range from ObtenerRangoFechas is appended to the typed report name
                // to form the title sent as the first parameter.
                _fechainicial = _servicio.ObtenerRangoFechas(_FechaInicio, _FechaFin, 0, false);
                string _nombreReporte = txtNombreReporte.Text + ' ' + _fechainicial;



                // The endpoint receives only this array under parametrosSL, so each value is
                // identified by its position: title, start, end, company, branch and account at
                // indexes 0 to 5, and the article id at index 8. Inserting or removing an entry
                // shifts every later one.
                string[] _parametros = new string[] { _nombreReporte,
                                                          _FechaInicio.ToShortDateString(),
                                                          _FechaFin.ToShortDateString(),
                                                          _idEmpresa.ToString (),
                                                          _idSucursal.ToString(),
                                                          _idCuenta.ToString(),
                                                          string.Empty,
                                                          string.Empty,
                                                          _idArticulo.ToString(),
                                                          string.Empty,
                                                          string.Empty,
                                                          string.Empty,
                                                          "false",
                                                          "false",
                                                          "false",
                                                          "false",
                                                          "",
                                                          "true",
                                                          "false",
                                                          "false",
                                                          "2",
                                                          false.ToString(),
                                                          "1",
                                                          "1",
                                                          "1",
                                                          "",
                                                          "",
                                                          "",
                                                          "",
                                                          false.ToString()};

                AjaxRequest _imprimir = new AjaxRequest()
                {
                    Uri = "Inventarios/GenerarImpresiondeMovimientosdeInventarioconCosteos",
                    Params = new Dictionary<string, object>() { { "parametrosSL", _parametros } }
                };

                // The handler ignores the response content and only opens the report viewer.
                _imprimir.AjaxResponse += (s, a) =>
                {
                    Tools.AbrirVisualizadorReporte(true);
                };


                // The request is sent after the response handler is attached, so the handler is in
                // place when the reply comes back.
                _imprimir.Request();



            }
            else
            {
                CajaAlerta.Mostrar("No hay registros en el Periodo indicado, no se genera reporte",
                                                       enumTipoAlerta.Informativo,
                                                       enumTipoSecuenciaBotones.Aceptar
                                                      );


            }
        }

        /// <summary>
        /// Reads Valor rather than Text. When the start month is greater than the end month, the
        /// end month is raised to match, so 7 and 3 become 7 and 7.
        /// </summary>
        private void txtMes1_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtMes1.Valor))
            {
                if (int.Parse(txtMes1.Valor) > int.Parse(txtMes2.Valor))
                {
                    txtMes2.Text = txtMes1.Text;
                }
            }

        }

        /// <summary>
        /// On leaving the end box, if both boxes hold text and the start is greater than the end, a
        /// warning is shown and focus returns to txtMes2. Neither value is changed.
        /// </summary>
        private void txtMes2_LostFocus(object sender, RoutedEventArgs e)
        {
            if (txtMes1.Text != "" && txtMes2.Text != "")
            {
                if (int.Parse(txtMes1.Text) > int.Parse(txtMes2.Text))
                {

                    CajaAlerta.Mostrar("El mes inicial no puede ser mayor al mes de fin.",
                                   enumTipoAlerta.Advertencia,
                                   enumTipoSecuenciaBotones.Aceptar,
                                   (sd, args) =>
                                   {
                                       txtMes2.Foco(0);
                                   }
                                   );
                }
            }
        }

        private void txtCol3_LostFocus(object sender, RoutedEventArgs e)
        {

        }

        #region Ultimos_Datos_Tecleados

        /// <summary>
        /// Builds a title from the cut-off date range, then saves the form's current
        /// CatalagoSeleccion as JSON to the settings file so CargarUltimoTeclado can restore it. A
        /// null DataContext saves nothing.
        /// </summary>
        public void Imprimir(bool anualizado = false, bool mostrarReporte = true, string titulo = "", EventHandler callBack = null)
        {
            ServiciosImpresionGenerica _servicio = new ServiciosImpresionGenerica();
            string _rangodeFechas = _servicio.ObtenerRangoFechas(_fechaCorte, _fechaCorte, 2 , false);
            if (!string.IsNullOrEmpty(titulo))
            {
                titulo = titulo + ' ' + _rangodeFechas;
            }
            else
            {
                titulo = txtNombreReporte.Text + ' ' + _rangodeFechas;
            }

            // The DataContext holds the CatalagoSeleccion bound by CargarUltimoTeclado, and the
            // cast throws if an object of another type is bound.
            CatalagoSeleccion _informe = (CatalagoSeleccion)LayoutRoot_Fuente.DataContext;

            if (_informe != null)
            {
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_informe), _nombreArchivoUltimosTecleados);
            }
        }

        private void CargarUltimoTeclado()
        {
            // An empty string means no settings have been saved yet.
            string _informe = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            CatalagoSeleccion _informePorSucursal = new CatalagoSeleccion();
            if (_informe != "")
            {

                // With saved settings, both months are set to the current month rather than the
                // cut-off month, and the file is read a second time to deserialize it.
                _informePorSucursal = (CatalagoSeleccion)JsonManager.ConvertJsonToObject(typeof(CatalagoSeleccion), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                txtMes1.Text = DateTime.Now.Month.ToString();
                txtMes2.Text = DateTime.Now.Month.ToString();

            }
            else
            {
                // Without saved settings, the defaults are Contenido 1, OrdenadoPor 1 and a fixed
                // report name, and both months come from the cut-off date.
                _informePorSucursal.Contenido = 1;
                _informePorSucursal.OrdenadoPor = 1;
                _informePorSucursal.NombreReporte = "KARDEX DEL ESTADO DE CUENTA";
                txtMes1.Text = _fechaCorte.Month.ToString ();
                txtMes2.Text = _fechaCorte.Month.ToString ();
                
            }
            // The object is bound last, so the XAML bindings pick up either the restored or the
            // default values in one step.
            LayoutRoot_Fuente.DataContext = _informePorSucursal;

        }
        #endregion
    }
}
