/*
 * A popup that gathers options for a statement report and sends them to the server, then opens the
 * report viewer. The options are a report name, three column values, a month range, a sort order
 * and serie/folio filters. Key and focus handlers unlock the three column boxes in order and keep
 * the month range and column values consistent. On load, the previous selection is read from
 * isolated storage into the LayoutRoot_Fuente data context, and Imprimir writes that data context
 * back after sending its request. The _imprimiendo flag makes any further Imprimir call return at
 * once until the response arrives.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using Divelements.SilverlightTools;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupImpresionEstadoDeCuenta : Popup
    {
        private PaginaBase _paginaBase;
        private int _tipo;
        private int _idCliente;
        private int _idCuenta;
        private int _idConsignado;
        private int _idEmpresa;
        private int _idSucursal;
        private DateTime _fechaCorte;
        private enumTipoPantalla _tipoPan;
        /// <summary>
        /// Storage file that CargarUltimoTeclado reads and Imprimir writes. The Loaded handler
        /// switches it to "CxP_Edo.txt" when _tipo is 2, so the two screen kinds keep separate
        /// saved selections.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "CxC_Edo.txt";
        private bool ChkSaldoEmpSuc;
        private bool ChkSaldoSuc;
        private bool _chkNotasCredito;
        /// <summary>
        /// Set just before the request is sent; only the response handler clears it again.
        /// </summary>
        private bool _imprimiendo;
        private string _nombreEmpresa = "";

        public PopupImpresionEstadoDeCuenta(int tipoPantalla, int Cliente, int Cuenta, DateTime Fecha,int IdEmpresa,int IdSucursal, enumTipoPantalla tipoPan, bool chkSaldoEmpSuc, bool chkNotasCredito= false, Principal p = null, PaginaBase paginaBase = null,bool chkConsolidadoSucursales = false,int idConsignado = 0, string nombreEmpresa = "")
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            _tipo = tipoPantalla;
            _fechaCorte = Fecha;
            _idEmpresa = IdEmpresa;
            _idSucursal = IdSucursal;
            _idConsignado = idConsignado;
            _chkNotasCredito = chkNotasCredito;
            ChkSaldoSuc = chkConsolidadoSucursales;
            // Must run before cargarCombos and the event subscriptions below, because they use the
            // named controls it creates.
            InitializeComponent();
            _paginaBase = paginaBase;
            _nombreEmpresa = nombreEmpresa;
            this.Loaded += new RoutedEventHandler(PopupImpresionCuentaCXC_Loaded);
            cargarCombos();
            ChkSaldoEmpSuc = chkSaldoEmpSuc;
            this.bbEstadoCuenta.btnImprimir_onClick += new EventHandler(bbCuentaCXC_btnImprimir_onClick);
            this.bbEstadoCuenta.btnSalir_onClick += new EventHandler(bbCuentaCXC_btnSalir_onClick);
            this.txtCol1.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtCol1_CajaTexto_KeyDown);
            this.txtCol2.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtCol2_CajaTexto_KeyDown);
            this.txtCol3.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtCol3_CajaTexto_KeyDown);
            this.txtCol1.LostFocus += new RoutedEventHandler(txtCol1_LostFocus);
            this.txtCol2.LostFocus += new RoutedEventHandler(txtCol2_LostFocus);
            this.txtCol3.LostFocus += new RoutedEventHandler(txtCol3_LostFocus);
            this.txtMes1.LostFocus += new RoutedEventHandler(txtMes1_LostFocus);
            this.txtMes1.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtMes1_CajaTexto_KeyDown);
            this.txtMes2.LostFocus += new RoutedEventHandler(txtMes2_LostFocus);
            _idCliente = Cliente;
            _idCuenta = Cuenta;
            _tipoPan = tipoPan;
            this.Closed += new EventHandler(PopupImpresionCuentaCXC_Closed);
        }

        private void txtMes1_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // Only a month above 12 raises the alert; its callback puts the focus back in the
            // start-month box.
            if (!string.IsNullOrEmpty(txtMes1.Text) && Int32.Parse(txtMes1.Text) > 12)
            {
                CajaAlerta.Mostrar("El Valor del Mes inicio no puede se mayor a 12.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (a, s) => { txtMes1.Foco(); });
            }
        }

        private void PopupImpresionCuentaCXC_Closed(object sender, EventArgs e)
        {
            if (_paginaBase != null)
            {
                _paginaBase.Focus();
            }
        }

        private void bbCuentaCXC_btnSalir_onClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Printing goes ahead only when the three columns are all empty or all filled. The report
        /// is marked anualizado when the month texts differ, e.g. "3" and "5" give true, "4" and
        /// "4" give false.
        /// </summary>
        private void bbCuentaCXC_btnImprimir_onClick(object sender, EventArgs e)
        {
            bool anualizado = false;
            if ((txtCol1.Text == "" && txtCol2.Text == "" && txtCol3.Text == ""))
            {
                if (txtMes1.Text != txtMes2.Text)
                {
                    anualizado = true;
                }
                Imprimir(anualizado);
                return;
            }
            if ((txtCol1.Text != "" && txtCol2.Text != "" && txtCol3.Text != ""))
            {
                if (txtMes1.Text != txtMes2.Text)
                {
                    anualizado = true;
                }
                Imprimir(anualizado);
                return;
            }
            // Reached only when some but not all columns are filled; the first empty one, in order
            // 1, 2, 3, is reported and focused.
            if (txtCol1.Text == "")
            {
                CajaAlerta.Mostrar("Debe de capturar la Columna 1.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (a, s) => { txtCol1.Foco(); });
                return;
            }
            if (txtCol2.Text == "")
            {
                CajaAlerta.Mostrar("Debe de capturar la Columna 2.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (a, s) => { txtCol2.Foco(); });
                return;
            }
            if (txtCol3.Text == "")
            {
                CajaAlerta.Mostrar("Debe de capturar la Columna 3.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (a, s) => { txtCol3.Foco(); });
                return;
            }
        }

        private void PopupImpresionCuentaCXC_Loaded(object sender, RoutedEventArgs e)
        {
            if (_tipo == 2)
            {
                _nombreArchivoUltimosTecleados = "CxP_Edo.txt";
            }
            bbEstadoCuenta.MostrarBoton(enumTipoBoton.PDF, false);
            bbEstadoCuenta.MostrarBoton(enumTipoBoton.Imprimir, true);
            bbEstadoCuenta.MostrarBoton(enumTipoBoton.Wizard, true);
            txtNombreReporte.Foco(1000);
            // Runs after the controls are loaded, so the restored selection and month values land
            // on live controls.
            CargarUltimoTeclado();
        }
        /// <summary>
        /// The Id of each entry is what Imprimir later sends as "ordenado" through
        /// cboOrdenado.SelectedId.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Serie - Folio", Nombre = "Serie - Folio", ClaveNombre = "Serie - Folio" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Fecha", Nombre = "Fecha", ClaveNombre = "Fecha" });
            cboOrdenado.ItemsSource = lista;
        }

        private void txtCol1_LostFocus(object sender, RoutedEventArgs e)
        {
            // Keeps column 2 above column 1. With 10 and 5, column 2 becomes 11.
            if (!string.IsNullOrEmpty(txtCol1.Valor) && !string.IsNullOrEmpty(txtCol2.Valor) && Int32.Parse(txtCol1.Valor) > Int32.Parse(txtCol2.Valor))
            {
                txtCol2.Text = (Int32.Parse(txtCol1.Text) + 1).ToString();
            }
        }

        private void txtCol1_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // A navigation key on a filled column 1 enables column 2 and moves to it, so the
            // columns open one after another.
            if (Tools.teclaNavegacionSiguiente(e))
                if (txtCol1.Valor != "")
                {
                    txtCol2.IsEnabled = true;
                    txtCol2.Foco(0);
                }
        }

        private void txtMes1_LostFocus(object sender, RoutedEventArgs e)
        {
            // Pulls the end month up to the start month when it is lower. With 7 and 3, the end
            // month becomes 7.
            if (!string.IsNullOrEmpty(txtMes1.Valor) && !string.IsNullOrEmpty(txtMes2.Valor) && Int32.Parse(txtMes1.Valor) > Int32.Parse(txtMes2.Valor))
            {
                txtMes2.Text = txtMes1.Text;
            }
        }

        private void txtMes2_LostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving the end-month box with a start month above it raises an alert and returns
            // focus to the end month.
            if (txtMes1.Text != "" && txtMes2.Text != "" && Int32.Parse(txtMes1.Text) > Int32.Parse(txtMes2.Text))
            {
                CajaAlerta.Mostrar("El mes inicial no puede ser mayor al mes de fin.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (a, s) => { txtMes2.Foco(); });
            }
        }

        private void txtCol2_LostFocus(object sender, RoutedEventArgs e)
        {
            // Acts only when columns 2 and 3 both have values, then applies the same bump as
            // column 1: with 10 and 5, column 2 becomes 11.
            if (!string.IsNullOrEmpty(txtCol2.Valor) && !string.IsNullOrEmpty(txtCol3.Valor) && Int32.Parse(txtCol1.Valor) > Int32.Parse(txtCol2.Valor))
            {
                txtCol2.Text = (Int32.Parse(txtCol1.Text) + 1).ToString();
            }
        }

        private void txtCol2_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (Tools.teclaNavegacionSiguiente(e))
                if (txtCol2.Valor != "")
                {
                    // An empty box counts as 0, and equal values are rejected too (5 and 5
                    // alerts). The return keeps column 3 disabled until column 2 is larger.
                    if((txtCol1.Valor != "" ? Int32.Parse(txtCol1.Valor) : 0) >= (txtCol2.Valor != "" ? Int32.Parse(txtCol2.Valor) : 0))
                    {
                        CajaAlerta.Mostrar("La Columna 1 no puede ser mayor a la columna 2.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (a, s) => { txtCol2.Foco(); });
                        return;
                    }
                    txtCol3.IsEnabled=true;
                    txtCol3.Foco(0);
                }
        }

        private void txtCol3_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        private void txtCol3_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (Tools.teclaNavegacionSiguiente(e))
                if (txtCol3.Valor != "")
                {
                    // Same check for the last column: column 3 must be strictly larger than column
                    // 2, so 8 and 8 raises the alert.
                    if ((txtCol2.Valor != "" ? Int32.Parse(txtCol2.Valor) : 0) >= (txtCol3.Valor != "" ? Int32.Parse(txtCol3.Valor) : 0))
                    {
                        CajaAlerta.Mostrar("La Columna 2 no puede ser mayor a la columna 3.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (a, s) => { txtCol3.Foco(); });
                    }
                }
        }

        /// <summary>
        /// Public so other code can print without the button. A non-empty titulo replaces the
        /// report name in the title, non-zero mesInicio and mesFin override the month boxes, and a
        /// callBack is invoked after the response.
        /// </summary>
        public void Imprimir(bool anualizado = false, bool mostrarReporte = true, string titulo = "", EventHandler callBack = null,int mesInicio = 0,int mesFin = 0)
        {
            if (_imprimiendo) { return; }
            ServiciosImpresionGenerica servicioImpresion = new ServiciosImpresionGenerica();
            // The range is built from the cut date to itself, and the formatted text is appended
            // to the report title.
            String fecha = servicioImpresion.ObtenerRangoFechas(_fechaCorte, _fechaCorte, 2, false);
            String[] titulos = { (string.IsNullOrEmpty(titulo)) ? (txtNombreReporte.Text +" "+ fecha) : (titulo + " " + fecha) };
            string condicionBuscar = string.Empty;
            string condicionBuscarFormatoParaMostrar = string.Empty;
            IList<object> Olista = new List<object>();
            Olista.Add(txtFiltroSerie);
            Olista.Add(txtFiltroFolio);
            servicioImpresion.ObtenerFiltros(out condicionBuscar, out condicionBuscarFormatoParaMostrar, "rptDiarioVentas", "", "", Olista, true, "",
                                             "", false, 0, "", false, false, false);
            // Every lowercase "where" in the generated filter becomes "and" before the text is
            // sent as the "where" parameter.
            condicionBuscar = condicionBuscar.Replace("where", "and");
            _imprimiendo = true;
            busy_impresion_monedas.IsBusy = true;
            // For mes1 and mes2, a non-zero argument wins, then the month box, then the current
            // month. With mesInicio 0 and txtMes1 "3", mes1 is 3.
            AjaxRequest ajaxMatrixForTransporte = new AjaxRequest
            {
                Uri = "CuentasPorCobrar/GuardarParametrosEstadodeCuentaSL",
                Params = new Dictionary<string, object>   
                {
                    {"parametrosSL",titulos},
                    {"idCliente",_idCliente},
                    {"idCuenta",_idCuenta},
                    {"fechaCortes",_fechaCorte.ToString("yyyy/MM/dd")},
                    { "idEmpresa",_idEmpresa },
                    {"idSucursal",_idSucursal},
                    {"anualizado",anualizado},
                    {"col1",txtCol1.Text},
                    {"col2",txtCol2.Text},
                    {"col3",txtCol3.Text},
                    {"tipo",(int)_tipoPan},
                    {"mes1",(mesInicio == 0)?(!string.IsNullOrEmpty(txtMes1.Text)) ? Int32.Parse(txtMes1.Text): DateTime.Now.Month:mesInicio},
                    {"mes2",(mesFin == 0)?(!string.IsNullOrEmpty(txtMes2.Text)) ? Int32.Parse(txtMes2.Text): DateTime.Now.Month:mesFin},
                    {"chkSaldoEmpSuc",ChkSaldoEmpSuc},
                    {"ordenado",cboOrdenado.SelectedId},
                    {"chkNotasCredito",_chkNotasCredito},
                    {"where",condicionBuscar},
                    { "chkSaldoSuc",ChkSaldoSuc},
                    {"idConsignado",_idConsignado},
                    {"nombreEmpresa",_nombreEmpresa}
                }
            };
            // Clears the busy state and re-enables printing before opening the viewer. The viewer
            // gets true only when no callBack was given, and the callBack then runs.
            ajaxMatrixForTransporte.AjaxResponse += (s, a) =>
            {
                _imprimiendo = false;
                busy_impresion_monedas.IsBusy = false;
                Tools.AbrirVisualizadorReporte(callBack == null ? true : false);
                if (callBack != null)
                    callBack(this, new EventArgs());
            };
            // The selection is saved right after the request is sent, without waiting for the
            // response.
            ajaxMatrixForTransporte.Request();
            // The data context is the object that CargarUltimoTeclado assigned at load time.
            CatalagoSeleccion cat = (CatalagoSeleccion)LayoutRoot_Fuente.DataContext;
            if (cat != null)
                IsolatedStorage.GrabarArchivo(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(cat), _nombreArchivoUltimosTecleados);
        }

        private void CargarUltimoTeclado()
        {
            // A null or empty read means nothing is saved yet, so the defaults branch below is
            // used.
            string json = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            CatalagoSeleccion cat = new CatalagoSeleccion();

            if (json != "" && json != null)
            {
                // The file is read a second time here for the conversion. A saved Column 1 value
                // enables columns 2 and 3 at once, so restored values can be edited without
                // stepping through the key handlers.
                cat = (CatalagoSeleccion)JsonManager.ConvertJsonToObject(typeof(CatalagoSeleccion), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                if (!string.IsNullOrEmpty(cat.Col1))
                {
                    txtCol2.IsEnabled = true;
                    txtCol3.IsEnabled = true;
                }

                // With a saved selection, both months reset to the current month. Without one,
                // they take the cut date's month, e.g. a cut date in March gives "3".
                txtMes1.Text = DateTime.Now.Month.ToString();
                txtMes2.Text = DateTime.Now.Month.ToString();
            }
            else
            {
                cat.Contenido = 1;
                cat.OrdenadoPor = 1;
                cat.NombreReporte = "ESTADO DE CUENTA";
                txtMes1.Text = _fechaCorte.Month.ToString();
                txtMes2.Text = _fechaCorte.Month.ToString();
            } 

            // Assigned last, after the saved or default values are in place; Imprimir reads this
            // same object back to save it.
            LayoutRoot_Fuente.DataContext = cat;
        }
    }
}
