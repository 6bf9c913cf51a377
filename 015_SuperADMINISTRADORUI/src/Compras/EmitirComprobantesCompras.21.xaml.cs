/*
 * Handles actions on the purchase-voucher page: marking the loaded voucher as supplied, loading a
 * voucher from an uploaded XML file, recalculating totals, emailing a price-change notice, and
 * opening catalog editors for movement types and departments. Most actions first check page state,
 * such as a loaded and saved ComprobanteActual, a Folio or a Proveedor. When a check fails they
 * show a CajaAlerta warning, often moving focus to the missing field, and go no further. Server
 * work is sent through AjaxRequest with a parameter dictionary and handled in an asynchronous
 * response delegate. The busy indicator busy_emitir_comprobantes_compras is raised before long
 * work and lowered when that work ends.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Controls.DataVisualization.Charting;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.EditorHTML;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        /// <summary>
        /// Marca el comprobante como Surtido.
        /// </summary>
        /// <param name="sender">Objeto Click</param>
        /// <param name="e">Parámetros de evento.</param>
        private void btnMarcarSurtida_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A null ComprobanteActual means nothing is loaded, so the user gets the "load first"
            // warning in the outer else branch.
            if (this.ComprobanteActual != null)
            {
                // An Id of zero or less marks a voucher that exists only on screen and has never
                // been saved, so it cannot be marked as supplied yet.
                if (this.ComprobanteActual.Id > 0)
                {
                    // The popup receives the whole current voucher; the actual change happens only
                    // after it closes.
                    PopupMarcarSurtido p = new PopupMarcarSurtido(this.ComprobanteActual);
                    // The popup reports its result through the sender of CerroVentana, and a null
                    // sender skips the update entirely.
                    p.CerroVentana += (s, a) =>
                    {
                        if (s != null)
                        {
                            // The non-null sender is converted to a string and passed as the first
                            // argument, so whatever the popup raises must produce a meaningful
                            // ToString.
                            this.MarcarComprobanteComoSurtido(s.ToString(), (ss, aa) =>
                            {
                                // The confirmation is shown only inside the completion callback,
                                // after MarcarComprobanteComoSurtido has reported back.
                                CajaAlerta.Mostrar("Se modifico el estado del Comprobante a Surtido.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) =>
                                {
                                    // Once the user accepts, focus goes back to the Folio box so
                                    // the next voucher can be entered.
                                    this.txtFolio.Foco(0);
                                });
                            }
                            );
                        }
                    };
                    p.Show();
                }
                else
                {
                    CajaAlerta.Mostrar("Primero debe grabar el Comprobante.", enumTipoAlerta.Advertencia);
                }
            }
            else
            {
                CajaAlerta.Mostrar("Primero debe cargar un Comprobante.", enumTipoAlerta.Advertencia);
            }
        }

        /// <summary>
        /// Inicializar Pantalla
        /// </summary>
        private void InicializarPantalla()
        {
            // Makes the hour link and both hour boxes, for cancellation and for issue, visible
            // when the screen is set up.
            this.linkHora.Visibility = Visibility.Visible;
            this.txtHoraCancelacion.Visibility = Visibility.Visible;
            this.txtHoraEmision.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Iniciar Menu
        /// </summary>
        private void IniciarMenuCompras()
        {
            // The created instance is not stored anywhere, so any effect on menuCompras has to
            // come from its constructor.
            SuperADMINISTRADOR.UI.ViewModels.IniciarMenuCompras inicio = new ViewModels.IniciarMenuCompras(this.menuCompras);
        }

        /// <summary>
        /// Comprueba si la empresa seleccionada es una de las empresas configuradas.
        /// </summary>
        /// <returns>true o false.</returns>
        private bool CaltaNor()
        {
            // Exact, case-sensitive comparison against two fixed company names; any other name,
            // even with different spacing or casing, returns false. A selected company is
            // required, since SelectedItem is read without a null check.
            if ((this.cboEmpresa.SelectedItem.Nombre == "EMPRESA EJEMPLO, S.A. DE C.V.") || (this.cboEmpresa.SelectedItem.Nombre == "PERSONA EJEMPLO"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Detectar si la persona es Fisica o Moral.
        /// </summary>
        /// <param name="rfc">Parámetro RFC.</param>
        /// <returns>Tipo de persona.</returns>
        private enumTipoPersona ObtenerTipoPersona(string rfc)
        {
            // Only 12 or 13 characters after trimming count as a valid RFC; for example, 11 or 14
            // characters give Ninguno. The string must not be null, because Trim is called on it
            // directly.
            if (rfc.Trim().Length < 12 || rfc.Trim().Length > 13)
                return enumTipoPersona.Ninguno;

            int resultado = 0;
            // The type is decided by the fourth character, at index 3. In "ABC010101XX1" it is '0'
            // and parses as a digit, giving Moral. In "ABCD010101XX1" it is 'D', giving Fisica.
            if (int.TryParse(rfc.Trim().Substring(3, 1), out resultado))
                return enumTipoPersona.Moral;
            else
                return enumTipoPersona.Fisica;
        }

        /// <summary>
        /// Habilita o deshabilita controles según la empresa.
        /// </summary>
        /// <param name="nombreEmpresa">Parámetro nombreEmpresa.</param>
        private void HabilitarDesHabilitarControles(string nombreEmpresa)
        {
            // The nombreEmpresa parameter is not read. The decision rests entirely on EsSOLTEDEX,
            // and when it is false the controls are left exactly as they were.
            if (EsSOLTEDEX())
            {
                // Disabling the currency combo comes first, so the user cannot change the currency
                // that is forced on the next line.
                this.cboMoneda.IsEnabled = false;
                // Selects the currency whose Clave property equals "1".
                this.cboMoneda.SelectByProperty("Clave", "1", true);
                // An inventory account is also chosen from configuration in the same branch, so
                // both settings are applied together.
                SeleccionarCuentaInventarioConfigurada();
            }
        }

        /// <summary>
        /// Realiza el proceso de clic en la columna de Grid Detalle.
        /// </summary>
        /// <param name="sender">Número de columna.</param>
        private void ClicColumnaGridDetalle(object sender)
        {
            // The sender is cast directly to int, so callers must pass a boxed column number;
            // numbers other than 1, 8 and 9 do nothing.
            switch ((int)sender)
            {
                case 1: /* Columna Artículo */
                    Principal.AbrirPantalla("Artículos/Servicios");
                    break;
                case 8: /* Columna Descuento */
                    // The general discount panel opens only when the detail list holds at least
                    // two rows; with one row or none the user is warned instead.
                    if (((ListaCompraDetalle)this.gridDetalle.FuenteDatos).Count > 1)
                    {
                        brdDescuento.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Debe capturar mas de 1 Detalles.", enumTipoAlerta.Advertencia);
                    }
                    break;
                case 9: /* Columna Segundo Descuento */
                    // In edit mode, additional discounts depend on the discount percentage already
                    // typed into column 8 of the row being edited.
                    if (this.gridDetalle.EsEdicion)
                    {
                        // An empty column 8 box and a literal "0" are both treated as no discount,
                        // but a value such as "0.0" passes this check.
                        if (((CajaTexto)this.gridDetalle.ObtenerControlColumna(8)).Text != "" && ((CajaTexto)this.gridDetalle.ObtenerControlColumna(8)).Text != "0")
                        {
                            brdSegundoDescuento.Visibility = Visibility.Visible;
                            this.txtDescuentosAdicionales.Foco(1);
                        }
                        else
                            CajaAlerta.Mostrar("Debe capturar el Porciento de descuento por asignar descuentos adicionales.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                            {
                                ((CajaTexto)this.gridDetalle.ObtenerControlColumna(8)).Foco(1);
                            });
                    }
                    else
                    {
                        // Outside edit mode the same two-row minimum as column 8 applies, but no
                        // warning is shown when it is not met.
                        if (((ListaCompraDetalle)this.gridDetalle.FuenteDatos).Count > 1)
                        {
                            brdSegundoDescuento.Visibility = Visibility.Visible;
                            this.txtDescuentosAdicionales.Foco(1);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Loads a voucher from an uploaded XML file by sending provider, company and branch
        /// identifiers, plus pricing options, to Compras/CargarXMLCompra, then hands a successful
        /// result to ProcesarComprobante.
        /// </summary>
        private void fileUploader_TerminoSubirArchivos(object sender, EventArgs e)
        {
            // The provider must be chosen before the request, because its Id and Clave are read
            // from ComprobanteActual.Proveedor.
            if (string.IsNullOrEmpty(this.txtProveedor.Text))
            {
                CajaAlerta.Mostrar("Debe Seleccionar el Proveedor", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, ee) =>
                {
                    this.txtProveedor.Foco(1);
                });

                return;
            }

            // The busy indicator is raised before the request is sent. On the failure branch below
            // it is lowered here, and on success ProcesarComprobante receives the result.
            this.busy_emitir_comprobantes_compras.IsBusy = true;

            new AjaxRequest()
            {
                // An empty price-percentage box is sent as 0; any other text must parse as a
                // decimal, or building the parameters throws before the request is sent.
                Uri = "Compras/CargarXMLCompra",
                Params = new Dictionary<string, object>
                {
                    {"idProveedor", this.ComprobanteActual.Proveedor.Id},
                    {"idEmpresa", this.ComprobanteActual.Empresa.Id},
                    {"idSucursal", this.ComprobanteActual.Sucursal.Id},
                    {"porcPrecioVenta", string.IsNullOrEmpty(this.txtPorcPrecioVenta.Text) ? 0 : decimal.Parse(this.txtPorcPrecioVenta.Text)},
                    {"xMLPrecioSugeridoLista", this._xMLPrecioSugeridoLista},
                    {"claveProveedor", this.ComprobanteActual.Proveedor.Clave},
                    {"claveEmpresa", this.cboEmpresa.Text},
                    {"claveSucursal", this.cboSucursal.Text},
                },
                AjaxResponse = new UploadStringCompletedEventHandler(async delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // The response is turned into a ResultadoObtenerComprobante. A null result
                    // ends the handler without any alert.
                    ResultadoObtenerComprobante r = (await a.ObtenerAlertaAsync(null)).Parsear<ResultadoObtenerComprobante>();
                    if (r != null)
                    {
                        if (r.Correcto)
                        {
                            this.ProcesarComprobante(r);
                        }
                        else
                        {
                            // On a server-reported failure, the busy indicator is cleared before
                            // the server's Mensaje is shown.
                            this.busy_emitir_comprobantes_compras.IsBusy = false;
                            CajaAlerta.Mostrar("Problemas al obtener el Comprobante " + r.Mensaje);
                        }
                    }
                })
            }.Request();
        }

        /// <summary>
        /// Muestra la busqueda de XML de Fe_Electronica
        /// </summary>
        private void btlXML_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Folio is checked before Proveedor, so when both are empty only the Folio alert
            // appears and focus goes to txtFolio.
            if (string.IsNullOrEmpty(this.txtFolio.Text))
            {
                CajaAlerta.Mostrar("Debe seleccionar un Folio", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, ee) =>
                {
                    this.txtFolio.Foco(1);
                });

                return;
            }

            if (string.IsNullOrEmpty(this.txtProveedor.Text))
            {
                CajaAlerta.Mostrar("Debe seleccionar un Proveedor", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, ee) =>
                {
                    this.txtProveedor.Foco(1);
                });

                return;
            }

            // The file dialog opens only after both checks pass.
            this.fileUploader.AbrirDialogoArchivo();
        }

        /// <summary>
        /// Método para Recalcular Totales
        /// </summary>
        /// <param name="sender">Objeto que origina el evento.</param>
        /// <param name="e">Parámetros de evento.</param>
        private void lblRecalcular_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The link runs the recalculation without a completion callback.
            RecalcularTotales();
        }


        /// <summary>
        /// Recalcula los totales de la pantalla.
        /// </summary>
        /// <param name="callback">Callback a llamar una vez terminado el proceso de recalcular.</param>
        private void RecalcularTotales(EventHandler callback = null)
        {
            // Recalculation runs in two asynchronous steps: all taxes from index 0, then the
            // subtotals. The busy indicator covers the whole chain.
            this.busy_emitir_comprobantes_compras.IsBusy = true;

            this.ProcesarTodosImpuestos(0, (aa, ss) =>
            {
                // Subtotals are placed only after every tax has been processed, because they are
                // computed inside that step's callback.
                this.ColocarSubtotales(false, (aaa, sss) =>
                {
                    // The caller's callback runs before the busy indicator is cleared, so code
                    // inside it still sees the page as busy.
                    if (callback != null)
                        callback(this, new EventArgs());

                    this.busy_emitir_comprobantes_compras.IsBusy = false;
                });
            });
        }

        /// <summary>
        /// Handler for the detail grid's Loaded event; it takes no action.
        /// </summary>
        private void gridDetalle_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Sends an HTML email with the subject "PRECIO DISTINTO A LA COMPRA ANTERIOR". Recipients
        /// come from _correosParaCostoCambio, and the selected company and branch Ids identify the
        /// sender context.
        /// </summary>
        public void mandarCorreo(string mensaje)
        {
            // The response handler is empty, so neither success nor failure of the send is shown
            // to the user.
            new AjaxRequest()
            {
                Uri = "Configuracion/EnviarCorreo",
                Params = new Dictionary<string, object>
                {
                    {"esEstadoCuenta", "false"},
                    {"para", this._correosParaCostoCambio},
                    {"asunto", "PRECIO DISTINTO A LA COMPRA ANTERIOR"},
                    {"cuerpo", mensaje},
                    {"archivos", ""},
                    {"idEmpresa", this.cboEmpresa.SelectedId},
                    {"idSucursal", this.cboSucursal.SelectedId},
                    {"nombreRemitente", "Envia"},
                    {"tipo", true},//true = Html
                    {"idCorreoSaliente", 1},
                },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate (object s, UploadStringCompletedEventArgs a)
                {
                }
                )
            }
            .Request();
        }

        /// <summary>
        /// Opens the generic catalog editor for TipoCompraVehiculos entities, bound to cboTipoMov,
        /// sorted by Clave, with six editable columns.
        /// </summary>
        private void cboTipoMov_Hipervinculo_onClick(object sender, EventArgs e)
        {
            new ctrlCatalogoGenerico(this.cboTipoMov)
            {
                Icono = new Image
                {
                    Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/iconPaqueteria.png", UriKind.RelativeOrAbsolute))
                },
                Titulo = "Tipo Movimiento Vehículo (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                Width = 660,
                EtiquetaClave = "TipoCompraVehiculos",
                EtiquetaTotales = "TipoCompraVehiculos",
                TituloReporte = "TipoCompraVehiculos",
                TipoEntidad = typeof(TipoCompraVehiculos),
                TipoEntidadLista = typeof(ListaTipoCompraVehiculos),
                Columnas = new VelleLio.Silverlight.Controls.Core.ListaColumnaGrid {
                            new VelleLio.Silverlight.Controls.Core.ColumnaGrid{
                                // Clave is unique but optional, limited to 7 numeric characters.
                                TextoAyuda = "Paquetería (1-99).",
                                Unico = true,
                                TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Texto,
                                Encabezado="Clave",
                                EsObligatorio = false,
                                Longitud = 7,
                                TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Texto_Numerico,
                                PropiedadMapeo="Clave"
                            },
                            new VelleLio.Silverlight.Controls.Core.ColumnaGrid{
                                TextoAyuda = "Nombre de la Paquetería (50 caracteres). Ejemplos: Paquetería y carga del pacifico.",
                                TextoObligatorio = "Debe de indicar el nombre.",
                                Unico = true,
                                TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Texto,
                                Encabezado="Nombre",
                                EsObligatorio = true,
                                Longitud = 50,
                                TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Texto_AlfaNumerico,
                                Width = 320,
                                PropiedadMapeo="Nombre"
                            },
                        
                            new VelleLio.Silverlight.Controls.Core.ColumnaGrid{
                                TextoAyuda="Categoría Artículos",
                                Encabezado="Categoria",
                                EsObligatorio = true,
                                TextoObligatorio = "Debe de indicar la Categoría.",
                                Entidad="CategoriaArticulo",
                                Longitud = 30,
                                TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Texto_AlfaNumerico,
                                TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Entidad,
                                PropiedadMapeo = "Categoria.Id",
                                Render = "Categoria.Clave",
                                Width = 65
                            },
                         
                            new VelleLio.Silverlight.Controls.Core.ColumnaGrid{
                                TextoAyuda="Tipo del Tipo de Compra de vehiculos.",
                                Encabezado="Tipo",
                                EsObligatorio = true,
                                TextoObligatorio = "Debe de indicar el Tipo.",
                                Entidad="TipoCompraVehiculosTipo",
                                Longitud = 30,
                                TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Texto_AlfaNumerico,
                                TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Entidad,
                                PropiedadMapeo = "Tipo.Id",
                                Render = "Tipo.Clave",
                                Width = 65,
                                WidthLista = 160
                            },
                         
                            new VelleLio.Silverlight.Controls.Core.ColumnaGrid{
                                TextoAyuda = "Cuenta Contable (50 caracteres).",
                                Unico = false,
                                TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Texto,
                                Encabezado="Cuenta Contable",
                                Longitud = 50,
                                TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Texto_AlfaNumerico,
                                Width = 170,
                                PropiedadMapeo="CuentaContable"
                            },
                            new VelleLio.Silverlight.Controls.Core.ColumnaGrid{
                                TextoAyuda = "Centro de Costo (50 caracteres).",
                                Unico = false,
                                TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Texto,
                                Encabezado="Centro de Costo",
                                Longitud = 50,
                                TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Texto_AlfaNumerico,
                                Width = 170,
                                PropiedadMapeo="CentroCosto"
                            }
                        }
            }.Show();
        }

        /// <summary>
        /// Opens the generic catalog editor for Departamento entities, bound to cboDepartamento,
        /// with only Clave and Nombre columns.
        /// </summary>
        private void cboDepartamento_Hipervinculo_onClick(object sender, EventArgs e)
        {
            new ctrlCatalogoGenerico(this.cboDepartamento)
            {
                Icono = new Image
                {
                    Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/iconPaqueteria.png", UriKind.RelativeOrAbsolute))
                },
                Titulo = "Departamentos (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                Width = 660,
                EtiquetaClave = "Departamento",
                EtiquetaTotales = "Departamentos",
                TituloReporte = "Departamento",
                TipoEntidad = typeof(Departamento),
                TipoEntidadLista = typeof(ListaDepartamento),
                Columnas = new VelleLio.Silverlight.Controls.Core.ListaColumnaGrid {
                            new VelleLio.Silverlight.Controls.Core.ColumnaGrid{
                                // Here Clave is limited to 2 numeric characters, unique and
                                // optional. Nombre is required and unique, up to 50 characters.
                                TextoAyuda = "Paquetería (1-99).",
                                Unico = true,
                                TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Texto,
                                Encabezado="Clave",
                                EsObligatorio = false,
                                Longitud = 2,
                                TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Texto_Numerico,
                                PropiedadMapeo="Clave"
                            },
                            new VelleLio.Silverlight.Controls.Core.ColumnaGrid{
                                TextoAyuda = "Nombre de la Paquetería (50 caracteres). Ejemplos: Paquetería y carga del pacifico.",
                                TextoObligatorio = "Debe de indicar el nombre.",
                                Unico = true,
                                TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Texto,
                                Encabezado="Nombre",
                                EsObligatorio = true,
                                Longitud = 50,
                                TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Texto_AlfaNumerico,
                                Width = 320,
                                PropiedadMapeo="Nombre"
                            },
                        }
            }.Show();
        }
    }
}
