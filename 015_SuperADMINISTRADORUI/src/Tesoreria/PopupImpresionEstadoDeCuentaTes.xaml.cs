/*
 * Popup that gathers the options for printing one account's statement at a cutoff date: report
 * name, ordering, three column numbers and a start and end month. Focus and key handlers enable
 * the column boxes one after another and keep the column numbers rising and the months in order.
 * The print button accepts either all three columns filled or none. It then calls Imprimir, which
 * posts every parameter to the server, shows a busy indicator and opens the report viewer when the
 * reply comes. Imprimir also saves the form's CatalagoSeleccion to isolated storage, and
 * CargarUltimoTeclado restores it the next time the popup loads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Tesoreria;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class PopupImpresionEstadoDeCuentaTes : VelleLio.Silverlight.Controls.Popup
    {
        #region "Variables Globales"
            /// <summary>
            /// Name of the isolated storage file that Imprimir writes the last selection to and
            /// CargarUltimoTeclado reads it from.
            /// </summary>
            private String _nombreArchivoUltimosTecleados = "CxC_Edo.txt";
            /// <summary>
            /// Optional page that gets focus back when the popup closes.
            /// </summary>
            PaginaBase _paginaBase;
            /// <summary>
            /// Account whose statement is requested, sent as idCuenta.
            /// </summary>
            int _idCuenta;
            int _idEmpresa;
            int _idSucursal;
            /// <summary>
            /// The cutoff date is used for the report's date range, for the fechaCortes parameter
            /// and for the default months when no saved selection exists.
            /// </summary>
            DateTime _fechaCorte;
            /// <summary>
            /// Passed to the server unchanged as chkSaldoEmpSuc.
            /// </summary>
            bool ChkSaldoEmpSuc;
            /// <summary>
            /// Set when a request starts and cleared in its reply, so repeated print clicks are
            /// ignored while a request is pending.
            /// </summary>
            bool _imprimiendo = false;
        #endregion

        #region "Constructores"

            /// <summary>
            /// InitializeComponent runs before any handler is attached, because the controls wired
            /// below are created by it. Restoring the saved selection waits for the Loaded event.
            /// </summary>
            public PopupImpresionEstadoDeCuentaTes(int Cuenta, DateTime Fecha, int IdEmpresa, int IdSucursal, Boolean chkSaldoEmpSuc, Principal p = null,
                PaginaBase paginaBase = null)
                : base((UserControlContainer)Application.Current.RootVisual)
            {
                _fechaCorte = Fecha;
                _idEmpresa = IdEmpresa;
                _idSucursal = IdSucursal;
                InitializeComponent();
                _paginaBase = paginaBase;
                this.Loaded += new RoutedEventHandler(PopupImpresionCuentaCXC_Loaded);
                cargarCombos();
                ChkSaldoEmpSuc = chkSaldoEmpSuc;
                bbEstadoCuenta.btnImprimir_onClick += new EventHandler(this.bbCuenta_btnImprimir_onClick);
                bbEstadoCuenta.btnSalir_onClick += new EventHandler(this.bbCuenta_btnSalir_onClick);
                txtCol1.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtCol1_CajaTexto_KeyDown);
                txtCol2.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtCol2_CajaTexto_KeyDown);
                txtCol3.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtCol3_CajaTexto_KeyDown);
                txtCol1.LostFocus += new RoutedEventHandler(txtCol1_LostFocus);
                txtCol2.LostFocus += new RoutedEventHandler(txtCol2_LostFocus);
                txtCol3.LostFocus += new RoutedEventHandler(txtCol3_LostFocus);
                txtMes1.LostFocus += new RoutedEventHandler(txtMes1_LostFocus);
                txtMes1.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtMes1_CajaTexto_KeyDown);
                txtMes2.LostFocus += new RoutedEventHandler(txtMes2_LostFocus);

                _idCuenta = Cuenta;
                this.Closed += new EventHandler(PopupImpresionCuenta_Closed);
            }

            /// <summary>
            /// Runs on each key press in the start-month box. A value above 12, such as "13", shows
            /// an error, and focus returns to the box once the alert is accepted.
            /// </summary>
            void txtMes1_CajaTexto_KeyDown(object sender, KeyEventArgs e)
            {
                if (!string.IsNullOrEmpty(txtMes1.Text) && int.Parse(txtMes1.Text) > 12)
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("El Valor del Mes inicio no puede se mayor a 12.", enumTipoAlerta.Error,
                        enumTipoSecuenciaBotones.Aceptar, (s, args) =>
                        {
                            this.txtMes1.Foco(0);
                        });
                }
            }

            /// <summary>
            /// Hands focus back to the calling page, if one was given, when the popup closes.
            /// </summary>
            void PopupImpresionCuenta_Closed(object sender, EventArgs e)
            {
                if (_paginaBase != null) _paginaBase.Focus();
            }

            private void bbCuenta_btnSalir_onClick(object sender, EventArgs e)
            {
                this.Close();
            }

            /// <summary>
            /// Prints only when the three column boxes are all empty or all filled. In both cases
            /// the statement is annualized when the two month texts differ. With a partial set, the
            /// first empty box is reported. For example, col1 "1" and col2 and col3 empty gives the
            /// "Columna 2" alert.
            /// </summary>
            private void bbCuenta_btnImprimir_onClick(object sender, EventArgs e)
            {
                bool anualizado = false;
                if (txtCol1.Text == "" && txtCol2.Text == "" && txtCol3.Text == "") 
                {
                    if (txtMes1.Text != txtMes2.Text)
                        anualizado = true;

                    Imprimir(anualizado, true);
                }
                else if (txtCol1.Text != "" && txtCol2.Text != "" && txtCol3.Text != "")
                {
                    if (txtMes1.Text != txtMes2.Text)
                        anualizado = true;

                    Imprimir(anualizado, true);
                }
                else if (txtCol1.Text == "")
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de capturar la Columna 1.", enumTipoAlerta.Error,
                    enumTipoSecuenciaBotones.Aceptar, (s, args) =>
                    {
                        this.txtCol1.Foco(0);
                    });
                }
                else if (txtCol2.Text == "")
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de capturar la Columna 2.", enumTipoAlerta.Error,
                    enumTipoSecuenciaBotones.Aceptar, (s, args) =>
                    {
                        this.txtCol2.Foco(0);
                    });
                }
                else if (txtCol3.Text == "")
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de capturar la Columna 3.", enumTipoAlerta.Error,
                    enumTipoSecuenciaBotones.Aceptar, (s, args) =>
                    {
                        this.txtCol3.Foco(0);
                    });
                }
            }

            /// <summary>
            /// Hides the bar's Imprimir button and shows Anterior and Siguiente. It then focuses
            /// the report name box and loads the last saved selection.
            /// </summary>
            void PopupImpresionCuentaCXC_Loaded(object sender, RoutedEventArgs e)
            {
                bbEstadoCuenta.MostrarBoton(enumTipoBoton.Imprimir, false);
                bbEstadoCuenta.MostrarBoton(enumTipoBoton.Anterior, true);
                bbEstadoCuenta.MostrarBoton(enumTipoBoton.Siguiente, true);


                txtNombreReporte.Foco(1000);
                CargarUltimoTeclado();
            }

            /// <summary>
            /// Fills the ordering combo with two entries whose Ids come from EnumOrdenadoPor.
            /// Imprimir sends the chosen Id as "ordenado".
            /// </summary>
            private void cargarCombos()
            {
                ListaConsultaGenerica listaOrdernado = new ListaConsultaGenerica();

                listaOrdernado = new ListaConsultaGenerica();
                listaOrdernado.Add(new ConsultaGenerica() { Id = (int)EnumOrdenadoPor.Serie_Folio, Clave = "Serie - Folio", Nombre = "Serie - Folio", ClaveNombre = "Serie - Folio" });
                listaOrdernado.Add(new ConsultaGenerica() { Id = (int)EnumOrdenadoPor.Fecha, Clave = "Fecha", Nombre = "Fecha", ClaveNombre = "Fecha" });
                cboOrdenado.ItemsSource = listaOrdernado;
            }

            /// <summary>
            /// When column 1 ends up above column 2, column 2 is moved to one past column 1. For
            /// example, col1 5 and col2 3 sets col2 to 6.
            /// </summary>
            void txtCol1_LostFocus(object sender, RoutedEventArgs e)
            {
                if (!String.IsNullOrEmpty(txtCol1.Valor) && !String.IsNullOrEmpty(txtCol2.Valor)
                    && int.Parse(txtCol1.Valor) > int.Parse(txtCol2.Valor))
                {
                    txtCol2.Text = (int.Parse(txtCol1.Text) + 1).ToString();
                }
            }

            /// <summary>
            /// Column 2 is enabled and focused only after a navigation key is pressed with column 1
            /// filled. This is how the boxes unlock one by one.
            /// </summary>
            private void txtCol1_CajaTexto_KeyDown(object sender, KeyEventArgs e)
            {
                if (Tools.teclaNavegacionSiguiente(e))
                {
                    if (txtCol1.Valor != "")
                    {
                        txtCol2.IsEnabled = true;
                        txtCol2.Foco(0);
                    }
                }
            }

            /// <summary>
            /// Keeps the month range in order by raising the end month to the start month. For
            /// example, start 7 and end 3 sets the end to 7.
            /// </summary>
            void txtMes1_LostFocus(object sender, RoutedEventArgs e)
            {
                if (!String.IsNullOrEmpty(txtMes1.Valor) && !String.IsNullOrEmpty(txtMes2.Valor)
                    && int.Parse(txtMes1.Valor) > int.Parse(txtMes2.Valor))
                {
                    txtMes2.Text = txtMes1.Text;
                }
            }

            /// <summary>
            /// Catches an end month typed below the start month, such as start 8 and end 5, and
            /// sends focus back to the end box after the alert.
            /// </summary>
            void txtMes2_LostFocus(object sender, RoutedEventArgs e)
            {
                if (txtMes1.Text != "" && txtMes2.Text != "" 
                    && int.Parse(txtMes1.Text) > int.Parse(txtMes2.Text))
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("El mes inicial no puede ser mayor al mes de fin.", enumTipoAlerta.Error,                    
                    enumTipoSecuenciaBotones.Aceptar, (s, args) =>
                    {
                        this.txtMes2.Foco(0);
                    });
                }
            }

            /// <summary>
            /// Like the column 1 handler, it moves column 2 to one past column 1 whenever column 1
            /// is larger.
            /// </summary>
            void txtCol2_LostFocus(object sender, RoutedEventArgs e)
            {
                if (!String.IsNullOrEmpty(txtCol2.Valor) && !String.IsNullOrEmpty(txtCol3.Valor) 
                    && int.Parse(txtCol1.Valor) > int.Parse(txtCol2.Valor))
                {
                    txtCol2.Text = (int.Parse(txtCol1.Text) + 1).ToString();
                }
            }

            /// <summary>
            /// Column 1 must be strictly smaller than column 2, and an empty box counts as 0. Equal
            /// values, such as 5 and 5, also raise the alert. Only a valid pair enables and focuses
            /// column 3.
            /// </summary>
            void txtCol2_CajaTexto_KeyDown(object sender, KeyEventArgs e)
            {
                if (Tools.teclaNavegacionSiguiente(e))
                {
                    if (txtCol2.Valor != "")
                    {
                        if ((txtCol1.Valor != "" ? int.Parse(txtCol1.Valor) : 0) >= (txtCol2.Valor != "" ? int.Parse(txtCol2.Valor) : 0))
                        {
                            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("La Columna 1 no puede ser mayor a la columna 2.", enumTipoAlerta.Error,                    
                            enumTipoSecuenciaBotones.Aceptar, (s, args) =>
                            {
                                this.txtCol2.Foco(0);
                            });
                        }
                        else
                        {
                            txtCol3.IsEnabled = true;
                            txtCol3.Foco(0);
                        }
                    }
                }
            }

            void txtCol3_LostFocus(object sender, RoutedEventArgs e)
            {
            }

            /// <summary>
            /// Same strict check between columns 2 and 3. When it passes, nothing else happens.
            /// </summary>
            void txtCol3_CajaTexto_KeyDown(object sender, KeyEventArgs e)
            {
                if (Tools.teclaNavegacionSiguiente(e))
                {
                    if (txtCol3.Valor != "")
                    {
                        if ((txtCol2.Valor != "" ? int.Parse(txtCol2.Valor) : 0) >= (txtCol3.Valor != "" ? int.Parse(txtCol3.Valor) : 0))
                        {
                            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("La Columna 2 no puede ser mayor a la columna 3.", enumTipoAlerta.Error,                    
                            enumTipoSecuenciaBotones.Aceptar, (s, args) =>
                            {
                                this.txtCol3.Foco(0);
                            });
                        }
                    }
                }
            }

            /// <summary>
            /// Callers may pass their own title, a callback and a month range. A nonzero mesInicio
            /// or mesFin overrides the month boxes. When the override is 0 and the box is empty,
            /// the current month is used.
            /// </summary>
            public void Imprimir(bool anualizado = false, bool mostrarReporte = true, string titulo = "", EventHandler callBack = null, int mesInicio = 0, int mesFin = 0)
            {
                if (!_imprimiendo)
                {
                    ServiciosImpresionGenerica imp = new ServiciosImpresionGenerica();
                    // The same cutoff date is passed as both ends of the range, and the returned
                    // text is appended to the title.
                    string str = imp.ObtenerRangoFechas(_fechaCorte, _fechaCorte, 2, false);
                    // The parameter array holds one element: the given title, or else the report
                    // name box, followed by the range text.
                    var parametros = new string[] { string.IsNullOrEmpty(titulo) ? txtNombreReporte.Text + " " + str : titulo + " " + str };
                    string filtros_SQL, filtrosJSON;
                    IList<object> parametrosAcumulados = new List<object>();
                    imp.ObtenerFiltros(out filtros_SQL, out filtrosJSON, "", "", "", parametrosAcumulados);
                    // Every occurrence of "where" in the filter text becomes "and" before it is
                    // sent as the where parameter.
                    filtros_SQL = filtros_SQL.Replace("where", "and");

                    // The flag and the busy indicator are set before the request goes out and are
                    // cleared only in the reply handler.
                    _imprimiendo = true;
                    this.busy_impresion_monedas.IsBusy = true;
                    var solicitud = new AjaxRequest
                    {
                        Uri = "Tesoreria/GuardarParametrosEstadodeCuentaSL",
                        Params = new Dictionary<string, object> { 
                        { "parametrosSL", parametros },
                        { "idCuenta", _idCuenta },
                        { "fechaCortes", _fechaCorte.ToString("yyyy/MM/dd") },
                        {"idEmpresa", _idEmpresa},
                        {"idSucursal", _idSucursal},
                        {"anualizado", anualizado },
                        { "col1", txtCol1.Text},
                        { "col2", txtCol2.Text},
                        { "col3", txtCol3.Text},
                        { "mes1", (mesInicio == 0) ? (!string.IsNullOrEmpty(txtMes1.Text) ? int.Parse(txtMes1.Text) : DateTime.Now.Month) : mesInicio},
                        { "mes2", (mesFin == 0) ? (!string.IsNullOrEmpty(txtMes2.Text) ? int.Parse(txtMes2.Text) : DateTime.Now.Month) : mesFin},
                        { "chkSaldoEmpSuc", ChkSaldoEmpSuc },
                        { "ordenado", cboOrdenado.SelectedId},
                        { "where", filtros_SQL}
                    }
                    };
                    // A callback passed by the caller runs after the viewer step, with this popup
                    // as the sender.
                    solicitud.AjaxResponse += (s, args) =>
                        {
                            _imprimiendo = false;
                            this.busy_impresion_monedas.IsBusy = false;

                            VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte((callBack == null)); //Se Valida si el callBack es null solo se abre el reporte si es asi.
                            if (callBack != null) callBack(this, new EventArgs());
                        };
                    solicitud.Request();

                    // This runs right after the request is sent, without waiting for the reply. It
                    // saves the form's current CatalagoSeleccion as JSON so CargarUltimoTeclado
                    // can restore it.
                    var cas = (CatalagoSeleccion)this.LayoutRoot_Fuente.DataContext;

                    if (cas != null)
                    {
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(cas), _nombreArchivoUltimosTecleados);
                    }
                }
            }

            /// <summary>
            /// When a saved selection exists, it is deserialized. Columns 2 and 3 are enabled if it
            /// holds a column 1 value, and both months are set to the current month. Otherwise
            /// defaults are used: Contenido 1, ordering by series and folio, report name "ESTADO DE
            /// CUENTA", and both months taken from the cutoff date.
            /// </summary>
            private void CargarUltimoTeclado()
            {
                //Cargar el ultimo 
                var ultimoTeclado = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
                CatalagoSeleccion cas = new CatalagoSeleccion();

                if (ultimoTeclado != "" && ultimoTeclado != null)
                {
                    cas = (CatalagoSeleccion)JsonManager.ConvertJsonToObject(typeof(CatalagoSeleccion), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));

                    if (!string.IsNullOrEmpty(cas.Col1))
                    {
                        txtCol2.IsEnabled = true;
                        txtCol3.IsEnabled = true;
                    }

                    txtMes1.Text = DateTime.Now.Month.ToString();
                    txtMes2.Text = DateTime.Now.Month.ToString();

                }
                else
                {
                    cas.Contenido = 1;
                    cas.OrdenadoPor = (int)EnumOrdenadoPor.Serie_Folio;
                    cas.NombreReporte = "ESTADO DE CUENTA";

                    txtMes1.Text = _fechaCorte.Month.ToString();
                    txtMes2.Text = _fechaCorte.Month.ToString();

                }

                // The restored or default selection becomes the DataContext, and Imprimir later
                // reads it back to save it.
                this.LayoutRoot_Fuente.DataContext = cas;
            }
            #endregion

    }
}
