/*
 * Edits and saves the configuration of a series and folio for purchase receipts on a Silverlight
 * page. The constructor sets entity names, labels and event handlers on the XAML controls.
 * RequestManager_FormComplete loads print formats and fetches the record for the connection's
 * company and branch. Before a save, Pmanager_AntesGrabarEntidad copies control values into the
 * entity held by Pmanager, turns nulls into empty strings, and posts every field to the
 * "Compras/GuardarSeriesFoliosComprobanteCompraSL" endpoint. A reply starting with "true|" reloads
 * the series combo and replaces Pmanager.Entidad with the server's copy. Any other reply is read
 * as a ServerResult.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Browser;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Data;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Convertidores;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Catalagos.Contabilidad;
using System.IO;
using System.Text;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class SeriesFoliosComprobantesCompra : PaginaBase
    {
        #region "Variables"
        private bool asignaFormato = false;
        private bool _serieEstaEnUsoenComprobantes = false;
        private int _idEmp = 0;
        private int _idSuc = 0;
        private int _idTipoCom = 0;

        System.IO.Stream ImagenLogotipo;
        System.IO.Stream ImagenLogotipoTiquetera;
        System.IO.Stream ImagenCedula;
        private int _idClienteparaTickets;
        bool _cargandoForma = true;

        IList<string> _fileNameToUpload = new List<string>();
        IList<System.IO.Stream> _fileDownUpLoad = new List<System.IO.Stream>();

        private int[] _fileIndex = new int[6];

        private IList<TipoComprobanteVenta> _listaTCV = new List<Core.TipoComprobanteVenta>();

        private bool _enviarFocoControlTab = true;

        #endregion

        /// <summary>
        /// Nearest ancestor of type PaginaBase, found through
        /// AdministradorPersistencia.ObtenerPadre on every access rather than cached; the save and
        /// capture handlers use it for the button bar and the new-record flag.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        /// <summary>
        /// Nearest Principal ancestor, looked up on every access; its DatosConexion supplies the
        /// company and branch ids that filter the initial record search.
        /// </summary>
        private Principal PaginaPrincipal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "");
            }
        }

        /// <summary>
        /// InitializeComponent runs first because every later line in the constructor reads or
        /// changes controls created from the XAML.
        /// </summary>
        public SeriesFoliosComprobantesCompra()
        {
            InitializeComponent();
            
            InicializarAP();

            // Each combo is bound to a named entity, so the series combo lists
            // SerieFolioComprobanteCompra records and the scheme combo lists Esquema records.
            cboSeriedeFolios.NombreEntidad = "SerieFolioComprobanteCompra";
            cboEsquema.NombreEntidad = "Esquema";
            // The shared send control is pointed at the RazonProveedor property and given a
            // supplier label, matching the razonProveedor parameter sent on save.
            txtEnviarCliente.PropiedadMapeo = "RazonProveedor";
            txtEnviarCliente.Etiqueta = "Guardar/Enviar Proveedor";
            chkOtrosCargos.Visibility = Visibility.Visible;
            // Marks the print-observations checkbox as the final control in the keyboard
            // navigation chain.
            chkImprimirObservaciones.EsUltimoControl = true;
            this.txtLema.Margin = new Thickness(6, 42, 0, 0);
            this.fieldset8.Margin = new Thickness(0, -4, 0, 0);
            this.fieldset8.Etiqueta = "Datos a imprimir en la Compra";
            // The handlers wired below cover the observations link, page load, the
            // dates-and-comments capture, tab changes and forward/back navigation between fields.
            LabelEditarObservaciones.Hipervinculo_onClick += new EventHandler(LabelEditarObservaciones_Hipervinculo_onClick);
            this.Loaded += new RoutedEventHandler(SeriesFoliosComprobantes_Loaded);
            this.txtFechasyComentarios.Aceptar_Click += new EventHandler(txtFechasyComentarios_Aceptar_Click);
            this.txtFechasyComentarios.AntesAbrirCaptura += new EventHandler(txtFechasyComentarios_AntesAbrirCaptura);
            Tab1.SelectionChanged += new SelectionChangedEventHandler(Tab1_SelectionChanged);
            this.cboSeriedeFolios.OnControlAdelante += new EventHandler(cboSeriedeFolios_OnControlAdelante);
            this.txtFiltroSucursales.OnControlAtras += new EventHandler(txtFiltroSucursales_OnControlAtras);
        }
        /// <summary>
        /// When focus moves forward from the series combo, a name that still equals some receipt
        /// type's name is made to follow the selected type. Example: types "Compra" and "Gasto",
        /// name "Compra", selected "Gasto" gives the name "Gasto". A custom name such as "Compra
        /// Matriz" matches no type and is left unchanged.
        /// </summary>
        void cboSeriedeFolios_OnControlAdelante(object sender, EventArgs e)
        {
            bool ep = false;
            // Linear scan of the receipt-type list; it stops at the first item whose Nombre equals
            // the current name.
            for (int i = 0; i < ((cboTipocomprobante.ItemsSource as ListaConsultaGenerica)).Count; i++)
            {
                if ((cboTipocomprobante.ItemsSource as ListaConsultaGenerica)[i].Nombre == txtNombre.Text)
                {
                    ep = true;
                    break;
                }
            }
            if (ep == true)
            {
                if ((cboTipocomprobante.SelectedItem as ConsultaGenerica).Nombre != txtNombre.Text)
                {
                    txtNombre.Text = (cboTipocomprobante.SelectedItem as ConsultaGenerica).Nombre;
                }
            }
        }
        /// <summary>
        /// Moving back from the branch filter hides the mail tab, cancels the control's own
        /// navigation and selects the first tab instead.
        /// </summary>
        void txtFiltroSucursales_OnControlAtras(object sender, EventArgs e)
        {
            this.tabCorreo.Visibility = Visibility.Collapsed;
            this.txtFiltroSucursales.CancelarNavegacion = true;
            (Tab1.Items[0] as TabItem).IsSelected = true;
        }

        void Tab1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Skips cambiarTab while the Tab1 field is still null.
            if (Tab1 != null)
                cambiarTab();
            
        }
        /// <summary>
        /// Prepares the dates-and-comments capture before it opens. It receives the data context's
        /// InformacionGenerica, a fresh one when that is null, and also the page's button bar and
        /// Pmanager.
        /// </summary>
        void txtFechasyComentarios_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // The data context is read through dynamic, so a missing InformacionGenerica property
            // fails only at run time.
            this.txtFechasyComentarios.EntidadInformacionGenerica = ((dynamic)this.LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((dynamic)this.LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                this.txtFechasyComentarios.EntidadInformacionGenerica = new InformacionGenerica();
            }
            this.txtFechasyComentarios.Barra = this.PaginaBase.ObtenerBarraBotones();
            this.txtFechasyComentarios.Ap = this.Pmanager;
        }

        /// <summary>
        /// On accept the capture control passes the edited InformacionGenerica as sender, and it is
        /// written back to the data context.
        /// </summary>
        void txtFechasyComentarios_Aceptar_Click(object sender, EventArgs e)
        {
            ((dynamic)this.LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }
        #region "Eventos"
        /// <summary>
        /// Runs before Pmanager saves. It builds the request from the entity and controls, so combo
        /// texts must be copied into the entity before the parameter dictionary reads them.
        /// </summary>
        void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            string logo = string.Empty;
            string logoTiquetera = string.Empty;
            string cedula = string.Empty;
            string lema = string.Empty;
            // Nothing is sent when ValidarCambiosIds returns false.
            if (this.ValidarCambiosIds() == true)
            {
                ((SerieFolioComprobanteCompra)this.Pmanager.Entidad).Serie = this.cboSeriedeFolios.Text;
                ((SerieFolioComprobanteCompra)this.Pmanager.Entidad).FormatoImpresion = this.cboFormatoImpresion.Text;
                ((SerieFolioComprobanteCompra)this.Pmanager.Entidad).SegundoFormatoImpresion = this.cboSegundoFormatoImpresion.Text;
                ((SerieFolioComprobanteCompra)this.Pmanager.Entidad).FormatoAvisoPago = this.cboAvisoPago.Text;
                ((SerieFolioComprobanteCompra)this.Pmanager.Entidad).SolicitarDepartamentoDetalle = chkSeleccionarDepartamentoDetalle.IsChecked;
                ((SerieFolioComprobanteCompra)this.Pmanager.Entidad).InformacionGenerica.Alta = DateTime.Today;
                // Ampersands in Pagare and Observaciones are replaced inside the entity itself
                // with the token "ampersam;", so the entity keeps the escaped text after this
                // handler.
                if (((SerieFolioComprobanteCompra)this.Pmanager.Entidad).Pagare != null)
                {
                    ((SerieFolioComprobanteCompra)this.Pmanager.Entidad).Pagare = ((SerieFolioComprobanteCompra)this.Pmanager.Entidad).Pagare.Replace("&", "ampersam;");
                }
                if (((SerieFolioComprobanteCompra)this.Pmanager.Entidad).Observaciones != null)
                {
                    ((SerieFolioComprobanteCompra)this.Pmanager.Entidad).Observaciones = ((SerieFolioComprobanteCompra)this.Pmanager.Entidad).Observaciones.Replace("&", "ampersam;");
                }
                
                string objGeneraPóliza = "";
                string ObjGenerarPóliza2 = "";
                ((SerieFolioComprobanteCompra)this.Pmanager.Entidad).GenerarPolizaCatalogo = this.ctrlGenerarPoliza.Obtener(); 
                ((SerieFolioComprobanteCompra)this.Pmanager.Entidad).GenerarPolizaCatalogo2 = this.ctrlGenerarPoliza2.Obtener();
                // Both policy-generation objects are serialized to JSON and then Base64-encoded,
                // so they travel as two opaque string parameters.
                objGeneraPóliza = JsonManager.ConvertObjectToJSON(((SerieFolioComprobanteCompra)this.Pmanager.Entidad).GenerarPolizaCatalogo);
                ObjGenerarPóliza2 = JsonManager.ConvertObjectToJSON(((SerieFolioComprobanteCompra)this.Pmanager.Entidad).GenerarPolizaCatalogo2);
                objGeneraPóliza = VelleLio.Silverlight.Base.Security.Base64Encode(objGeneraPóliza);
                ObjGenerarPóliza2 = VelleLio.Silverlight.Base.Security.Base64Encode(ObjGenerarPóliza2);

                SerieFolioComprobanteCompra sfcc = ((SerieFolioComprobanteCompra)this.Pmanager.Entidad);
                string iAlta = string.Empty;
                string iBaja = string.Empty;
                string strComentarioIG = string.Empty;
                string observaciones = string.Empty;
                string strFormatoImpresion = string.Empty;
                string strSegundoFormatoImpresion = string.Empty;
                string strFormatoAvisoPago = string.Empty;
                string strFiltroSucursales = string.Empty;
                string strFiltroTipoDoctos = string.Empty;
                bool razonarComprobantes = false;
                string razonProveedor = string.Empty;
                string razonesComprobantes = string.Empty;

                // The folio history goes out as the empty JSON array "[]" because nothing is
                // appended between the brackets.
                StringBuilder arrayFoliosHistoricos = new StringBuilder();

                if (sfcc.InformacionGenerica.Alta != null)
                {
                    // Dates use the dd/MM/yyyy pattern, and a missing Baja date is sent as an
                    // empty string.
                    iAlta = sfcc.InformacionGenerica.Alta.Value.ToString("dd/MM/yyyy");
                }

                if (sfcc.InformacionGenerica.Baja != null)
                {
                    iBaja = sfcc.InformacionGenerica.Baja.Value.ToString("dd/MM/yyyy");
                }
                
                // Each null text field below becomes an empty string, so the request never carries
                // a null for these parameters.
                if (sfcc.InformacionGenerica.Comentario != null)
                {
                    strComentarioIG = sfcc.InformacionGenerica.Comentario;
                }
                
                if (sfcc.Observaciones != null)
                {
                    observaciones = sfcc.Observaciones;
                }

                if (sfcc.FormatoImpresion != null)
                {
                    strFormatoImpresion = sfcc.FormatoImpresion;
                }

                if (sfcc.SegundoFormatoImpresion != null)
                {
                    strSegundoFormatoImpresion = sfcc.SegundoFormatoImpresion;
                }

                if (sfcc.FormatoAvisoPago != null)
                {
                    strFormatoAvisoPago = sfcc.FormatoAvisoPago;
                }

                if (sfcc.FiltroSucursales != null)
                {
                    strFiltroSucursales = sfcc.FiltroSucursales;
                }

                if (sfcc.FiltroTipoDoctos != null)
                {
                    strFiltroTipoDoctos = sfcc.FiltroTipoDoctos;
                }

                // Only an explicit true sets razonarComprobantes; any other value leaves it false.
                if (sfcc.RazonarComprobantes == true)
                {
                    razonarComprobantes = true;
                }

                if (sfcc.RazonProveedor != null)
                {
                    razonProveedor = sfcc.RazonProveedor;
                }

                if (sfcc.RazonesComprobantes != null)
                {
                    razonesComprobantes = sfcc.RazonesComprobantes;
                }

                if (sfcc.NombreLogotipo != null)
                {
                    logo = sfcc.NombreLogotipo;
                }

                if (sfcc.NombreLogotipoTiquetera != null)
                {
                    logoTiquetera = sfcc.NombreLogotipoTiquetera;
                }

                if (sfcc.NombreCedula != null)
                {
                    cedula = sfcc.NombreCedula;
                }

                if (sfcc.Lema != null)
                {
                    lema = sfcc.Lema;
                }

                arrayFoliosHistoricos.Append("[");
                arrayFoliosHistoricos.Append("]");
                // A null editor result becomes empty, and an editor holding only "." is also sent
                // as an empty mail body.
                string cuerpoCorreo = ctrlEditor.ObtenerXAML() ?? "";
                if (cuerpoCorreo == ".")
                    cuerpoCorreo = "";

                // Empresa, Sucursal, TipoComprobante and Esquema must be non-null because their
                // Ids are read directly, while a null CuentaSAInventario is sent as 0. In the mail
                // body &, +, < and > become word tokens, so "a<b" is sent as "a_menor_b".
                // chkEnvioPlataforma's state is sent as the string form of its nullable bool.
                var ar = new AjaxRequest
                {
                    Uri = "Compras/GuardarSeriesFoliosComprobanteCompraSL",
                    Params = new Dictionary<string, object>
                    {
                        {"iId", sfcc.Id},
                        {"iClave", sfcc.Clave}, 
                        {"iEmpresa", sfcc.Empresa.Id},
                        {"iSucursal", sfcc.Sucursal.Id},
                        {"iTipoDocto", sfcc.TipoComprobante.Id},
                        {"strSerie", sfcc.Serie}, 
                        {"strDescripcion", sfcc.Nombre},
                        {"iEsquema", sfcc.Esquema.Id},
                        {"arrayHistFolios", arrayFoliosHistoricos}, 
                        {"iUltimoFolio", sfcc.UltimoFolio},  
                        {"strFiltroSucursales", strFiltroSucursales},
                        {"iNumeroRegistrosPagina", sfcc.NumeroRegistrosPagina},
                        {"strFiltroTipoDoctos", strFiltroTipoDoctos},
                        {"strFormatoImpresion", strFormatoImpresion},
                        {"retenerIVA", sfcc.RetenerIVA},
                        {"retenerISR", sfcc.RetenerISR},
                        {"bCartaPorte", sfcc.CartaPorte},
                        {"razonarComprobantes", razonarComprobantes},
                        {"razonProveedor", razonProveedor},
                        {"razonesComprobantes", razonesComprobantes},
                        {"idImpuesto", this.cboImpuestoTrasladado.SelectedId},
                        {"nombreLogotipo",logo},
                        {"nombreLogotipoTiquetera",logoTiquetera},
                        {"nombreCedula",cedula},
                        {"lema",lema},
                        {"IdRegimen",(this.cboRegimen.SelectedId)},
                        {"imprimirObservaciones",sfcc.ImprimirObservaciones},
                        {"observaciones",observaciones},
                        {"otrosCargos",sfcc.OtrosCargos},
                        {"strComentarioIG",strComentarioIG},
                        {"dateAltaIG",iAlta},
                        {"dateBajaIG",iBaja},
                        {"strSegundoFormatoImpresion",strSegundoFormatoImpresion},
                        {"strFormatoAvisoPago",strFormatoAvisoPago},
						{"cuerpoCorreo", cuerpoCorreo.Replace("&","_amp_").Replace("+","_mas_").Replace("<","_menor_").Replace(">","_mayor_")},
                        {"esParaEnvioPlataformas", this.chkEnvioPlataforma.IsChecked.ToString()},
                        {"tiposAsignadosPorSerieCompra", this.txtTiposEnEmisionParaCargar.Text},
                        {"solicitarDepartamentoDetalle", sfcc.SolicitarDepartamentoDetalle},
                        {"noCapturarRenglones", this.chkNoCaptura.IsChecked},
                        {"objGenerarPoliza" ,objGeneraPóliza},
                        {"objGenerarPoliza2" ,ObjGenerarPóliza2},
                        {"CuentaSAInventario",sfcc.CuentaSAInventario==null?0:sfcc.CuentaSAInventario.Id},
                        {"solicitarDatosMedicos", chkSolicitarDatosMedicos.IsChecked},
                        {"cuentaContableObligatoria", chkCuentaContableObligatoria.IsChecked}
					}
                };
                // A successful reply has the form "true|" followed by the saved entity's JSON.
                // Example: "true|{...}" splits into "true" and the JSON text.
                ar.AjaxResponse += (s, a) =>
                {
                    if (a.Result.Split('|')[0] == "true" )
                    {
                        // Reloads the series combo filtered by the selected company, branch and
                        // receipt type; the entity is replaced only in the callback after the
                        // reload.
                        this.cboSeriedeFolios.Recargar("entidad.Empresa.Id =" + this.cboEmpresas.SelectedId + "and entidad.Sucursal.Id = " + this.cboSucursales.SelectedId + " and entidad.TipoComprobante = " + this.cboTipocomprobante.SelectedId,
                       (sss, aa) =>
                       {
                           // The saved entity is deserialized from the second part of the original
                           // reply, not from the reload's arguments.
                           var s_sfcc = (SerieFolioComprobanteCompra)JsonManager.ConvertJsonToObject(typeof(SerieFolioComprobanteCompra), a.Result.Split('|')[1]);
                           // Order matters here: the server copy replaces Pmanager.Entidad first,
                           // then DespuesGrabarEntidad is called directly with it. After that the
                           // toolbar leaves edit mode, the page stops treating the record as new,
                           // New is hidden and the record count is refreshed.
                           this.Pmanager.Entidad = s_sfcc;
                           this.Pmanager_DespuesGrabarEntidad(s_sfcc, new EventArgs());
                           this.PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                           this.PaginaBase.EsNuevoRegistro = false;
                           this.Pmanager.OcultarNuevo();
                           this.Pmanager.TotalRegistros();
                       });
                    }
                    else
                    {                        
                        // Any reply not starting with "true" is parsed as a whole as a
                        // ServerResult, and only an unsuccessful one shows an alert; a successful
                        // one is ignored.
                        ServerResult respuesta = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (!respuesta.success)
                        {
                            CajaAlerta.Mostrar(respuesta.message, enumTipoAlerta._Info);
                        }
                    }
                };
                // Sends the request while the busy indicator control is displayed.
                ar.Request(this.busy_series_folios_comprobantes_ventas);
            }
        }

        /// <summary>
        /// Runs when the form finishes loading. It loads print formats, then requests the record by
        /// key using a pipe-separated filter built from the connection data. Example: idEmpresa 3
        /// and idSucursal 1 give "Empresa.Id=3|Sucursal.Id=1|Clave" with key value 0.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            this.ObtenerFormatosdeImpresion();
            this.Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.Clave, 0, "Empresa.Id=" + this.PaginaPrincipal.DatosConexion.idEmpresa + "|Sucursal.Id="+ this.PaginaPrincipal.DatosConexion.idSucursal + "|Clave", this.busy_series_folios_comprobantes_ventas, (sen, arg) =>
            {
                // Focus goes to the name field only after the record request completes.
                this.txtNombre.Foco();
            
            });
        }
        #endregion  
    }
}
