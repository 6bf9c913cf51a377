/*
 * Builds and sends an aging-of-balances report for accounts payable from the filters, date and
 * ordering choices on a Silverlight page. The constructor wires lookups on the filter boxes and
 * the combo and date events. The Loaded handler runs once: it hooks the print button, fills the
 * combos and sets defaults, restores the last parameters from isolated storage, and asks the
 * server whether the user may see the send button. Printing or emailing goes through ImprimirClic,
 * which turns the screen state into a positional string array, and then EnviarImprimir, which
 * posts it. When the reply arrives, EnviarImprimir saves the bound report object so the next load
 * can restore it.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Net.Browser;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Home;

using SuperADMINISTRADOR.UI.ViewModels;

using SuperADMINISTRADOR.UI.Catalagos;

using SuperADMINISTRADOR.UI.Core;

using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class EspecialGerencialSaldosCXP : PaginaBase
    {
        /// <summary>
        /// Isolated storage file name shared by CargarUltimoTeclado (read) and EnviarImprimir
        /// (write); the constructor assigns the name actually used.
        /// </summary>
        private String _nombreArchivoUltimosTecleados = "SaldosCxC_rptAntSaldosCxC.txt";
        /// <summary>
        /// Set at the end of the Loaded handler so its setup runs only once, even if Loaded fires
        /// again.
        /// </summary>
        bool _cargoForma = false;

        /// <summary>
        /// Resolves the ancestor Principal on every access; ObtenerPermisoUsuario reads the user id
        /// from it.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get
            {
                return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, "");
            }
        }

        /// <summary>
        /// Inside this class the identifier PaginaBase means this property, not the base type, so
        /// each use looks up the ancestor page again.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "");
            }
        }

        #region Inicializar, Cargar

        public EspecialGerencialSaldosCXP()
        {
            InitializeComponent();
            _nombreArchivoUltimosTecleados = "SaldosCxP_rptAntSaldosCxP.txt";
            // Property paths use the same "det." prefix as the ordering paths built in
            // ImprimirClic.
            txtFiltroEmpresa.PropiedadFiltroReporte = "det.MovimientoCXP.Empresa.Clave";
            txtFiltroSucursal.PropiedadFiltroReporte = "det.MovimientoCXP.Sucursal.Clave";
            txtFiltroCuenta.PropiedadFiltroReporte = "det.CXP.Clave";
            txtFiltroFacturaProveedor.Visibility = Visibility.Visible;
            txtFiltroFacturaProveedor.Margin = new Thickness(10, 18, 0, 0);
            Loaded += new RoutedEventHandler(SaldosCuentasPorCobrar_Loaded);

            // One lookup service is shared by all four boxes; each KeyDown passes the key, the
            // entity type to search and the box that receives the result, matching on "Clave".
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            this.txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), this.txtFiltroEmpresa, true, null, "Clave", 0, "");
            };
            this.txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), this.txtFiltroSucursal, true, null, "Clave", 0, "");
            };
            this.txtFiltroCuenta.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorPagar), this.txtFiltroCuenta, true, null, "Clave", 0, "");
            };
            this.txtConsignado.CajaTexto_KeyDown += (s, a) =>
            {
                // The consignee lookup passes an empty callback and "2" as its last argument,
                // unlike the other three lookups.
                sbg.FiltrarBusqueda(a.Key, typeof(ConsignadoA), this.txtConsignado, true, delegate(object ss, EventArgs ee)
                {
                }, "Clave", 0, "2");
            };

            cboContenido.ElementoSeleccionado += (s, a) =>
            {
                // Choosing content id 3 sets CancelarNavegacion on the combo; the title is reset
                // for every selection.
                if (cboContenido.SelectedId == 3) 
                {
                    cboContenido.CancelarNavegacion=true;
                }
                // CambiarNombreReporte always writes the same fixed title, so changing the content
                // or the date replaces any edited report name.
                CambiarNombreReporte();                
            };
            cfFechaAl.FechaSeleccionada += (s, a) =>
            {
                CambiarNombreReporte();
            };
        }

        private void SaldosCuentasPorCobrar_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                // Moving forward out of the supplier invoice box prints, just as the print button
                // does.
                txtFacturaProveedor.OnControlAdelante += new EventHandler(delegate(object s, EventArgs a)
                {
                    ImprimirClic();

                });
              
                
                if (PaginaBase != null)
                {

                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Análisis de Antigüedad de Saldos de Cuentas por Pagar";
                    PaginaBase.AyudaPagina = "Ayuda06-09CuentasPorPagar-Analisis-Antiguedad-Saldos-CxP.htm";
                    // Requests the balance settings for company 1, branch 1.
                    BuscarOpcionesEspeciales(1, 1);
                }
                cboOrdenadoPrimeroPor.ElementoSeleccionado += new EventHandler(cboOrdenadoPrimeroPor_ElementoSeleccionado);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.General, false);
                // The combos must hold items before CargarDatosIniciales selects id 1 in them.
                // CargarUltimoTeclado runs last, so its DataContext and the combo states it sets
                // come after the defaults.
                cargarCombos();
                CargarDatosIniciales();
                CargarUltimoTeclado();

                // The button-down is marked handled so it goes no further up the tree; sending
                // happens on the button-up.
                btnEnviar.MouseLeftButtonDown += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
                {
                    a.Handled = true;
                });


                btnEnviar.MouseLeftButtonUp += new MouseButtonEventHandler(btnEnviar_MouseLeftButtonUp);
                // The server reply decides whether the Enviar button is shown.
                ObtenerPermisoUsuario();

                PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Visible;
                cfFechaAl.Foco(300);
                _cargoForma = true;
                // Removing with a new delegate instance works because delegates compare equal when
                // they share target and method.
                Loaded -= new RoutedEventHandler(SaldosCuentasPorCobrar_Loaded);

                // The preset-print control gets the screen name, the root whose DataContext holds
                // the report object, and the report type.
                ctrlPredefinidoImp.NombrePantalla = "SaldosCXP";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptSaldosCxP);

            }
        }

        /// <summary>
        /// Ordering id 6 forces both secondary orderings to id 1 and locks them; any other id
        /// unlocks them but leaves their values.
        /// </summary>
        private void cboOrdenadoPrimeroPor_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboOrdenadoPrimeroPor.SelectedId == 6)
            {
                cboOrdenadoDespuesPor1.SelectedId = 1;
                cboOrdenadoDespuesPor2.SelectedId = 1;
                cboOrdenadoDespuesPor1.IsEnabled = false;
                cboOrdenadoDespuesPor2.IsEnabled = false;
            }
            else
            {
                cboOrdenadoDespuesPor1.IsEnabled = true;
                cboOrdenadoDespuesPor2.IsEnabled = true;
            }
        }

        /// <summary>
        /// Email sending needs exactly one company. Any comma or hyphen counts as several, so "1,3"
        /// or "1-3" shows the error, "1" sends with Correo true, and an empty box shows the other
        /// error. Both alerts return focus to the company box.
        /// </summary>
        private void btnEnviar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if ((!String.IsNullOrEmpty(txtFiltroEmpresa.Text)))
            {
                if ((txtFiltroEmpresa.Text.IndexOf(',') == -1)
                    && (txtFiltroEmpresa.Text.IndexOf('-') == -1))
                {
                    ImprimirClic(true);
                }
                else
                {

                    CajaAlerta.Mostrar("Debe Seleccionar Solo Una Empresa.",
                    enumTipoAlerta.Error, enumTipoSecuenciaBotones.Secuencia,
                    delegate(object ss, EventArgs ee)
                    {
                        txtFiltroEmpresa.Foco(1);
                    },
                    string.Empty);


                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe Seleccionar Una Empresa.", enumTipoAlerta.Error,
                    enumTipoSecuenciaBotones.Secuencia, delegate(object ss, EventArgs ee)
                    {
                        txtFiltroEmpresa.Foco(1);
                    },
                string.Empty);
            }
        }

        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            ImprimirClic();
        }

        /// <summary>
        /// Correo false opens the report viewer when the server replies; true asks the server to
        /// email it.
        /// </summary>
        private void ImprimirClic(bool Correo = false)
        {
            base.Focus();

            string textoFiltroBarCuenta = string.Empty;
            string textoFiltrosRango = string.Empty;
            IList<object> filtrosRangos = new List<object>();
            filtrosRangos.Add(txtFiltroEmpresa);
            filtrosRangos.Add(txtFiltroSucursal);
            filtrosRangos.Add(txtFiltroCuenta);
            filtrosRangos.Add(txtConsignado);
            filtrosRangos.Add(txtFiltroFacturaProveedor);
            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
            // Builds textoFiltroBarCuenta and textoFiltrosRango from the five filter boxes under
            // "VerificaMovtosCxP"; only textoFiltroBarCuenta goes into the parameters.
            sig.ObtenerFiltros(out textoFiltroBarCuenta,
                               out textoFiltrosRango,
                               "VerificaMovtosCxP",
                               string.Empty, string.Empty,
                               filtrosRangos,
                               true,
                               string.Empty,
                               string.Empty,
                               false);
            String nombreReporte = txtNombreReporte.Text.ToUpper();

            // SelectedItem is cast to ConsultaGenerica, so every combo needs a selected item here
            // or the cast and Id access fail.
            String contenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
            String primeroPor = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
            // Maps the selected ordering id to property paths. Ids 2 and 3 both give the supplier
            // name. Ids without a case stay as their number, so id 6 is sent as "6".
            switch (primeroPor)
            {
                case "1": primeroPor = "det.Proveedor.Clave"; break;
                case "2": primeroPor = "det.Proveedor.Nombre"; break;
                case "3": primeroPor = "det.Proveedor.Nombre"; break;
                case "4": primeroPor = "det.Proveedor.Grupo.Tipo.Clave,det.Proveedor.Clave"; break;
                case "5": primeroPor = "det.Proveedor.Grupo.Tipo.Clave,det.Proveedor.Nombre"; break;
            }

            String despuesPor1 = ((ConsultaGenerica)cboOrdenadoDespuesPor1.SelectedItem).Id.ToString();
            switch (despuesPor1)
            {
                // The literal "ninguno" marks "no secondary ordering".
                case "1": despuesPor1 = "ninguno"; break;
                case "2": despuesPor1 = "det.CXP.Clave"; break;
                case "3": despuesPor1 = "det.Proveedor.VendedorAsignado.Clave"; break;
            }

            String despuesPor2 = ((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id.ToString();
            switch (despuesPor2)
            {
                case "1": despuesPor2 = "ninguno"; break;
                case "2": despuesPor2 = "det.MovimientoCXP.Empresa.Clave,det.MovimientoCXP.Sucursal.Clave"; break;
            }
            // The same date is passed as both ends of the range.
            string fechaCadena = sig.ObtenerRangoFechas(cfFechaAl.Fecha, cfFechaAl.Fecha, 0, false);

            // The meaning of each element comes from its position: date text, name, content id,
            // the three orderings, filter text, date range, series, folio. Inserting an element
            // shifts every one after it.
            string[] parametros = new String[]{this.cfFechaAl.Text, nombreReporte, contenido, primeroPor, despuesPor1, despuesPor2,textoFiltroBarCuenta,fechaCadena,this.txtFiltroSerie.Text,this.txtFiltroFolio.Text};
            this.EnviarImprimir(parametros,Correo);
        }

     

        #endregion

        /// <summary>
        /// Posts the company and branch ids to a CuentasPorCobrar endpoint and deserializes the
        /// reply into a ServerResult.
        /// </summary>
        private void BuscarOpcionesEspeciales(int idEmpresa, int idSucursal)
        {
            AjaxRequest r = new AjaxRequest();
            r.Uri = ("CuentasPorCobrar/ObtenerConfiguracionesSaldos");
            r.Params = new Dictionary<string, object>() { { "iEmpresa", idEmpresa }, { "iSucursal", idSucursal } };
            r.AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
            {
                ServerResult sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
            }); r.Request();
        }

        #region Metodos

        /// <summary>
        /// Sets today's date and the fixed title, and selects id 1 in each of the four combos.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cfFechaAl.Fecha = DateTime.Now;
            CambiarNombreReporte();
            cboContenido.SelectedId = 1;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor1.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 1;

        }

        /// <summary>
        /// Asigna el nombre del reporte en la caja de nombre.
        /// </summary>
        private void CambiarNombreReporte()
        {
            txtNombreReporte.Text = "ANÁLISIS DE ANTIGÜEDAD DE SALDOS DE CUENTAS POR PAGAR";
        }

        private void cargarCombos()
        {
            AgregarItemCombo(cboContenido, 2, "A Totales");

            AgregarItemCombo(cboOrdenadoPrimeroPor, 1, "Proveedor");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 2, "Nombre Proveedor");

            AgregarItemCombo(cboOrdenadoDespuesPor1, 1, "Ninguno");
            AgregarItemCombo(cboOrdenadoDespuesPor1, 2, "Cuenta");

            AgregarItemCombo(cboOrdenadoDespuesPor2, 1, "Ninguno");
            AgregarItemCombo(cboOrdenadoDespuesPor2, 2, "Empresa - Sucursal");
        }

        /// <summary>
        /// Creates the list the first time an item is added to a combo. Each call appends, so
        /// running cargarCombos twice would duplicate items. The one text fills Clave, Nombre and
        /// ClaveNombre, so every display member shows the same label.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new ListaConsultaGenerica();
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica()
            {
                Id = id,
                Clave = nombre,
                Nombre = nombre,
                ClaveNombre = nombre
            });
        }

        /// <summary>
        /// The report object is dynamic, so its properties are resolved at run time from
        /// rptSaldosCxP. It is either deserialized from the saved file or filled with defaults, and
        /// then becomes the page's DataContext.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string ultimosTeclados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            Type t = typeof(rptSaldosCxP);
            dynamic reporte = Activator.CreateInstance(t);

            // Only an exactly empty read counts as "no saved parameters"; any other content is
            // parsed as JSON.
            if (ultimosTeclados != "")
            {
                reporte = JsonManager.ConvertJsonToObject(t, IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                // A saved ordering of 6 locks both secondary combos, as the ordering handler does,
                // but selects id 2 in them instead of 1.
                if (reporte.Orden == 6)
                {
                    cboOrdenadoDespuesPor1.IsEnabled = false;
                    cboOrdenadoDespuesPor2.IsEnabled = false;
                    cboOrdenadoDespuesPor1.SelectedId = cboOrdenadoDespuesPor2.SelectedId = 2;
                }
            }
            else
            {
                // Defaults used when nothing is saved. The combos are then reset through
                // CargarDatosIniciales.
                reporte.Fecha = DateTime.Now;
                reporte.RenglonDireccionColonia = false;
                reporte.RenglonTelefonosCorreo = false;
                reporte.NombreReporte = "ANÁLISIS DE ANTIGÜEDAD DE SALDOS DE CUENTAS POR PAGAR";
                reporte.Contenido = 1;
                reporte.Orden = 1;
                reporte.OrdenadoPor1 = 1; 
                reporte.OrdenadoPor2 = 1;
                reporte.SaltoGrupoProveedores = false; 
                reporte.SaltoHoja = false; 
                reporte.SaltoEmpresaSucursal = false;

                CargarDatosIniciales();
            }
            // The title is set before the DataContext is assigned on the next line.
            CambiarNombreReporte();
            LayoutRoot_Fuente.DataContext = reporte;
        }
        #endregion

        /// <summary>
        /// Shows the busy indicator until the server replies, then either opens the viewer or
        /// reports the email result. An empty reply means no email was sent.
        /// </summary>
        private void EnviarImprimir(string[] parametros, bool correo = false)
        {            
            busy_Saldos_Movtos_CxC.IsBusy = true;
            AjaxRequest r = new AjaxRequest();
            r.Uri = ("CuentasPorPagar/GuardarParametrosSaldosCXPSL");
            r.Params = new Dictionary<string, object>() { { "parametrosSL", parametros } };
            r.AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
            {
                busy_Saldos_Movtos_CxC.IsBusy = false;
                if (!correo)
                {
                    Tools.AbrirVisualizadorReporte(true);
                }
                else
                {
                    if (a.Result == "")
                    {
                        CajaAlerta.Mostrar("No se envio ningun correo verificar que el Cliente o Clientes tengan correo asignado y opcion saldo activada",
                        enumTipoAlerta.Error, enumTipoSecuenciaBotones.Secuencia, delegate(object ss, EventArgs aa)
                        {
                        }, string.Empty);
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Correo(s) Enviado(s) satisfactoriamente. ",
                        enumTipoAlerta.Error, enumTipoSecuenciaBotones.Secuencia, delegate(object ss, EventArgs aa)
                        {
                        }, string.Empty);
                    }
                }
                // The current parameters are saved only after a reply arrives, so a request with
                // no reply leaves the previous file in place.
                dynamic reporte = LayoutRoot_Fuente.DataContext;
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(reporte), _nombreArchivoUltimosTecleados);
            }); r.Request();
        }

        /// <summary>
        /// The reply is split on '|' and its first part parsed as a boolean. For example "true|…"
        /// shows Enviar, while a first part that is not a boolean makes bool.Parse throw.
        /// </summary>
        private void ObtenerPermisoUsuario()
        {
            AjaxRequest r = new AjaxRequest();
            r.Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario";
            r.Params = new Dictionary<string, object>() { { "idUsuario", PaginaPrincipal.DatosConexion.idUsuario } };
            r.AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
            {
                String[] r1 = a.Result.Split('|');
                bool r2 = bool.Parse(r1[0]);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Enviar, r2);
            });
            r.Request();
        }
    }
}
