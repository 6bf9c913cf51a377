/*
 * Captures and edits expense records on a Silverlight page whose form binds to a Core.Gasto held
 * in LayoutRoot_Fuente.DataContext, while ctrlAP handles key lookup, search results and the save
 * cycle. Picking a company and branch drives the rest: it rebuilds the account-level control,
 * checks which company and branch the supplier searches use, reloads the expense configuration and
 * asks the server for the next free key. Server data arrives through asynchronous AjaxRequest
 * callbacks, so most steps continue inside callbacks. Before a save, AntesGrabarEntidad checks the
 * configuration flags and the account level, and _grabando keeps one save in flight.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using VelleLio.Base;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using CajaAlerta = VelleLio.Silverlight.Controls.CajaAlerta;
using DatosDIOT = SuperADMINISTRADOR.UI.Core.DatosDIOT;

namespace SuperADMINISTRADOR.UI.Tesoreria.Gastos
{
    public partial class Gastos : VelleLio.Silverlight.Controls.PaginaBase
    {
        private bool nuevo;
        /// <summary>
        /// Set to 1 when the page first loads and then replaced by the first field of the
        /// configuration string read in BuscarOpcionesEspeciales.
        /// </summary>
        private int tipoTasa;
        /// <summary>
        /// Looks up the enclosing PaginaBase through AdministradorPersistencia.ObtenerPadre on
        /// every read instead of caching it; Chequeras_Loaded checks it for null before wiring the
        /// toolbar.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }
        /// <summary>
        /// Set when a save starts from AntesGrabarEntidad or AplicacionCheque, and cleared in
        /// DespuesGrabarEntidad or when the user picks the DIOT option in the missing-invoice
        /// prompt; while it is set, further save or apply attempts do nothing.
        /// </summary>
        private bool _grabando;
        /// <summary>
        /// Second field of the configuration string. When true, the apply button and the
        /// application and due-date controls are shown, the treasury concept is hidden and not
        /// required, a record may be saved with no account, and a normal save stores Estado as
        /// false.
        /// </summary>
        private bool _noAplicaTesoreriaAut;
        /// <summary>
        /// Third configuration field; when true, DespuesGrabarEntidad swaps the saved record for a
        /// blank one of the same company and branch and requests the next key, instead of leaving
        /// the saved record on screen.
        /// </summary>
        private bool _proponerNuevoDespuesGrabar;
        /// <summary>
        /// True until a record is shown or the first next-key reply is handled; Chequeras_Loaded
        /// only wires its handlers while it is true, so a later Loaded event does not attach them a
        /// second time.
        /// </summary>
        private bool cargandoForma = true;

        /// <summary>
        /// Account last returned by ObtenerBancoDeCuentaSeleccionada for the level control's
        /// selection; its NumeroHijos decides esUltimoNivel and its Nombre fills the account label.
        /// </summary>
        private CuentaTesoreriaNivel _cuentaTesNivOrigen;

        /// <summary>
        /// True when the selected account has no children. It is set from the server reply on
        /// selection, or when a saved record with a selected account is shown; applying always
        /// needs it, and saving needs it unless the configuration lets the account stay empty.
        /// </summary>
        private bool esUltimoNivel;

        /// <summary>
        /// Keeps the configuration popup from opening twice; cleared when that popup closes.
        /// </summary>
        private bool abrioPopUpConf;
        /// <summary>
        /// Set while a print request or the no-record alert is pending and cleared by the print
        /// callback or the alert's button, so repeated print clicks in between do nothing.
        /// </summary>
        private bool abrioPopUpImp;

        /// <summary>
        /// Found the same way as PaginaBase; used to open other screens by name and to read the
        /// session's default company and branch from DatosConexion.
        /// </summary>
        private Principal Principal
        {
            get
            {
                return (Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
            }
        }
        /// <summary>
        /// Keeps a second exchange-rate request from starting while one is pending; cleared in the
        /// reply callback.
        /// </summary>
        private bool obteniendoTC;
        /// <summary>
        /// Company and branch ids returned by VerificarComparteCatalogos. When both are zero the
        /// supplier and creditor searches fall back to the ids selected in the combos; otherwise
        /// these ids are used in the search filter.
        /// </summary>
        private int _idEmpresaObtieneCatalogo;
        private int _idSucursalObtieneCatalogo;
        /// <summary>
        /// Set once the DIOT popup is shown and cleared when it closes, so F2 in the subtotal box
        /// does not open a second popup.
        /// </summary>
        private bool abrioDatoDiot;
        /// <summary>
        /// Fourth configuration field. A zero value while the treasury movement applies
        /// automatically blocks saving and offers to open the configuration.
        /// </summary>
        private int _idTipoPoliza;


        #region MET.-Constructor
        /// <summary>
        /// Wires every control event that does not depend on the enclosing page; the toolbar events
        /// are wired later in Chequeras_Loaded, which first checks that PaginaBase is not null.
        /// </summary>
        public Gastos()
        {
            InitializeComponent();
            InicializarAP();
            // AutoCargar is switched off here; the account structure is filled through
            // ReiniciarEstructura, called from RecargarNivel and AsignarResultadoBusqueda with a
            // filter for the chosen company and branch.
            controlNivel.AutoCargar = false;
            Loaded += new RoutedEventHandler(Chequeras_Loaded);            
            cboEmpresas.Hipervinculo_onClick += new EventHandler(cboEmpresas_Hipervinculo_onClick);
            cboSucursales.Hipervinculo_onClick += new EventHandler(cboSucursales_Hipervinculo_onClick);
            txtProveedor.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Proveedores/Acreedores"); };
            txtAcreedor.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Proveedores/Acreedores"); };
            // After the expense-type catalog closes, the type list is reloaded through
            // cboTipoRecargar so it keeps the current category's filter.
            cboTipo.Hipervinculo_onClick += (s, a) =>
                                                { ServiciosTipoGasto.AbrirCatalogoTipoGasto((ss, aa) => cboTipoRecargar()); };
            lblRelacionarAnt.Hipervinculo_onClick += new EventHandler(lblRelacionarAnt_Hipervinculo_onClick);
            // Builds a generic catalog editor for ClaseGasto records on demand, with four text
            // columns mapped to Clave, Nombre, CuentaContable and CentroCosto; Clave is marked
            // unique and limited to 3 characters. Closing the editor reloads cboClase, so added or
            // changed classes appear at once.
            cboClase.Hipervinculo_onClick +=
                (s, a) =>
                    {            
                        ctrlCatalogoGenerico catalago = new ctrlCatalogoGenerico(null);
                        catalago.Icono = new System.Windows.Controls.Image { Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/menuUsuario/mnuCaptura de Gastos.png", UriKind.RelativeOrAbsolute)) };
                        catalago.Titulo = "Clase de Gastos (Altas, Bajas, Cambios, Consulta y/o Impresión)";
                        catalago.CampoOrdenar = "Clave";
                        catalago.EtiquetaClave = "Clase de Gasto";
                        catalago.EtiquetaTotales = "Clase de Gasto";
                        catalago.Width = 750;
                        catalago.TituloReporte = "Clase de Gasto";
                        catalago.TipoEntidadLista = typeof(ListaClaseGasto);
                        catalago.TipoEntidad = typeof(ClaseGasto);
                        catalago.Columnas = new ListaColumnaGrid { new ColumnaGrid { Unico = true, TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaDeTexto, Encabezado = "Clave", EsObligatorio = false, Longitud = 3, TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Texto, PropiedadMapeo = "Clave", TextoAyuda = "Clave de la Categoría de Gasto(1 caracter)." },
                                                                   new ColumnaGrid { Encabezado = "Nombre" , TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaDeTexto, EsObligatorio = false, Longitud = 30, TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Texto, Width = 245, PropiedadMapeo = "Nombre", TextoAyuda = "Nombre de la Categoría de Gasto (30 caracteres)." },
                                                                   new ColumnaGrid { Encabezado = "Cuenta Contable" , TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaDeTexto, EsObligatorio = false, Longitud = 30, TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Texto, Width = 100, PropiedadMapeo = "CuentaContable", TextoAyuda = "Cuenta Contable para relacionarlo con la póliza (30 caracteres)." },
                                                                       new ColumnaGrid { Encabezado = "Centro de Costo" , TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaDeTexto, EsObligatorio = false, Longitud = 30, TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Texto, Width = 100, PropiedadMapeo = "CentroCosto", TextoAyuda = "Centro de Costo para relacionarlo con la póliza (30 caracteres)." },
                                                                    };
                        catalago.Closed += (ss, aa) =>
                                {
                                    cboClase.Recargar("", null, null, "0");
                                };
                        catalago.Show();
                    };
            // Closing the category catalog reloads cboCategoria and then focuses it; choosing a
            // category reloads the type list filtered by that category.
            cboCategoria.Hipervinculo_onClick += (s, a) => ServiciosGastoCategoria.AbrirCatalogoGastoCategoria((ss, aa) => cboCategoria.Recargar("", (sss, aaa) => cboCategoria.Foco(0)));
            cboCategoria.ElementoSeleccionado += (s, a) => cboTipoRecargar();
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            cboSucursales.ElementoSeleccionado += new EventHandler(cboSucursales_ElementoSeleccionado);
            cboMoneda.Hipervinculo_onClick += new EventHandler(cboMoneda_Hipervinculo_onClick);
            controlNivel.ElementoSeleccionado += new EventHandler(controlNivel_ElementoSeleccionado);
            // Each key press in the supplier box runs generic search 10 over Proveedor, scoped to
            // a company and branch. If VerificarComparteCatalogos returned, for example, 3 and 7,
            // the filter is "obj.Empresa.Id = 3 and obj.Sucursal.Id =7" whatever the combos hold;
            // with both zero the combos' selected ids are used.
            txtProveedor.CajaTexto_KeyDown += (s, a) =>
                    {
                        //Busqueda 10 Proveedor                                              
                        int idSucursalBucar;
                        int idEmpresaBucar;
                        if (_idEmpresaObtieneCatalogo == 0 && _idSucursalObtieneCatalogo == 0)
                        {
                            idSucursalBucar = cboSucursales.SelectedId;
                            idEmpresaBucar = cboEmpresas.SelectedId;
                        }
                        else
                        {
                            idSucursalBucar = _idSucursalObtieneCatalogo;
                            idEmpresaBucar = _idEmpresaObtieneCatalogo;
                        }
                        ServiciosBusquedaGenerica busquedaGenericaProveedor = new ServiciosBusquedaGenerica();
                        string clavePropiedadProveedor = "Clave";
                        int idComponenteProv = 10;
                        string  filtroProveedor = "obj.Empresa.Id = " + idEmpresaBucar + " and obj.Sucursal.Id =" + idSucursalBucar;
                        busquedaGenericaProveedor.FiltrarBusqueda(a.Key,typeof(Proveedor), txtProveedor, false, (ss, aa) =>
                                                                {
                                                                    var proveedor = (Proveedor)ss;
                                                                    if (proveedor != null)
                                                                    {
                                                                        // Names arrive with placeholder tokens that are
                                                                        // turned back into & and +; every supplier and
                                                                        // creditor lookup on this page does the same
                                                                        // replacement.
                                                                        proveedor.Nombre = proveedor.Nombre.Replace("_ampersam_", "&").Replace("ESTEESUNMAS", "+");
                                                                        // A supplier whose Baja is set is refused: the name
                                                                        // label is cleared and, after the alert, the box and
                                                                        // its ValorAnterior are emptied and focused.
                                                                        // Otherwise only Id, Clave, Nombre and Rfc are
                                                                        // copied into a ProveedorDTO on the bound expense.
                                                                        if (proveedor.InformacionGenerica.Baja == null)
                                                                        {
                                                                            lblNombreProveedor.Text = proveedor.Nombre;
                                                                            ((Core.Gasto)LayoutRoot_Fuente.DataContext).Proveedor = new ProveedorDTO { Id = proveedor.Id, Clave = proveedor.Clave, Nombre = proveedor.Nombre, Rfc = proveedor.Rfc };
                                                                           
                                                                        }
                                                                        else
                                                                        {
                                                                            lblNombreProveedor.Text = string.Empty;
                                                                            CajaAlerta.Mostrar("El Proveedor indicado esta dado de Baja.", VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                                                                                each: (sss, aaa) =>
                                                                                {
                                                                                    txtProveedor.ValorAnterior = string.Empty;
                                                                                    txtProveedor.Text = string.Empty;
                                                                                    txtProveedor.Foco(0);
                                                                                }
                                                                                );
                                                                        }
                                                                    }
                                                                }, clavePropiedadProveedor, idComponenteProv, filtroProveedor);
                    };
            
            // Same search as the supplier box, but as component 11 and storing the result as the
            // expense's Acreedor; it also searches the Proveedor type.
            txtAcreedor.CajaTexto_KeyDown += (s, a) =>
                {
                    //Busqueda 11 Acreedor                                              
                    int idSucursalBucar;
                    int idEmpresaBucar;
                    if (_idEmpresaObtieneCatalogo == 0 && _idSucursalObtieneCatalogo == 0)
                    {
                        idSucursalBucar = cboSucursales.SelectedId;
                        idEmpresaBucar = cboEmpresas.SelectedId;
                    }
                    else
                    {
                        idSucursalBucar = _idSucursalObtieneCatalogo;
                        idEmpresaBucar = _idEmpresaObtieneCatalogo;
                    }
                    ServiciosBusquedaGenerica busquedaGenericaAcreedor = new ServiciosBusquedaGenerica();
                    string clavePropiedadAcreedor = "Clave";
                    int   idComponenteAcre = 11;
                    string filtroAcreedor = "obj.Empresa.Id = " + idEmpresaBucar + " and obj.Sucursal.Id =" + idSucursalBucar;
                    busquedaGenericaAcreedor.FiltrarBusqueda(a.Key,typeof(Proveedor), txtAcreedor, false, (ss, aa) =>
                                                            {
                                                                var proveedor = (Proveedor)ss;
                                                                if (proveedor != null)
                                                                {
                                                                    proveedor.Nombre = proveedor.Nombre.Replace("_ampersam_", "&").Replace("ESTEESUNMAS", "+");
                                                                    if (proveedor.InformacionGenerica.Baja == null)
                                                                    {
                                                                        lblNombreAcreedor.Text = proveedor.Nombre;
                                                                        ((Core.Gasto)LayoutRoot_Fuente.DataContext).Acreedor = new ProveedorDTO { Id = proveedor.Id, Clave = proveedor.Clave, Nombre = proveedor.Nombre, Rfc = proveedor.Rfc };
                                                                    }
                                                                    else
                                                                    {
                                                                        lblNombreAcreedor.Text = string.Empty;
                                                                        CajaAlerta.Mostrar("El Acreedor indicado esta dado de Baja.", VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                                                                                           each: (sss, aaa) =>
                                                                                           {
                                                                                               txtAcreedor.ValorAnterior = string.Empty;
                                                                                               txtAcreedor.Text = string.Empty;
                                                                                               txtAcreedor.Foco(0);
                                                                                           }
                                                                                           );
                                                                    }
                                                                }
                                                            }, clavePropiedadAcreedor, idComponenteAcre, filtroAcreedor);
                };     
             
            // Leaving the key box loads the record with that key in the selected company and
            // branch and shows it. Text that is not an integer, such as "abc", leaves claveUnica
            // at 0, so key 0 is searched.
            cboClave.LostFocus += (s, a) =>
                {

                    int claveUnica = 0;
                    int.TryParse(cboClave.Text, out claveUnica);
                    BuscarGasto(cboEmpresas.SelectedId, cboSucursales.SelectedId, claveUnica, (ss, aa) =>
                                                                                                  {
                                                                                                      AsignarResultadoBusqueda((Core.Gasto)ss);
                                                                                                  });
                };
            cboClave.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>(cboClave_CajaTexto_KeyDown);
            lnkDatosDIOT.Hipervinculo_onClick += (s, a) => { MostrarDatosDIOT(); };
            // The bank-data combo starts with an empty list; it is emptied again whenever a record
            // is shown or a supplier lookup is sent, and refilled through
            // ObtenerDatosBancariosProveedor.
            cboDatosBancarios.ItemsSource = new ListaConsultaGenerica();
        }

        #endregion

        #region MET._Eventos_Pagina

        /// <summary>
        /// Runs the one-time wiring of toolbar, print, configuration, exchange-rate, amount and
        /// attachment handlers. busy_gastos is switched on here and stays on until a later
        /// callback, such as the one in SiguienteClaveporEmpresaSucursal, clears it.
        /// </summary>
        void Chequeras_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                busy_gastos.IsBusy = true;
                tipoTasa = 1;
                if (PaginaBase != null)
                {
                    // FormComplete starts the initial load in RequestManager_FormComplete, which
                    // selects the session's company and branch.
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    PaginaBase.btnImprimir_onClick += (s, a) => MetodoImprimir();
                    PaginaBase.ObtenerBarraBotones().btnNuevo_onClick += new EventHandler(Chequeras_btnNuevo_onClick);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Configuracion, true);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Imprimir, true);
                    PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += (s, a) => MetodoImprimir();
                    PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += new EventHandler(ComisionesBancarias_btnConfiguracion_onClick);
                    PaginaBase.AyudaPagina = "Ayuda07-11Tesoreria-CapturaGastos.htm";
                }
                txtTipoCambio.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>(txtTipoCambio_CajaTexto_KeyDown);
                // Moving on from the key box goes to the account-level control.
                cboClave.ControlSiguiente = controlNivel;
                lblObtenerTipoCambio.Hipervinculo_onClick += (s, a) => ColocarTipoCambio();
                txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
                txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
                txtProveedor.LostFocus += new RoutedEventHandler(txtProveedor_LostFocus);
                txtAcreedor.LostFocus += new RoutedEventHandler(txtAcreedor_LostFocus);
                txtSubtotal.LostFocus += new RoutedEventHandler(txtSubtotal_LostFocus);
                txtTotal.LostFocus += new RoutedEventHandler(txtTotal_LostFocus);
                txtIva.LostFocus += new RoutedEventHandler(txtIva_LostFocus);
                txtSubtotal.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>(txtSubtotal_CajaTexto_KeyDown);
                // Applying needs a saved record; an expense with Id 0 only gets a warning whose
                // button does nothing more.
                btnAplicarAjustes.MouseLeftButtonUp += (s, a) =>
                    {
                        if (((Core.Gasto)LayoutRoot_Fuente.DataContext).Id != 0)
                        {
                            AplicacionCheque();
                        }
                        else
                        {
                            CajaAlerta.Mostrar("Debe Guardar el gasto antes de intentar Aplicarlo.",
                                VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,
                                VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                                each: (ss, ee) =>
                                {

                                });
                        }
                    };
                // Marking the down event handled stops it from bubbling further up the tree.
                btnAnexarXML.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
                // Resolves the expense's UUID to an id, turns it into text through Int64 and loads
                // the matching comprobantes into the upload popup. When the popup stores files,
                // the first element of its result is a comma-separated UUID list; only the first
                // UUID is kept, so "A,B" keeps A. The toolbar then gets ModificarBarra(true) and
                // the icon switches to its attached form.
                btnAnexarXML.MouseLeftButtonUp += (s, a) =>
                    {
                        ServiciosComprobanteXML.ObtenerComprobantesIdPorUUID(((Core.Gasto)ctrlAP.Entidad).UUID, (sss, aaa) =>
                            {
                                ServiciosComprobanteXML.ObtenerComprobantesIds(Convert.ToInt64(sss).ToString(), (rs, ra) =>
                                    {
                                        var popupXML = new popupRecibirXML((ListaComprobante)rs, EnumTipoRecibirXML.Subir, "", "");
                                        popupXML.AlamacenadoXML += (ss, aa) =>
                                            {
                                                object[] resultado = (object[])ss;
                                                string[] uuids = resultado[0].ToString().Split(new char[] { ',' });
                                                ((Core.Gasto)ctrlAP.Entidad).UUID = uuids[0];
                                                PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                                                CambiarImagenAnexarXML(!string.IsNullOrEmpty(((Core.Gasto)ctrlAP.Entidad).UUID));
                                            };
                                        popupXML.Show();
                                    });
                            });
                    };
            }
        }

        /// <summary>
        /// Configuration is kept per company and branch, so both combos need a selection; if one
        /// has none, a warning is shown and focus returns to that combo.
        /// </summary>
        void ComisionesBancarias_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            if (cboEmpresas.SelectedId != 0)
            {
                if (cboSucursales.SelectedId != 0)
                {
                    AbrirConfiguracion(cboEmpresas.SelectedId, cboSucursales.SelectedId);
                }
                else
                {
                    CajaAlerta.Mostrar("Debe seleccionar la Sucursal.", 
                        VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,
                        VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                        each: (aa, ee) => cboSucursales.Foco(1));
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe seleccionar la Empresa.",
                    VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                    each: (aa, ee) => cboEmpresas.Foco(1));
            }
        }

        /// <summary>
        /// Opens the configuration popup at most once at a time. Closing it re-reads the options
        /// through BuscarOpcionesEspeciales for the same company and branch, so the flags, the tipo
        /// de póliza and the visible controls follow any change made there.
        /// </summary>
        private void AbrirConfiguracion(int idEmpresa,int idSucursal)
        {
            if (!abrioPopUpConf)
            {
                abrioPopUpConf = true;
                var popup = new PopupGastosConfiguracion(idEmpresa, idSucursal);
                popup.CerroPopup += (aa, ss) =>
                                        {
                                            abrioPopUpConf = false;
                                            BuscarOpcionesEspeciales(idEmpresa, idSucursal);
                                        }
                    ;
                popup.Show();
            }
        }
        /// <summary>
        /// Clears the supplier name label when the toolbar starts a new record.
        /// </summary>
        void Chequeras_btnNuevo_onClick(object sender, EventArgs e)
        {
            nuevo = true;
            lblNombreProveedor.Text = "";
        }
        /// <summary>
        /// Hands the expense's InformacionGenerica to the editor, or a new empty one when the
        /// expense has none; that new object only reaches the expense when Aceptar_Click stores the
        /// editor's result.
        /// </summary>
        void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            txtInformacionGenerica.EntidadInformacionGenerica = ((Core.Gasto)LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((Core.Gasto)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
            txtInformacionGenerica.Ap = ctrlAP;
        }
        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((Core.Gasto)LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }
        /// <summary>
        /// Prints only a saved expense, identified by its Id; an unsaved one gets an alert that
        /// also clears the guard and sends focus back to the key box.
        /// </summary>
        private void MetodoImprimir()
        {
            if (!abrioPopUpImp)
            {
                abrioPopUpImp = true;
                var entidad = (Core.Gasto)LayoutRoot_Fuente.DataContext;
                if (entidad.Id != 0)
                {
                    int idGasto = entidad.Id;
                    ServiciosGastoCategoria.ImprimirGasto(idGasto, (s, a) => abrioPopUpImp = false);
                }
                else
                {
                    CajaAlerta.Mostrar("No hay un Gasto capturado para Imprimir, Favor de seleccionar uno existente",
                                       VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion,
                                       VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, each:
                                       (s, a) =>
                                           {
                                               abrioPopUpImp = false;
                                               cboClave.Foco(100);
                                           });
                }
            }
        }
        /// <summary>
        /// Clears the print guard, with the same effect as the print callback.
        /// </summary>
        private void impGasto_CerroPopup(object sender, EventArgs e)
        {
            abrioPopUpImp = false;
        }
        #endregion

        #region MET._AP

        /// <summary>
        /// Carga acciones de la tabla de control de Persistencia
        /// </summary>
        void InicializarAP()
        {
            // Ties ctrlAP to the busy indicator, the Gasto entity and list types, the key box with
            // its Clave property and the two combos named in SubClaves, separated by "|";
            // cboCategoria is the focus control.
            ctrlAP.Busy = busy_gastos;

            ctrlAP.TipoEntidad = typeof(Core.Gasto);
            ctrlAP.TipoEntidadLista = typeof(ListaGasto);

            ctrlAP.ControlFoco = cboCategoria.Name;
            ctrlAP.ControlClave = cboClave.Name;
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.SubClaves = "cboEmpresas,false" + "|" + "cboSucursales,true";

            // F2 in the key box and ctrlAP's generic-search request both end in
            // AbrirBusquedaGenerica.
            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) => AbrirBusquedaGenerica();
            ctrlAP.ResultadoClaveSiguiente += (s, a) =>
                                                  {
                                                  };
            // A result found through ctrlAP goes through the same AsignarResultadoBusqueda as a
            // key typed in the box.
            ctrlAP.ResultadoBusqueda += (s, a) => AsignarResultadoBusqueda((Core.Gasto)ctrlAP.Entidad);
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            ctrlAP.DespuesGrabarEntidad += new EventHandler(ctrlAP_DespuesGrabarEntidad);
        }

        /// <summary>
        /// LLena los datos correspondientes con el resultado de la ultima busqueda en la base de datos
        /// </summary>
        private void AsignarResultadoBusqueda(Core.Gasto entity)
        {
            // Shows an expense returned by any lookup. It resets ctrlAP, the toolbar, the name
            // labels and the bank combo, switches the page between new and existing mode by Id,
            // and starts or stops the status animation from Estado. How the record is bound
            // depends on whether it belongs to the company and branch already selected.
            ctrlAP.Entidad = entity;
            ctrlAP.IdAnterior = entity.Id;
            ctrlAP.TotalRegistros();
            lblNombreProveedor.Text = "";
            lblNombreAcreedor.Text = "";
            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
            cboDatosBancarios.ItemsSource = null;
            cboDatosBancarios.Text = "";

            if (entity.Id == 0)
            {
                PaginaBase.MostrarNuevo();
            }
            else
            {
                PaginaBase.OcultarNuevo();
                
            }
            PaginaBase.EsNuevoRegistro = entity.Id == 0;
            if (entity.Estado)
            {
                lblEstado.IniciarAnimacion();
            }
            else
            {
                lblEstado.FinalizarAnimacion();
            }
            // A record of another company or branch needs the account structure rebuilt with that
            // record's ids first; the DataContext, account level, names and bank data are set only
            // in the ReiniciarEstructura callback, after the structure has been rebuilt.
            if (cboEmpresas.SelectedId != entity.Empresa.Id || cboSucursales.SelectedId != entity.Sucursal.Id)
            {
                controlNivel.IdEmpresa = entity.Empresa.Id;
                controlNivel.IdSucursal = entity.Sucursal.Id;
                controlNivel.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", entity.Empresa.Id, entity.Sucursal.Id);
                controlNivel.ReiniciarEstructura((ss, aa) =>
                                                             {
                                                                 LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                                                 controlNivel.AsignarNivel(entity.CT, 0, true);

                                                                 lblNombreProveedor.Text = entity.Proveedor.Nombre;
                                                                 if (entity.Acreedor != null)
                                                                 {
                                                                     lblNombreAcreedor.Text = entity.Acreedor.Nombre;
                                                                 }

                                                                 // Bank entries are loaded into the combo first and
                                                                 // the stored DatosBancarios text is put back
                                                                 // afterwards, because the combo was emptied at the
                                                                 // start of this method.
                                                                 ObtenerDatosBancariosProveedor(entity.Proveedor.Id,
                                                                                                (ds,
                                                                                                 da) =>
                                                                                                    {
                                                                                                        if (
                                                                                                            !string.
                                                                                                                    IsNullOrEmpty
                                                                                                                (entity
                                                                                                                     .
                                                                                                                     DatosBancarios))
                                                                                                        {

                                                                                                            cboDatosBancarios.Text =
                                                                                                                entity
                                                                                                                    .
                                                                                                                    DatosBancarios;
                                                                                                        }
                                                                                                    });

                                                             });
            }
            else
            {
                // Same company and branch: the record binds at once, and a new record (Id 0) gets
                // the current date and time before binding.
                if (entity.Id == 0) entity.Fecha = System.DateTime.Now;
                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;

                // The account line is looked up by the record's CT id, or by 0 when CT is null,
                // which also empties the account name.
                if (entity.CT != null)
                {
                    controlNivel.ObtenerLineaPorId(entity.CT.Id, false);
                    etqNombreCuenta.Text = entity.CT.Nombre;
                }
                else
                {
                    controlNivel.ObtenerLineaPorId(0, false);
                    etqNombreCuenta.Text = "";
                }
                CambiarImagenAnexarXML(!string.IsNullOrEmpty(entity.UUID));
                if (entity.Id != 0)
                {
                    lblNombreProveedor.Text = entity.Proveedor.Nombre;
                    if (entity.Acreedor != null)
                    {
                        lblNombreAcreedor.Text = entity.Acreedor.Nombre;
                    }
                    // A saved record with an account selected is taken as last level without
                    // asking the server, so it can be applied directly.
                    if (controlNivel.ObtenerIdSeleccionado(true) != 0)
                    {
                        esUltimoNivel = true;
                    }
                    ObtenerDatosBancariosProveedor(entity.Proveedor.Id,
                                                                  (ds,
                                                                   da) =>
                                                                      {
                                                                          if (
                                                                              !string.
                                                                                      IsNullOrEmpty
                                                                                  (entity
                                                                                       .
                                                                                       DatosBancarios))
                                                                          {

                                                                              cboDatosBancarios.Text =
                                                                                  entity
                                                                                      .
                                                                                      DatosBancarios;
                                                                          }
                                                                      });
                }
            }
            // Focus goes to the category without opening its list; cargandoForma is cleared
            // because showing a record ends the initial load.
            cboCategoria.DesplegarLista = false;
            cboCategoria.Foco(0);
            cargandoForma = false;
        }

        /// <summary>
        /// Fills cboDatosBancarios with the supplier's bank entries through ServiciosCheque and
        /// then runs the optional callback with a null sender.
        /// </summary>
        private void ObtenerDatosBancariosProveedor(int id, EventHandler callback = null)
        {
            ServiciosCheque.ObtenerDatosBancariosProveedorCombo(id, cboDatosBancarios, (s, a) =>
                                                                                            {
                                                                                                if (callback != null)
                                                                                                {
                                                                                                    callback.Invoke(null, new System.EventArgs());
                                                                                                }
                                                                                            });
        }

        /// <summary>
        /// Requires a supplier, because the popup takes the supplier's Rfc as RFCEmisor;
        /// RFCReceptor comes from the Extra of the selected company item.
        /// </summary>
        private void MostrarDatosDIOT()
        {
            var gasto = ((Core.Gasto) LayoutRoot_Fuente.DataContext);
            if (gasto.Proveedor == null)
            {
                CajaAlerta.Mostrar("Debe Indicar un Proveedor", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar,  
                    each: (s, a) => txtProveedor.Foco(0));
            }
            else
            {
                // Copies the expense's tax breakdown into a DatosDIOT; IEPS carries
                // SubtotalNoAcreditable, ImpHotelero carries IvaNoAcreditable and a null invoice
                // number becomes an empty string.
                DatosDIOT datosDiot = new DatosDIOT()
                                     {
                                         Factura = string.IsNullOrEmpty(gasto.Factura) ? "" : gasto.Factura,
                                         SubTotalGravado = gasto.SubtotalGrabado,
                                         IVAGravado = gasto.IvaGrabado,
                                         ISRRetenido = gasto.IsrRetenido,
                                         IVARetenido = gasto.IvaRetenido,
                                         SubTotalTasaCero = gasto.SubtotalTasa0,
                                         SubTotalExento = gasto.SubtotalExento,
                                         RFCEmisor = gasto.Proveedor.Rfc,
                                         RFCReceptor = ((ConsultaGenerica)cboEmpresas.SelectedItem).Extra,
                                         Fecha = gasto.FacturaFecha,
                                         UUID = gasto.UUID,
                                         IEPS = gasto.SubtotalNoAcreditable,
                                         ImpHotelero = gasto.IvaNoAcreditable
                                     };
                var poupDatosDIOT = new Catalagos.ctrlDatosDIOT(datosDiot);
                poupDatosDIOT.CerroPopup += (sss, aaa) =>
                                                {
                                                    abrioDatoDiot = false;
                                                    // A null result means the popup closed without
                                                    // accepting, and focus returns to the subtotal.
                                                    // Otherwise the amounts are rebuilt: Subtotal is
                                                    // gravado plus exento plus tasa cero, Iva equals
                                                    // IvaGrabado, and Total is Subtotal plus Iva minus
                                                    // both retentions. With 1000 gravado, 200 tasa cero,
                                                    // 160 IVA, 106.67 IVA retained and 100 ISR retained,
                                                    // Subtotal is 1200 and Total 1153.33.
                                                    if (sss != null)
                                                    {
                                                        DatosDIOT datosDIOT = (DatosDIOT) sss;
                                                        gasto.Factura = datosDIOT.Factura;
                                                        gasto.SubtotalGrabado = datosDIOT.SubTotalGravado;
                                                        gasto.Subtotal = (datosDIOT.SubTotalGravado +
                                                                          datosDIOT.SubTotalExento +
                                                                          datosDIOT.SubTotalTasaCero);
                                                        gasto.IvaGrabado = gasto.Iva = datosDIOT.IVAGravado;
                                                        gasto.IsrRetenido = datosDIOT.ISRRetenido;
                                                        gasto.IvaRetenido = datosDIOT.IVARetenido;
                                                        gasto.SubtotalTasa0 = datosDIOT.SubTotalTasaCero;
                                                        gasto.SubtotalExento = datosDIOT.SubTotalExento;
                                                        gasto.Total = gasto.Subtotal + gasto.Iva - gasto.IvaRetenido -
                                                                      gasto.IsrRetenido;
                                                        gasto.SubtotalNoAcreditable = datosDIOT.IEPS;
                                                        gasto.IvaNoAcreditable = datosDIOT.ImpHotelero;
                                                        gasto.FacturaFecha = datosDIOT.Fecha;
                                                        gasto.UUID = datosDIOT.UUID;
                                                        cboMoneda.Foco(1);
                                                        PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                                                    }
                                                    else
                                                    {
                                                        txtSubtotal.Foco(0);
                                                    }
                                                };
                poupDatosDIOT.Show();
                abrioDatoDiot = true;
            }
        }

        /// <summary>
        /// Loads one expense by company, branch and key. The reply is a ServerResult whose message
        /// is Base64 text holding the Core.Gasto as JSON. Busy is switched on after sending and off
        /// when any reply arrives; on an error the callback is not called, so nothing is shown.
        /// </summary>
        private void BuscarGasto(int idEmpresa, int idSucursal, int Clave, EventHandler callback)
        {
            var requestBuscarGastos = new AjaxRequest
                                    {
                                        Uri = "Tesoreria/BuscarGastoClave",
                                        Params = new Dictionary<string, object>
                                                {
                                                    { "idEmpresa" , idEmpresa},
                                                    { "idSucursal", idSucursal },
                                                    { "Clave" , Clave}
                                                },
                                        AjaxResponse = (s, a) =>
                                        {
                                            busy_gastos.IsBusy = false;
                                            if (a.Error == null)
                                            {
                                                var res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                             var consulta = (Core.Gasto)JsonManager.ConvertJsonToObject(typeof(Core.Gasto), Security.Base64Decode(res.message));
                                                if (callback != null)
                                                {
                                                    callback.Invoke(consulta, new System.EventArgs());
                                                }
                                            }
                                        }
                                    };
            requestBuscarGastos.Request();
            busy_gastos.IsBusy = true;
        }     
        #endregion

        #region MET._Personalizados

        void cboClave_CajaTexto_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key.Equals(Key.F2))
            {
                AbrirBusquedaGenerica();

            }
        }

        private void AbrirBusquedaGenerica()
        {
            // Limits the search list to the selected company and branch, for example
            // "obj.Empresa.Id=2 and obj.Sucursal.Id=5".
            string filtro = string.Format("obj.Empresa.Id={0} and obj.Sucursal.Id={1}",cboEmpresas.SelectedId,cboSucursales.SelectedId);
            ServiciosBusquedaGenerica.MostrarBusquedaGenerica(ctrlAP, "Tesoreria_Gastos", filtro);
        }

        private void CambiarImagenAnexarXML(bool anexado)
        {
            // Shows the CapturaSAT icon, or its _Ok variant when a UUID is attached.
            imgAnexarXML.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/CapturaSAT" + (anexado ? "_Ok" : "") + ".png", UriKind.RelativeOrAbsolute));
        }

        void controlNivel_ElementoSeleccionado(object sender, System.EventArgs e)
        {
            // No selection (id 0) only clears the account line and skips the server call.
            if (controlNivel.ObtenerIdSeleccionado(true) == 0)
            {
                controlNivel.ObtenerLineaPorId(0, false);
                return;
            }
            // The reply is Base64 text holding the account as JSON; an account with no children
            // counts as last level, which saving and applying look for through esUltimoNivel.
            var requestIfEsUltimoNivel = new AjaxRequest
            {
                Uri = "Tesoreria/ObtenerBancoDeCuentaSeleccionada",
                Params = new Dictionary<string, object>
                                                {
                                                    { "idCuenta" , controlNivel.ObtenerIdSeleccionado(true)}
                                                },
                AjaxResponse = (s, a) =>
                {
                    {
                        _cuentaTesNivOrigen = (CuentaTesoreriaNivel)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(CuentaTesoreriaNivel), VelleLio.Base.Security.EncryptionHelper.Base64Decode(a.Result));
                        esUltimoNivel = _cuentaTesNivOrigen.NumeroHijos == 0 ? true : false;
                        etqNombreCuenta.Text = _cuentaTesNivOrigen.Nombre;
                    }
                }
            };
            requestIfEsUltimoNivel.Request();

        }

        /// <summary>
        /// After a save, either keeps the saved record bound and reassigns its account level, or,
        /// when the configuration proposes a new record, binds a blank expense that carries only
        /// the saved company and branch and asks for the next key. _grabando is cleared on both
        /// paths, which lets the next save start.
        /// </summary>
        private void ctrlAP_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            if (!_proponerNuevoDespuesGrabar)
            {
                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                controlNivel.AsignarNivel(((Gasto)LayoutRoot_Fuente.DataContext).CT, 0, true);
                _grabando = false;
            }
            else
            {
                Core.Gasto gasto = new Core.Gasto();
                gasto.Empresa = ((Core.Gasto) ctrlAP.Entidad).Empresa;
                gasto.Sucursal = ((Core.Gasto) ctrlAP.Entidad).Sucursal;
                LayoutRoot_Fuente.DataContext = gasto;
                controlNivel.AsignarNivel(((Gasto) LayoutRoot_Fuente.DataContext).CT, 0, true);
                ctrlAP.Entidad = gasto;
                _grabando = false;
                SiguienteClaveporEmpresaSucursal(cboEmpresas.SelectedId, cboSucursales.SelectedId);
            }
        }

        void cboMoneda_Hipervinculo_onClick(object sender, System.EventArgs e)
        {
            Principal.AbrirPantalla("Monedas");
        }

        /// <summary>
        /// Limits expense types to the keys listed in the category's Extra, using only the text
        /// before the first space. An Extra of "1,4,9 x" gives "entidad.Clave in (1,4,9)"; no
        /// category or a blank Extra reloads the types unfiltered. Focus moves to the type combo
        /// after the reload.
        /// </summary>
        private void cboTipoRecargar()
        {
            string extra = "";
            var selected = (ConsultaGenerica) cboCategoria.SelectedItem;
            if (selected != null && !string.IsNullOrEmpty(selected.Extra) && selected.Extra.Trim() != "")
            {
                extra = "entidad.Clave in (" + selected.Extra.Split(char.Parse(" "))[0] + ")";
            }
            cboTipo.Recargar(extra, (ss, aa) =>
                                                     {
                                                         cboTipo.Foco(0);
                                                     });
        }
        /// <summary>
        /// A new company reloads its branches; once they arrive, focus moves to the branch combo
        /// and catalog sharing is checked again.
        /// </summary>
        void cboEmpresas_ElementoSeleccionado(object sender, System.EventArgs e)
        {
            cboSucursales.Recargar("entidad.Empresa.Id =" + ((ConsultaGenerica)cboEmpresas.SelectedItem).Id, (s, a) =>
                                                                                                                 {
                                                                                                                     cboSucursales.Foco(0);
                                                                                                                 VerificarComparteCatalogos();
                                                                                                                 });
        }
        /// <summary>
        /// A new branch rebuilds the account levels and then requests the next key, which in turn
        /// reloads the configuration. The catalog-sharing check is sent right away, outside that
        /// callback.
        /// </summary>
        void cboSucursales_ElementoSeleccionado(object sender, System.EventArgs e)
        {
            busy_gastos.IsBusy = true;
            RecargarNivel(cboEmpresas.SelectedId, cboSucursales.SelectedId, (ss, aa) =>
            {

                               
                SiguienteClaveporEmpresaSucursal(cboEmpresas.SelectedId, cboSucursales.SelectedId);
                busy_gastos.IsBusy = false;
            });
            VerificarComparteCatalogos();
        }

        

        /// <summary>
        /// Points the level control at the selected company and branch, builds its filter from the
        /// arguments, e.g. "Empresa.Id=2 and Sucursal.Id=5", and runs the callback once
        /// ReiniciarEstructura has finished.
        /// </summary>
        public void RecargarNivel(int idEmpresa, int idSucursal, EventHandler _callBack = null)
        {
            controlNivel.IdEmpresa = cboEmpresas.SelectedId;
            controlNivel.IdSucursal = cboSucursales.SelectedId;
            controlNivel.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", idEmpresa, idSucursal);
            controlNivel.ReiniciarEstructura((ss, aa) =>
            {
                if (_callBack != null)
                {
                    _callBack.Invoke(null, (new System.EventArgs()));

                }
            });

        }
        void cboSucursales_Hipervinculo_onClick(object sender, System.EventArgs e)
        {
            Principal.AbrirPantalla("Sucursales");
        }
        void cboEmpresas_Hipervinculo_onClick(object sender, System.EventArgs e)
        {
            Principal.AbrirPantalla("Empresas");
        }
        /// <summary>
        /// Opens the advance-relating popup with the expense's total, supplier id, company and id,
        /// plus the expense itself; a non-null result replaces the expense's AnticiposConSaldoCXP
        /// list.
        /// </summary>
        void lblRelacionarAnt_Hipervinculo_onClick(object sender, System.EventArgs e)
        {
            var popupAntsRelacionados = new Compras.PopupRelacionarAnticipos(((Core.Gasto)LayoutRoot_Fuente.DataContext).Total, ((Core.Gasto)LayoutRoot_Fuente.DataContext).Proveedor.Id, cboEmpresas.SelectedId, ((Core.Gasto)LayoutRoot_Fuente.DataContext).Id, null, ((Core.Gasto)LayoutRoot_Fuente.DataContext));
            popupAntsRelacionados.CerroVentana += (s, a) =>
            {
                if (s != null)
                {
                    ((Core.Gasto)LayoutRoot_Fuente.DataContext).AnticiposConSaldoCXP = new ListaAnticiposConSaldoCXP();
                    ((Core.Gasto)LayoutRoot_Fuente.DataContext).AnticiposConSaldoCXP = (ListaAnticiposConSaldoCXP)s;
                }
            };
            popupAntsRelacionados.Show();
        }
        /// <summary>
        /// Runs as ctrlAP's AntesGrabarEntidad handler and, once every check passes, starts the
        /// save itself with EjecutarGrabar. The bank-data text is copied into the expense first.
        /// Checks run in order: while treasury applies automatically a tipo de póliza and a
        /// treasury concept are required, and then the account rule decides whether the save goes
        /// ahead.
        /// </summary>
        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            ((Core.Gasto)LayoutRoot_Fuente.DataContext).DatosBancarios = cboDatosBancarios.Text;
            if (!_noAplicaTesoreriaAut & _idTipoPoliza == 0)
            {
                CajaAlerta.Mostrar("Debe Indicar un Tipo de Póliza para el movimiento de Tesorería en la configuración. ¿Desa Indicar ahora?",
                                   VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,
                                   VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Boton1_Boton2, each:
                                    (ss, aa) =>
                                    {
                                        if (((enumTipoBotonAlerta)ss) == enumTipoBotonAlerta.Boton1)
                                        {
                                            this.AbrirConfiguracion(cboEmpresas.SelectedId, cboSucursales.SelectedId);
                                        }
                                    });

                
            }
            else if (!_noAplicaTesoreriaAut & cboConcepto.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe Indicar un Concepto de Tesorería.",
                    VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Boton1_Boton2,
                    each: (ss, aa) =>
                                                        {
                                                            cboConcepto.Foco(100);
                                                        });
            }
            else
            {
                ((Core.Gasto)LayoutRoot_Fuente.DataContext).Autorizado = true;
                // Account rule: with automatic treasury the account must be selected and last
                // level; with _noAplicaTesoreriaAut either a last-level account or no account at
                // all is accepted. For example, with _noAplicaTesoreriaAut true and a parent
                // account selected, neither side of the inner test holds and the warning below is
                // shown.
                if (esUltimoNivel && !_noAplicaTesoreriaAut || _noAplicaTesoreriaAut)
                {
                    if (esUltimoNivel && controlNivel.ObtenerIdSeleccionado(true) != 0 || _noAplicaTesoreriaAut && controlNivel.ObtenerIdSeleccionado(true) == 0)
                    {
                        if (!_grabando)
                        {
                            _grabando = true;
                            // An empty invoice number asks before saving: the third button
                            // releases _grabando and opens the DIOT popup so the data can be
                            // entered, and any other button saves anyway.
                            if (string.IsNullOrEmpty(((Core.Gasto)LayoutRoot_Fuente.DataContext).Factura))
                            {
                                CajaAlerta.Mostrar("No se ha captura el numero de la factura, ¿Desea Continuar?.",
                                                   VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,
                                                   VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Boton1_Boton2_Boton3_Boton4,
                                                   each: (ss, ee) =>
                                                   {
                                                       if (((enumTipoBotonAlerta)ss) == enumTipoBotonAlerta.Boton3)
                                                       {
                                                           _grabando = false;
                                                           MostrarDatosDIOT();
                                                       }
                                                       else
                                                       {
                                                           // The selected account id is written into CT,
                                                           // creating CT when null, and Estado is set to the
                                                           // opposite of _noAplicaTesoreriaAut before
                                                           // EjecutarGrabar.
                                                           if (controlNivel.ObtenerIdSeleccionado(true) != 0)
                                                           {
                                                               if (((Core.Gasto)LayoutRoot_Fuente.DataContext).CT == null) ((Core.Gasto)LayoutRoot_Fuente.DataContext).CT = new CuentaTesoreriaNivel();
                                                               ((Gasto)LayoutRoot_Fuente.DataContext).CT.Id = controlNivel.ObtenerIdSeleccionado(true);
                                                           }
                                                           ((Gasto)LayoutRoot_Fuente.DataContext).Estado = !_noAplicaTesoreriaAut;
                                                           ctrlAP.EjecutarGrabar();
                                                       }
                                                   });
                            }
                            else
                            {
                                // Same account and Estado assignment as in the prompt branch, done
                                // without asking because an invoice number is present.
                                if (controlNivel.ObtenerIdSeleccionado(true) != 0)
                                {
                                    if (((Core.Gasto)LayoutRoot_Fuente.DataContext).CT == null) ((Core.Gasto)LayoutRoot_Fuente.DataContext).CT = new CuentaTesoreriaNivel();
                                    ((Gasto)LayoutRoot_Fuente.DataContext).CT.Id = controlNivel.ObtenerIdSeleccionado(true);
                                }
                                ((Gasto)LayoutRoot_Fuente.DataContext).Estado = !_noAplicaTesoreriaAut;
                                ctrlAP.EjecutarGrabar();
                            }
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Debe Seleccionar a ultimo nivel la cuenta Tesorería o no asignarla hasta aplicar el Gasto.",
                            VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,
                            VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                            each: (aa, bb) =>
                            {

                            });
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("Debe Seleccionar a ultimo nivel la cuenta Tesorería.",
                        VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,
                        VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                        each: (aa, bb) =>
                    {

                    });
                }
            }
        }

        /// <summary>
        /// Applies a saved expense through the same invoice prompt and account assignment as a
        /// normal save, but always requires a last-level account and always saves Estado as true,
        /// whatever the configuration says.
        /// </summary>
        private void AplicacionCheque()
        {
            if (esUltimoNivel)
            {
                if (!_grabando)
                {
                    _grabando = true;
                    if (string.IsNullOrEmpty(((Core.Gasto)LayoutRoot_Fuente.DataContext).Factura))
                    {
                        CajaAlerta.Mostrar("No se ha captura el numero de la factura, ¿Desea Continuar?.",
                                           VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,
                                           VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Boton1_Boton2_Boton3_Boton4,
                                           each: (ss, ee) =>
                                           {
                                               if (((enumTipoBotonAlerta)ss) == enumTipoBotonAlerta.Boton3)
                                               {
                                                   _grabando = false;
                                                   MostrarDatosDIOT();
                                               }
                                               else
                                               {
                                                   if (controlNivel.ObtenerIdSeleccionado(true) != 0)
                                                   {
                                                       if (((Core.Gasto)LayoutRoot_Fuente.DataContext).CT == null) ((Core.Gasto)LayoutRoot_Fuente.DataContext).CT = new CuentaTesoreriaNivel();
                                                       ((Gasto)LayoutRoot_Fuente.DataContext).CT.Id = controlNivel.ObtenerIdSeleccionado(true);
                                                   }
                                                   ((Gasto)LayoutRoot_Fuente.DataContext).Estado = true;
                                                   ctrlAP.EjecutarGrabar();
                                               }
                                           });
                    }
                    else
                    {
                        if (controlNivel.ObtenerIdSeleccionado(true) != 0)
                        {
                            if (((Core.Gasto)LayoutRoot_Fuente.DataContext).CT == null) ((Core.Gasto)LayoutRoot_Fuente.DataContext).CT = new CuentaTesoreriaNivel();
                            ((Gasto)LayoutRoot_Fuente.DataContext).CT.Id = controlNivel.ObtenerIdSeleccionado(true);
                        }
                        ((Gasto)LayoutRoot_Fuente.DataContext).Estado = true;
                        ctrlAP.EjecutarGrabar();
                    }
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe Seleccionar a ultimo nivel la cuenta Tesorería.",
                    VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                    each: (aa, bb) =>
                {

                });

            }
        }

        void txtTipoCambio_CajaTexto_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key.Equals(Key.F2))
            {
                ColocarTipoCambio();
            }
        }
        /// <summary>
        /// Requests the exchange rate for the date in txtFecha, passing year, month and day, and
        /// writes it into txtTipoCambio. Nothing happens without a date, and obteniendoTC drops a
        /// request while one is pending. A returned 0 stays in the box and the user is offered, on
        /// the first button, an external page of rates in a new browser window.
        /// </summary>
        void ColocarTipoCambio()
        {
            if (!string.IsNullOrEmpty(txtFecha.Text))
            {
                busy_gastos.IsBusy = true;
                if (!obteniendoTC)
                {
                    obteniendoTC = true;
                    ServiciosTiposCambio.ObtenerTipoCambioBANXICO((ss, aa) =>
                                                                      {
                                                                          busy_gastos.IsBusy = false;
                                                                          obteniendoTC = false;
                                                                          txtTipoCambio.Text = ss.ToString();
                                                                          if (decimal.Parse(ss.ToString()) == 0)
                                                                          {
                                                                              CajaAlerta.Mostrar(
                                                                                  string.Format(
                                                                                      "Para el día {0} no hay Tipo de Cambio indicado en BANXICO. ¿Desea ver la página del SAT con los Tipos de Cambio para confirmar?",
                                                                                      txtFecha.Fecha.Value.ToString()),
                                                                                  VelleLio.Silverlight.Controls.
                                                                                      enumTipoAlerta.Informacion,
                                                                                  VelleLio.Silverlight.Controls.
                                                                                      enumTipoSecuenciaBotones.
                                                                                      Boton1_Boton2,
                                                                                  each:
                                                                                      (s, a) =>
                                                                                          {
                                                                                              if (((VelleLio.Silverlight.Controls.
                                                                                                  enumTipoBotonAlerta)
                                                                                                   s).Equals(
                                                                                                       VelleLio.Silverlight.Controls.
                                                                                                           enumTipoBotonAlerta.
                                                                                                           Boton1))
                                                                                                      System.Windows.Browser.
                                                                                                          HtmlPage.Window.
                                                                                                          Eval(
                                                                                                              "window.open(\"http://www.sat.gob.mx/informacion_fiscal/tablas_indicadores/Paginas/tipo_cambio.aspx\")");
                                                                                          }
                                                                                  );
                                                                          }
                                                                      }
                                                                      , txtFecha.Fecha.Value.Year,
                                                                        txtFecha.Fecha.Value.Month,
                                                                        txtFecha.Fecha.Value.Day);
                }
            }
        }
        #endregion

        void txtSubtotal_CajaTexto_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // F2 in the subtotal opens the DIOT popup unless one is already open.
            if (e.Key == (Key.F2) && !abrioDatoDiot)
            {
                MostrarDatosDIOT();
            }
        }

        /// <summary>
        /// Initial load: binds a new empty expense, selects the session's company, reloads its
        /// branches and, in that reply, selects the session's branch, checks catalog sharing and
        /// rebuilds the account levels; the empty account level and the next-key request follow
        /// once the rebuild finishes.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            if (Principal != null)
            {
                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad = new Core.Gasto();
                cboEmpresas.SelectedId = Principal.DatosConexion.idEmpresa;
                cboSucursales.Recargar("entidad.Empresa.Id =" + Principal.DatosConexion.idEmpresa, (sss, aaa) =>
                                                                                                       {
                                                                                                           cboSucursales.SelectedId = Principal.DatosConexion.idSucursal;
                                                                                                           VerificarComparteCatalogos();
                                                                                                           RecargarNivel(cboEmpresas.SelectedId, cboSucursales.SelectedId, (rs, ra) =>
                                                               {
                                                                   controlNivel.AsignarNivel(((Core.Gasto)LayoutRoot_Fuente.DataContext).CT, 0, true);
                                                                   
                                                                    SiguienteClaveporEmpresaSucursal(Principal.DatosConexion.idEmpresa, Principal.DatosConexion.idSucursal);
                                                               }
                                                                );
                                                                                                       });
            }
        }
        /// <summary>
        /// Asks the server for the next free expense key, then reloads the configuration and, only
        /// in that callback, prepares the new record: current date, the key on both the entity and
        /// the box, and the currency. The reply must be integer text, since int.Parse runs on it.
        /// </summary>
        public void SiguienteClaveporEmpresaSucursal(int idEmpresa, int idSucursal)
        {
            new AjaxRequest
                {
                    Uri = "Tesoreria/SiguienteClaveGastoporEmpresaSucursal",
                    Params = new Dictionary<string, object>
                                                {
                                                    { "idEmpresa" , idEmpresa},
                                                    { "idSucursal", idSucursal }
                                                },
                    AjaxResponse = (s, a) =>
                    {
                        BuscarOpcionesEspeciales(cboEmpresas.SelectedId, cboSucursales.SelectedId, (rs, ra) =>
                                                                                                       {
                                                                                                           ctrlAP.MostrarNuevo();
                                                                                                           txtFecha.Fecha = System.DateTime.Now;
                                                                                                           ((Core.Gasto) ctrlAP.Entidad).Clave = int.Parse(a.Result.ToString());
                                                                                                           cboClave.Text = a.Result;
                                                                                                           // A single currency is picked automatically, and if
                                                                                                           // its Extra is "1" the exchange-rate box is
                                                                                                           // disabled. With any other count the box is enabled;
                                                                                                           // a single currency whose Extra is not "1" leaves
                                                                                                           // the box as it was.
                                                                                                           if (((ListaConsultaGenerica)
                                                                                                                cboMoneda.
                                                                                                                    ItemsSource).
                                                                                                                    Count == 1)
                                                                                                           {
                                                                                                               cboMoneda.
                                                                                                                   SeleccionarPrimerItem();
                                                                                                               var extra =
                                                                                                                   (((ConsultaGenerica)cboMoneda.SelectedItem)).Extra;
                                                                                                               if (extra ==
                                                                                                                   "1")
                                                                                                               {

                                                                                                                   txtTipoCambio.IsEnabled = false;
                                                                                                               }
                                                                                                           }
                                                                                                           else
                                                                                                           {
                                                                                                               txtTipoCambio.IsEnabled = true;
                                                                                                           }
                                                                                                           // Ends the busy state and the initial-load flag
                                                                                                           // together, then focuses the key box.
                                                                                                           busy_gastos.IsBusy = cargandoForma = false;
                                                                                                           cboClave.Foco(0);
                                                                                                       });
                    }
                }.Request();
        }
        void txtIva_LostFocus(object sender, RoutedEventArgs e)
        {
            SubtotalMasIva();
        }

        void txtTotal_LostFocus(object sender, RoutedEventArgs e)
        {
            SubtotalMasIva();
        }
        void txtSubtotal_LostFocus(object sender, RoutedEventArgs e)
        {
            SubtotalMasIva();
        }
        /// <summary>
        /// Recomputes the total as subtotal plus IVA whenever the subtotal, IVA or total loses
        /// focus, so a typed total is overwritten. Empty boxes count as 0: "100.50" and "" give
        /// "100.50", "100.50" and "16.08" give "116.58". Text that decimal.Parse cannot read makes
        /// it throw.
        /// </summary>
        void SubtotalMasIva()
        {
            txtTotal.Text =
                ((string.IsNullOrEmpty(txtSubtotal.Text) ? 0 : decimal.Parse(txtSubtotal.Text))
                 + (string.IsNullOrEmpty(txtIva.Text) ? 0 : decimal.Parse(txtIva.Text))).ToString();
        }

        private void VerificarComparteCatalogos()
        {
            // Runs only with a branch selected. The reply is two integers separated by "|", such
            // as "3|7", stored as the company and branch the supplier and creditor searches use;
            // "0|0" sends those searches back to the combos' own ids.
            if (cboSucursales.SelectedId > 0)
            {
                new AjaxRequest
                {
                    Uri = "Configuracion/VerificarComparteCatalogos",
                    Params = new Dictionary<string, object> { { "idSucursal", cboSucursales.SelectedId } },
                    AjaxResponse = (s, a) =>
                    {
                        string[] datosCatalgo = a.Result.Split(char.Parse("|"));
                        _idEmpresaObtieneCatalogo = int.Parse(datosCatalgo[0]);
                        _idSucursalObtieneCatalogo = int.Parse(datosCatalgo[1]);
                    }
                }.Request();
            }
        }
        /// <summary>
        /// Leaving the supplier box looks the supplier up by key only when both company and branch
        /// are chosen; an empty box does nothing, and a combo with no selection gets a warning that
        /// focuses it.
        /// </summary>
        void txtProveedor_LostFocus(object sender, RoutedEventArgs e)
        {
            if (cboEmpresas.SelectedId != 0)
            {
                if (cboSucursales.SelectedId != 0)
                {
                    if (!string.IsNullOrEmpty(txtProveedor.Text))
                        BuscarProveedor(txtProveedor.Text);
                }
                else
                {
                    CajaAlerta.Mostrar("Debe seleccionar la Sucursal.",
                        VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,
                        VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                        each: (aa, ee) => cboSucursales.Foco(1));
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe seleccionar la Empresa.",
                    VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                    each: (aa, ee) => cboEmpresas.Foco(1));
            }
        }
        /// <summary>
        /// Same checks as for the supplier box, ending in BuscarAcreedor.
        /// </summary>
        void txtAcreedor_LostFocus(object sender, RoutedEventArgs e)
        {
            if (cboEmpresas.SelectedId != 0)
            {
                if (cboSucursales.SelectedId != 0)
                {
                    if (!string.IsNullOrEmpty(txtAcreedor.Text))
                        BuscarAcreedor(txtAcreedor.Text);
                }
                else
                {
                    CajaAlerta.Mostrar("Debe seleccionar la Sucursal.",
                        VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,
                        VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                        each: (aa, ee) => cboSucursales.Foco(1));
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe seleccionar la Empresa.",
                    VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                    each: (aa, ee) => cboEmpresas.Foco(1));
            }
        }
        /// <summary>
        /// Reads the expense configuration of a company and branch. The ServerResult message holds
        /// four "|"-separated fields: tipoTasa, the no-automatic-treasury flag, the propose-new
        /// flag and the tipo de póliza id. "1|False|True|4" gives tipoTasa 1, automatic treasury, a
        /// blank record after each save and póliza 4; bool.Parse accepts True or False in any
        /// letter case.
        /// </summary>
        void BuscarOpcionesEspeciales(int idEmpresa, int idSucursal, EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "Tesoreria/ObtenerConfiguracionesGastos",
                Params = new Dictionary<string, object>
                                                   {
                                                       { "iEmpresa" , idEmpresa},
                                                        { "iSucursal", idSucursal }
                                                   },
                AjaxResponse = (s, a) =>
                {
                    var serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    var datos = serverResult.message.Split(new char[] { '|' });
                    tipoTasa = int.Parse(datos[0]);
                    _noAplicaTesoreriaAut = bool.Parse(datos[1]);
                    _proponerNuevoDespuesGrabar = bool.Parse(datos[2]);
                    _idTipoPoliza = Convert.ToInt32(datos[3]);
                    // Automatic treasury without a tipo de póliza warns at once; the first button
                    // opens the configuration, which re-reads these options when it closes.
                    if (!_noAplicaTesoreriaAut & _idTipoPoliza == 0)
                    {
                        CajaAlerta.Mostrar(
                            "Debe Indicar un Tipo de Póliza para el movimiento de Tesorería en la configuración. ¿Desa Indicar ahora?",
                            VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,
                            VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Boton1_Boton2,
                            each: (ss, aa) =>
                            {
                                if (
                                    ((VelleLio.Silverlight.Controls.enumTipoBotonAlerta)ss) ==
                                    VelleLio.Silverlight.Controls.enumTipoBotonAlerta.Boton1)
                                {
                                    this.AbrirConfiguracion(idEmpresa, idSucursal);
                                }
                            });
                    }
                    // Without automatic treasury the apply button and the application and due-date
                    // controls are shown, ctrlFechaAplicacion takes EsUltimoControl from
                    // txtObservacion, and the treasury concept is hidden; with it, all of this is
                    // reversed.
                    if (_noAplicaTesoreriaAut)
                    {

                        btnAplicarAjustes.Visibility = Visibility.Visible;
                        ctrlFechaAplicacion.Visibility = Visibility.Visible;
                        ctrlFechaVencimiento.Visibility = Visibility.Visible;

                        txtObservacion.EsUltimoControl = false;
                        ctrlFechaAplicacion.EsUltimoControl = true;

                        cboConcepto.Visibility = Visibility.Collapsed;
                    }
                    else
                    {

                        btnAplicarAjustes.Visibility = Visibility.Collapsed;
                        ctrlFechaAplicacion.Visibility = Visibility.Collapsed;
                        ctrlFechaVencimiento.Visibility = Visibility.Collapsed;

                        txtObservacion.EsUltimoControl = true;
                        ctrlFechaAplicacion.EsUltimoControl = false;

                        cboConcepto.Visibility = Visibility.Visible;
                    }



                    // The callback runs only after the flags and visibility have been updated, so
                    // SiguienteClaveporEmpresaSucursal prepares the new record with the current
                    // configuration.
                    if (callback != null)
                    {
                        callback.Invoke(null, new System.EventArgs());

                    }
                }
            }.Request();
        }

        /// <summary>
        /// Looks up a supplier by key in the selected company and branch. An active one becomes the
        /// expense's ProveedorDTO with a due date of now plus FormaPago.NumeroDias, so 30 days
        /// gives a date 30 days ahead; the bank combo is then refilled and the callback gets the
        /// Rfc. A supplier with Baja set is refused, and an empty reply means not found: the due
        /// date is cleared and the box emptied after the alert.
        /// </summary>
        private void BuscarProveedor(string claveProveedor = "", EventHandler callback = null)
        {
            var requestDatosProveedor = new AjaxRequest
            {
                Uri = "CuentasPorPagar/ObtenerProveedorPorClaveEmpresaSucursalSL",
                Params = new Dictionary<string, object>
                                                {
                                                    { "claveProveedor" , (string.IsNullOrEmpty(claveProveedor) ? txtProveedor.Text : claveProveedor)},
                                                    { "empresa" , cboEmpresas.SelectedId},
                                                    { "sucursal", cboSucursales.SelectedId }
                                                },
                AjaxResponse = (s, a) =>
                               {
                                   if (!string.IsNullOrEmpty(a.Result))
                                   {
                                       var miproveedor =
                                           (Proveedor) JsonManager.ConvertJsonToObject(typeof (Proveedor), a.Result);
                                       miproveedor.Nombre = miproveedor.Nombre.Replace("_ampersam_", "&").Replace("ESTEESUNMAS", "+");
                                       if (miproveedor.InformacionGenerica.Baja == null)
                                       {
                                           lblNombreProveedor.Text = miproveedor.Nombre;
                                           ((Core.Gasto)LayoutRoot_Fuente.DataContext).Proveedor =
                                               new ProveedorDTO
                                               {
                                                   Id = miproveedor.Id,
                                                   Clave = miproveedor.Clave,
                                                   Nombre = miproveedor.Nombre,
                                                   Rfc = miproveedor.Rfc
                                               };

                                           ((Core.Gasto)LayoutRoot_Fuente.DataContext).FechaVecimiento = DateTime.Now.AddDays(miproveedor.FormaPago.NumeroDias);

                                           ObtenerDatosBancariosProveedor(miproveedor.Id, (ds, da) =>
                                           {
                                               if (callback != null)
                                               {
                                                   callback.Invoke(miproveedor.Rfc, new System.EventArgs());
                                               }
                                           });

                                       }
                                       else
                                       {
                                           lblNombreProveedor.Text = string.Empty;
                                           CajaAlerta.Mostrar("El Proveedor indicado esta dado de Baja.", VelleLio.Silverlight.Controls.enumTipoAlerta.Error, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                                                              each: (ss, aa) =>
                                                              {
                                                                  txtProveedor.ValorAnterior = string.Empty;
                                                                  txtProveedor.Text = string.Empty;
                                                                  txtProveedor.Foco(0);
                                                              }
                                                              );
                                       }
                                   }
                                   else
                                   {
                                       ((Core.Gasto)LayoutRoot_Fuente.DataContext).FechaVecimiento = null;
                                       lblNombreProveedor.Text = string.Empty;
                                       CajaAlerta.Mostrar("No existe el Proveedor indicado.", VelleLio.Silverlight.Controls.enumTipoAlerta.Error, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                                                                                 each: (ss, aa) =>
                                                                                 {
                                                                                     txtProveedor.ValorAnterior = string.Empty;
                                                                                     txtProveedor.Text = string.Empty;
                                                                                     txtProveedor.Foco(0);
                                                                                 }
                                       );
                                   }
                               }

            };
            requestDatosProveedor.Request();
            // Emptied right after sending, before the asynchronous reply refills it, so the
            // previous supplier's bank entries are not left in the combo while the reply is
            // pending.
            cboDatosBancarios.ItemsSource = null;
            cboDatosBancarios.Text = "";
        }
        /// <summary>
        /// Creditor lookup through the same endpoint as suppliers; an active result sets Acreedor
        /// and the due date from FormaPago.NumeroDias like the supplier lookup, but bank data is
        /// not reloaded.
        /// </summary>
        private void BuscarAcreedor(string claveAcreedor = "", EventHandler callback = null)
        {
            var requestAcreedor = new AjaxRequest
            {
                Uri = "CuentasPorPagar/ObtenerProveedorPorClaveEmpresaSucursalSL",
                Params = new Dictionary<string, object>
                                                {
                                                    { "claveProveedor" , (string.IsNullOrEmpty(claveAcreedor) ? txtProveedor.Text : claveAcreedor)},
                                                    { "empresa" , cboEmpresas.SelectedId},
                                                    { "sucursal", cboSucursales.SelectedId }
                                                },
                AjaxResponse = (s, a) =>
                {
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        var miproveedor = (Proveedor)JsonManager.ConvertJsonToObject(typeof(Proveedor), a.Result);
                        miproveedor.Nombre = miproveedor.Nombre.Replace("_ampersam_", "&").Replace("ESTEESUNMAS", "+");
                        if (miproveedor.InformacionGenerica.Baja == null)
                        {
                            lblNombreAcreedor.Text = miproveedor.Nombre;
                            ((Core.Gasto)LayoutRoot_Fuente.DataContext).Acreedor = new ProveedorDTO { Id = miproveedor.Id, Clave = miproveedor.Clave, Nombre = miproveedor.Nombre, Rfc = miproveedor.Rfc };
                            ((Core.Gasto)LayoutRoot_Fuente.DataContext).FechaVecimiento = DateTime.Now.AddDays(miproveedor.FormaPago.NumeroDias);
                            if (callback != null)
                            {
                                callback.Invoke(miproveedor.Rfc, new System.EventArgs());
                            }
                            
                        }
                        else
                        {
                            lblNombreAcreedor.Text = string.Empty;
                            CajaAlerta.Mostrar("El Acreedor indicado esta dado de Baja.", VelleLio.Silverlight.Controls.enumTipoAlerta.Error, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                                               each: (ss, aa) =>
                                               {
                                                   txtAcreedor.ValorAnterior = string.Empty;
                                                   txtAcreedor.Text = string.Empty;
                                                   txtAcreedor.Foco(0);
                                               }
                                               );
                        }
                    }
                    else
                    {
                        ((Core.Gasto)LayoutRoot_Fuente.DataContext).FechaVecimiento = null;
                        lblNombreAcreedor.Text = string.Empty;
                        CajaAlerta.Mostrar("No existe el Acreedor indicado.", VelleLio.Silverlight.Controls.enumTipoAlerta.Error, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                                                               each: (ss, aa) =>
                                                               {
                                                                   txtAcreedor.ValorAnterior = string.Empty;
                                                                   txtAcreedor.Text = string.Empty;
                                                                   txtAcreedor.Foco(0);
                                                               }
                        );
                    }
                }
            };
            requestAcreedor.Request();
        }
        void etiqueta6_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the treasury accounts screen by name.
            Principal.AbrirPantalla("Cuentas de Tesorería");
        }
    }
}
