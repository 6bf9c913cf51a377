/*
 * Sets up an editing page whose record type is `TipoComprobanteCompra`, handled through the shared
 * persistence manager `Pmanager`. The constructor wires `Pmanager` and gives the combo boxes their
 * mapping paths, entity names, help texts and labels. The first `Loaded` event hooks the host
 * page's form-complete and print events. When the form completes, `Pmanager` fetches a record by
 * `Clave`, and each search result becomes the `DataContext` of `LayoutRoot_Fuente`. The
 * dates-and-comments editor reads and writes that context at runtime through `dynamic`, choosing
 * the receipt kind enables or clears groups of accounting combos, and hyperlink handlers open
 * related catalog screens.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls;
using System.Windows.Navigation;
using System.Windows.Printing;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class TiposComprobantesCompra : PaginaBase
    {

        /// <summary>
        /// Guards the `Loaded` handler so that host-page events are subscribed once, even when
        /// `Loaded` fires again after the page re-enters the visual tree.
        /// </summary>
        bool _loaded;

        public TiposComprobantesCompra()
        {
            InitializeComponent();
            // Runs right after `InitializeComponent`, because `InicializarAP` refers to named
            // controls such as `busy_tipos_comprobantes_ventas`.
            InicializarAP();

            Loaded += TiposComprobantesVentas_Loaded;
            _loaded = false;

            chkSolicitarAtencionA.Visibility = Visibility.Collapsed;

            txtFechasyComentarios.Aceptar_Click += new EventHandler(txtFechasyComentarios_Aceptar_Click);

            txtFechasyComentarios.AntesAbrirCaptura += new EventHandler(txtFechasyComentarios_AntesAbrirCaptura);

            //Tipo de Comprobante Principal
            ((ComboText)cboComprobanteTipo).ElementoSeleccionado += (s, a) =>
            {
                // Each `Clave` test below parses the selected key with `int.Parse`, so a key that
                // is not numeric throws `FormatException` inside the handler.
                ConsultaGenerica elementoSeleccionado = (ConsultaGenerica)cboComprobanteTipo.SelectedItem;

                // Re-enables the accounts-payable group and `cboTipoPoliza` first, so that a kind
                // chosen earlier leaves no disabled controls behind before the rules below apply.
                cboCuentaxCobrar.IsEnabled = cboConceptoCuentaxCobrar.IsEnabled = cboContraMovimientosdeCxC.IsEnabled = comboText1.IsEnabled = cboCuentaAnticiposCliente.IsEnabled = cboConceptoAnticiposCliente.IsEnabled = cboContraMovtosCuentasxCobrar.IsEnabled = cboTipoPoliza.IsEnabled = true;

                // Key 58 disables the inventory and accounts-payable combos, while `cboTipoPoliza`
                // keeps the true set above. Worked example: with key 58, everything in this list
                // ends disabled and `cboTipoPoliza` stays enabled.
                cboCuentaInventario.IsEnabled = cboConceptoInventario.IsEnabled = cboCuentaxCobrar.IsEnabled = cboConceptoCuentaxCobrar.IsEnabled = cboContraMovimientosdeCxC.IsEnabled = comboText1.IsEnabled = cboCuentaAnticiposCliente.IsEnabled = cboConceptoAnticiposCliente.IsEnabled = cboContraMovtosCuentasxCobrar.IsEnabled =  !(int.Parse(elementoSeleccionado.Clave) == 58);

                // Key 91 first gets everything enabled on the line above, since 91 is not 58.
                // `DesactivarControlesConstancia` then disables the nine combos and resets their
                // selections to 0.
                if (int.Parse(elementoSeleccionado.Clave) == 91)
                {
                    DesactivarControlesConstancia();
                }

                chkNcAfectaImp.Visibility = Visibility.Collapsed;

                if (int.Parse(elementoSeleccionado.Clave) != 50)
                {
                    chkNcAfectaImp.Visibility = Visibility.Collapsed;
                }

                // Keys 23, 24 and 93 disable the accounts-payable group and `cboTipoPoliza`. The
                // inventory combos keep the true from the key-58 line, so with key 23 only the
                // inventory account and concept stay enabled.
                if (int.Parse(elementoSeleccionado.Clave) == 23 || int.Parse(elementoSeleccionado.Clave) == 24 || int.Parse(elementoSeleccionado.Clave) == 93)
                {
                    cboCuentaxCobrar.IsEnabled = cboConceptoCuentaxCobrar.IsEnabled = cboContraMovimientosdeCxC.IsEnabled = comboText1.IsEnabled = cboCuentaAnticiposCliente.IsEnabled = cboConceptoAnticiposCliente.IsEnabled = cboContraMovtosCuentasxCobrar.IsEnabled = cboTipoPoliza.IsEnabled = false;
                }

            };

            // This single search-service instance is captured by the lambda below and reused for
            // every key press in the text box.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtTiposEnEmisionParaCargar.CajaTexto_KeyDown += (s, a) =>
            {
                // Forwards each pressed key, together with the text box, to the search service so
                // that it can filter its lookup as the user types.
                sbg.FiltrarBusqueda(a.Key, typeof(Vehiculo), txtTiposEnEmisionParaCargar);
            };
            
#region Control Propiedades

        fieldset1.Height = 85;

        // Elementos obligatorios

        cboTipoPoliza.EsObligatorio = true;
        // Because `EsObligatorio` is true, this message is what the user sees when no policy type
        // is chosen.
        cboTipoPoliza.TextoObligatorio = "Debe selecciona el tipo de poliza.";

        // Propiedades de Mapeo y Nombre de Entidades de los Controles ComboText

        cboCuentaxCobrar.PropiedadMapeo = "CXP.Id";
        // The `PropiedadMapeo` values are property paths on the bound entity that each combo's
        // selected `Id` maps to.
        cboConceptoCuentaxCobrar.PropiedadMapeo = "ConceptoCXP.Id";
        cboContraMovimientosdeCxC.PropiedadMapeo = "ContraMovimientoCuentaXPagarPagoContado.Id"; 
        cboCuentaAnticiposCliente.PropiedadMapeo = "CuentaAnticipoProveedor.Id";
        cboConceptoAnticiposCliente.PropiedadMapeo = "ConceptoAnticipoProveedor.Id";
        cboContraMovtosCuentasxCobrar.PropiedadMapeo = "ContraMovimientoCuentaXPagarPagoAnticipado.Id";

        // `NombreEntidad` names the catalog each combo loads. Several combos share
        // "ConceptoCargoAbonoCuentaPorPagar" and list the same concepts.
        cboTipoComprobante.NombreEntidad = "TipoComprobanteCompra";
        cboComprobanteTipo.NombreEntidad = "ComprobanteTipoCompra";
        cboCuentaxCobrar.NombreEntidad = "CuentaDeCuentaPorPagar";
        cboContraMovimientosdeCxC.NombreEntidad = "ConceptoCargoAbonoCuentaPorPagar";
        cboCuentaAnticiposCliente.NombreEntidad = "CuentaDeCuentaPorPagar";
        cboConceptoAnticiposCliente.NombreEntidad = "ConceptoCargoAbonoCuentaPorPagar";
        cboContraMovtosCuentasxCobrar.NombreEntidad = "ConceptoCargoAbonoCuentaPorPagar";
        cboConceptoCuentaxCobrar.NombreEntidad = "ConceptoCargoAbonoCuentaPorPagar";

        // Texto de ayuda de cada control en el controlador principal

        cboComprobanteTipo.TextoAyuda = "Seleccione el Tipo del Tipo Comprobante para diferenciar su operación. Ejemplo: 01= Solicitud de Compra.";
        cboTipoComprobante.TextoAyuda = "Tipo de Comprobante de COMPRA (2 dígitos). Si no existe se asume \"ALTA: Registro NUEVO\" para que proceda a capturar sus datos o regrese para cancelar la ALTA.";
        txtNombreTipo.TextoAyuda = "Nombre del Tipo de Comprobante de COMPRA (100 caracteres). Ejemplo: Factura-Remisión Simultáneas.";

        cboConceptoInventario.TextoAyuda = "Concepto de Entrada o Salida de Inventario (3 dígitos). Ejemplos: 101 = Factura a Proveedor,  170 = Traspaso Salida";
        cboCuentaxCobrar.TextoAyuda = "Cuenta por Pagar (4 dígitos). Ejemplo: 1120 = Proveedores. 0=No es comprobante de compras netas.";
        cboConceptoCuentaxCobrar.TextoAyuda = "Concepto de Cargo o Abono de Cuentas por Pagar (3 dígitos). Ejemplo: 001 = Factura/Recibo a Proveedor.";
        cboContraMovimientosdeCxC.TextoAyuda = "Concepto Cargo/Abono de Cuenta por Pagar (Numérico 3 dígitos). Ejemplo: 101 = Pago Contado Proveedor.";
        cboCuentaAnticiposCliente.TextoAyuda = "Cuenta de Anticipos de Proveedores instalada junto con Cuentas por Pagar (4 dígitos). Ejemplo: 2190 = Anticipos de Proveedores.";
        cboContraMovtosCuentasxCobrar.TextoAyuda = "Concepto Cargo/Abono de Cuenta por Pagar (Numérico 3 dígitos). Ejemplo: 170 = Traspaso Abono.";

        // Etiquetas de los comboText para validación

        cboCuentaxCobrar.Etiqueta = "Cuenta por Pagar";
        // These labels name the combos in validation messages. Two combos share "Contramovimiento
        // a CXP".
        cboContraMovimientosdeCxC.Etiqueta = "Contramovimiento a CXP";
        cboCuentaAnticiposCliente.Etiqueta = "Cuenta Anticipos de Prov.";
        cboContraMovtosCuentasxCobrar.Etiqueta = "Contramovimiento a CXP";

        // Etiquetas de los controles de texto tipo etiqueta

        etiqueta5.Text = "Movimientos cuando el Comprobante corresponde a Compras Netas:";
        etiqueta6.Text = "Pago de Contado al momento de capturar la Compra:";
        etiqueta7.Text = "Pago con Anticipo al momento de capturar la Compra:";

#endregion
        }

#region Se ejecutan al abrir la página (PUBLICO) desde: RequestManager_FormComplete para mostrar los datos en los controles: ObtenerEntidad

        void TiposComprobantesVentas_Loaded(object sender, RoutedEventArgs e)
    {
        if (!_loaded)
        {
            // The form-complete subscription is what starts the first record load, in
            // `RequestManager_FormComplete`.
            PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            PaginaBase.btnImprimir_onClick += TipoComprobanteVenta_btnImprimir_onClick;

            chkAlerta.Click += (s, a) =>
            {
                // Ties the alert text box's enabled state to the checkbox on each click.
                // `Pmanager_ResultadoBusqueda` sets the same state from the loaded record.
                txtAlerta.IsEnabled = chkAlerta.IsChecked;
            };

            #region Ayuda

            if (PaginaBase != null)
            {
                // Sets the help page the host shows for this screen.
                PaginaBase.AyudaPagina = "Ayuda05-03Compras-Tipos-Comprobantes-Compras.htm";
            }

            #endregion Ayuda

            _loaded = true;
        }
    }

#endregion Loaded

#region AP Manager (Para Grabar)

    void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
    {
        // Before saving, this hands straight back to `Pmanager` to run the save.
        Pmanager.EjecutarGrabar();
    }

    #endregion AP Manager (Para Grabar)

#region Buscando Hipervinculos PRIVADO y PUBLICO

    private void cboTipoPoliza_Hipervinculo_onClick(object sender, EventArgs e)
    {
        // Opens the policy-type catalog. Its callback reloads this combo and, once the reload
        // finishes, returns focus to it, so entries made in the catalog can be picked.
        ServiciosTipoPoliza.AbrirCatalogoTipoPoliza(new EventHandler((s, a) =>
     {
         cboTipoPoliza.Recargar("",
             new EventHandler((ss, aa) =>
         {
             cboTipoPoliza.Foco();
         }));
     }));
    }

    void txtFechasyComentarios_AntesAbrirCaptura(object sender, EventArgs e)
    {
        // The `DataContext` is the entity bound by `Pmanager_ResultadoBusqueda`. Being `dynamic`,
        // its `InformacionGenerica` property is resolved at runtime.
        dynamic entidadPrincipal = LayoutRoot_Fuente.DataContext;

        txtFechasyComentarios.EntidadInformacionGenerica = entidadPrincipal.InformacionGenerica;

        // Gives the editor a fresh `InformacionGenerica` when the record has none, so it never
        // edits a null object.
        if (entidadPrincipal.InformacionGenerica == null)
            txtFechasyComentarios.EntidadInformacionGenerica = new InformacionGenerica();

        // Passes the host's button bar and `Pmanager` so the editor can work with the page's
        // toolbar and persistence.
        txtFechasyComentarios.Barra = PaginaBase.ObtenerBarraBotones();
        txtFechasyComentarios.Ap = Pmanager;
    }

    private void txtFechasyComentarios_Aceptar_Click(object sender, EventArgs e)
    {        
        ((dynamic)LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
    }

#endregion

#region Metodos Privados y Publicos

    private void RequestManager_FormComplete(object sender, EventArgs e)
    {
        // Requests the record by the "Clave" key with value 0. When the fetch completes, focus
        // moves to the key combo, `cboTipoComprobante`.
        Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.Clave, 0, "Clave", busy_tipos_comprobantes_ventas, (s, a) =>
        {
            cboTipoComprobante.Foco(700);
        });
    }

    private void TipoComprobanteVenta_btnImprimir_onClick(object sender, EventArgs e)
    {
        // The print popup is built fresh on each click and receives null as its argument.
        PopupImpresionTiposComprobantesCompras PopupImpresiones = new PopupImpresionTiposComprobantesCompras(null);
        PopupImpresiones.Show();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
    }

    void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
    {
        // Refreshes the record count before the new entity is bound.
        Pmanager.TotalRegistros();
        // Rebinding here updates every control bound under `LayoutRoot_Fuente` to the new record.
        this.LayoutRoot_Fuente.DataContext = Pmanager.Entidad;

        // Syncs the alert text box with the record's flag, because the `chkAlerta` click handler
        // only runs on user clicks.
        txtAlerta.IsEnabled = ((TipoComprobanteCompra)Pmanager.Entidad).AlertarAlNoCopiarUnComprobante;
    }

#endregion

#region Control PaginaPrincipal LLamados a Catalogos

        private void cboSegundoContraConcepto_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Screens are opened by their title text through the main page, so each title must
            // match a registered screen.
            PaginaPrincipal.AbrirPantalla("Conceptos de Entradas/Salidas (Cargos/Abonos) de Inventarios");                
        }

    private void cboSegundaContraCuenta_Hipervinculo_onClick(object sender, EventArgs e)
    {
        PaginaPrincipal.AbrirPantalla("Cuentas de Inventarios");   
    }    
    
    private void cboCuentaInventario_Hipervinculo_onClick(object sender, EventArgs e)
    {
        PaginaPrincipal.AbrirPantalla("Cuentas de Inventarios"); 
    }

    private void cboConceptoInventario_Hipervinculo_onClick(object sender, EventArgs e)
    {
        PaginaPrincipal.AbrirPantalla("Conceptos de Entradas/Salidas (Cargos/Abonos) de Inventarios");            
    }        
    
    private void cboCuentaxCobrar_Hipervinculo_onClick(object sender, EventArgs e)
    {
        // The account-payable and advance combos share `AbrirPantallaCuentas`, so all of them open
        // the same screen.
        AbrirPantallaCuentas();
    }
    
    private void cboConceptoCuentaxCobrar_Hipervinculo_onClick(object sender, EventArgs e)
    {
        // The concept and counter-movement combos share `AbrirPantallaConceptos`.
        AbrirPantallaConceptos();
    }            

    private void cboCuentadeTesoreria_Hipervinculo_onClick(object sender, EventArgs e)
    {
        PaginaPrincipal.AbrirPantalla("Cuentas de Tesorería");           
    }

    private void cboContraMovimientosdeCxC_Hipervinculo_onClick(object sender, EventArgs e)
    {
        // Opens the same title that `AbrirPantallaConceptos` uses, but calls the main page
        // directly.
        PaginaPrincipal.AbrirPantalla("Conceptos Cargos/Abonos CXP");            
    }            

    private void cboCuentaAnticiposCliente_Hipervinculo_onClick(object sender, EventArgs e)
    {
        AbrirPantallaCuentas();   
    }

    private void cboConceptoAnticiposCliente_Hipervinculo_onClick(object sender, EventArgs e)
    {
        AbrirPantallaConceptos();
    }            

    private void cboContraMovtosCuentasxCobrar_Hipervinculo_onClick(object sender, EventArgs e)
    {
        AbrirPantallaConceptos();            
    }

    private void cboContraCuentaInventario_Hipervinculo_onClick(object sender, EventArgs e)
    {
        PaginaPrincipal.AbrirPantalla("Cuentas de Inventarios");            
    } 
    private void cboConceptoContraCuentaInventario_Hipervinculo_onClick(object sender, EventArgs e)
    {
        PaginaPrincipal.AbrirPantalla("Conceptos de Entradas/Salidas (Cargos/Abonos) de Inventarios");            
    }

    #endregion

#region Abrir Pantallas

    private void AbrirPantallaCuentas()
    {
        // Shared by every account hyperlink in the accounts-payable group.
        PaginaPrincipal.AbrirPantalla("Cuentas de Cuentas por Pagar");                   
    }

    private void AbrirPantallaConceptos()
    {
        // Shared by the concept and counter-movement hyperlinks in the accounts-payable group.
        PaginaPrincipal.AbrirPantalla("Conceptos Cargos/Abonos CXP");            
    }

#endregion Abrir Pantallas

#region Metodos InicializarAP, Constancia

    private void InicializarAP()
    {
        // Registers the save hook and entity types before any search runs, so results can be cast
        // to `TipoComprobanteCompra` in `Pmanager_ResultadoBusqueda`.
        Pmanager.AntesGrabarEntidad += Pmanager_AntesGrabarEntidad;
        Pmanager.TipoEntidad = typeof(TipoComprobanteCompra);
        Pmanager.TipoEntidadLista = typeof(ListaTipoComprobanteCompra);
        Pmanager.ResultadoBusqueda += Pmanager_ResultadoBusqueda;
        Pmanager.Busy = busy_tipos_comprobantes_ventas;
        Pmanager.PropiedadClave = "Clave";
        Pmanager.ControlValidarDuplicado = "txtNombreTipo";
        Pmanager.ResultadoObtenerBusquedaGenerica += (s, a) => {
            // Shows the generic search results under the "Compras-TiposComprobantesCompras" key,
            // passing the manager that raised the event.
            ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Compras-TiposComprobantesCompras");
        };
        Pmanager.ResultadoClaveSiguiente += (s, a) =>
        {
            // Once the next free key is assigned, focus moves to the name field for data entry.
            txtNombreTipo.Focus();
        };

        Pmanager.ResultadoBusqueda += Pmanager_ResultadoBusqueda;

        //Inicializa los id correspondientes
        Pmanager.ControlClave = "cboTipoComprobante";
        Pmanager.ControlFoco = "txtNombreTipo";
        Pmanager.ControlValidarDuplicado = "txtNombreTipo";
    }

    private void DesactivarControlesConstancia()
    {
        // Disables the nine inventory and accounts-payable combos. `cboTipoPoliza` is not in this
        // list, so it stays usable.
        cboCuentaInventario.IsEnabled = cboConceptoInventario.IsEnabled = cboCuentaxCobrar.IsEnabled = cboConceptoCuentaxCobrar.IsEnabled = cboContraMovimientosdeCxC.IsEnabled = comboText1.IsEnabled = cboCuentaAnticiposCliente.IsEnabled = cboConceptoAnticiposCliente.IsEnabled = cboContraMovtosCuentasxCobrar.IsEnabled = false;

        // Sets `SelectedId` to 0 so the disabled combos carry no stale selection onto the entity.
        cboCuentaInventario.SelectedId = cboConceptoInventario.SelectedId = cboCuentaxCobrar.SelectedId = cboConceptoCuentaxCobrar.SelectedId = cboContraMovimientosdeCxC.SelectedId = comboText1.SelectedId = cboCuentaAnticiposCliente.SelectedId = cboConceptoAnticiposCliente.SelectedId = cboContraMovtosCuentasxCobrar.SelectedId = 0;
    }

    #endregion

#region Properties

    PaginaBase PaginaBase
    {
        get
        {
            // Walks up the visual parents on every access, so the result depends on where the page
            // currently sits in the tree.
            return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
        }
    }

    Principal PaginaPrincipal
    {
        get
        {
            // Resolves the main shell the same way, and the hyperlink handlers use it to open
            // other screens.
            return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
        }
    }

#endregion Properties

    private void chkNcAfectaImp_Loaded(object sender, RoutedEventArgs e)
    {

    }
}
}
