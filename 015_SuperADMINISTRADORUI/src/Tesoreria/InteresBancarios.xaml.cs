/*
 * Code-behind for a Silverlight page that captures bank interest records (InteresBancario) for a
 * selected company and branch. The constructor configures ctrlAP and the combo and provider
 * handlers. Loaded wires the rest while cargandoForma is true. The request manager's FormComplete
 * then creates a blank record and, after reloading branches, loads the clave combo, the treasury
 * account tree, the next key and the configuration values. The bound record lives in both
 * LayoutRoot_Fuente.DataContext and ctrlAP.Entidad. Saving goes through ctrlAP_AntesGrabarEntidad,
 * which requires a leaf treasury account (esUltimoNivel) and an invoice before calling
 * ctrlAP.EjecutarGrabar. ctrlAP_DespuesGrabarEntidad rebinds the record and raises grabandoResult
 * so the next search result does not rebind it again.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Base.Security;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Compras;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class InteresBancarios : PaginaBase
    {
        #region PROPIEDADES GLOBALES

        /// <summary>
        /// Resolves the enclosing PaginaBase on every access by walking up from this control with
        /// AdministradorPersistencia.ObtenerPadre. Chequeras_Loaded checks the result for null
        /// before wiring to it, but the XML upload callback and
        /// txtInformacionGenerica_AntesAbrirCaptura use it directly.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }

        /// <summary>
        /// Resolves the enclosing Principal the same way on each access. It is used to open other
        /// screens by name and, in RequestManager_FormComplete, to read the connection's company
        /// and branch ids.
        /// </summary>
        private Principal Principal { get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); } }

        #endregion

        #region VARIABLES GLOBALES
        /// <summary>
        /// Starts true and is cleared only in the else branch of ctrlAP_ResultadoBusqueda.
        /// Chequeras_Loaded wires handlers only while it is true. While it stays true, every search
        /// result rebuilds the account tree before binding.
        /// </summary>
        private bool cargandoForma = true;
        /// <summary>
        /// Reentry guard for ctrlAP_AntesGrabarEntidad, set before validation starts. It is cleared
        /// when the invoice check fails and after ctrlAP_DespuesGrabarEntidad, so a second save
        /// request in between is ignored.
        /// </summary>
        private bool _grabando = false;
        /// <summary>
        /// Filled from the first field of the configuration response in BuscarOpcionesEspeciales.
        /// </summary>
        private bool _dosRegistrosEnTesoreria;
        int tipoTasa;
        /// <summary>
        /// Keeps F2 in the subtotal box from opening a second PopupDatosDiotInteres while one is
        /// open. It is reset as soon as the popup raises CerroPopup.
        /// </summary>
        bool abrioPopUp = false;
        /// <summary>
        /// Last treasury account returned for the node picked in controlNivel. Its NumeroHijos
        /// decides esUltimoNivel and its Nombre fills etqNombreCuenta.
        /// </summary>
        private CuentaTesoreriaNivel _cuentaTesNivOrigen;
        /// <summary>
        /// Saving is allowed only while this is true. It starts false. It is set from NumeroHijos
        /// when the user picks an account, and it is forced true when a search loads an existing
        /// record.
        /// </summary>
        private bool esUltimoNivel;
        /// <summary>
        /// Raised after a save so that the next ctrlAP_ResultadoBusqueda only clears it, instead of
        /// rebuilding the account tree and rebinding the form.
        /// </summary>
        private bool grabandoResult;
        /// <summary>
        /// Company and branch whose catalogs the current branch uses, as answered by
        /// VerificarComparteCatalogos. While both are 0, the provider search in the constructor
        /// filters by the combo selection instead.
        /// </summary>
        private int _idEmpresaObtieneCatalogo;
        private int _idSucursalObtieneCatalogo;
        #endregion

        public InteresBancarios()
        {
            InitializeComponent();
            // ctrlAP gets its entity types, key controls and search handlers before any event here
            // can reach it.
            InicializarAP();
            // The account tree does not load by itself. It is built explicitly through
            // ReiniciarEstructura in RecargarNivel and ctrlAP_ResultadoBusqueda, once a company
            // and branch are known.
            controlNivel.AutoCargar = false;
            Loaded += new RoutedEventHandler(Chequeras_Loaded);
            // AntesGrabarEntidad validates the record and itself calls ctrlAP.EjecutarGrabar.
            // DespuesGrabarEntidad rebinds the saved record.
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            ctrlAP.DespuesGrabarEntidad += new EventHandler(ctrlAP_DespuesGrabarEntidad);
            cboEmpresas.Hipervinculo_onClick += new EventHandler(cboEmpresas_Hipervinculo_onClick);
            cboSucursales.Hipervinculo_onClick += new EventHandler(cboSucursales_Hipervinculo_onClick);
            txtProveedor.Hipervinculo_onClick += new EventHandler(txtProveedor_Hipervinculo_onClick);
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            cboSucursales.ElementoSeleccionado += new EventHandler(cboSucursales_ElementoSeleccionado);
            cboMoneda.Hipervinculo_onClick += new EventHandler(cboMoneda_Hipervinculo_onClick);
            etiqueta6.Hipervinculo_onClick += new EventHandler(etiqueta6_Hipervinculo_onClick);
            controlNivel.ElementoSeleccionado += new EventHandler(controlNivel_ElementoSeleccionado);
            // Each key typed in the provider box runs a generic Proveedor search limited to one
            // company and branch. The shared-catalog ids are used when either is non-zero,
            // otherwise the combo selection. Example: combos 3 and 5 with shared ids 1 and 1 give
            // "obj.Empresa.Id = 1 and obj.Sucursal.Id = 1".
            txtProveedor.CajaTexto_KeyDown += (s, a) =>
                                                  {
                                                      int iEmpresaTEMP = 0;
                                                      int iSucursalTEMP = 0;

                                                      if (_idEmpresaObtieneCatalogo == 0 && _idSucursalObtieneCatalogo == 0)
                                                      {
                                                          iEmpresaTEMP = cboEmpresas.SelectedId;
                                                          iSucursalTEMP = cboSucursales.SelectedId;
                                                      }
                                                      else
                                                      {
                                                          iEmpresaTEMP = _idEmpresaObtieneCatalogo;
                                                          iSucursalTEMP = _idSucursalObtieneCatalogo;
                                                      }

                                                      ServiciosBusquedaGenerica serv = new ServiciosBusquedaGenerica();
                                                      serv.FiltrarBusqueda(a.Key, typeof(Proveedor), txtProveedor, false,
                                                      (ss, aa) =>
                                                      {
                                                          Proveedor prov = ss as Proveedor;
                                                          if (prov != null)
                                                          {
                                                              // The name arrives with placeholder text for "&" and
                                                              // "+". Both are restored before the name is shown or
                                                              // copied into the record.
                                                              prov.Nombre = prov.Nombre.Replace("_ampersam_", "&").Replace("ESTEESUNMAS", "+");
                                                              // Only providers with no Baja value are accepted.
                                                              // The bound InteresBancario receives a new
                                                              // ProveedorDTO carrying just Id, Clave, Nombre and
                                                              // Rfc, and the label shows the restored name.
                                                              if (prov.InformacionGenerica.Baja == null)
                                                              {
                                                                  lblNombreProveedor.Text = prov.Nombre;
                                                                  ((InteresBancario)LayoutRoot_Fuente.DataContext).Proveedor = new ProveedorDTO
                                                                  {
                                                                      Id = prov.Id,
                                                                      Clave = prov.Clave,
                                                                      Nombre = prov.Nombre,
                                                                      Rfc = prov.Rfc
                                                                  };
                                                              }
                                                              else
                                                              {
                                                                  // A provider with Baja set is rejected. The name
                                                                  // label is cleared, and once the alert is accepted
                                                                  // the box and its ValorAnterior are emptied and
                                                                  // focus returns to it.
                                                                  lblNombreProveedor.Text = string.Empty;

                                                                  string mensaje = "El Proveedor indicado esta dado de Baja.";
                                                                  enumTipoAlerta alerta = enumTipoAlerta.Informacion;
                                                                  enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.Aceptar;
                                                                  EventHandler eventoBtnPrimario = (sss, aaa) =>
                                                                  {
                                                                      txtProveedor.ValorAnterior = string.Empty;
                                                                      txtProveedor.Text = string.Empty;
                                                                      txtProveedor.Foco(0);
                                                                  };
                                                                  CajaAlerta.Mostrar(mensaje, alerta, secuencia, eventoBtnPrimario, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                                                              }
                                                          }
                                                      }

                                                       , "Clave", 0, "obj.Empresa.Id = " + iEmpresaTEMP + " and obj.Sucursal.Id = " + iSucursalTEMP + "", false, "", "", null, "");
                                                  };
        }

        #region METODOS

        /// <summary>
        /// Runs once per Loaded event but only acts while cargandoForma is true. Hooks on
        /// PaginaBase are skipped when no enclosing PaginaBase is found, and then
        /// RequestManager_FormComplete never runs for this page.
        /// </summary>
        void Chequeras_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                // Default tasa type until BuscarOpcionesEspeciales replaces it with the configured
                // value.
                tipoTasa = 1;

                if (PaginaBase != null)
                {
                    // FormComplete starts the new-record setup. The print button opens the
                    // movement verifier screen and does not print this record.
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.BtnAuditoria, false);
                    // Help page shown for this screen through PaginaBase.AyudaPagina.
                    PaginaBase.AyudaPagina = "Ayuda07-09Tesoreria-InteresesBancarios.htm";
                }

                txtTipoCambio.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtTipoCambio_CajaTexto_KeyDown);
                // Moving on from the clave combo leads to the account tree.
                cboClave.ControlSiguiente = controlNivel;

                // Both this link and F2 in the exchange-rate box call ColocarTipoCambio.
                lblObtenerTipoCambio.Hipervinculo_onClick += (s, a) =>
                {
                    ColocarTipoCambio();
                };

                txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
                txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
                txtProveedor.LostFocus += new RoutedEventHandler(txtProveedor_LostFocus);
                // Leaving the subtotal, IVA or total box recomputes txtTotal through
                // SubtotalMasIva.
                txtSubtotal.LostFocus += new RoutedEventHandler(txtSubtotal_LostFocus);
                txtTotal.LostFocus += new RoutedEventHandler(txtTotal_LostFocus);
                txtIva.LostFocus += new RoutedEventHandler(txtIva_LostFocus);
                txtSubtotal.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtSubtotal_CajaTexto_KeyDown);
                // Mouse-down on the XML button is marked handled, and the upload dialog opens on
                // mouse-up.
                btnAnexarXML.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) =>
                                                                                               {
                                                                                                   a.Handled = true;
                                                                                               });
                btnAnexarXML.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) =>
                {
                                                                                // Loads the comprobantes linked to the record's
                                                                                // IdCFD, sent as text, and opens popupRecibirXML in
                                                                                // upload mode with that list.
                                                                                ServiciosComprobanteXML.ObtenerComprobantesIds(((InteresBancario)ctrlAP.Entidad).IdCFD.ToString(),
                                                                                    (b, c) =>
                                                                                {
                                                                                    popupRecibirXML popup = new popupRecibirXML((ListaComprobante)b, EnumTipoRecibirXML.Subir);
                                                                                    popup.AlamacenadoXML += new EventHandler((ss, aa) =>
                                                                                    {
                                                                                        // AlamacenadoXML hands back a comma-separated string
                                                                                        // whose first field is the stored CFD id. When it
                                                                                        // parses as a long, it becomes the record's IdCFD
                                                                                        // and the button bar is marked modified. Example:
                                                                                        // "4512,..." sets IdCFD to 4512.
                                                                                        string[] resultado = ss.ToString().Split(',');
                                                                                        long idCFD = 0;
                                                                                        if (Int64.TryParse(resultado[0], out idCFD))
                                                                                        {
                                                                                            ((InteresBancario)ctrlAP.Entidad).IdCFD = idCFD;
                                                                                            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                                                                                        }

                                                                                        // The icon is refreshed even when parsing failed,
                                                                                        // based only on whether IdCFD is now above 0.
                                                                                        CambiarImagenAnexarXML(((InteresBancario)LayoutRoot_Fuente.DataContext).IdCFD > 0);
                                                                                    });
                                                                                    popup.Show();
                                                                                }
                                                                                );
                });
            }
        }

        /// <summary>
        /// Switches the XML button icon between CapturaSAT.png and CapturaSAT_Ok.png. Passing true
        /// selects the "_Ok" image.
        /// </summary>
        void CambiarImagenAnexarXML(bool anexado)
        {
            imgAnexarXML.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/CapturaSAT" + ((anexado) ? "_Ok" : "") + ".png", UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// With no node selected (id 0), it calls ObtenerLineaPorId(0) and returns, leaving
        /// esUltimoNivel and the account name unchanged. Otherwise it asks the server for the
        /// selected account so that leaf status can gate saving.
        /// </summary>
        void controlNivel_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (controlNivel.ObtenerIdSeleccionado(true) == 0)
            {
                controlNivel.ObtenerLineaPorId(0);
                return;
            }

            var ajax = new AjaxRequest
            {
                Uri = "Tesoreria/ObtenerBancoDeCuentaSeleccionada",
                Params = new Dictionary<string, object>
                    {
                        {"idCuenta", controlNivel.ObtenerIdSeleccionado(true)}
                    },
                AjaxResponse = (s, a) =>
                {
                    // The reply is Base64 text wrapping JSON, so it is decoded before
                    // deserializing. An account with NumeroHijos 0 makes esUltimoNivel true. One
                    // with, say, 3 children makes it false, and saving then stops with the account
                    // alert.
                    _cuentaTesNivOrigen = (CuentaTesoreriaNivel)JsonManager.ConvertJsonToObject(typeof(CuentaTesoreriaNivel), EncryptionHelper.Base64Decode(a.Result));
                    
                    //Si no tiene hijos, entonces es de ultimo nivel
                    if (_cuentaTesNivOrigen.NumeroHijos == 0)
                        esUltimoNivel = true;
                    else
                        esUltimoNivel = false;

                    //Colocar nombre de cuenta
                    etqNombreCuenta.Text = _cuentaTesNivOrigen.Nombre;
                }
            };

            ajax.Request();
        }

        /// <summary>
        /// Rebinds the form to the saved entity and re-selects its CT in controlNivel.
        /// grabandoResult makes the next ctrlAP_ResultadoBusqueda just reset the flag, and clearing
        /// _grabando allows the next save.
        /// </summary>
        void ctrlAP_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
            controlNivel.AsignarNivel(((InteresBancario)LayoutRoot_Fuente.DataContext).CT, 0);
            grabandoResult = true;
            _grabando = false;
        }

        void cboMoneda_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Monedas");

        }

        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Reloads branches filtered by the picked company, e.g. "entidad.Empresa.Id =3". After
            // the reload, focus goes to the branch combo and the shared-catalog ids are refreshed
            // for whichever branch is now selected.
            cboSucursales.Recargar(string.Format("entidad.Empresa.Id ={0}", ((ConsultaGenerica)cboEmpresas.SelectedItem).Id), (s, a) =>
                                                                                           {
                                                                                               cboSucursales.Foco(0);
                                                                                               VerificarComparteCatalogos();
                                                                                           });
        }

        void etiqueta6_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Cuentas de Tesorería");
        }

        /// <summary>
        /// A branch change rebuilds the account tree, reloads the clave combo for the company and
        /// branch pair, and refreshes the shared-catalog ids. The check is sent right away and does
        /// not wait for the clave reload.
        /// </summary>
        void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            RecargarNivel(cboEmpresas.SelectedId, cboSucursales.SelectedId);

            cboClave.Recargar(string.Format("entidad.Empresa.Id ={0} and entidad.Sucursal.Id ={1}", cboEmpresas.SelectedId, cboSucursales.SelectedId),
                                            (s, a) =>
                                            {
                                                cboClave.Foco(0);
                                            });
            VerificarComparteCatalogos();
        }

        /// <summary>
        /// controlNivel.IdEmpresa and IdSucursal are read from the combos, while the filter uses
        /// the arguments. Every call on this page passes cboEmpresas.SelectedId and
        /// cboSucursales.SelectedId, so for (3, 5) the filter is "Empresa.Id=3 and Sucursal.Id=5".
        /// </summary>
        public void RecargarNivel(int idEmpresa, int idSucursal)
        {
            controlNivel.IdEmpresa = cboEmpresas.SelectedId;
            controlNivel.IdSucursal = cboSucursales.SelectedId;
            controlNivel.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", idEmpresa, idSucursal);
            // ReiniciarEstructura is given an empty callback, so nothing here waits for the
            // rebuilt tree.
            controlNivel.ReiniciarEstructura((ss, aa) =>
            {
            });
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
        /// Save gate: it needs a leaf treasury account and a non-empty Factura. It then copies the
        /// selected account id into the record and calls ctrlAP.EjecutarGrabar itself. When the
        /// account is not a leaf, _grabando is not touched and only the alert is shown.
        /// </summary>
        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (esUltimoNivel)
            {
                if (!_grabando)
                {
                    _grabando = true;
                    //Datos requeridos
                    if (string.IsNullOrEmpty(((InteresBancario)LayoutRoot_Fuente.DataContext).Factura))
                    {
                        // With no invoice, the guard is released. Accepting the alert opens
                        // PopupDatosDiotInteres for the current record. Nothing saves afterwards
                        // on its own; the user has to save again once the data is filled in.
                        _grabando = false;
                        string mensaje = "Debe Seleccionar la factura.";
                        enumTipoAlerta alerta = enumTipoAlerta.Pregunta;
                        enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.Aceptar;
                        EventHandler eventoBtnPrimario = (ss, ee) =>
                                                            {
                                                                PopupDatosDiotInteres popup = new PopupDatosDiotInteres(((InteresBancario)LayoutRoot_Fuente.DataContext));
                                                                popup.CerroPopup += (aaa, sss) =>
                                                                                        {
                                                                                            if (aaa.ToString() != "")
                                                                                            {
                                                                                                if (!String.IsNullOrEmpty(aaa.ToString()))
                                                                                                {
                                                                                                    // The popup returns pipe-separated fields: Factura,
                                                                                                    // SubtotalGrabado, IvaGrabado, IsrRetenido,
                                                                                                    // IvaRetenido, SubtotalTasa0 and SubtotalExento,
                                                                                                    // with empty amounts read as 0. Subtotal is the sum
                                                                                                    // of the three subtotals, and Total is Subtotal plus
                                                                                                    // Iva minus both retentions. Example:
                                                                                                    // "F1|100|16|10|10.67|50|0" gives Subtotal 150, Iva
                                                                                                    // 16 and Total 145.33.
                                                                                                    string[] resultado = aaa.ToString().Split('|');
                                                                                                    ((InteresBancario)LayoutRoot_Fuente.DataContext).Factura = resultado[0] as string;
                                                                                                    ((InteresBancario)LayoutRoot_Fuente.DataContext).SubtotalGrabado = resultado[1] as string == "" ? 0 : decimal.Parse(resultado[1] as string);
                                                                                                    ((InteresBancario)LayoutRoot_Fuente.DataContext).IvaGrabado = resultado[2] as string == "" ? 0 : decimal.Parse(resultado[2] as string);
                                                                                                    ((InteresBancario)LayoutRoot_Fuente.DataContext).IsrRetenido = resultado[3] as string == "" ? 0 : decimal.Parse(resultado[3] as string);
                                                                                                    ((InteresBancario)LayoutRoot_Fuente.DataContext).IvaRetenido = resultado[4] as string == "" ? 0 : decimal.Parse(resultado[4] as string);
                                                                                                    ((InteresBancario)LayoutRoot_Fuente.DataContext).SubtotalTasa0 = resultado[5] as string == "" ? 0 : decimal.Parse(resultado[5] as string);
                                                                                                    ((InteresBancario)LayoutRoot_Fuente.DataContext).SubtotalExento = resultado[6] as string == "" ? 0 : decimal.Parse(resultado[6] as string);
                                                                                                    ((InteresBancario)LayoutRoot_Fuente.DataContext).Subtotal = ((InteresBancario)LayoutRoot_Fuente.DataContext).SubtotalGrabado + ((InteresBancario)LayoutRoot_Fuente.DataContext).SubtotalTasa0 + ((InteresBancario)LayoutRoot_Fuente.DataContext).SubtotalExento;
                                                                                                    ((InteresBancario)LayoutRoot_Fuente.DataContext).Iva = ((InteresBancario)LayoutRoot_Fuente.DataContext).IvaGrabado;
                                                                                                    ((InteresBancario)LayoutRoot_Fuente.DataContext).Total = ((InteresBancario)LayoutRoot_Fuente.DataContext).Subtotal + ((InteresBancario)LayoutRoot_Fuente.DataContext).Iva
                                                                                                                                                             - ((InteresBancario)LayoutRoot_Fuente.DataContext).IvaRetenido - ((InteresBancario)LayoutRoot_Fuente.DataContext).IsrRetenido;
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                // An empty popup result leaves the record as it was
                                                                                                // and only moves focus to the subtotal box.
                                                                                                txtSubtotal.Foco(0);
                                                                                            }
                                                                                        };
                                                                popup.Show();
                                                            };
                        CajaAlerta.Mostrar(mensaje, alerta, secuencia, eventoBtnPrimario, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                        return;
                    }

                    // When a node is selected, its id goes into the record's CT, and CT is created
                    // first if it is null. With no node selected, the record's existing CT is kept
                    // as it is.
                    if (controlNivel.ObtenerIdSeleccionado(true) != 0)
                    {
                        if (((InteresBancario)LayoutRoot_Fuente.DataContext).CT == null)
                            ((InteresBancario)LayoutRoot_Fuente.DataContext).CT = new CuentaTesoreriaNivel();
                        ((InteresBancario)LayoutRoot_Fuente.DataContext).CT.Id = controlNivel.ObtenerIdSeleccionado(true);
                    }
                    ctrlAP.EjecutarGrabar();
                }
            }
            else
            {
                // The account is not a leaf, or none has been picked since load, because
                // esUltimoNivel starts false. Accepting the alert puts focus on controlNivel.
                string mensaje = "Debe Seleccionar a ultimo nivel la cuenta Tesorería.";
                enumTipoAlerta alerta = enumTipoAlerta.Pregunta;
                enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.Aceptar;
                EventHandler eventoBtnPrimario = (aa, bb) =>
                {
                    controlNivel.Foco(1);
                };
                CajaAlerta.Mostrar(mensaje, alerta, secuencia, eventoBtnPrimario, "", "_Aceptar", "_Si", "_No", "_Cancelar");
            }
        }

        void txtTipoCambio_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // Only F2 triggers the exchange-rate lookup. Other keys pass through untouched.
            if (e.Key.Equals(Key.F2))
            {
                ColocarTipoCambio();
            }
        }

        /// <summary>
        /// Does nothing while the date box is empty. Otherwise it shows the busy indicator and
        /// requests the BANXICO rate for the date's year, month and day, then writes the reply into
        /// txtTipoCambio as received.
        /// </summary>
        void ColocarTipoCambio()
        {
            if (!String.IsNullOrEmpty(txtFecha.Text))
            {
                busy_interes_bancario.IsBusy = true;
                ServiciosTiposCambio.ObtenerTipoCambioBANXICO(
                        (ss, aa) =>
                        {
                            busy_interes_bancario.IsBusy = false;
                            txtTipoCambio.Text = ss.ToString();

                            // A rate of 0 means no rate was published for that day. Choosing the
                            // primary button opens the SAT exchange-rate page in a new browser
                            // window so the user can check it. The reply must be numeric text for
                            // decimal.Parse.
                            if (decimal.Parse(ss.ToString()) == 0)
                            {
                                CajaAlerta.Mostrar("Para el día " + txtFecha.Fecha.Value.ToString() + " no hay Tipo de Cambio indicado en BANXICO. ¿Desea ver la página del SAT con los Tipos de Cambio para confirmar?"
                                                    , enumTipoAlerta.Confirmacion
                                                    , enumTipoSecuenciaBotones.AceptarCancelar
                                                    , (s, a) =>
                                                    {
                                                        if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Primario))
                                                        {
                                                            HtmlPage.Window.Eval("window.open(\"http://www.sat.gob.mx/informacion_fiscal/tablas_indicadores/Paginas/tipo_cambio.aspx\")");
                                                        }
                                                    }
                                                    );
                            }
                        }
                        , txtFecha.Fecha.Value.Year
                        , txtFecha.Fecha.Value.Month
                        , txtFecha.Fecha.Value.Day);
            }
        }

        /// <summary>
        /// Starts a new record. The chained assignment makes the form and ctrlAP share one
        /// InteresBancario instance. The company combo takes the connection's company, and
        /// everything that depends on the branch runs in the branch-reload callback in a fixed
        /// order: branch selection, shared-catalog check, clave combo, account tree, next key, then
        /// configuration.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad = new InteresBancario();

            controlNivel.AsignarNivel(((InteresBancario)LayoutRoot_Fuente.DataContext).CT, 0);
            cboEmpresas.SelectedId = Principal.DatosConexion.idEmpresa;

            cboSucursales.Recargar(string.Format("entidad.Empresa.Id ={0}", Principal.DatosConexion.idEmpresa),
                                    (sss, aaa) =>
                                    {
                                        cboSucursales.SelectedId = Principal.DatosConexion.idSucursal;
                                        VerificarComparteCatalogos();

                                        cboClave.Recargar(string.Format("entidad.Empresa.Id ={0} and entidad.Sucursal.Id ={1}", cboEmpresas.SelectedId, cboSucursales.SelectedId),
                                                        (s, a) =>
                                                        {
                                                        });

                                        RecargarNivel(cboEmpresas.SelectedId, cboSucursales.SelectedId);

                                        SiguienteClaveporEmpresaSucursal(Principal.DatosConexion.idEmpresa, Principal.DatosConexion.idSucursal);

                                        BuscarOpcionesEspeciales();
                                    }
                        );
        }

        /// <summary>
        /// Requests the next interest key for the company and branch. The reply must be plain
        /// integer text for Int32.Parse. After ctrlAP.MostrarNuevo, it becomes the record's Clave
        /// and the combo text with SelectedId 0, the date is set to now, and focus moves to the
        /// provider box.
        /// </summary>
        public void SiguienteClaveporEmpresaSucursal(int idEmpresa, int idSucursal)
        {
            var ajax = new AjaxRequest
            {
                Uri = "Tesoreria/SiguienteClaveInteresporEmpresaSucursal",
                Params = new Dictionary<string, object>
                    {
                        {"idEmpresa", idEmpresa},
                        {"idSucursal", idSucursal}
                    },
                AjaxResponse = (s, a) =>
                {
                    ctrlAP.MostrarNuevo();
                    txtFecha.Fecha = DateTime.Now;
                    ((InteresBancario)ctrlAP.Entidad).Clave = Int32.Parse(a.Result);
                    cboClave.SelectedId = 0;
                    cboClave.Text = a.Result;
                    txtProveedor.Foco(1);
                }
            };
            ajax.Request();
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
        /// Only runs with a branch selected; otherwise the previous shared-catalog ids stay. The
        /// reply "empresa|sucursal", e.g. "2|7", makes later provider searches filter by company 2
        /// and branch 7. A reply of "0|0" falls back to the combos.
        /// </summary>
        void VerificarComparteCatalogos()
        {
            if (cboSucursales.SelectedId > 0)
            {
                var ajax = new AjaxRequest
                {
                    Uri = "Configuracion/VerificarComparteCatalogos",
                    Params = new Dictionary<string, object>
                    {
                        { "idSucursal", cboSucursales.SelectedId }
                    },
                    AjaxResponse = (s, a) =>
                    {
                        string[] resultado = a.Result.Split('|');
                        _idEmpresaObtieneCatalogo = Int32.Parse(resultado[0]);
                        _idSucursalObtieneCatalogo = Int32.Parse(resultado[1]);
                    }
                };

                ajax.Request();
            }
        }

        /// <summary>
        /// F2 opens PopupDatosDiotInteres once at a time. A non-empty result fills Factura and the
        /// amounts with the same split and total rule as the save-time popup, then moves focus to
        /// the currency combo. An empty result returns focus to the subtotal box.
        /// </summary>
        void txtSubtotal_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F2 && abrioPopUp == false)
            {
                abrioPopUp = true;
                PopupDatosDiotInteres popup = new PopupDatosDiotInteres(((InteresBancario)LayoutRoot_Fuente.DataContext));
                popup.CerroPopup += (aa, ss) =>
                                        {
                                            abrioPopUp = false;
                                            if (!String.IsNullOrEmpty(aa.ToString()))
                                            {
                                                if (aa.ToString() != "")
                                                {
                                                    string[] resultado = aa.ToString().Split('|');
                                                    ((InteresBancario)LayoutRoot_Fuente.DataContext).Factura = resultado[0] as string;
                                                    ((InteresBancario)LayoutRoot_Fuente.DataContext).SubtotalGrabado = resultado[1] as string == "" ? 0 : decimal.Parse(resultado[1] as string);
                                                    ((InteresBancario)LayoutRoot_Fuente.DataContext).IvaGrabado = resultado[2] as string == "" ? 0 : decimal.Parse(resultado[2] as string);
                                                    ((InteresBancario)LayoutRoot_Fuente.DataContext).IsrRetenido = resultado[3] as string == "" ? 0 : decimal.Parse(resultado[3] as string);
                                                    ((InteresBancario)LayoutRoot_Fuente.DataContext).IvaRetenido = resultado[4] as string == "" ? 0 : decimal.Parse(resultado[4] as string);
                                                    ((InteresBancario)LayoutRoot_Fuente.DataContext).SubtotalTasa0 = resultado[5] as string == "" ? 0 : decimal.Parse(resultado[5] as string);
                                                    ((InteresBancario)LayoutRoot_Fuente.DataContext).SubtotalExento = resultado[6] as string == "" ? 0 : decimal.Parse(resultado[6] as string);
                                                    ((InteresBancario)LayoutRoot_Fuente.DataContext).Subtotal = ((InteresBancario)LayoutRoot_Fuente.DataContext).SubtotalGrabado + ((InteresBancario)LayoutRoot_Fuente.DataContext).SubtotalTasa0 + ((InteresBancario)LayoutRoot_Fuente.DataContext).SubtotalExento;
                                                    ((InteresBancario)LayoutRoot_Fuente.DataContext).Iva = ((InteresBancario)LayoutRoot_Fuente.DataContext).IvaGrabado;
                                                    ((InteresBancario)LayoutRoot_Fuente.DataContext).Total = ((InteresBancario)LayoutRoot_Fuente.DataContext).Subtotal + ((InteresBancario)LayoutRoot_Fuente.DataContext).Iva
                                                                                                             - ((InteresBancario)LayoutRoot_Fuente.DataContext).IvaRetenido - ((InteresBancario)LayoutRoot_Fuente.DataContext).IsrRetenido;
                                                    cboMoneda.Foco(1);
                                                }
                                            }
                                            else
                                            {
                                                txtSubtotal.Foco(1);
                                            }
                                        };
                popup.Show();
            }
        }

        /// <summary>
        /// Writes subtotal plus IVA into txtTotal, reading empty boxes as 0. For example, 150 and
        /// 16 give "166". Retentions are not involved here, and non-numeric text makes
        /// decimal.Parse throw.
        /// </summary>
        void SubtotalMasIva()
        {
            txtTotal.Text = ((String.IsNullOrEmpty(txtSubtotal.Text) ? 0 : decimal.Parse(txtSubtotal.Text))
                + (String.IsNullOrEmpty(txtIva.Text) ? 0 : decimal.Parse(txtIva.Text))).ToString();
        }

        /// <summary>
        /// Requires a company and then a branch before looking up the typed provider. Each missing
        /// one raises an alert that refocuses its combo. When both are selected and the box is
        /// empty, nothing happens.
        /// </summary>
        void txtProveedor_LostFocus(object sender, RoutedEventArgs e)
        {
            if (cboEmpresas.SelectedId != 0)
            {
                if (cboSucursales.SelectedId != 0)
                {
                    if (!String.IsNullOrEmpty(txtProveedor.Text))
                    {
                        BuscarProveedor(txtProveedor.Text);
                    }
                }
                else
                {
                    string mensaje = "Debe seleccionar la Sucursal.";
                    enumTipoAlerta alerta = enumTipoAlerta.Pregunta;
                    enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.Aceptar;
                    EventHandler eventoBtnPrimario = (aa, ee) =>
                    {
                        cboSucursales.Foco(1);
                    };
                    CajaAlerta.Mostrar(mensaje, alerta, secuencia, eventoBtnPrimario, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                }
            }
            else
            {
                string mensaje = "Debe seleccionar la Empresa.";
                enumTipoAlerta alerta = enumTipoAlerta.Pregunta;
                enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.Aceptar;
                EventHandler eventoBtnPrimario = (aa, ee) =>
                {
                    cboEmpresas.Foco(1);
                };
                CajaAlerta.Mostrar(mensaje, alerta, secuencia, eventoBtnPrimario, "", "_Aceptar", "_Si", "_No", "_Cancelar");
            }
        }

        /// <summary>
        /// Hands the general-information editor the record's InformacionGenerica, or a new empty
        /// one when it is null, together with the button bar and ctrlAP.
        /// </summary>
        void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            txtInformacionGenerica.EntidadInformacionGenerica = ((InteresBancario)LayoutRoot_Fuente.DataContext).InformacionGenerica;

            if (((InteresBancario)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();

            txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
            txtInformacionGenerica.Ap = ctrlAP;
        }

        /// <summary>
        /// The accepted InformacionGenerica arrives as the sender and replaces the record's own.
        /// </summary>
        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((InteresBancario)LayoutRoot_Fuente.DataContext).InformacionGenerica = ((InformacionGenerica)sender);
        }

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Verificador de Movimientos de Tesorería");
        }

        /// <summary>
        /// The reply is a ServerResult JSON whose message reads "bool|int", e.g. "true|2". The
        /// first field sets _dosRegistrosEnTesoreria and the second sets tipoTasa. Any other format
        /// makes the parsing throw.
        /// </summary>
        private void BuscarOpcionesEspeciales()
        {
            var ajax = new AjaxRequest
            {
                Uri = "Tesoreria/ObtenerConfiguracionesComisiones",
                Params = new Dictionary<string, object>
                    {
                        {"iEmpresa", cboEmpresas.SelectedId},
                        {"iSucursal", cboSucursales.SelectedId}
                    },
                AjaxResponse = (s, a) =>
                {
                    ServerResult rg = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    string[] resultado = rg.message.Split('|');
                    _dosRegistrosEnTesoreria = Boolean.Parse(resultado[0]);
                    tipoTasa = Int32.Parse(resultado[1]);
                }
            };

            ajax.Request();
        }

        /// <summary>
        /// Registers with ctrlAP the entity and list types, the busy indicator, the focus and key
        /// controls, and the Clave property. SubClaves names cboEmpresas and cboSucursales, each
        /// with its own flag.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_interes_bancario;
            ctrlAP.TipoEntidad = typeof(InteresBancario);
            ctrlAP.TipoEntidadLista = typeof(ListaInteresBancario);
            ctrlAP.ControlFoco = "txtProveedor";
            ctrlAP.ControlClave = "cboClave";
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.SubClaves = "cboEmpresas,false|cboSucursales,true";

            // The generic search ctrlAP shows is limited to records of the selected company and
            // branch, e.g. "obj.Empresa.Id=3 and obj.Sucursal.Id=5".
            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                string filtro = "";

                filtro = string.Format("obj.Empresa.Id={0} and obj.Sucursal.Id={1}", cboEmpresas.SelectedId, cboSucursales.SelectedId);
                
                string autorizacionBusquedas = filtro;
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Tesoreria - Interes Bancario", autorizacionBusquedas);
            };
            ctrlAP.ResultadoClaveSiguiente += new EventHandler((s, a) =>
            {
            });
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
        }

        /// <summary>
        /// Handles each record ctrlAP loads. A new record (Id 0) gets today's date. An existing one
        /// counts as a leaf account, so it can be saved again without picking the account anew. The
        /// provider label is filled, or cleared when there is no Proveedor.
        /// </summary>
        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            ctrlAP.TotalRegistros();

            if (((InteresBancario)ctrlAP.Entidad).Id == 0)
            {
                ((InteresBancario)ctrlAP.Entidad).Fecha = DateTime.Today;
            }
            else
                esUltimoNivel = true;

            lblNombreProveedor.Text = ((InteresBancario)ctrlAP.Entidad).Proveedor == null ? "" : ((InteresBancario)ctrlAP.Entidad).Proveedor.Nombre;

            if (!grabandoResult)
            {
                // When the record's company or branch differs from the combos, or the form is
                // still loading, the tree is rebuilt for the record's pair and the form is bound
                // only in the rebuild callback. cargandoForma is not cleared on this path, so only
                // a later result with a matching pair clears it.
                if (cboEmpresas.SelectedId != ((InteresBancario)ctrlAP.Entidad).Empresa.Id || cboSucursales.SelectedId != ((InteresBancario)ctrlAP.Entidad).Sucursal.Id || cargandoForma)
                {
                    controlNivel.IdEmpresa = ((InteresBancario)ctrlAP.Entidad).Empresa.Id;
                    controlNivel.IdSucursal = ((InteresBancario)ctrlAP.Entidad).Sucursal.Id;
                    controlNivel.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", ((InteresBancario)ctrlAP.Entidad).Empresa.Id, ((InteresBancario)ctrlAP.Entidad).Sucursal.Id);
                    controlNivel.ReiniciarEstructura((ss, aa) =>
                                                         {
                                                             LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                                             controlNivel.AsignarNivel(((InteresBancario)LayoutRoot_Fuente.DataContext).CT, 0);
                                                         });
                }
                else
                {
                    cargandoForma = false;

                    // A new record gets DateTime.Now here, replacing the DateTime.Today set above,
                    // so the time of day is kept.
                    if (((InteresBancario)ctrlAP.Entidad).Id == 0)
                        ((InteresBancario)ctrlAP.Entidad).Fecha = DateTime.Now;

                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                    controlNivel.AsignarNivel(((InteresBancario)LayoutRoot_Fuente.DataContext).CT, 0);
                }
            }
            else
                grabandoResult = false;
        }

        /// <summary>
        /// Looks up a provider by clave within the selected company and branch, using
        /// txtProveedor.Text when claveProveedor is empty. An empty reply means no such provider.
        /// The optional callback receives the Rfc only when an active provider is found, and the
        /// call on this page passes none.
        /// </summary>
        void BuscarProveedor(string claveProveedor = "", EventHandler callback = null)
        {

            var ajax = new AjaxRequest
            {
                Uri = "CuentasPorPagar/ObtenerProveedorPorClaveEmpresaSucursalSL",
                Params = new Dictionary<string, object>
                    {
                        {"claveProveedor", String.IsNullOrEmpty(claveProveedor) ? txtProveedor.Text : claveProveedor},
                        {"empresa", (cboEmpresas.SelectedId)},
                        {"sucursal", (cboSucursales.SelectedId)}
                    }
                    ,
                AjaxResponse = (s, a) =>
                {
                    // An empty reply raises the "not found" alert. Accepting it clears the name
                    // label, the box and its ValorAnterior.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        var proveedor = (Proveedor)JsonManager.ConvertJsonToObject(typeof(Proveedor), a.Result);
                        proveedor.Nombre = proveedor.Nombre.Replace("_ampersam_", "&").Replace("ESTEESUNMAS", "+");
                        if (proveedor.InformacionGenerica.Baja == null)
                        {
                            lblNombreProveedor.Text = proveedor.Nombre;
                            ((InteresBancario)LayoutRoot_Fuente.DataContext).Proveedor = new ProveedorDTO
                            {
                                Id = proveedor.Id,
                                Clave = proveedor.Clave,
                                Nombre = proveedor.Nombre,
                                Rfc = proveedor.Rfc
                            };

                            if (callback != null)
                                callback(proveedor.Rfc, new EventArgs());
                        }
                        else
                        {
                            lblNombreProveedor.Text = string.Empty;

                            string mensaje = "El Proveedor indicado esta dado de Baja.";
                            enumTipoAlerta alerta = enumTipoAlerta.Informacion;
                            enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.Aceptar;
                            EventHandler eventoBtnPrimario = (ss, aa) =>
                            {
                                txtProveedor.ValorAnterior = string.Empty;
                                txtProveedor.Text = string.Empty;
                                txtProveedor.Foco(0);
                            };
                            CajaAlerta.Mostrar(mensaje, alerta, secuencia, eventoBtnPrimario, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                        }
                    }
                    else
                    {
                        lblNombreProveedor.Text = string.Empty;

                        string mensaje = "No existe el Proveedor indicado.";
                        enumTipoAlerta alerta = enumTipoAlerta.Informacion;
                        enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.Aceptar;
                        EventHandler eventoBtnPrimario = (ss, aa) =>
                        {
                            txtProveedor.ValorAnterior = string.Empty;
                            txtProveedor.Text = string.Empty;
                            txtProveedor.Foco(0);
                        };
                        CajaAlerta.Mostrar(mensaje, alerta, secuencia, eventoBtnPrimario, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                    }

                }
            };

            ajax.Request();
        }

        #endregion

        #region EVENTOS

        #region ControlesPagina
        private void txtProveedor_Loaded(object sender, RoutedEventArgs e)
        {

        }

        #endregion

        #endregion
    }
}
