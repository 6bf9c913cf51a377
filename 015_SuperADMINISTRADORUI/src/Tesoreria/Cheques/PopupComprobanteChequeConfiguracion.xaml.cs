/*
 * Edits the check or transfer voucher settings of one company and branch, stored as a list of
 * field and value pairs. After the popup loads and the base request manager reports its form
 * complete, it reads the stored pairs from the server and writes each one into the control whose
 * PropiedadFiltroReporte matches the field name. Accepting reads every such control back, turns
 * its state into a string according to its exact type, and posts the whole list to be saved. The
 * controls are found by walking the content under busy_configuracion_emision and are kept in
 * _listaHijos, which loading and saving both use. The popup can also open a provider search with
 * F2 and make a server call that applies all checks.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Servicios;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    public partial class PopupComprobanteChequeConfiguracion : Popup
    {
        #region [VARIABLES]

        /// <summary>
        /// Set after the first Loaded so the subscriptions below are added only once, even if
        /// Loaded fires again.
        /// </summary>
        bool _cargo;
        /// <summary>
        /// Copied from the DiversosChequesConsecutivoMensual field when the configuration is read,
        /// and stays false if that value is empty or absent.
        /// </summary>
        bool _consecutivoMensual;
        int _idEmpresa;
        int _idSucursal;
        /// <summary>
        /// Holds the controls found under busy_configuracion_emision and is filled by a load.
        /// GrabarConfiguracion sends only what is in this list.
        /// </summary>
        List<object> _listaHijos = new List<object>();
        /// <summary>
        /// A value of 1 labels the CXP folio option for checks, and any other value labels it for
        /// transfers.
        /// </summary>
        int _tipoChequera;
        #endregion
        #region [CONSTRUCTORES]
        // Se construye la pantalla y se le agregan sus respectivos controles configurables
        public PopupComprobanteChequeConfiguracion(int idEmpresa, int idSucursal, int tipoChequera)
        { 
            InitializeComponent();

            //Asigna variables obligatorias
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _tipoChequera = tipoChequera;

            // Nothing is read here. Loading waits for Loaded and then for the request manager's
            // FormComplete.
            this.Loaded += new RoutedEventHandler(PopupComprobanteConfiguracion_Loaded);

            btnCancelar.Boton_Click += (s, a) => { this.Close(); };
            btnAceptar.Boton_Click += (s, a) =>
            {
                GrabarConfiguracion();
            };
            btnAplicarTodo.Boton_Click += new EventHandler(btnAplicarTodo_Boton_Click);

            // Checking either folio box clears the other. Clearing one leaves the other as it is,
            // so clicks can leave both unchecked but never both checked.
            chkFolioAlto.Click += (s, a) => { if (chkFolioAlto.IsChecked) { chkFolioEmitido.IsChecked = false; } };
            chkFolioEmitido.Click += (s, a) => { if (chkFolioEmitido.IsChecked) { chkFolioAlto.IsChecked = false; } };
            txtProveedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtProveedor_CajaTexto_KeyDown);

            // Starts at zero, and a loaded value for this field overwrites it.
            txtNumeroComprobantesNacionales.Text = "0";
        }
        
        void PopupComprobanteConfiguracion_Loaded(object sender, RoutedEventArgs e)
        {
            // The guard keeps repeated Loaded events from stacking handlers that would each
            // trigger another server read.
            if (!_cargo)
            {
                tabControl.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(tabControl_SelectionChanged);
                // Passes no arguments, so each FormComplete rereads the popup's own company and
                // branch.
                PopupBase.RequestManager.FormComplete += (s, a) => { ObtenerConfiguracionPorEmpresaSucursal(); };
                _cargo = true;
            }
            // Rebuilt on every Loaded. For example, _tipoChequera 1 gives "Folio de Póliza de CXP
            // igual al Cheque " and any other value gives "... a la Transferencia ".
            chkCXPFolioChequeTransferencia.Etiqueta = "Folio de Póliza de CXP igual " + (_tipoChequera == 1 ? "al Cheque " : "a la Transferencia ");
            chkCXPFolioChequeTransferencia.TextoAyuda = "";
        }


        void txtProveedor_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.F2))
            {
                ObtenerBusquedaProveedor();
            }


        }

        void tabControl_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            int index = tabControl.SelectedIndex;
            // Only the fourth tab (index 3) moves focus to the high-folio checkbox.
            if (index != 3) { return; }
            chkFolioAlto.Foco(1);
        }

        void btnAplicarTodo_Boton_Click(object sender, EventArgs e)
        {
            // The busy indicator stays on until the server answers, and the alert is shown without
            // inspecting the response.
            busy_configuracion_emision.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Tesoreria/AplicarTodosLosCheques",
                AjaxResponse = (s, a) =>
                {
                    busy_configuracion_emision.IsBusy = false;
                    CajaAlerta.Mostrar("Se aplicaron todos los cheques.", enumTipoAlerta.Informa);
                }
            }.Request();
        }

        private void ObtenerBusquedaProveedor()
        {
            // The search entity is keyed by Clave, and after a pick only that key is copied into
            // the provider box.
            AdministradorPersistencia ApProveedor = new AdministradorPersistencia
            {
                TipoEntidad = typeof(Proveedor),
                TipoEntidadLista = typeof(ListaProveedor),
                PropiedadClave = "Clave"
            };
            ApProveedor.ResultadoBusqueda += (s, a) =>
            {
                Proveedor proveedor = (Proveedor)ApProveedor.Entidad;
                txtProveedor.Text = proveedor.Clave.ToString();
            };
            // Each column maps a provider property, with nested address fields reached through
            // dotted paths. The Id column has zero width.
            BusquedaGenerica busquedaProveedor = new BusquedaGenerica(ApProveedor, "")
            {
                Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/building.png", UriKind.RelativeOrAbsolute)) },
                NombreArchivoExcel = "Proveedores/Acreedor",
                Columnas = new ListaColumnaBusqueda()
                           {
                                    new ColumnaBusqueda(){PropiedadMapeo = "Id", Alineacion = TextAlignment.Center, Ancho = 0, Encabezado = "Id"},
                                    new ColumnaBusqueda(){PropiedadMapeo = "Clave", Alineacion = TextAlignment.Left, Encabezado = "Clave", Ancho = 40},
                                    new ColumnaBusqueda(){PropiedadMapeo = "Nombre", Alineacion = TextAlignment.Left, Encabezado = "Nombre", Ancho = 80},
                                    new ColumnaBusqueda(){PropiedadMapeo = "Rfc", Alineacion = TextAlignment.Left, Encabezado = "R.F.C.", Ancho = 80},
                                    new ColumnaBusqueda(){PropiedadMapeo = "Curp", Alineacion = TextAlignment.Left, Encabezado = "C.U.R.P.", Ancho = 120},
                                    new ColumnaBusqueda(){PropiedadMapeo = "Direccion.PaisNombre", Alineacion = TextAlignment.Left, Encabezado = "País", Ancho = 60},
                                    new ColumnaBusqueda(){PropiedadMapeo = "Direccion.CodigoPostal", Alineacion = TextAlignment.Left, Encabezado = "Código Postal", Ancho = 60},
                                    new ColumnaBusqueda(){PropiedadMapeo = "Direccion.Calle", Alineacion = TextAlignment.Left, Encabezado = "Calle", Ancho = 80},
                                    new ColumnaBusqueda(){PropiedadMapeo = "Direccion.Colonia", Alineacion = TextAlignment.Left, Encabezado = "Colonia", Ancho = 80},
                                    new ColumnaBusqueda(){PropiedadMapeo = "Direccion.Ciudad", Alineacion = TextAlignment.Left, Encabezado = "Ciudad", Ancho = 80},
                                    new ColumnaBusqueda(){PropiedadMapeo = "Direccion.Municipio", Alineacion = TextAlignment.Left, Encabezado = "Municipio", Ancho = 80},
                                    new ColumnaBusqueda(){PropiedadMapeo = "Direccion.EstadoNombre", Alineacion = TextAlignment.Left, Encabezado = "Estado", Ancho = 80},
                                    new ColumnaBusqueda(){PropiedadMapeo = "Direccion.EntreCalle", Alineacion = TextAlignment.Left, Encabezado = "Entre Calles", Ancho = 80},
                                    new ColumnaBusqueda(){PropiedadMapeo = "Direccion.Telefono", Alineacion = TextAlignment.Left, Encabezado = "Telefonos", Ancho = 80},
                                    new ColumnaBusqueda(){PropiedadMapeo = "Direccion.Internet", Alineacion = TextAlignment.Left, Encabezado = "Internet", Ancho = 80},
                            }
            };
            busquedaProveedor.Show();
        }

        private void GrabarConfiguracion()
        {
            int numeroComprobantesNacionales = 0;
            // TryParse leaves 0 on failure, so text such as "abc" or an empty box is written back
            // as "0" before the values are collected.
            int.TryParse(txtNumeroComprobantesNacionales.Text, out numeroComprobantesNacionales);
            txtNumeroComprobantesNacionales.Text = numeroComprobantesNacionales.ToString();
            busy_configuracion_emision.IsBusy = true;
            var diversos = new ListaConfiguracionGlobal();
            foreach (UIElement control in _listaHijos)
            {
                // Only controls exposing a non-null PropiedadFiltroReporte are saved, and that
                // value's string becomes the Campo name.
                if (control.GetType().GetProperty("PropiedadFiltroReporte") != null
                    && control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null) != null)
                {
                    string valor = string.Empty;
                    // Types are compared exactly, so a subclass of these controls matches no
                    // branch and is saved with an empty value.
                    if (control.GetType().Equals(typeof(CajaCheck)))
                    {
                        // Stored as lowercase "true" or "false", which bool.Parse in
                        // AsignarValorControl reads back.
                        valor = ((CajaCheck)control).IsChecked.ToString().ToLower();
                    }
                    else if (control.GetType().Equals(typeof(CajaTexto)))
                    {
                        valor = ((CajaTexto)control).Text;
                    }
                    else if (control.GetType().Equals(typeof(ComboText)))
                    {
                        // The combo's selected id is saved as its decimal text.
                        valor = ((ComboText)control).SelectedId.ToString();
                    }
                    else if (control.GetType().Equals(typeof(ctrlEditorHTML)))
                    {
                        valor = ((ctrlEditorHTML)control).HTML;
                        // Non-empty HTML is passed through Tools.ReemplazarCaracteres before it
                        // goes into the JSON.
                        if (!string.IsNullOrEmpty(valor)) { valor = Tools.ReemplazarCaracteres(valor); }
                    }
                    else if (control.GetType().Equals(typeof(ctrlGrid)))
                    {
                        // Grids always save an empty value.
                        valor = "";
                    }
                    else if (control.GetType().Equals(typeof(ctrlFecha)))
                    {
                        // An empty date saves an empty string. Otherwise the date is written as
                        // two-digit day, two-digit month and four-digit year, separated by
                        // hyphens.
                        if (((ctrlFecha)control).Fecha != null) { valor = ((ctrlFecha)control).Fecha.Value.ToString("dd-MM-yyyy"); }
                    }
                    // Every pair carries the popup's company and branch ids.
                    diversos.Add(new ConfiguracionGlobal { Campo = control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null).ToString(), Valor = valor, Empresa = new EmpresaDTO { Id = _idEmpresa }, Sucursal = new SucursalDTO { Id = _idSucursal } });
                }
            }

            // The list is sent as one JSON string together with the ids, and the popup closes only
            // once the server answers.
            new AjaxRequest()
            {
                Uri = "Configuracion/GuardarDiversosSL",
                Params = new Dictionary<string, dynamic>() 
                { 
                    {"diversos", JsonManager.ConvertObjectToJSON(diversos)},
                    { "bGuardarEmpresaSucursal", true },
					{ "idEmp", _idEmpresa},
					{ "idSuc", _idSucursal},
                },
                AjaxResponse = (s, a) =>
                {
                    this.Close();

                }

            }.Request();
        }

        /// <summary>
        /// Writes one stored value into every control whose PropiedadFiltroReporte equals the field
        /// name. The literal "undefined" is ignored and leaves the control unchanged.
        /// </summary>
        private void AsignarValorControl(string PropiedadFiltroReporte, string valor)
        {
            // The first call walks the visual content once, and later calls reuse the same list.
            if (_listaHijos.Count.Equals(0))
            {
                _listaHijos = Navegacion.BuscarHijos(((ContentControl)busy_configuracion_emision).Content, _listaHijos);
            }
            foreach (UIElement control in _listaHijos)
            {
                if (control.GetType().GetProperty("PropiedadFiltroReporte") != null
                    && control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null) != null
                    && control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null).ToString().Equals(PropiedadFiltroReporte)
                    && !"undefined".Equals(valor))
                {
                    // An empty value means unchecked. Text other than true or false, in any letter
                    // case, makes bool.Parse throw.
                    if (control.GetType().Equals(typeof(CajaCheck)))
                    {
                        ((CajaCheck)control).IsChecked = bool.Parse(!string.IsNullOrEmpty(valor) ? valor : "false");
                    }
                    else if (control.GetType().Equals(typeof(CajaTexto)))
                    {
                        // These two time boxes also need their Hora set, and an empty value leaves
                        // them unchanged.
                        if (((CajaTexto)control).Name == "txtHoraSemanal" || ((CajaTexto)control).Name == "txtHoraFinSemana")
                        {
                            if (!string.IsNullOrEmpty(valor))
                            {
                                // For example, "14:30:00" gives hour 14, minute 30 and second 0,
                                // which becomes today's date at that time. A value with fewer than
                                // three colon-separated parts throws.
                                int hora = int.Parse(valor.Split(':')[0]);
                                int minuto = int.Parse(valor.Split(':')[1]);
                                int segundo = int.Parse(valor.Split(':')[2]);
                                ((CajaTexto)control).Hora = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, hora, minuto, segundo);
                                ((CajaTexto)control).Text = valor;
                            }
                        }
                        else
                        {
                            ((CajaTexto)control).Text = valor;
                        }
                    }
                    else if (control.GetType().Equals(typeof(ComboText)))
                    {
                        ((ComboText)control).SelectedId = !string.IsNullOrEmpty(valor) ? int.Parse(valor): 0;
                    }
                    else if (control.GetType().Equals(typeof(ctrlEditorHTML)))
                    {
                        ((ctrlEditorHTML)control).HTML = valor;
                    }
                    else if (control.GetType().Equals(typeof(ctrlGrid)))
                    {
                        
                    }
                    else if (control.GetType().Equals(typeof(ctrlFecha)))
                    {
                        // An empty date keeps whatever the control already shows, and non-empty
                        // text is parsed with Convert.ToDateTime.
                        if (!string.IsNullOrEmpty(valor))
                        {
                            ((ctrlFecha)control).Fecha = Convert.ToDateTime(valor);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// A zero in either argument falls back to the popup's own id, so the call from
        /// FormComplete with no arguments reads this company and branch.
        /// </summary>
        private void ObtenerConfiguracionPorEmpresaSucursal(int idEmpresa =0, int idSucursal =0)
        {
            busy_configuracion_emision.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params = new Dictionary<string, dynamic>() 
                { 
                    { "idEmp", idEmpresa == 0 ? _idEmpresa : idEmpresa},
                    { "idSuc", idSucursal == 0 ? _idSucursal : idSucursal},
                },
                AjaxResponse = (s, a) =>
                {
                   // The response is deserialized into the same list type that GrabarConfiguracion
                   // sends.
                   ListaConfiguracionGlobal diversosRespuesta = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);
                    if (diversosRespuesta.Count > 0)
                    {
                        foreach (ConfiguracionGlobal config in diversosRespuesta)
                        {
                            // This field also sets _consecutivoMensual, and it is still applied to
                            // its control below.
                            if (config.Campo == "DiversosChequesConsecutivoMensual" && !string.IsNullOrEmpty(config.Valor))
                            {
                                _consecutivoMensual = bool.Parse(config.Valor);
                            }
                            // Pairs are applied in response order, so if a field appears twice the
                            // later value wins.
                            AsignarValorControl(config.Campo, config.Valor);
                        }
                    }
                    else
                    {
                        // With no stored values the controls are still collected, so that saving
                        // has a list to read.
                        _listaHijos = Navegacion.BuscarHijos(((ContentControl)busy_configuracion_emision).Content, _listaHijos);
                    }
                    // The busy indicator is cleared and focus moves to Accept only after all
                    // values have been applied.
                    busy_configuracion_emision.IsBusy = false;
                    btnAceptar.Foco();
                }
            }.Request();
        }
        #endregion 

    }
}
