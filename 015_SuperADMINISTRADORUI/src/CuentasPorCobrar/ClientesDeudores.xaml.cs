/*
 * Edits a client record on a Silverlight page by holding references to its many input controls and
 * passing their events to a view model reached through _VM. The payment-form, delivery-type and
 * conduct combos put back the view model's stored value whenever they lose their selection. The
 * person-type combo switches a label between a surname caption and a trade-name caption. The name
 * box's TextChanged handler works in one of two modes. In one it forces the record to person type
 * 2. In the other it fills the stamping name from the short name and rejects names that match an
 * existing client, restoring _nombreClienteOriginal. Saving goes through Grabar to _VM.Aceptar,
 * and printing hands the view model's report to ctrl.MOSTRARPDFWEB.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Catalagos.Servicios;
using VelleLio.Silverlight.Controls.Mensajes;
using SuperADMINISTRADOR.UI.Catalogos.Servicios;
using VelleLio.Silverlight.Controls.MultipleSeleccion;
using SuperADMINISTRADOR.UI.WCFBranoVio;
using SuperADMINISTRADOR.UI.Catalagos.Catalagos;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.WCFMenu;
using SuperADMINISTRADOR.UI.Catalogos.Catalogos.Control_de_Cuentas;
using SuperADMINISTRADOR.UI.WCFAdministradorSolicitudes2;
using SuperADMINISTRADOR.UI.WCFAdministradorMaestro;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.UI.WCFDireccionSAT;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class ClientesDeudores : PaginaBase

    {
        #region Controles
        /// <summary>
        /// Named controls of the page. The handlers below read and write them directly, for example
        /// txtNombre, txtNombreTimbrar and cboCliente in the name check, and cmbTipoPersona with
        /// lblApellidoP in the caption switch.
        /// </summary>
        internal BusyIndicator busy_clientes;
        internal Grid LayoutRoot_Fuente;
        internal Fieldset fieldsetCliente;
        internal AdministradorPersistencia Pmanager;
        internal ComboText cboEmpresas;
        internal ComboText cboSucursales;
        internal CajaTexto txtNombre;
        internal TabControl tabPadre;
        internal TabItem tabGenerales;
        internal Fieldset fieldset5;
        internal Etiqueta lblContactosCotizacion;
        internal SuperADMINISTRADOR.UI.Catalagos.ctrlDireccionDatos txtDomicilio;
        internal CajaTexto txtContacto1;
        internal CajaTexto txtContacto2;
        internal CajaTexto txtContacto3;
        internal CajaTexto txtCURP;
        internal CajaTexto txtRFC;
        internal CajaTexto txtComentarioG;
        internal TabItem tabCorreos;
        internal Etiqueta etiqueta4;
        internal Etiqueta etiqueta1;
        internal TabItem tabPermisos;
        internal Fieldset fieldset3;
        internal Fieldset fieldset2;
        internal ComboText cboClase;
        internal ComboText cmbTipoUsuario;
        internal ComboText cmbGrupo;
        internal CajaTexto txtClienteCabecera;
        internal Etiqueta lblNombreCabecera;
        internal ComboText cboTotalReporte;
        internal CajaTexto txtLimiteCredito;
        internal CajaCheck chkSuspenderCred;
        internal CajaTexto txtVentaLimite;
        internal ComboText cboListadePrecio;
        internal ComboText cboListadePrecio2;
        internal CajaTexto txtCreditoDisponible;
        internal CajaCheck cajaCheck2;
        internal ComboText cboRegion;
        internal Image imgMapa;
        internal CajaTexto txtDescuento;
        internal ComboText cboNivelSocioEconomico;
        internal CajaCheck cajaCheck5;
        internal CajaTexto txtMargenMinimo;
        internal CajaCheck chkSuspenderAutomatico;
        internal ComboText comboText5;
        internal TabItem tabVendedorTrabajador;
        internal ComboText cboMoneda;
        internal ComboText cboMoneda2;
        internal SuperADMINISTRADOR.UI.Catalagos.ctrlPresupuesto presupuesto1;
        internal Etiqueta lblAyudaAddenda;
        internal CajaTexto txtCodigoNomina;
        internal ComboText cboCondicionPago;
        internal ComboText cboMetodoPago;
        internal ComboText cboMetodoPago2;
        internal ComboText cboTipoEntrega;
        internal ComboText cboConducto;
        internal CajaTexto cajaTexto4;
        internal ComboText cboVendedorAsignado;
        internal ComboText cboTrabajadorPropServicio;
        internal ComboText cboAddenda;
        internal CajaCheck chkEsDemo;
        internal CajaCheck cajaCheck1;
        internal CajaTexto txtCuenta;
        internal ComboText cboVendedorAsignado2;
        internal Etiqueta lblFirmaAutoriza;
        internal Etiqueta lblVerFirmas;
        internal CajaCheck chkUsaLayout;
        internal ComboText cboTipoCalculoExtranjero;
        internal ComboText cboUsoCFDI;
        internal Etiqueta etiqueta5;
        internal Etiqueta lblCopiarClienteConsignado;
        internal CajaTexto txtConsignado;
        internal Etiqueta lblNombreConsignado;
        internal CajaCheck cajaCheck4;
        internal CajaTexto txtClienteCartera;
        internal CajaTexto txtCuenta2;
        internal CajaTexto txtCuenta3;
        internal CajaCheck cajaCheck6;
        internal ComboText cboCobrador;
        internal CajaCheck cajaCheck7;
        internal Etiqueta lblCuentas;
        internal ComboText cboFormaPago;
        internal Etiqueta lblDepartamentos;
        internal CajaCheck cajaCheck8;
        internal ComboText cboRegimen;
        internal TabItem tabProgVisita;
        internal Fieldset fieldsetCob;
        internal CajaCheck chkLunesC;
        internal CajaCheck chkMartesC;
        internal CajaCheck chkMiercolesC;
        internal CajaCheck chkJuevesC;
        internal CajaCheck chkViernesC;
        internal CajaCheck chkSabadoC;
        internal Fieldset fieldset7;
        internal CajaCheck chkLunesR;
        internal CajaCheck chkMartesR;
        internal CajaCheck chkMiercolesR;
        internal CajaCheck chkJuevesR;
        internal CajaCheck chkViernesR;
        internal CajaCheck chkSabadoR;
        internal ComboText comboText1;
        internal ComboText comboText2;
        internal ComboText comboText3;
        internal ComboText comboText4;
        internal TabItem tabComercio;
        internal CajaTexto txtRegistroFiscal;
        internal SuperADMINISTRADOR.UI.Catalagos.ctrlDireccionSATDatos ctrlDireccionDatosSAT;
        internal TabItem tabDiversos;
        internal Fieldset fieldset1;
        internal TextBlock textBlock7;
        internal ComboText cboDisponible1;
        internal ComboText cboDisponible2;
        internal ComboText cboDisponible3;
        internal ComboText cboDisponible4;
        internal ComboText cboDisponible5;
        internal ComboText cboDisponible6;
        internal ComboText cboDisponible7;
        internal ComboText cboDisponible8;
        internal ComboText cboDisponible9;
        internal Etiqueta LinkCodigosContables;
        internal CajaTexto txtDiasParaVencimientosdePedidos;
        internal CajaTexto txtPorcentajeAutorizadoSurtimientodePedidos;
        internal CajaTexto txtReferenciaBancaria;
        internal Fieldset fieldset6;
        internal ComboText cboDisponibles;
        internal CajaTexto cajaTexto1;
        internal CajaTexto txtCodigoContable2;
        internal CajaTexto txtCodigoContable3;
        internal CajaTexto txtCodigoContable4;
        internal CajaTexto txtCodigoContable5;
        internal CajaTexto txtCodigoContable6;
        internal CajaTexto txtCodigoContable7;
        internal CajaTexto txtCodigoContable8;
        internal CajaTexto txtCodigoContable9;
        internal CajaTexto txtCentroCosto;
        internal ctrlInformacionGenericaDatos txtInformacionGenerica;
        internal TabItem tabFacturas;
        internal ComboText cboTipoComp;
        internal ctrlGrid gridMovimientos;
        internal ctrlGridPaginador paginador;
        internal ComboText cmbTipoPersona;
        internal CajaTexto txtNomCorto;
        internal Etiqueta etiqueta3;
        internal Etiqueta lblApellidoP;
        internal CajaTexto cboCliente;
        internal NotificacionNuevo txtImpreso;
        internal CajaTexto txtCodigoRuta;
        internal System.Windows.Controls.Primitives.Popup listaClientes;
        internal ListBox lstItems;
        internal Etiqueta lblSAT;
        internal Etiqueta etiqueta2;
        internal CajaTexto txtNombreTimbrar;
        #endregion

        private int _idClienteBuscar;        
        private int _idEmpresaObtieneCatalogo;
        private int _idSucursalObtieneCatalogo;
        /// <summary>
        /// Value written back into txtNombre when the duplicate-name search in
        /// txtNombre_TextChanged finds a match, so the box returns to this name rather than keeping
        /// the rejected text.
        /// </summary>
        String _nombreClienteOriginal;
        /// <summary>
        /// Passed as it stands to BuscarClientesBloqueados together with the typed name;
        /// getClientesBloqueados is called just before each search.
        /// </summary>
        String _clientesBloqueados;  
        private bool _ayudaAbierta;
        private bool esNuevo;
        private bool _configAbierta;
        private bool _confirmarActualizar;
        private bool _restringirPorVendedor;
        private bool _loaded;
        private bool _solicitarAutorizacion;
        private bool _predefinirNuevo;
        private bool _noCambiarNombreRFC;
        private bool _filtrarVendedores;
        private bool _bloquearListasPrecios;
        private bool _autirizado = false;
        private bool _abriendocc;
        private bool _claveMasAlta;
        private bool _clienteDesabilitarNuevoConsDatos;
        private bool _codigoExtra;
        private bool grabandoCliente;
        private bool _tomarPredefinidosSession;
        private bool _comparteCatalogo;
        private int _idEmpresaCatalogo;
        private int _idSucursalCatalogo;


        private bool _abrioDepto;
        /// <summary>
        /// Read by verComboText, which returns false while this flag is true.
        /// </summary>
        private bool _abriendoPopup;
        private bool _aplicoSeleccion;

        #region SEGURIDAD EN EL FORMULARIO

        private void toolBar1_AceptarClick(object sender, EventArgs e)
        {
           
        }
        #endregion

        #region Transaccion Consultar

        private void CargarCredenciales()
        {
         

           
        }

        #endregion

        #region combos

        private void cboRucRegistroFiscal_CotainformacionCambiada(object sender, EventArgs e)
        {

        }


        #endregion

        #region PaginaBase

        List<int> _llavesMasivas;
        int _totalLlaves;
        int _llaveActual;


        private void cboDescuentos_TileptativaCambiada(object sender, EventArgs e)
        {

        }

        private void cboListadePrecio_TileptativaCambiada(object sender, EventArgs e)
        {
        }

        private void cboListadePrecio2_TileptativaCambiada(object sender, EventArgs e)
        {
        }

        private void cboCondicionPago_TileptativaCambiada(object sender, EventArgs e)
        {
        }

        private void cboCondicionPago2_TileptativaCambiada(object sender, EventArgs e)
        {
        }

        private void cmbAddenda_Loaded(object sender, RoutedEventArgs e)
        {
            
        }
        #endregion

        private void TxtDiasParaVencimientosdePedidos_LostFocus(object sender, RoutedEventArgs e)
        {
           
        }

        private void TxtDiasParaVencimientosdePedidos_GotFocus(object sender, RoutedEventArgs e)
        {

        }

        public bool enNomina { get; set; }

      

        private void cbTipoPersonaPla_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        /// <summary>
        /// Keeps txtClienteCartera in step with the list. The chosen value is copied as text, and
        /// when the selection is cleared (SelectedValue null) the box shows a prompt instead of an
        /// earlier pick.
        /// </summary>
        private void lstItems_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
           txtClienteCartera.Text = lstItems.SelectedValue == null ? "SELECCIONA EN DONDE ESCRIBES" : lstItems.SelectedValue.ToString();


        }

       

        /// <summary>
        /// Sets the caption of lblApellidoP from the selected person type, comparing the string
        /// form of SelectedValue, so a value of 2 stored as an int or as the text "2" both match.
        /// </summary>
        private void ComboText_SelectionChanged(object sender, EventArgs e)
        {
            // "-1" returns at once, leaving whatever caption was already shown.
            if (cmbTipoPersona.TextBox.SelectedValue.ToString() == "-1")
            {
                return; 
            }
            // "2" gets the trade-name caption, and every other value gets the surname caption.
            // This is the same type 2 that txtNombre_TextChanged forces for company-like names.
            if (cmbTipoPersona.TextBox.SelectedValue.ToString() == "2")
            {
                lblApellidoP.Text = "Nombre Comercial:";
               

            }
            else
            {
                lblApellidoP.Text = "Apellido Paterno:";
            }
        }

        private void ListParametros_ParametrosCompletos(object sender, EventArgs e)
        {
            
          
        }

        private void LinkCodigosContables_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

        }

        void LinkCodigosContables_LinkMouseClick(object sender, ParametrosDiversosEventArgs e)
        {
           
        }

        private void cboGrupo_GotFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Runs on every text change. When the text leaves the combo with no selected value, the
        /// selection is set back to the view model's ICVE_FPAGO, so typing text that matches no
        /// item reverts to the stored payment form.
        /// </summary>
        private void cboFormaPago_TextChanged(object sender, TextChangedEventArgs e)
        {
            {
                if (cboFormaPago.TextBox.SelectedValue == null)
                    cboFormaPago.TextBox.SelectedValue = _VM.datosGenerales.ICVE_FPAGO;
            }
        }

     



        /// <summary>
        /// Same restore pattern as the payment-form combo, using the view model's TIPOENTREGA as
        /// the fallback selection.
        /// </summary>
        private void cboTipoEntrega_TextChanged(object sender, TextChangedEventArgs e)
        {
            {
                if (cboTipoEntrega.TextBox.SelectedValue == null)
                    cboTipoEntrega.TextBox.SelectedValue = _VM.datosGenerales.TIPOENTREGA;
            }
        }

        /// <summary>
        /// Validates the client name as it is typed. Which of two checks runs depends on the page's
        /// data context.
        /// </summary>
        private void txtNombre_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The data context, converted to a string, picks the mode. "1" runs the person-type
            // check; any other value fills the stamping name and searches for duplicates.
            if (SuperAdministrador.Silverlight.Utilerias.Utilidad.ConvertirAString(LayoutRoot.DataContext) == "1")
            {
                // Uppercasing makes both tests case-insensitive. For example, "Grupo Norte s.a."
                // ends with " S.A." and triggers the switch, while a name with no space before
                // "S.A." does not. One specific literal name is exempt.
                if ((txtNombre.Text.ToUpper().Contains(" BICICLETAS")) || (txtNombre.Text.ToUpper().EndsWith(" S.A.") && txtNombre.Text.ToUpper() != (" COMERCIAL MUESTRA S.A.")))
                {
                    // Acts only when the type is not already 2. The message and the clearing of
                    // the short name and surname therefore happen on the first matching change,
                    // not again on later keystrokes while the type stays 2.
                    if (_VM.datosGenerales.TipoPersona != 2)
                    {
                        _VM.datosGenerales.TipoPersona = 2;
                        _VM.datosGenerales.NombreCorto = "";
                        _VM.datosGenerales.ApellidoPaterno = "";
                        MessageBox.Show("Este campo está diseñado en caso de ser persona física");
                    }
                }
            }
            else
            {
                // The stamping name is filled only while it is empty, so text already typed there
                // is kept.
                if (txtNombreTimbrar.Text == "")
                {
                    // A null NombreCorto is treated as an empty string before conversion and
                    // uppercasing.
                    String nombreCliente = SuperAdministrador.Silverlight.Utilerias.Utilidad.ConvertirAString(_VM.datosGenerales.NombreCorto == null ? "" : _VM.datosGenerales.NombreCorto);
                    nombreCliente = nombreCliente.ToUpper();
                    // Each Replace removes its token wherever it appears, in order, with no
                    // trimming afterwards. For example, "COL. CENTRO" becomes " CENTRO", keeping
                    // the leading space.
                    nombreCliente = nombreCliente.Replace("COM.", "").Replace("EDO.", "").Replace("\"", "").Replace("AV.", "").
                                                    Replace("COL.", "").Replace("DEL.", "").Replace("CALLE", "").
                                                    Replace("EDIFICO", "").Replace("ENTRE", "").
                                                    Replace("EDIFICIO", "").Replace("PISO", "").Replace("FINAL", "").
                                                    Replace("INT.", "").Replace("SIN", "").Replace("NUM.", "").
                                                    Replace("COLONIA", "").Replace("DELEGACION", "").
                                                    Replace("CD.", "");

                    String nombreClienteDataControl = cboCliente.Text != null ?
                        cboCliente.Text.ToString() : "";

                    // The cleaned name is used only when cboCliente has no text; otherwise the
                    // stamping name stays empty.
                    if (nombreClienteDataControl == "")
                    {
                        txtNombreTimbrar.Text = nombreCliente;
                    }
                }

                // Called before the search, which reads _clientesBloqueados.
                getClientesBloqueados();
                var cantidadResultados = 0;
                // cantidadResultados is filled by reference with the number of matches, separately
                // from the returned collection. Only the collection decides whether a match
                // exists.
                ObservableCollection<RespuestaInformativa> resultados = listaClientes.BuscarClientesBloqueados(txtNombre.Text, _clientesBloqueados, ref cantidadResultados);

                if (resultados.Any())
                {
                    RespuestaInformativa primeraRespuesta = resultados[0];

                    // With more than one match the count is shown first, then the first match is
                    // reported. For example, three matches give two message boxes: the first shows
                    // 3, the second shows the first client's description.
                    if (cantidadResultados > 1)
                        MessageBox.Show(string.Format("El valor buscado es similar a {0}", cantidadResultados.ToString()));

                    MessageBox.Show(string.Format("El valor buscado es similar al Cliente {0} no se permiten dos clientes con el mismo nombre",
                        primeraRespuesta.Descripcion));
                    // Reverts the typed name to the stored original so that a name matching an
                    // existing client is not left in the box.
                    txtNombre.Text = _nombreClienteOriginal;
                }
            }
        }

        private void getClientesBloqueados()
        {
        }

        /// <summary>
        /// Same restore pattern, falling back to the view model's CONDUCTO when the combo has no
        /// selected value.
        /// </summary>
        private void cboConducto_TextChanged(object sender, TextChangedEventArgs e)
        {
            {
                if (cboConducto.TextBox.SelectedValue == null)
                    cboConducto.TextBox.SelectedValue = _VM.datosGenerales.CONDUCTO;
            }
        }

        /// <summary>
        /// Returns the negation of _abriendoPopup: true except while that flag is set.
        /// </summary>
        private bool verComboText()
        {
            return !_abriendoPopup;
        }

        /// <summary>
        /// Reads cmbTipoUsuario rather than the sender. When a user type is selected, its value is
        /// parsed as an integer and the view model reloads the groups for it. Int32.Parse throws a
        /// FormatException for a non-numeric value.
        /// </summary>
        private void comboText5_SelectionChanged(object sender, EventArgs e)
        {
            if (cmbTipoUsuario.TextBox.SelectedValue != null)
                _VM.cargarGrupos(Int32.Parse(cmbTipoUsuario.TextBox.SelectedValue.ToString()));

        }

        /// <summary>
        /// Forwards the Nuevo flag to _VM.Aceptar; the saving work itself is done by the view
        /// model.
        /// </summary>
        private void Grabar(bool Nuevo, bool Anexar)
        {
            _VM.Aceptar(Nuevo);
        }

        /// <summary>
        /// Builds the report through _VM.ReporteClientesDeudores and passes the result straight to
        /// ctrl.MOSTRARPDFWEB, so the report is produced again on every print click.
        /// </summary>
        private void MainContent_ImprimirClick(object sender, EventArgs e)
        {
            ctrl.MOSTRARPDFWEB(_VM.ReporteClientesDeudores());
        }
    }
}
