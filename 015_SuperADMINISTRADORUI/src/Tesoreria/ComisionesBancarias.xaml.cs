/*
 * Captures bank commission records (ComisionBancaria) for one company and branch, keeping the
 * record in ctrlAP.Entidad and binding it to LayoutRoot_Fuente. When the host form finishes
 * loading, a chain of asynchronous server calls runs in order: select the connection's company and
 * branch, reload the treasury account tree, read catalog sharing, take the next key, read the
 * commission configuration and possibly load an existing record. Saving goes through
 * AntesGrabarEntidad, which checks the account level, the invoice and the amount breakdown before
 * calling ctrlAP.EjecutarGrabar. Callbacks share state through private fields (esUltimoNivel,
 * _grabando, grabandoResult, the predefined ids and the catalog ids), so later steps depend on
 * earlier callbacks having run.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Net;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Reportes;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using System.Collections.Generic;
using VelleLio.Base.Security;


namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class ComisionesBancarias : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// Save guard: set when AntesGrabarEntidad starts validating, so a second save request in
        /// the meantime is ignored. It is cleared when validation fails and in
        /// ctrlAP_DespuesGrabarEntidad.
        /// </summary>
        private bool _grabando;
        /// <summary>
        /// First field of the configuration answer from BuscarOpcionesEspeciales; in the code shown
        /// it is only written.
        /// </summary>
        bool _dosRegistrosEnTesoreria = false;
        /// <summary>
        /// Keeps F2 in the subtotal box from opening a second breakdown popup until the first one
        /// raises CerroPopup.
        /// </summary>
        bool abrioPopUp = false;
        /// <summary>
        /// Makes the Loaded handler do its subscriptions only once, even if Loaded is raised again.
        /// </summary>
        bool cargandoForma = true;
        /// <summary>
        /// Save is refused unless this is true. It becomes true when the chosen account has no
        /// children, when a stored record (Id != 0) is shown, or when a predefined account is
        /// applied to a new record.
        /// </summary>
        bool esUltimoNivel = false;
        /// <summary>
        /// Set after a save, so the next branch-reload callback in AsignarResultadoBusqueda skips
        /// reselecting and rebinding once, then clears itself.
        /// </summary>
        bool grabandoResult = false;
        /// <summary>
        /// Set to 1 on first load and overwritten by the second configuration field; only written
        /// in the code shown.
        /// </summary>
        int tipoTasa = 0;
        /// <summary>
        /// Last account returned by the server for the tree selection; its child count decides
        /// esUltimoNivel.
        /// </summary>
        CuentaTesoreriaNivel _cuentaTesNivOrigen;
        /// <summary>
        /// Company and branch whose catalogs the current branch uses, as read by
        /// VerificarComparteCatalogos. While both are 0, the provider search filters by the combo
        /// selections instead.
        /// </summary>
        private int _idEmpresaObtieneCatalogo = 0;
        private int _idSucursalObtieneCatalogo = 0;
        /// <summary>
        /// Defaults from the configuration answer, applied only to new records in
        /// AsignarPredefinidos. A value of 0 or less for the account leaves the record's account
        /// unset.
        /// </summary>
        private int _idProveedorPredefinido = 0;
        private int _idCTPredefinida = 0;

        /// <summary>
        /// Wires the control events. The account tree does not load by itself (AutoCargar false);
        /// RecargarNivel or AsignarResultadoBusqueda load it once a company and branch are known.
        /// </summary>
        public ComisionesBancarias()
        {
            InitializeComponent();
            InicializarAP();
            controlNivel.AutoCargar = false;
            this.Loaded += new RoutedEventHandler(Chequeras_Loaded);
            cboEmpresas.Hipervinculo_onClick += new EventHandler(cboEmpresas_Hipervinculo_onClick);
            cboSucursales.Hipervinculo_onClick += new EventHandler(cboSucursales_Hipervinculo_onClick);
            txtProveedor.Hipervinculo_onClick += new EventHandler(txtProveedor_Hipervinculo_onClick);
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            cboSucursales.ElementoSeleccionado += new EventHandler((s, a) => { cboSucursales_Cambio(); });
            cboMoneda.Hipervinculo_onClick += new EventHandler(cboMoneda_Hipervinculo_onClick);
            etiqueta6.Hipervinculo_onClick += new EventHandler(etiqueta6_Hipervinculo_onClick);
            controlNivel.ElementoSeleccionado += new EventHandler(controlNivel_ElementoSeleccionado);
            controlNivel.NombreNivelSeleccionado += new EventHandler((s, a) => { etqNombreCuenta.Text = s.ToString(); });
            // Enter in the key box searches by key. A null or non-numeric text parses to 0, and
            // BuscarComision ignores 0.
            cboClave.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => {
                if (a.Key == Key.Enter)
                {
                    int clave = 0;
                    int.TryParse(s != null ? s.ToString() : "", out clave);
                    BuscarComision(cboEmpresas.SelectedId, cboSucursales.SelectedId, clave);
                }
            });
            // Provider search filter: the catalog-sharing ids are used when either one is nonzero,
            // otherwise the combos are used. For example, if sharing returned "3|7", the filter is
            // "obj.Empresa.Id = 3 and  obj.Sucursal.Id = 7".
            txtProveedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => {
                int empresa = 0, sucursal = 0;
                if (_idEmpresaObtieneCatalogo == 0 && _idSucursalObtieneCatalogo == 0)
                {
                    empresa = cboEmpresas.SelectedId;
                    sucursal = cboSucursales.SelectedId;
                }
                else
                {
                    empresa = _idEmpresaObtieneCatalogo;
                    sucursal = _idSucursalObtieneCatalogo;
                }

                new ServiciosBusquedaGenerica().FiltrarBusqueda(a.Key, typeof(Proveedor), txtProveedor, false,
                    (ss, aa) =>
                    {
                        Proveedor p = (Proveedor)ss;
                        AsignarProveedor(p);
                    }, "Clave", 0, "obj.Empresa.Id = " + empresa + " and  obj.Sucursal.Id = " + sucursal);
            });
        }

        /// <summary>
        /// Walks up the visual tree on every access to find the hosting page. It can be null, which
        /// Loaded checks before using it.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get { return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); }
        }

        private SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get { return (SuperADMINISTRADOR.UI.Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this); }
        }

        /// <summary>
        /// Runs its body only once, guarded by cargandoForma, to hook toolbar buttons, field events
        /// and popups to handlers in this class.
        /// </summary>
        private void Chequeras_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                tipoTasa = 1;

                if (PaginaBase != null)
                {
                    // FormComplete starts the initialization chain in RequestManager_FormComplete.
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                    PaginaBase.ObtenerBarraBotones().btnNuevo_onClick += new EventHandler(Chequeras_btnNuevo_onClick);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Especial, true);
                    PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += new EventHandler(ComisionesBancarias_btnConfiguracion_onClick);
                    txtTipoCambio.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtTipoCambio_CajaTexto_KeyDown);
                    PaginaBase.AyudaPagina = "Ayuda07-09Tesoreria-ComisionesBancarias.htm";
                    cboClave.ControlSiguiente = controlNivel;
                }
                lblObtenerTipoCambio.Hipervinculo_onClick += new EventHandler((s, a) =>
                {
                    ColocarTipoCambio();
                });
                txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
                txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
                txtProveedor.LostFocus += new RoutedEventHandler(txtProveedor_LostFocus);
                txtSubtotal.LostFocus += new RoutedEventHandler(txtSubtotal_LostFocus);
                txtTotal.LostFocus += new RoutedEventHandler(txtTotal_LostFocus);
                txtIva.LostFocus += new RoutedEventHandler(txtIva_LostFocus);
                txtSubtotal.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtSubtotal_CajaTexto_KeyDown);
                // Gets the vouchers already linked to the record's IdCFD and opens the upload
                // popup. On store, the first comma-separated token of the sender is taken as the
                // new id. If it parses, the id is assigned and the toolbar is marked modified. The
                // icon is refreshed from the bound record either way.
                btnAnexarXML.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) =>
                {
                    ServiciosComprobanteXML.ObtenerComprobantesIds(((ComisionBancaria)ctrlAP.Entidad).IdCFD.ToString(), (b, c) =>
                    {
                        popupRecibirXML pAgregarXML = new popupRecibirXML((ListaComprobante)b, EnumTipoRecibirXML.Subir);
                        pAgregarXML.AlamacenadoXML += new EventHandler((ss, aa) =>
                        {
                            string[] datos = ss.ToString().Split(',');
                            long id = 0;
                            if (long.TryParse(datos[0], out id))
                            {
                                ((ComisionBancaria)ctrlAP.Entidad).IdCFD = id;
                                PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                            }
                            CambiarImagenAnexarXML(((ComisionBancaria)LayoutRoot_Fuente.DataContext).IdCFD > 0);
                        });
                        pAgregarXML.Show();
                    });
                });
                // Cleared only after all handlers are attached, so a later Loaded does not
                // subscribe them twice.
                cargandoForma = false;
            }
        }

        #region Asignar AP

        /// <summary>
        /// Configures the persistence control: entity and list types, focus and key controls, the
        /// Clave key property, and company/branch as sub-keys. Search results go to
        /// AsignarResultadoBusqueda, and save runs through the before/after handlers.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_comisiones_bancarias;
            ctrlAP.TipoEntidad = typeof(ComisionBancaria);
            ctrlAP.TipoEntidadLista = typeof(ListaComisionBancaria);
            ctrlAP.ControlFoco = "txtProveedor";
            ctrlAP.ControlClave = "cboClave";
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.SubClaves = "cboEmpresas,false|cboSucursales,true";
            ctrlAP.ResultadoObtenerBusquedaGenerica += new EventHandler((s, a) =>
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((VelleLio.Silverlight.Controls.AdministradorPersistencia)s, "Tesoreria-Cuenta_Bancaria_Checkera"); //Pantalla Comisiones Bancarias
            });
            ctrlAP.ResultadoClaveSiguiente += new EventHandler((s, a) =>
            {

            });
            // Every record that ctrlAP finds is shown through AsignarResultadoBusqueda.
            ctrlAP.ResultadoBusqueda += new EventHandler((s, a) =>
            {
                AsignarResultadoBusqueda(((ComisionBancaria)ctrlAP.Entidad));
            });
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            ctrlAP.DespuesGrabarEntidad += new EventHandler(ctrlAP_DespuesGrabarEntidad);
        }

        /// <summary>
        /// Validation before saving runs in this order: the account is a last-level account, no
        /// save is already running, an invoice is present, the tree selection is copied to CT, and
        /// the amount breakdown adds up to Subtotal. Only when all pass is EjecutarGrabar called. A
        /// failed check does not resume the save after its popup closes; the user must save again.
        /// </summary>
        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (esUltimoNivel)
            {
                if (!_grabando)
                {
                    _grabando = true;
                    // With no invoice, the guard is reset and the breakdown popup opens after the
                    // alert. The popup returns seven pipe-separated fields: Factura,
                    // SubtotalGrabado, IvaGrabado, IsrRetenido, IvaRetenido, SubtotalTasa0 and
                    // SubtotalExento. Empty fields become 0.
                    if (string.IsNullOrEmpty(((ComisionBancaria)LayoutRoot_Fuente.DataContext).Factura))
                    {
                        _grabando = false;
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe Seleccionar la factura.", VelleLio.Silverlight.Controls.enumTipoAlerta.AlertaCritica, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (ss, ee) =>
                    {
                        PopupDatosDiotGasto pDatosDiotGasto = new PopupDatosDiotGasto(((ComisionBancaria)LayoutRoot_Fuente.DataContext), 2);
                        pDatosDiotGasto.CerroPopup += new EventHandler((aaa, sss) => {
                            // Worked example: "A|100|16||4|50|" gives Subtotal 100+50+0=150, Iva
                            // 16 and Total 150+16-4-0=162. An empty result moves focus back to the
                            // subtotal box.
                            if (aaa.ToString() != "")
                            {
                                if (!string.IsNullOrEmpty(aaa.ToString()))
                                {
                                    string[] datosDiot = aaa.ToString().Split('|');

                                    ((ComisionBancaria)LayoutRoot_Fuente.DataContext).Factura = datosDiot[0].ToString();
                                    ((ComisionBancaria)LayoutRoot_Fuente.DataContext).SubtotalGrabado = datosDiot[1].ToString() == "" ? 0 : decimal.Parse(datosDiot[1].ToString());
                                    ((ComisionBancaria)LayoutRoot_Fuente.DataContext).IvaGrabado = datosDiot[2].ToString() == "" ? 0 : decimal.Parse(datosDiot[2].ToString());
                                    ((ComisionBancaria)LayoutRoot_Fuente.DataContext).IsrRetenido = datosDiot[3].ToString() == "" ? 0 : decimal.Parse(datosDiot[3].ToString());
                                    ((ComisionBancaria)LayoutRoot_Fuente.DataContext).IvaRetenido = datosDiot[4].ToString() == "" ? 0 : decimal.Parse(datosDiot[4].ToString());
                                    ((ComisionBancaria)LayoutRoot_Fuente.DataContext).SubtotalTasa0 = datosDiot[5].ToString() == "" ? 0 : decimal.Parse(datosDiot[5].ToString());
                                    ((ComisionBancaria)LayoutRoot_Fuente.DataContext).SubtotalExento = datosDiot[6].ToString() == "" ? 0 : decimal.Parse(datosDiot[6].ToString());

                                    ((ComisionBancaria)LayoutRoot_Fuente.DataContext).Subtotal = ((ComisionBancaria)LayoutRoot_Fuente.DataContext).SubtotalGrabado + ((ComisionBancaria)LayoutRoot_Fuente.DataContext).SubtotalTasa0 + ((ComisionBancaria)LayoutRoot_Fuente.DataContext).SubtotalExento;
                                    ((ComisionBancaria)LayoutRoot_Fuente.DataContext).Iva = ((ComisionBancaria)LayoutRoot_Fuente.DataContext).IvaGrabado;
                                    ((ComisionBancaria)LayoutRoot_Fuente.DataContext).Total = ((ComisionBancaria)LayoutRoot_Fuente.DataContext).Subtotal + ((ComisionBancaria)LayoutRoot_Fuente.DataContext).Iva - ((ComisionBancaria)LayoutRoot_Fuente.DataContext).IvaRetenido - ((ComisionBancaria)LayoutRoot_Fuente.DataContext).IsrRetenido;
                                }
                            }
                            else
                            {
                                txtSubtotal.Foco();
                            }


                        });
                        pDatosDiotGasto.Show();
                    });
                        return;
                    }
                    // A nonzero tree selection becomes CT.Id, and CT is created first if missing.
                    // A selection of 0 leaves CT as it is.
                    if (controlNivel.ObtenerIdSeleccionado(true) != 0)
                    {
                        if (((ComisionBancaria)LayoutRoot_Fuente.DataContext).CT == null)
                            ((ComisionBancaria)LayoutRoot_Fuente.DataContext).CT = new CuentaTesoreriaNivel();

                        ((ComisionBancaria)LayoutRoot_Fuente.DataContext).CT.Id = controlNivel.ObtenerIdSeleccionado(true);
                    }

                    // The four parts must add up exactly to Subtotal. For example, 100 taxed, 0
                    // exempt, 0 non-creditable and 50 at rate zero requires Subtotal 150.
                    // SubtotalNoAcreditable is counted here but is not set by the popup.
                    decimal sumaTotal = ((ComisionBancaria)LayoutRoot_Fuente.DataContext).SubtotalGrabado + ((ComisionBancaria)LayoutRoot_Fuente.DataContext).SubtotalExento + ((ComisionBancaria)LayoutRoot_Fuente.DataContext).SubtotalNoAcreditable + ((ComisionBancaria)LayoutRoot_Fuente.DataContext).SubtotalTasa0;
                    if (sumaTotal != ((ComisionBancaria)LayoutRoot_Fuente.DataContext).Subtotal)
                    {
                        _grabando = false;
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Los importes capturados no cuadran.", VelleLio.Silverlight.Controls.enumTipoAlerta.AlertaCritica, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (ss, ee) =>
                        {
                            PopupDatosDiotGasto pDatosDiotGasto = new PopupDatosDiotGasto(((ComisionBancaria)LayoutRoot_Fuente.DataContext), 2);
                            pDatosDiotGasto.CerroPopup += new EventHandler((aaa, sss) => {
                                if (aaa.ToString() != "")
                                {
                                    if (!string.IsNullOrEmpty(aaa.ToString()))
                                    {
                                        string[] datosDiot = aaa.ToString().Split('|');

                                        ((ComisionBancaria)LayoutRoot_Fuente.DataContext).Factura = datosDiot[0].ToString();
                                        ((ComisionBancaria)LayoutRoot_Fuente.DataContext).SubtotalGrabado = datosDiot[1].ToString() == "" ? 0 : decimal.Parse(datosDiot[1].ToString());
                                        ((ComisionBancaria)LayoutRoot_Fuente.DataContext).IvaGrabado = datosDiot[2].ToString() == "" ? 0 : decimal.Parse(datosDiot[2].ToString());
                                        ((ComisionBancaria)LayoutRoot_Fuente.DataContext).IsrRetenido = datosDiot[3].ToString() == "" ? 0 : decimal.Parse(datosDiot[3].ToString());
                                        ((ComisionBancaria)LayoutRoot_Fuente.DataContext).IvaRetenido = datosDiot[4].ToString() == "" ? 0 : decimal.Parse(datosDiot[4].ToString());
                                        ((ComisionBancaria)LayoutRoot_Fuente.DataContext).SubtotalTasa0 = datosDiot[5].ToString() == "" ? 0 : decimal.Parse(datosDiot[5].ToString());
                                        ((ComisionBancaria)LayoutRoot_Fuente.DataContext).SubtotalExento = datosDiot[6].ToString() == "" ? 0 : decimal.Parse(datosDiot[6].ToString());

                                        ((ComisionBancaria)LayoutRoot_Fuente.DataContext).Subtotal = ((ComisionBancaria)LayoutRoot_Fuente.DataContext).SubtotalGrabado + ((ComisionBancaria)LayoutRoot_Fuente.DataContext).SubtotalTasa0 + ((ComisionBancaria)LayoutRoot_Fuente.DataContext).SubtotalExento;
                                        ((ComisionBancaria)LayoutRoot_Fuente.DataContext).Iva = ((ComisionBancaria)LayoutRoot_Fuente.DataContext).IvaGrabado;
                                        ((ComisionBancaria)LayoutRoot_Fuente.DataContext).Total = ((ComisionBancaria)LayoutRoot_Fuente.DataContext).Subtotal + ((ComisionBancaria)LayoutRoot_Fuente.DataContext).Iva - ((ComisionBancaria)LayoutRoot_Fuente.DataContext).IvaRetenido - ((ComisionBancaria)LayoutRoot_Fuente.DataContext).IsrRetenido;
                                    }
                                }
                                else
                                {
                                    txtSubtotal.Foco();
                                }


                            });
                            pDatosDiotGasto.Show();
                        });
                    }
                    else
                    {
                        // The only path that saves. _grabando stays true until
                        // ctrlAP_DespuesGrabarEntidad clears it.
                        ctrlAP.EjecutarGrabar();
                    }
                }
            }
            else
            {
                // Not a last-level account: only an alert is shown, and _grabando is left as it
                // was.
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe Seleccionar a ultimo nivel la cuenta Tesorería.", VelleLio.Silverlight.Controls.enumTipoAlerta.AlertaCritica, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (ss, ee) =>
                {
                });
            }
        }

        /// <summary>
        /// Binds the saved entity, arms grabandoResult for the next AsignarResultadoBusqueda, and
        /// releases the save guard.
        /// </summary>
        private void ctrlAP_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
            grabandoResult = true;
            _grabando = false;
        }

        /// <summary>
        /// Shows a record that ctrlAP or BuscarComision has set as the current entity. New records
        /// (Id 0) get today's date. Stored ones count as last level because they were already saved
        /// with an account. Provider fields are cleared first so a record without a provider leaves
        /// them empty.
        /// </summary>
        private void AsignarResultadoBusqueda(ComisionBancaria entidad)
        {
            ctrlAP.TotalRegistros();

            if (((ComisionBancaria)ctrlAP.Entidad).Id == 0)
            {
                ((ComisionBancaria)ctrlAP.Entidad).Fecha = DateTime.Today;
            }
            else
            {
                esUltimoNivel = true;
            }

            //proveedor
            txtProveedor.Text = "";
            lblNombreProveedor.Text = "";
            if (((ComisionBancaria)ctrlAP.Entidad).Proveedor != null)
            {
                txtProveedor.Text = ((ComisionBancaria)ctrlAP.Entidad).Proveedor.Clave.ToString();
                lblNombreProveedor.Text = ((ComisionBancaria)ctrlAP.Entidad).Proveedor.Nombre;
            }
            // Branches are reloaded for the record's company before selecting its branch. The
            // configuration is then read, and the account tree is rebuilt only when the company or
            // branch differs from the tree's current one. Everything then continues in
            // AsignarResultadoBusqueda2.
            cboSucursales.Recargar("entidad.Empresa.Id=" + entidad.Empresa.Id, (s, ae) =>
            {
                if (!grabandoResult)
                {
                    cboSucursales.SelectedId = entidad.Sucursal.Id;
                    BuscarOpcionesEspeciales(new EventHandler((ops, opa) =>
                    {
                        // Skips the tree rebuild when company and branch are unchanged.
                        if (controlNivel.IdEmpresa != entidad.Empresa.Id || controlNivel.IdSucursal != entidad.Sucursal.Id)
                        {
                            controlNivel.IdEmpresa = entidad.Empresa.Id;
                            controlNivel.IdSucursal = entidad.Sucursal.Id;
                            controlNivel.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", entidad.Empresa.Id, entidad.Sucursal.Id);
                            controlNivel.ReiniciarEstructura((ss, aa) =>
                            {
                                AsignarResultadoBusqueda2(entidad);
                            });
                        }
                        else
                        {
                            AsignarResultadoBusqueda2(entidad);
                        }
                    }));
                }
                else
                {
                    grabandoResult = false;
                }

            }, null, "0");
        }

        /// <summary>
        /// Positions the tree on the record's account, applies defaults to new records, then binds
        /// the entity. Binding comes last so every assignment made before it shows in the form.
        /// </summary>
        private void AsignarResultadoBusqueda2(ComisionBancaria entidad)
        {
            //Cuenta Tesoreria
            if (entidad.CT != null)
                controlNivel.ObtenerLineaPorId(entidad.CT.Id);
            AsignarPredefinidos(entidad, (ps, pa) =>
            {
                // New records get the current date and time here, replacing the date set in
                // AsignarResultadoBusqueda.
                if (((ComisionBancaria)ctrlAP.Entidad).Id == 0)
                {
                    ((ComisionBancaria)ctrlAP.Entidad).Fecha = DateTime.Now;
                }
                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                CambiarImagenAnexarXML(((ComisionBancaria)ctrlAP.Entidad).IdCFD > 0);
            });
        }

        /// <summary>
        /// Only new records (Id 0) receive defaults: the predefined provider and, when its id is
        /// positive, the predefined account, which also allows saving. Stored records go straight
        /// to the callback with the entity as sender.
        /// </summary>
        private void AsignarPredefinidos(ComisionBancaria entidad, EventHandler callback)
        {
            if (entidad.Id == 0)
            {
                // AsignarProveedor passes a null or Id 0 provider straight to its callback, so a
                // missing default provider still lets the account default apply.
                ServiciosProveedor.BuscarProveedorPorId(_idProveedorPredefinido, (ps, pa) =>
                {
                    AsignarProveedor((Proveedor)ps, (pps, ppa) =>
                    {
                        controlNivel.ObtenerLineaPorId(_idCTPredefinida);
                        if (_idCTPredefinida > 0)
                        {
                            ((ComisionBancaria)ctrlAP.Entidad).CT = new CuentaTesoreriaNivel { Id = _idCTPredefinida };
                            esUltimoNivel = true;
                        }
                        callback.Invoke(null, new EventArgs());
                    });
                });
            }
            else
            {
                callback.Invoke(entidad, new EventArgs());
            }
        }

        #endregion

        /// <summary>
        /// Asks which company and branch supply the current branch's catalogs; the answer has the
        /// form "empresa|sucursal". When no branch is selected, no request is made and the callback
        /// is not invoked.
        /// </summary>
        private void VerificarComparteCatalogos(EventHandler callback = null)
        {
            if (cboSucursales.SelectedId > 0)
            {
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Configuracion/VerificarComparteCatalogos";
                ajax.Params = new Dictionary<string, object>();
                ajax.Params.Add("idSucursal", cboSucursales.SelectedId);
                ajax.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                        {
                            string[] resultado = a.Result.Split('|');
                            _idEmpresaObtieneCatalogo = int.Parse(resultado[0]);
                            _idSucursalObtieneCatalogo = int.Parse(resultado[1]);

                            if (callback != null)
                                callback.Invoke(null, new EventArgs());
                        });
                ajax.Request();
            }

        }

        /// <summary>
        /// Reloads the account tree. IdEmpresa and IdSucursal come from the combos, while the
        /// filter uses the arguments; the caller in this class passes the combo values, so they
        /// match.
        /// </summary>
        public void RecargarNivel(int idEmpresa, int idSucursal, EventHandler callback = null)
        {
            controlNivel.IdEmpresa = cboEmpresas.SelectedId;
            controlNivel.IdSucursal = cboSucursales.SelectedId;
            controlNivel.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", idEmpresa, idSucursal);
            controlNivel.ReiniciarEstructura((ss, aa) =>
            {
                if (callback != null)
                    callback.Invoke(null, new EventArgs());
            });
        }

        /// <summary>
        /// Looks up a commission only when company, branch and key are all positive. The server's
        /// JSON becomes the current entity (IdAnterior set to its id) and is shown through
        /// AsignarResultadoBusqueda.
        /// </summary>
        private void BuscarComision(int idEmpresa, int idSucursal, int clave)
        {
            if (idEmpresa > 0 && idSucursal > 0 && clave > 0)
            {
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Tesoreria/BuscarComision";
                ajax.Params = new Dictionary<string, object>();
                ajax.Params.Add("idEmpresa", idEmpresa);
                ajax.Params.Add("idSucursal", idSucursal);
                ajax.Params.Add("clave", clave);
                ajax.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                            {
                                ComisionBancaria found = (ComisionBancaria)JsonManager.ConvertJsonToObject(typeof(ComisionBancaria), a.Result);
                                ctrlAP.IdAnterior = found.Id;
                                ctrlAP.Entidad = found;
                                AsignarResultadoBusqueda(found);
                            });
                ajax.Request();
            }
        }

        /// <summary>
        /// Chooses between the plain and "_Ok" icon depending on whether a voucher is attached.
        /// </summary>
        private void CambiarImagenAnexarXML(bool anexado)
        {
            ImageSource fuente = new System.Windows.Media.Imaging.BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/CapturaSAT" + (anexado ? "_Ok" : "") + ".png", UriKind.RelativeOrAbsolute));
            imgAnexarXML.Source = fuente;
        }

        /// <summary>
        /// Looks up a provider by the given key, or by the box text when the key is empty, within
        /// the selected company and branch. An empty answer clears the box and its ValorAnterior
        /// and moves focus back to it.
        /// </summary>
        private void BuscarProveedor(string claveProveedor = "", EventHandler callback = null)
        {
            AjaxRequest ajax = new AjaxRequest()
            {
                Uri = "CuentasPorPagar/ObtenerProveedorPorClaveEmpresaSucursalSL",
                Params = new Dictionary<string, object> { 
                        { "claveProveedor", string.IsNullOrEmpty(claveProveedor) ? txtProveedor.Text : claveProveedor },
	                    { "empresa", cboEmpresas.SelectedId },
	                    { "sucursal", cboSucursales.SelectedId }
                    },
                AjaxResponse = (s, a) =>
                {
                    Proveedor p;
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        p = (Proveedor)JsonManager.ConvertJsonToObject(typeof(Proveedor), a.Result);
                        AsignarProveedor(p, callback);
                    }
                    else
                    {
                        lblNombreProveedor.Text = string.Empty;
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("No existe el Proveedor indicado.", VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                        {
                            txtProveedor.ValorAnterior = string.Empty;
                            txtProveedor.Text = string.Empty;
                            txtProveedor.Foco();
                        });
                    }
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// A null provider or one with Id 0 goes to the callback with a null sender. For Id &gt; 0,
        /// the placeholder tokens in the name are turned back into "&amp;" and "+". An inactive
        /// provider (Baja has a value) raises an alert and the callback is not invoked.
        /// </summary>
        private void AsignarProveedor(Proveedor p, EventHandler callback = null)
        {
            if (p != null)
            {
                if (p.Id > 0)
                {
                    p.Nombre = p.Nombre.Replace("_ampersam_", "&").Replace("ESTEESUNMAS", "+");
                    if (!p.InformacionGenerica.Baja.HasValue)
                    {
                        lblNombreProveedor.Text = p.Nombre;
                        txtProveedor.Text = p.Clave.ToString();
                        ((ComisionBancaria)LayoutRoot_Fuente.DataContext).Proveedor = new ProveedorDTO
                        {
                            Id = p.Id,
                            Clave = p.Clave,
                            Nombre = p.Nombre,
                            Rfc = p.Rfc
                        };
                        ((ComisionBancaria)ctrlAP.Entidad).Proveedor = ((ComisionBancaria)LayoutRoot_Fuente.DataContext).Proveedor;
                        if (callback != null)
                            callback.Invoke(p.Rfc, new EventArgs());
                    }
                    else
                    {
                        lblNombreProveedor.Text = string.Empty;
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("El Proveedor indicado esta dado de Baja.", VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                        {
                            txtProveedor.ValorAnterior = string.Empty;
                            txtProveedor.Text = string.Empty;
                            txtProveedor.Foco();
                        });
                    }
                }
                else
                {
                    if (callback != null)
                        callback.Invoke(null, new EventArgs());
                }
            }
            else
            {
                if (callback != null)
                    callback.Invoke(null, new EventArgs());
            }
        }

        /// <summary>
        /// Needs a date in txtFecha. Gets the exchange rate for that year, month and day and writes
        /// it to the box. A rate of 0 asks whether to open the official rates page in a new browser
        /// window.
        /// </summary>
        private void ColocarTipoCambio()
        {
            if (!string.IsNullOrEmpty(txtFecha.Text))
            {
                busy_comisiones_bancarias.IsBusy = true;
                ServiciosTiposCambio.ObtenerTipoCambioBANXICO((ss, aa) =>
                {
                    busy_comisiones_bancarias.IsBusy = false;
                    txtTipoCambio.Text = ss.ToString();
                    if (decimal.Parse(ss.ToString()) == 0M)
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(string.Format("Para el día {0} no hay Tipo de Cambio indicado en BANXICO. ¿Desea ver la página del SAT con los Tipos de Cambio para confirmar?", txtFecha.Fecha.Value), VelleLio.Silverlight.Controls.enumTipoAlerta.Pregunta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SI_NO, (s, a) =>
                        {
                            if (((VelleLio.Silverlight.Controls.enumTipoBotonAlerta)s).Equals(VelleLio.Silverlight.Controls.enumTipoBotonAlerta.SI))
                                HtmlPage.Window.Eval("window.open(\"http://www.sat.gob.mx/informacion_fiscal/tablas_indicadores/Paginas/tipo_cambio.aspx\")");
                        });
                }, txtFecha.Fecha.Value.Year, txtFecha.Fecha.Value.Month, txtFecha.Fecha.Value.Day);

            }
        }

        /// <summary>
        /// Asks the server for the next free key for company and branch, resets ctrlAP to a new
        /// record dated now, and writes the key to the entity and the key box. The callback gets
        /// the raw key text.
        /// </summary>
        public void SiguienteClaveporEmpresaSucursal(int idEmpresa, int idSucursal, EventHandler callback = null)
        {
            AjaxRequest ajax = new AjaxRequest()
            {
                Uri = "Tesoreria/SiguienteClaveComisionporEmpresaSucursal",
                Params = new Dictionary<string, object> {
                        { "idEmpresa", idEmpresa },
	                    { "idSucursal", idSucursal }
                    },
                AjaxResponse = (s, a) =>
                {
                    BuscarOpcionesEspeciales();
                    ctrlAP.MostrarNuevo();
                    txtFecha.Fecha = DateTime.Now;
                    ((ComisionBancaria)ctrlAP.Entidad).Clave = int.Parse(a.Result.ToString());
                    cboClave.Text = a.Result;

                    if (callback != null)
                        callback.Invoke(a.Result, new EventArgs());
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Total is Subtotal plus Iva, with empty boxes counted as 0. For example, "100" and "16"
        /// give "116". Withholdings are not subtracted here.
        /// </summary>
        private void SubtotalMasIva()
        {
            txtTotal.Text = ((string.IsNullOrEmpty(txtSubtotal.Text) ? 0 : decimal.Parse(txtSubtotal.Text)) + (string.IsNullOrEmpty(txtIva.Text) ? 0 : decimal.Parse(txtIva.Text))).ToString();
        }

        /// <summary>
        /// Reads the commission configuration for company and branch. ServerResult.message holds
        /// four pipe-separated fields: a boolean flag, tipoTasa, the default provider id and the
        /// default account id, for example "false|2|15|8".
        /// </summary>
        private void BuscarOpcionesEspeciales(EventHandler callback = null)
        {
            AjaxRequest ajax = new AjaxRequest()
            {
                Uri = "Tesoreria/ObtenerConfiguracionesComisiones",
                Params = new Dictionary<string, object> {
                        { "iEmpresa", cboEmpresas.SelectedId },
	                    { "iSucursal", cboSucursales.SelectedId }
                    },
                AjaxResponse = (s, a) =>
                {
                    ServerResult r = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    string[] resultado = r.message.Split('|');
                    _dosRegistrosEnTesoreria = System.Convert.ToBoolean(resultado[0]);
                    tipoTasa = System.Convert.ToInt32(resultado[1]);
                    _idProveedorPredefinido = System.Convert.ToInt32(resultado[2]);
                    _idCTPredefinida = System.Convert.ToInt32(resultado[3]);

                    if (callback != null)
                        callback.Invoke(null, new EventArgs());
                }
            };
            ajax.Request();
        }

        #region Eventos

        /// <summary>
        /// Branch change runs strictly in sequence: tree reload, catalog sharing, next key,
        /// configuration. When the next key is anything other than 1, a commission with that same
        /// key is looked up. With 1, the blank new record stays.
        /// </summary>
        void cboSucursales_Cambio()
        {
            RecargarNivel(cboEmpresas.SelectedId, cboSucursales.SelectedId, (ss, aa) =>
            {
                VerificarComparteCatalogos(new EventHandler((sss, aaa) =>
                {
                    SiguienteClaveporEmpresaSucursal(cboEmpresas.SelectedId, cboSucursales.SelectedId, (s, a) =>
                            {
                                BuscarOpcionesEspeciales(new EventHandler((os, oa) =>
                                    {
                                        int id = System.Convert.ToInt32(s);
                                        if (id != 1)
                                            BuscarComision(cboEmpresas.SelectedId, cboSucursales.SelectedId, id);
                                    })
                                );
                            });
                }));
            });
        }

        /// <summary>
        /// Starts from a new entity shared by ctrlAP and the binding, resets the tree to that empty
        /// account, then selects the connection's company and branch. The branch-change chain is
        /// run explicitly once the branches have loaded.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            LayoutRoot_Fuente.DataContext = ((ComisionBancaria)(ctrlAP.Entidad = new ComisionBancaria()));
            controlNivel.AsignarNivel(((ComisionBancaria)LayoutRoot_Fuente.DataContext).CT, 0, true);
            cboEmpresas.SelectedId = Principal.DatosConexion.idEmpresa;
            cboSucursales.Recargar(string.Format("entidad.Empresa.Id ={0}", Principal.DatosConexion.idEmpresa), (sss, aaa) =>
                            {
                                cboSucursales.SelectedId = Principal.DatosConexion.idSucursal;
                                cboSucursales_Cambio();
                            }, null, "0");
        }
        
        /// <summary>
        /// A selection of 0 clears the tree line and leaves esUltimoNivel as it was. Otherwise the
        /// server returns the account as Base64 JSON. No children means it is last level and may be
        /// saved; its name is shown.
        /// </summary>
        void controlNivel_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (controlNivel.ObtenerIdSeleccionado(true) == 0)
            {
                controlNivel.ObtenerLineaPorId(0);
            }
            else
            {
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Tesoreria/ObtenerBancoDeCuentaSeleccionada";
                ajax.Params = new Dictionary<string, object>();
                ajax.Params.Add("idCuenta", controlNivel.ObtenerIdSeleccionado(true));
                ajax.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                        {
                            _cuentaTesNivOrigen = (CuentaTesoreriaNivel)JsonManager.ConvertJsonToObject(typeof(CuentaTesoreriaNivel), EncryptionHelper.Base64Decode(a.Result));
                            if (_cuentaTesNivOrigen.NumeroHijos == 0)
                            {
                                esUltimoNivel = true;
                            }
                            else
                            {
                                esUltimoNivel = false;
                            }
                            etqNombreCuenta.Text = _cuentaTesNivOrigen.Nombre;

                        });
                ajax.Request();
            }
        }

        /// <summary>
        /// Hyperlink handlers open the related catalog screen in the main page by its title.
        /// </summary>
        void cboMoneda_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Monedas");
        }

        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboSucursales.Recargar(string.Format("entidad.Empresa.Id ={0}", ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboEmpresas.SelectedItem).Id), (s, a) =>
            {
                cboSucursales.Foco();
                VerificarComparteCatalogos();
            }, null, "0");
        }

        void etiqueta6_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Cuentas de Tesorería");
        }

        void cboTipoPago_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Tipos de Pagos");
        }

        void cboSucursales_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Sucursales");
        }

        void cboEmpresas_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Empresas");
        }

        void txtProveedor_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Proveedores/Acreedores");
        }

        /// <summary>
        /// F2 in the exchange-rate box fetches the rate, like the hyperlink beside it.
        /// </summary>
        void txtTipoCambio_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.F2))
            {
                ColocarTipoCambio();
            }
        }

        /// <summary>
        /// Leaving Subtotal, Iva or Total recomputes Total, so a Total typed by hand is replaced by
        /// Subtotal plus Iva.
        /// </summary>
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
        /// F2 in Subtotal opens the breakdown popup once at a time. A non-empty result fills the
        /// amounts the same way as in AntesGrabarEntidad and moves focus to the currency. An empty
        /// result returns focus to Subtotal.
        /// </summary>
        void txtSubtotal_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F2 && abrioPopUp == false)
            {
                abrioPopUp = true;
                PopupDatosDiotGasto pDatosDiotGasto = new PopupDatosDiotGasto(((ComisionBancaria)LayoutRoot_Fuente.DataContext), 2);
                pDatosDiotGasto.CerroPopup += new EventHandler((aa, ss) =>
                {
                    abrioPopUp = false;
                    if (!string.IsNullOrEmpty(aa.ToString()))
                    {
                        if (aa.ToString() != "")
                        {
                            string[] datosDiot = aa.ToString().Split('|');

                            ((ComisionBancaria)LayoutRoot_Fuente.DataContext).Factura = datosDiot[0].ToString();
                            ((ComisionBancaria)LayoutRoot_Fuente.DataContext).SubtotalGrabado = datosDiot[1].ToString() == "" ? 0 : decimal.Parse(datosDiot[1].ToString());
                            ((ComisionBancaria)LayoutRoot_Fuente.DataContext).IvaGrabado = datosDiot[2].ToString() == "" ? 0 : decimal.Parse(datosDiot[2].ToString());
                            ((ComisionBancaria)LayoutRoot_Fuente.DataContext).IsrRetenido = datosDiot[3].ToString() == "" ? 0 : decimal.Parse(datosDiot[3].ToString());
                            ((ComisionBancaria)LayoutRoot_Fuente.DataContext).IvaRetenido = datosDiot[4].ToString() == "" ? 0 : decimal.Parse(datosDiot[4].ToString());
                            ((ComisionBancaria)LayoutRoot_Fuente.DataContext).SubtotalTasa0 = datosDiot[5].ToString() == "" ? 0 : decimal.Parse(datosDiot[5].ToString());
                            ((ComisionBancaria)LayoutRoot_Fuente.DataContext).SubtotalExento = datosDiot[6].ToString() == "" ? 0 : decimal.Parse(datosDiot[6].ToString());

                            ((ComisionBancaria)LayoutRoot_Fuente.DataContext).Subtotal = ((ComisionBancaria)LayoutRoot_Fuente.DataContext).SubtotalGrabado + ((ComisionBancaria)LayoutRoot_Fuente.DataContext).SubtotalTasa0 + ((ComisionBancaria)LayoutRoot_Fuente.DataContext).SubtotalExento;
                            ((ComisionBancaria)LayoutRoot_Fuente.DataContext).Iva = ((ComisionBancaria)LayoutRoot_Fuente.DataContext).IvaGrabado;
                            ((ComisionBancaria)LayoutRoot_Fuente.DataContext).Total = ((ComisionBancaria)LayoutRoot_Fuente.DataContext).Subtotal + ((ComisionBancaria)LayoutRoot_Fuente.DataContext).Iva - ((ComisionBancaria)LayoutRoot_Fuente.DataContext).IvaRetenido - ((ComisionBancaria)LayoutRoot_Fuente.DataContext).IsrRetenido;
                            cboMoneda.Foco(1);
                        }
                    }
                    else
                    {
                        txtSubtotal.Foco(1);
                    }
                });
                pDatosDiotGasto.Show();
            }
        }

        /// <summary>
        /// A provider lookup runs only when company and branch are selected and the box is not
        /// empty. A missing company or branch raises an alert and moves focus to that combo.
        /// </summary>
        void txtProveedor_LostFocus(object sender, RoutedEventArgs e)
        {
            if (cboEmpresas.SelectedId != 0)
            {
                if (cboSucursales.SelectedId != 0)
                {
                    if (!string.IsNullOrEmpty(txtProveedor.Text))
                    {
                        BuscarProveedor(txtProveedor.Text);
                    }
                }
                else
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe seleccionar la Sucursal.", VelleLio.Silverlight.Controls.enumTipoAlerta.AlertaCritica, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (ss, ee) =>
                    {
                        cboSucursales.Foco(1);
                    });
                }
            }
            else
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe seleccionar la Empresa.", VelleLio.Silverlight.Controls.enumTipoAlerta.AlertaCritica, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (ss, ee) =>
                    {
                        cboEmpresas.Foco(1);
                    });
            }
        }

        /// <summary>
        /// Opens the commission configuration popup for the selected company and branch, after the
        /// same selection checks as the provider box. New values are read the next time
        /// BuscarOpcionesEspeciales runs.
        /// </summary>
        void ComisionesBancarias_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            if (cboEmpresas.SelectedId != 0)
            {
                if (cboSucursales.SelectedId != 0)
                {
                    var popup = new PopupComisionBancariaConfiguracion(cboEmpresas.SelectedId, cboSucursales.SelectedId);
                    popup.Show();
                }
                else
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe seleccionar la Sucursal.", VelleLio.Silverlight.Controls.enumTipoAlerta.AlertaCritica, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (ss, ee) =>
                    {
                        cboSucursales.Foco(1);
                    });
                }
            }
            else
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe seleccionar la Empresa.", VelleLio.Silverlight.Controls.enumTipoAlerta.AlertaCritica, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (ss, ee) =>
                {
                    cboEmpresas.Foco(1);
                });
            }

        }

        void Chequeras_btnNuevo_onClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Gives the popup the record's InformacionGenerica, or a new one when the record has none,
        /// together with the toolbar and ctrlAP.
        /// </summary>
        void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            txtInformacionGenerica.EntidadInformacionGenerica = ((ComisionBancaria)LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((ComisionBancaria)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }
            txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
            txtInformacionGenerica.Ap = ctrlAP;
        }

        /// <summary>
        /// The sender is the InformacionGenerica accepted in the popup; it is stored on the bound
        /// record.
        /// </summary>
        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((ComisionBancaria)LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }

        /// <summary>
        /// Print opens the treasury movement verifier screen instead of printing from this page.
        /// </summary>
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Verificador de Movimientos de Tesorería");
        }
        
        #endregion
    }
}
