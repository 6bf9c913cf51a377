/*
 * Silverlight page that builds, prices and saves a sales quote made of one main licence line
 * (Detalle[0]) plus optional extra cost lines. The constructor wires every control, and the Loaded
 * handler adds the toolbar buttons and fills the fixed combos. The persistence manager (Pmanager)
 * loads a stored quote into AsignarResultadoBusqueda, which decodes it, fills the controls and
 * either recalculates it or, when it has no lines, fetches a default main line through
 * ObtenerConfiguracion. Almost every edit ends in MostrarOcultarPopupCantidad, which does more
 * than toggle the quantity popup: it recalculates the whole price chain, the implementation time
 * and the update and implementation costs. Before saving, Pmanager_AntesGrabarEntidad copies
 * control values into the quote and Base64-encodes its HTML texts. Printing posts the quote as
 * Base64 JSON and then opens the report viewer.
 */
namespace SuperADMINISTRADOR.UI.Ventas
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using VelleLio.Silverlight.Base;
    using VelleLio.Silverlight.Controls;
    using VelleLio.Silverlight.Controls.Core;
    using Microsoft.Expression.Interactivity.Layout;
    using SuperADMINISTRADOR.UI.CRM;
    using SuperADMINISTRADOR.UI.Catalagos;
    using SuperADMINISTRADOR.UI.Core;
    using SuperADMINISTRADOR.UI.Home;
    using SuperADMINISTRADOR.UI.Servicios;

    public partial class CotizadorSN : PaginaBase
    {
        /// <summary>
        /// Guards CotizadorSN_Loaded so the toolbar handlers and combo items are added only once.
        /// Loaded can fire again each time the page re-enters the visual tree, and without this
        /// flag handlers would stack and the combos would get duplicate items.
        /// </summary>
        private bool _loaded;
        private int _versionSA;
        private int _porcentajeDescuentoLicencia;
        /// <summary>
        /// Discount amount typed by the user and still waiting to be applied.
        /// MostrarOcultarPopupCantidad adds it once to the running total, writes the matching
        /// percentage into txtPorcentajeDescuento and resets it to zero. Later recalculations then
        /// rebuild the discount from that percentage text.
        /// </summary>
        private decimal _importeDescuento;
        /// <summary>
        /// Discount percentage waiting to be applied. MostrarOcultarPopupCantidad turns it into an
        /// amount of the running total, shows both values and resets it to zero. Saving reads it
        /// again from txtPorcentajeDescuento, and loading a stored quote takes it from Detalle[0].
        /// </summary>
        private decimal _porcentajeDescuento;
        /// <summary>
        /// Article returned by the last F2 search or lookup by code. It may be null when nothing
        /// matched, and AsignarArticulo checks for that.
        /// </summary>
        private ArticuloServicio _articuloTemp;
        private Principal _principal;

        /// <summary>
        /// Most handlers wired here read CotizacionActual, which is the CotizacionSN held in
        /// LayoutRoot_Fuente.DataContext. The constructor assigns that object at its end, so that
        /// assignment must stay here for the handlers to find a quote. Many handlers also index
        /// Detalle[0] and so need a main line to exist.
        /// </summary>
        public CotizadorSN(Principal principal)
        {
            InitializeComponent();

            // Puras Propiedades del Form
            _loaded = false;
            _principal = principal;

            // Valores iniciales
            _importeDescuento = 0;
            _porcentajeDescuento = 0;

            // Iniciar Administrador Persistencia
            InicializarAP();

            _porcentajeDescuentoLicencia = 0;

            // Final de los  Eventos del Form
            Loaded += CotizadorSN_Loaded;

            // Eventos Controles
            #region "Eventos ctrls"

            #region "Segunda Página"

            txtCliente.Hipervinculo_onClick += (s, a) =>
            {
                Principal.AbrirPantalla("Clientes/Deudores");
            };

            // Key-down is marked handled on this and the other text fields so it does not bubble
            // to parent elements. The real work for these fields runs in their key-up handlers.
            txtCliente.CajaTexto_KeyDown += (s, a) =>
            {
                a.Handled = true;
            };

            txtCliente.CajaTexto_KeyDown += (s, a) =>
            {
            };
            #endregion

            #region "Cuarta Página"

            cboEmpresas.Hipervinculo_onClick += (s, a) =>
            {
                Principal.AbrirPantalla("Empresas");
            };

            cboEmpresas.ElementoSeleccionado += (s, a) =>
            {
                // A company selection reloads the branch combo, filtered by the chosen company id
                // and by null catalogue codes. Focus moves to the branch combo only inside the
                // reload callback, once the list has been filled.
                cboSucursales.Recargar(
                    "entidad.Empresa.Id=" + cboEmpresas.SelectedId.ToString() +
                     " and entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null",
                    (ss, aa) =>
                    {
                        cboSucursales.Foco(100);
                    });
            };

            // Sucursal
            cboSucursales.Hipervinculo_onClick += (s, a) =>
            {
                Principal.AbrirPantalla("Sucursales");
            };

            cboSucursales.ElementoSeleccionado += (s, a) =>
            {
            };

            // The first prospect filter uses the connection's company and branch. Reloads after
            // the prospect popup closes, and in AsignarResultadoBusqueda, use the selected or
            // stored pair instead.
            cboProspecto.FiltroHQL = string.Format("Empresa.Id = {0} and entidad.Sucursal.Id = {1}", _principal.DatosConexion.idEmpresa, _principal.DatosConexion.idSucursal);
            cboProspecto.Hipervinculo_onClick += (s, a) =>
            {
                // The popup receives the currently selected company and branch. On close, the
                // prospect list is reloaded with the same pair so that a newly created prospect
                // can be picked.
                PopupProspectos popup = new PopupProspectos(cboEmpresas.SelectedId, cboSucursales.SelectedId);
                popup.CerrarPopup += (ss, aa) =>
                {
                    cboProspecto.Recargar(
                        string.Format("Empresa.Id = {0} and entidad.Sucursal.Id = {1}", cboEmpresas.SelectedId, cboSucursales.SelectedId), (sss, aaa) =>
                        {
                            cboProspecto.Foco(0);
                        });
                };

                popup.Show();
            };

            cboProspecto.ElementoSeleccionado += (s, a) =>
            {
                // Only a positive id replaces the quote's prospect, so a selection with id 0 keeps
                // the previous one. The new Prospecto carries just Id and Nombre.
                if (cboProspecto.SelectedId > 0)
                {
                    CotizacionActual.Prospecto = new Prospecto()
                    {
                        Id = cboProspecto.SelectedId,
                        Nombre = cboProspecto.SelectedItem.Nombre
                    };
                }
            };
            #endregion

            #region "Quinta Página"
            btnAgregar.MouseLeftButtonDown += (s, a) =>
            {
                // Marking the press as handled stops it from bubbling to parent elements; the
                // action itself runs on button release.
                a.Handled = true;
            };

            btnAgregar.MouseLeftButtonUp += (s, a) =>
            {
                // Release of btnAgregar shows the quantity popup and focuses txtCantidad.
                // btnCerrar hides it, and hiding also recalculates the quote.
                MostrarOcultarPopupCantidad(true);
            };

            btnCerrar.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };

            btnCerrar.MouseLeftButtonUp += (s, a) =>
            {
                MostrarOcultarPopupCantidad(false);
            };

            // El popup de Cantidad se puede arrastrar dentro de la página
            new MouseDragElementBehavior() { ConstrainToParentBounds = true }.Attach(PopupCantidad);

            txtArticulo.CajaTexto_KeyDown += (s, a) =>
            {
                a.Handled = true;
            };

            txtArticulo.CajaTexto_KeyUp += (s, a) =>
            {
                // F2 opens the generic article search, limited to the quote's company and branch
                // through a pipe-separated argument. A chosen article goes to ArticuloTemp and is
                // applied. The second callback returns focus to txtArticulo.
                if (a.Key == Key.F2)
                {
                    SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.BusquedaGenericaSQL(
                        (ss, aa) =>
                        {
                            ArticuloTemp = (ArticuloServicio)ss;
                            AsignarArticulo();
                        },
                        (ss, aa) => txtArticulo.Foco(1),
                        CotizacionActual.Empresa.Id + "|" + CotizacionActual.Sucursal.Id + "|0|true",
                        false);
                }
                if (a.Key == Key.Enter)
                {
                    txtArticulo.CancelarNavegacion = true;
                    // Enter looks up the typed code in the quote's company and branch. The busy
                    // indicator stays on until the callback, which stores the result (null when
                    // not found) and hands it to AsignarArticulo.
                    busy_cotizador.IsBusy = true;

                    int empresaId = CotizacionActual.Empresa.Id;
                    int sucursalId = CotizacionActual.Sucursal.Id;
                    string codigo = txtArticulo.Text;
                    ServiciosArticulo.ObtenerPorClave(empresaId, sucursalId, codigo, (ss, aa) =>
                    {
                        busy_cotizador.IsBusy = false;
                        ArticuloTemp = (ArticuloServicio)ss;
                        AsignarArticulo();
                    });
                }
            };

            txtCantidad.CajaTexto_KeyDown += (s, a) =>
            {
                a.Handled = true;
            };

            txtCantidad.CajaTexto_KeyUp += (s, a) =>
            {
            };
            #endregion

            #region "Tercera Página"
            txtDescuentoLicencia.CajaTexto_KeyDown += (s, a) =>
            {
                a.Handled = true;
            };

            txtDescuentoLicencia.CajaTexto_KeyUp += (s, a) =>
            {
                // A pesar de que la variable es global,
                // se asigna como la primera vez que se aplica la
                // Porque al habilitar el descuento se puede
                // cambiar el porcentaje pero no la cantidad
                // el cual queda en 0.
                _porcentajeDescuentoLicencia = 0;
                // TryParse writes 0 into the field when parsing fails, so a non-numeric value
                // leaves the licence discount at zero.
                Int32.TryParse(s.ToString(), out _porcentajeDescuentoLicencia);

                // As with the other quote inputs, each change ends by hiding the quantity popup,
                // which recalculates every total.
                MostrarOcultarPopupCantidad(false);
            };
            #endregion

            #region "Ps O C C C C C C C C C C C "
            cboNumeroEmpleados.ElementoSeleccionado += (s, a) =>
            {
                cboNumeroEmpleados_Cambio();
            };

            txtNumeroRazones.CajaTexto_KeyDown += (s, a) =>
            {
                a.Handled = true;
            };

            txtNumeroRazones.CajaTexto_KeyUp += (s, a) =>
            {
                int nRazonesSociales = 0;
                // A number is stored with a floor of 2, so 1 becomes 2 and 5 stays 5. Non-numeric
                // input leaves the stored count unchanged, and the totals are recalculated either
                // way.
                if (Int32.TryParse(s.ToString(), out nRazonesSociales))
                {
                    CotizacionActual.Detalle[0].RazonesSociales = (nRazonesSociales < 2 ? 2 : nRazonesSociales);
                }

                MostrarOcultarPopupCantidad(false);
            };

            lblCondicionesComerciales.Hipervinculo_onClick += (ss, aa) =>
            {
                // The HTML editor opens with the current payment conditions. On close, the toolbar
                // is marked modified only if the returned Html differs, and the text is then
                // stored in either case.
                ctrlComentarioGlobal.Mostrar(CotizacionActual.FormasPago, false, (s, a) => 
                {
                    ctrlComentarioGlobal ctrlCom = (ctrlComentarioGlobal)s;
                    if (CotizacionActual.FormasPago != ctrlCom.Html)
                    {
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                    }

                    CotizacionActual.FormasPago = ctrlCom.Html;
                }, "Captura de Condiciones Comerciales");
            };

            lblFirma.Hipervinculo_onClick += (ss, aa) =>
            {
                // Same flow as the payment conditions, but for the signature printed at the end of
                // the quote.
                ctrlComentarioGlobal.Mostrar(CotizacionActual.Firma, false, (s, a) =>
                {
                    ctrlComentarioGlobal ctrlCom = (ctrlComentarioGlobal)s;
                    if (CotizacionActual.Firma != ctrlCom.Html)
                    {
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                    }

                    CotizacionActual.Firma = ctrlCom.Html;
                }, "Captura de Firma al Final de la Cotización");
            };
            #endregion

            #region "ChildWindow Costo de Otro Concepto"
            btnAgregarCosto.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };

            btnAgregarCosto.MouseLeftButtonUp += (s, a) =>
            {
                // Extra cost line: Cantidad is 1, Importe is txtCostoImplementacion with thousands
                // commas removed (for example "1,040.00" gives 1040.00), and Orden is one past the
                // current count, so with two lines present the new one gets Orden 3.
                // Image_MouseLeftButtonUp later deletes a line by using Orden - 1 as its list
                // index.
                CotizacionSNDetalle item = new CotizacionSNDetalle()
                    {
                        Nombre = txtEtiquetaCostoImplementacion.Text,
                        Cantidad = 1,
                        Importe = Convert.ToDecimal(txtCostoImplementacion.Text.Replace(",", "")),
                        Orden = CotizacionActual.Detalle.Count + 1
                    };

                // Se incluye en la lista de detalle
                CotizacionActual.Detalle.Add(item);

                // Se recarga el dataTemplate
                TreeCotizacion.ItemsSource = CotizacionActual.Detalle;

                // Reasigna la parte de la partida principal
                MostrarOcultarPopupCantidad(false);
            };
            #endregion

            #region "Descuentos"
            // ChildWindow Cantidad
            txtImporteDescuento.CajaTexto_KeyDown += (s, a) =>
            {
                a.Handled = true;
            };

            txtImporteDescuento.CajaTexto_KeyUp += (s, a) =>
            {
                // A zero or unparsable amount also clears the percentage text. Otherwise the next
                // recalculation would rebuild a discount from the old percentage.
                _importeDescuento = 0;
                decimal.TryParse(s.ToString(), out _importeDescuento);
                if (_importeDescuento == 0)
                {
                    txtPorcentajeDescuento.Text = "";
                }

                MostrarOcultarPopupCantidad(false);
            };

            // ChildWindow Cantidad
            txtPorcentajeDescuento.CajaTexto_KeyDown += (s, a) =>
            {
                a.Handled = true;
            };

            txtPorcentajeDescuento.CajaTexto_KeyUp += (s, a) =>
            {
                // A zero or unparsable percentage also clears the amount text, for the same reason
                // in the other direction. The recalculation derives each field from the other, so
                // the two are kept in step.
                _porcentajeDescuento = 0;
                decimal.TryParse(s.ToString(), out _porcentajeDescuento);
                if (_porcentajeDescuento == 0)
                {
                    txtImporteDescuento.Text = "";
                }

                MostrarOcultarPopupCantidad(false);
            };
            #endregion


            #region "Otras Opciones"
            chkMultiUsuario.Click += (s, a) =>
            {
                // Reacts only while the box is enabled. The recalculation and the company-type
                // rules disable it whenever they force its value: over 500 employees, SQL
                // selected, or Despacho.
                if (chkMultiUsuario.IsEnabled)
                {
                    CotizacionActual.Detalle[0].EsMultiusuario = chkMultiUsuario.IsChecked;

                    MostrarOcultarPopupCantidad(false);
                }
            };

            chkSQL.Click += (s, a) =>
            {
                // The SQL flag is stored as clicked. The recalculation then forces multiuser on
                // and locks that checkbox whenever SQL is set.
                CotizacionActual.Detalle[0].EsSQL = chkSQL.IsChecked;

                MostrarOcultarPopupCantidad(false);
            };

            ToolTipService.SetToolTip(chkSQL, "Click para indicar que no será Access.\r\nSe recomienda SQL para: Mayores de 1,000 Empleados.");

            cboTipoEmpresa.ElementoSeleccionado += (s, a) =>
            {
                cboTipoEmpresa_Cambio();
            };
            #endregion

            // Versión del sistema
            Assembly Asm = System.Reflection.Assembly.GetExecutingAssembly();
            AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)Asm.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), true).Single();
            _versionSA = Convert.ToInt32(copyright.Copyright);

            // The label shows the next number after _versionSA; for example, a value of 7 is shown
            // as 8.
            this.lblActualizacion.Text = string.Format("Costo Actualización SuperNÓMINA {0}", (_versionSA + 1));

            #region "Cuarta Página"
            TreeCotizacion.MouseLeftButtonDown += (s, a) =>
            {
            };

            // Para cualquier parte del Grid
            TreeCotizacion.MouseLeftButtonUp += (s, a) =>
            {
                // Any release on the tree recalculates the totals, so values edited inside its
                // item templates show up in the summary.
                MostrarOcultarPopupCantidad(false);
            };
            #endregion

            // The starting quote carries only the connection's company and branch. Its lines come
            // later from AsignarResultadoBusqueda or ObtenerConfiguracion.
            LayoutRoot_Fuente.DataContext = new CotizacionSN()
            {
                Empresa = new EmpresaDTO() { Id = principal.DatosConexion.idEmpresa },
                Sucursal = new SucursalDTO() { Id = principal.DatosConexion.idSucursal }
            };
            #endregion
        }

        private void CotizadorSN_Loaded(object sender, RoutedEventArgs e)
        {
            // Everything in this block runs on the first Loaded only.
            if (!_loaded)
            {
                #region "Eventos Form"

                // this.PaginaBase is found by searching this element's ancestors, so it is null
                // until the page sits inside a host page. The host's print event opens the
                // print-options popup, and its form-complete event reloads the entity.
                if (this.PaginaBase != null)
                {
                    this.PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                    this.PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.btnConfiguracion, true);
                    PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += new EventHandler(Cotizador_btnConfiguracion_onClick);
                }

                if (this.Principal != null)
                {
                    // Button visibility now follows the user's VerConfiguracion permission,
                    // overriding the unconditional true set a few lines above.
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.btnConfiguracion, Principal.PermisosUsuario.VerConfiguracion);

                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.btnImprimir, true);
                    // The toolbar print button sends the quote to the server for the report, which
                    // is separate from the host page's print popup wired above.
                    PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += new EventHandler(Cotizador_btnImprimir_onClick);
                }
                #endregion

                #region "Combos"
                CargarCombos();
                #endregion

                _loaded = true;
            }
        }

        public ArticuloServicio ArticuloTemp
        {
            get
            {
                return _articuloTemp;
            }

            set
            {
                _articuloTemp = value;
            }
        }

        /// <summary>
        /// The quote under edit is LayoutRoot_Fuente's data context, so assigning a new one rebinds
        /// every control under that element.
        /// </summary>
        public CotizacionSN CotizacionActual
        {
            get
            {
                return (CotizacionSN)LayoutRoot_Fuente.DataContext;
            }
            set
            {
                LayoutRoot_Fuente.DataContext = value;
            }
        }

        public Principal Principal
        { 
            get 
            { 
                return _principal; 
            }

            set 
            { 
                _principal = value; 
            }
        }

        /// <summary>
        /// Resolved again on each access by walking up from this element to the first PaginaBase
        /// ancestor.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// Método que Incializa la Capa de Negocios de ApministradorPersistencia
        /// </summary>
        private void InicializarAP()
        {
            // The persistence manager gets the entity and list types, the key property name and
            // two control names given as strings. ControlFoco and ControlClave must match the XAML
            // names txtNombre and cboClave.
            Pmanager.Busy = busy_cotizador;
            Pmanager.TipoEntidad = typeof(CotizacionSN);
            Pmanager.TipoEntidadLista = typeof(ListaCotizacionSN);
            Pmanager.PropiedadClave = "Clave";
            Pmanager.ControlFoco = "txtNombre";
            Pmanager.ControlClave = "cboClave";

            // A search result is routed to AsignarResultadoBusqueda, and the pre-save hook
            // validates the quote and copies control values into it before saving.
            Pmanager.ResultadoObtenerBusquedaGenerica += new EventHandler(Pmanager_ResultadoObtenerBusquedaGenerica);
            // After the next key is obtained, focus goes to the name field.
            Pmanager.ResultadoClaveSiguiente += (s, a) => { txtNombre.Foco(); };
            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
            Pmanager.AntesGrabarEntidad += Pmanager_AntesGrabarEntidad;
        }
        
        /// <summary>
        /// Saving continues only through ValidarForm's callback, so an invalid quote never reaches
        /// Pmanager.EjecutarGrabar.
        /// </summary>
        private void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            ValidarForm(
                (s, a) => 
                {
                    // The edited quote becomes the entity to save. Its HTML texts are
                    // Base64-encoded for storage, and AsignarResultadoBusqueda decodes them when a
                    // quote is loaded; empty texts are left as they are.
                    Pmanager.Entidad = CotizacionActual;
                    if (!string.IsNullOrEmpty(((CotizacionSN)Pmanager.Entidad).FormasPago))
                    {
                        ((CotizacionSN)Pmanager.Entidad).FormasPago = Security.Base64Encode(((CotizacionSN)Pmanager.Entidad).FormasPago);
                    }

                    if (!string.IsNullOrEmpty(((CotizacionSN)Pmanager.Entidad).Firma))
                    {
                        ((CotizacionSN)Pmanager.Entidad).Firma = Security.Base64Encode(((CotizacionSN)Pmanager.Entidad).Firma);
                    }

                    ((CotizacionSN)Pmanager.Entidad).Status = cboEstado.SelectedId;
                    ((CotizacionSN)Pmanager.Entidad).Detalle[0].Cantidad = Convert.ToDecimal(cboNumeroEmpleados.SelectedId.ToString());
                    ((CotizacionSN)Pmanager.Entidad).Detalle[0].EsMultiusuario = chkMultiUsuario.IsChecked;
                    ((CotizacionSN)Pmanager.Entidad).Detalle[0].TipoEmpresa = cboTipoEmpresa.SelectedId;
                    ((CotizacionSN)Pmanager.Entidad).Detalle[0].RazonesSociales = (!string.IsNullOrEmpty(txtNumeroRazones.Text) ? Convert.ToInt32(txtNumeroRazones.Text) : 0);
                    ((CotizacionSN)Pmanager.Entidad).Detalle[0].EsSQL = chkSQL.IsChecked;

                    _porcentajeDescuento = 0;
                    // The percentage is re-read from its text box because the recalculation resets
                    // the field to zero after applying it. Unparsable text gives 0.
                    decimal.TryParse(txtPorcentajeDescuento.Text, out _porcentajeDescuento);
                    ((CotizacionSN)Pmanager.Entidad).Detalle[0].PorcentajeDescuento = _porcentajeDescuento;

                    string jsonCot = JsonManager.ConvertObjectToJSON(CotizacionActual);
                    // Runs last, after every field above has been written into the entity.
                    Pmanager.EjecutarGrabar();
                });
        }

        /// <summary>
        /// Calls the callback, with true as sender, only when every check passes. Otherwise it
        /// shows an alert and stops there.
        /// </summary>
        private void ValidarForm(EventHandler _callback)
        {
            bool isValido = true;

            // The only rule is that the quote has at least one line. Because Detalle[0] is the
            // main line, this also guarantees that the index used during saving exists.
            if (CotizacionActual.Detalle.Count == 0)
            {
                isValido = false;
                CajaAlerta.Mostrar("Debe Indicar al menos un Artículo a cotizar.", enumTipoAlerta.Aceptar);
            }

            if (isValido && _callback != null)
            {
                _callback(true, new EventArgs());
            }
        }

        private void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            // Pmanager.Entidad holds the result of the search and is passed on to be shown.
            AsignarResultadoBusqueda((CotizacionSN)Pmanager.Entidad);
        }

        /// <summary>
        /// Applies the employee-count rules for the current company type, with a warning when it
        /// corrects the value. Filial and Corporativo raise anything under 500 to 500; for example,
        /// 100 becomes 500. Despacho resets any count other than 25 to 25. Any count above 500
        /// (exactly 500 does not count) turns on and locks multiuser and turns on SQL. The result
        /// is stored in Detalle[0] and the totals are recalculated.
        /// </summary>
        private void cboNumeroEmpleados_Cambio()
        {
            // Todos puedn ser Multiusuario
            chkMultiUsuario.IsEnabled = true;

            // Si es Filial, debe tener más de 500 Empleados
            if (cboTipoEmpresa.SelectedId == (int)TipoEmpresaSN.e_Filial)
            {
                if (cboNumeroEmpleados.SelectedId < 500)
                {
                    cboNumeroEmpleados.SelectedId = 500;
                    CajaAlerta.Mostrar("El Número mínimo de Empleados para Filiales es de 500.", enumTipoAlerta.Advertencia,
                        _callback: (ss, aa) => { cboNumeroEmpleados.Foco(100); });
                }
            }

            // Si es Despacho, No debe Numeroi de Empleados => No debe ser MultiUsuario y No necesita SQL
            if (cboTipoEmpresa.SelectedId == (int)TipoEmpresaSN.e_Despacho)
            {
                if (cboNumeroEmpleados.SelectedId != 25)
                {
                    cboNumeroEmpleados.SelectedId = 25;
                    CajaAlerta.Mostrar("El Número de Empleados para Despacho Contable es de 25.", enumTipoAlerta.Advertencia,
                        _callback: (ss, aa) => { cboNumeroEmpleados.Foco(100); });
                }
            }

            // Si es Corporativo, debe tener más de 500 Empleados
            if (cboTipoEmpresa.SelectedId == (int)TipoEmpresaSN.e_Corporativo)
            {
                if (cboNumeroEmpleados.SelectedId < 500)
                {
                    cboNumeroEmpleados.SelectedId = 500;
                    CajaAlerta.Mostrar("El Número mínimo de Empleados para Corporativos es de 500.", enumTipoAlerta.Advertencia,
                        _callback: (ss, aa) => { cboNumeroEmpleados.Foco(100); });
                }
            }

            // Todos los > 500 deben de ser Multiusuario
            if (cboNumeroEmpleados.SelectedId > 500)
            {
                chkMultiUsuario.IsChecked = true;
                CotizacionActual.Detalle[0].EsMultiusuario = true;
                chkMultiUsuario.IsEnabled = false;

                chkSQL.IsChecked = true;
                CotizacionActual.Detalle[0].EsSQL = true;
            }

            // The count stored here is the one the recalculation later pushes back into the combo.
            CotizacionActual.Detalle[0].Cantidad = cboNumeroEmpleados.SelectedId;
            MostrarOcultarPopupCantidad(false);
        }

        /// <summary>
        /// Applies the rules for a new company type. It first re-enables every option and locks
        /// razones sociales, then lets the switch disable or force what the chosen type requires,
        /// and finally writes the adjusted main line back to the controls. For example, picking
        /// Corporativo with 100 employees and 0 razones gives 500 employees, 2 razones, multiuser
        /// on and an editable razones field.
        /// </summary>
        private void cboTipoEmpresa_Cambio()
        {
            CotizacionActual.Detalle[0].TipoEmpresa = cboTipoEmpresa.SelectedId;

            // Todos puedn ser Multiusuario
            chkMultiUsuario.IsEnabled = true;

            // Todos pueden ser SQL
            chkSQL.IsEnabled = true;

            // Todos pueden indicar el número de Empleados
            cboNumeroEmpleados.IsEnabled = true;

            // Pero solo Corporativo puede indicar el número de Razones Sociales
            txtNumeroRazones.IsEnabled = false;

            switch (cboTipoEmpresa.SelectedId)
            {
                // Normal
                case (int)TipoEmpresaSN.e_Normal:
                    {
                        // Normal allows any employee count and has no razones sociales.
                        CotizacionActual.Detalle[0].RazonesSociales = 0;
                    }
                    break;
                
                // Filial
                case (int)TipoEmpresaSN.e_Filial:
                    {
                        // Filial keeps the 500-employee floor but does not force multiuser or SQL.
                        if (CotizacionActual.Detalle[0].Cantidad < 500)
                        {
                            CotizacionActual.Detalle[0].Cantidad = 500;
                        }

                        CotizacionActual.Detalle[0].RazonesSociales = 0;
                    }
                    break;

                // Despacho Contable
                case (int)TipoEmpresaSN.e_Despacho:
                    {
                        // Despacho fixes the count at 25, turns off multiuser and SQL, and locks
                        // all three controls so the user cannot change them.
                        if (CotizacionActual.Detalle[0].Cantidad != 25)
                        {
                            CotizacionActual.Detalle[0].Cantidad = 25;
                        }

                        CotizacionActual.Detalle[0].EsMultiusuario = false;
                        CotizacionActual.Detalle[0].RazonesSociales = 0;
                        CotizacionActual.Detalle[0].EsSQL = false;

                        cboNumeroEmpleados.IsEnabled = false;       // No puede indciar la cantidad
                        chkMultiUsuario.IsEnabled = false;          // No puede ser MultiUsuario
                        chkSQL.IsEnabled = false;                   // No puede ser SQL
                    }
                    break;

                // Corporativo
                case (int)TipoEmpresaSN.e_Corporativo:
                    {
                        // Only Corporativo unlocks razones sociales, each of which the
                        // recalculation prices at a fixed 200, with a floor of 2.
                        txtNumeroRazones.IsEnabled = true;
                        if (CotizacionActual.Detalle[0].RazonesSociales < 2)
                        {
                            CotizacionActual.Detalle[0].RazonesSociales = 2;
                        }

                        if (CotizacionActual.Detalle[0].Cantidad < 500)
                        {
                            CotizacionActual.Detalle[0].Cantidad = 500;
                        }

                        CotizacionActual.Detalle[0].EsMultiusuario = true;
                    }
                    break;

                default:
                    break;
            }

            // Control values are refreshed from the adjusted line before recalculating, because
            // the recalculation reads the employee combo directly.
            cboNumeroEmpleados.SelectedId = Convert.ToInt32(CotizacionActual.Detalle[0].Cantidad.ToString());
            chkMultiUsuario.IsChecked = CotizacionActual.Detalle[0].EsMultiusuario;
            chkSQL.IsChecked = CotizacionActual.Detalle[0].EsSQL;
            txtNumeroRazones.Text = CotizacionActual.Detalle[0].RazonesSociales.ToString();

            MostrarOcultarPopupCantidad(false);
        }

        /// <summary>
        /// Requests the configured default main line from Ventas/ObtenerCotizadorSNOtrasOpciones.
        /// The response is parsed from JSON and its Base64 texts are decoded. The quote's detail
        /// list is then replaced by a single main line with one sub-item per configured submodule,
        /// and the totals are recalculated. It runs for quotes loaded without lines.
        /// </summary>
        private void ObtenerConfiguracion()
        {
            AjaxRequest Comando = new AjaxRequest();
            Comando.Uri = "Ventas/ObtenerCotizadorSNOtrasOpciones";
            Comando.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
            {
                SuperADMINISTRADOR.UI.Core.CotizadorSNOtrasOpciones config = (SuperADMINISTRADOR.UI.Core.CotizadorSNOtrasOpciones)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.CotizadorSNOtrasOpciones), a.Result);
                //Desencriptar
                if (!string.IsNullOrEmpty(config.FormasPago))
                {
                    config.FormasPago = Security.Base64Decode(config.FormasPago);
                }

                if (!string.IsNullOrEmpty(config.Firma))
                {
                    config.Firma = Security.Base64Decode(config.Firma);
                }

                #region "Partida Principal"
                // The defaults of 500 employees and Normal match the combo defaults set in
                // CargarCombos, and Orden 1 marks the main line that cannot be deleted.
                CotizacionSNDetalle detPrincipal = new CotizacionSNDetalle()
                {
                    Nombre = "SuperNÓMINA " + _versionSA.ToString(),
                    Cantidad = 500,
                    TipoEmpresa = (int)TipoEmpresaSN.e_Normal,
                    Orden = 1
                };

                // Articulo
                if (config.Articulo != null)
                {
                    detPrincipal.Articulo = new ArticuloServicio()
                    {
                        Id = config.Articulo.Id,
                        Clave = config.Articulo.Clave,
                        Nombre = config.Articulo.Nombre
                    };
                }

                //Integrar Componentes y Submódulos
                int clave = 1;

                // Sub-items are numbered 1, 2, 3 and so on in the order returned by the server,
                // and only number 1 starts selected.
                foreach (CotizadorSNOtrasOpcionesDetalle item in config.Detalle)
                {
                    detPrincipal.Detalle.Add(new CotizacionSNArticuloDetalle()
                    {
                        Clave = clave,
                        NombreModulo = item.SubModuloNombre,
                        Moneda = item.Moneda,
                        Precio = item.Importe,
                        Seleccionado = (clave == 1)                      // Sólo la partida 1 esta marcada
                    });
                    
                    clave++;
                }
                #endregion

                // Se incluye en la lista de detalle
                CotizacionActual.FormasPago = config.FormasPago;
                CotizacionActual.Firma = config.Firma;

                // Se Inicializa la lista
                CotizacionActual.Detalle = new ListaCotizacionSNDetalle();
                CotizacionActual.Detalle.Add(detPrincipal);

                // Se recarga el dataTemplate
                TreeCotizacion.ItemsSource = CotizacionActual.Detalle;

                // Se actualiza el resultado
                MostrarOcultarPopupCantidad(false);
            });

            // The request goes through the page's RequestManager, unlike the print request, which
            // passes null.
            Comando.Request(null, RequestManager);
        }

        private void Pmanager_ResultadoObtenerBusquedaGenerica(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows a loaded quote. An existing quote (Id not 0) uses its own company and branch. A
        /// new one takes the selected combos and falls back to the connection's values, then gets
        /// an empty prospect and key 1 when the key box shows "0". The combos are reloaded in a
        /// fixed nested order, branches and then prospects, and the quote is shown only in the
        /// innermost callback.
        /// </summary>
        private void AsignarResultadoBusqueda(CotizacionSN entidad)
        {
            #region "Bueno, Bonito y Barato" 
            txtPorcentajeDescuento.Text = "";
            txtImporteDescuento.Text = "";

            // Para que siempre se pueda navegar entre registros
            Pmanager.TotalRegistros();

            // For a new quote these start from the combo selections, which may still be 0 before
            // any choice.
            int idEmpresa = entidad.Id != 0 ? entidad.Empresa.Id : cboEmpresas.SelectedId;
            int idSucursal = entidad.Id != 0 ? entidad.Sucursal.Id : cboSucursales.SelectedId;

            if (entidad.Id == 0)
            {
                idEmpresa = (idEmpresa == 0 ? Principal.DatosConexion.idEmpresa : idEmpresa);
                idSucursal = (idSucursal == 0 ? Principal.DatosConexion.idSucursal : idSucursal);
                entidad.Empresa = new EmpresaDTO() { Id = idEmpresa };
                entidad.Sucursal = new SucursalDTO() { Id = idSucursal };
                entidad.Prospecto = new Prospecto();
                // Si es cero (CREAR) se asigna por defecto la primera clave
                if (cboClave.Text == "0")
                {
                    cboClave.Text = "1";
                }
                _porcentajeDescuentoLicencia = 0;
            }

            idEmpresa = (idEmpresa == 0 ? entidad.Empresa.Id : idEmpresa);
            idSucursal = (idSucursal == 0 ? entidad.Sucursal.Id : idSucursal);

            // With no positive company and branch, nothing below runs, and the controls keep their
            // previous contents.
            if (idEmpresa > 0 && idSucursal > 0)
            {
                cboEmpresas.SelectedId = idEmpresa;
                // Branches must finish loading before the branch id can be selected, and prospects
                // are filtered by both ids, hence the nesting.
                cboSucursales.Recargar(
                    "entidad.Empresa.Id=" + cboEmpresas.SelectedId.ToString() +
                     " and entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null",
                    delegate(object s, EventArgs a)
                    {
                        cboSucursales.SelectedId = idSucursal;
                        cboProspecto.Recargar(string.Format("Empresa.Id = {0} and entidad.Sucursal.Id = {1}", idEmpresa, idSucursal),
                            (ss, aa) =>
                            {
                                // Se recarga y selecciona
                                cboProspecto.SelectedId = entidad.Prospecto.Id;

                                // Desencriptar antes de asignar
                                if (!string.IsNullOrEmpty(entidad.FormasPago))
                                {
                                    entidad.FormasPago = Security.Base64Decode(entidad.FormasPago);
                                }

                                if (!string.IsNullOrEmpty(entidad.Firma))
                                {
                                    entidad.Firma = Security.Base64Decode(entidad.Firma);
                                }

                                // Primera Página
                                txtCliente.Text = "";
                                lblCliente.Text = "";

                                // Cuarta página
                                txtArticulo.Text = "";

                                // Se asigna aquí porque no se cargaba en el Styles.xaml el ITEMSSOURCE correctamente
                                TreeCotizacion.ItemsSource = ((CotizacionSN)Pmanager.Entidad).Detalle;

                                cboEstado.SelectedId = entidad.Status;

                                // Controls are filled from the main line only when the quote has
                                // lines. The discount percentage is restored into the pending
                                // field so the next recalculation applies it.
                                if (entidad.Detalle.Count > 0)
                                {
                                    cboNumeroEmpleados.SelectedId = Convert.ToInt32(entidad.Detalle[0].Cantidad.ToString());
                                    chkMultiUsuario.IsChecked = entidad.Detalle[0].EsMultiusuario;
                                    cboTipoEmpresa.SelectedId = entidad.Detalle[0].TipoEmpresa;
                                    txtNumeroRazones.Text = entidad.Detalle[0].RazonesSociales.ToString();
                                    chkSQL.IsChecked = entidad.Detalle[0].EsSQL;
                                    _porcentajeDescuento = entidad.Detalle[0].PorcentajeDescuento;
                                }

                                // Cuando se esta editando una Cotización anterior
                                if (entidad.Id > 0)
                                {
                                    AsignarCliente(null);
                                }

                                // Debe ser en este orden, debe mostrar el ChildWindow de Cantidad
                                // pero antes de esto, debe habilitar los botones de Multiusario y SQL
                                CotizacionActual = entidad;

                                // A quote with lines is recalculated as it is, while one with no
                                // lines gets its default main line from the server.
                                if (entidad.Detalle.Count > 0)
                                {
                                    MostrarOcultarPopupCantidad(false);
                                }
                                else
                                {
                                    ObtenerConfiguracion();
                                }

                                // Loading leaves the toolbar in the unmodified state, because the
                                // changes made here come from the stored record rather than from
                                // the user.
                                PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                            });
                    });
            }
            #endregion
        }

        /// <summary>
        /// Prepares the quote for the report and posts it. Company and branch names come from the
        /// combos, and the main line's Total is parsed from txtTotal, the recalculated grand total.
        /// Every other line's Total is its Importe. The quote is sent as Base64 JSON under "obj",
        /// and the report viewer opens when the server answers.
        /// </summary>
        private void Cotizador_btnImprimir_onClick(object sender, EventArgs e)
        {
            CotizacionActual.Empresa.Nombre = cboEmpresas.SelectedItem.Nombre;
            CotizacionActual.Sucursal.Nombre = cboSucursales.SelectedItem.Nombre;

            // PartidaPrincipal
            CotizacionActual.Detalle[0].Total = Convert.ToDecimal(txtTotal.Text);

            // PArtidas de Servicio o Soporte
            for (int i = 1; i < CotizacionActual.Detalle.Count; i++)
			{
                CotizacionActual.Detalle[i].Total = CotizacionActual.Detalle[i].Importe;
			} 

            CotizacionActual.TiempoImplantacion = txtTiempoImplantacion.Text;

            AjaxRequest Comando = new AjaxRequest();
            Comando.Params = new Dictionary<string, object>()
            {
                { "obj",  Security.Base64Encode(JsonManager.ConvertObjectToJSON(CotizacionActual))},        // No EnCriptar, este método está abierto
            };
			Comando.Uri = "Ventas/GuardarParametrosCotizacionSN";
            Comando.AjaxResponse += ((s, a) =>
            {
				// The viewer opens only after the server response, so the saved parameters are
				// available to the report.
				VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
            });
            Comando.Request(null, null);
        }

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            CotizadorSNPopupImpresion childWindowPopup = new CotizadorSNPopupImpresion();
            childWindowPopup.Show();
        }

        #region "Métodos de Combos"
        /// <summary>
        /// Fills the fixed combos. Each employee item's Id equals its displayed count, and the
        /// pricing switch in MostrarOcultarPopupCantidad matches these exact ids. A new id would
        /// get no size adjustment there unless a case is added.
        /// </summary>
        private void CargarCombos()
        {
            AgregarItemCombo(cboEstado, (int)EstadoCotizacionSN.e_Iniciada, "Iniciada");
            AgregarItemCombo(cboEstado, (int)EstadoCotizacionSN.e_Revision, "Revisión");
            AgregarItemCombo(cboEstado, (int)EstadoCotizacionSN.e_Rechazada, "Rechazada");
            AgregarItemCombo(cboEstado, (int)EstadoCotizacionSN.e_Aceptada, "Aceptada");

            AgregarItemCombo(cboNumeroEmpleados, 10, "10");
            AgregarItemCombo(cboNumeroEmpleados, 25, "25");
            AgregarItemCombo(cboNumeroEmpleados, 50, "50");
            AgregarItemCombo(cboNumeroEmpleados, 100, "100");
            AgregarItemCombo(cboNumeroEmpleados, 150, "150");
            AgregarItemCombo(cboNumeroEmpleados, 500, "500");
            AgregarItemCombo(cboNumeroEmpleados, 1000, "1,000");
            AgregarItemCombo(cboNumeroEmpleados, 1500, "1,500");
            AgregarItemCombo(cboNumeroEmpleados, 2000, "2,000");
            AgregarItemCombo(cboNumeroEmpleados, 3000, "3,000");
            AgregarItemCombo(cboNumeroEmpleados, 4000, "4,000");
            AgregarItemCombo(cboNumeroEmpleados, 5000, "5,000");
            AgregarItemCombo(cboNumeroEmpleados, 6000, "6,000");
            AgregarItemCombo(cboNumeroEmpleados, 7000, "7,000");
            AgregarItemCombo(cboNumeroEmpleados, 8000, "8,000");
            AgregarItemCombo(cboNumeroEmpleados, 9000, "9,000");
            AgregarItemCombo(cboNumeroEmpleados, 10000, "10,000");

            // 500 is the reference size: the recalculation neither reduces nor increases the price
            // for it.
            cboNumeroEmpleados.SelectedId = 500;

            AgregarItemCombo(cboTipoEmpresa, (int)TipoEmpresaSN.e_Normal, "Normal/Matriz");
            AgregarItemCombo(cboTipoEmpresa, (int)TipoEmpresaSN.e_Filial, "Filiar/Sucursal");
            AgregarItemCombo(cboTipoEmpresa, (int)TipoEmpresaSN.e_Despacho, "Despacho Contable");
            AgregarItemCombo(cboTipoEmpresa, (int)TipoEmpresaSN.e_Corporativo, "Corporativo");

            cboTipoEmpresa.SelectedId = (int)TipoEmpresaSN.e_Normal;
        }

        /// <summary>
        /// Método que Agrega un Item al Combo
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            // The combo's list is created on the first item, and later calls append to the same
            // list.
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }

            ((ListaConsultaGenerica)cbo.ItemsSource).Add(
                new ConsultaGenerica()
                {
                    Id = id,
                    Clave = id.ToString(),
                    Nombre = nombre,
                    ClaveNombre = nombre
                });
        }

        private void Cotizador_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            CotizadorSNOtrasOpciones popup = new CotizadorSNOtrasOpciones();
            popup.Show();
        }
        #endregion

        #region "Métodoes de la partida principal"
        /// <summary>
        /// A found article fills the code box and shows the quantity popup, while null shows an
        /// alert and returns focus to the code box.
        /// </summary>
        private void AsignarArticulo()
        {
            if (ArticuloTemp != null)
            {
                txtArticulo.Text = ArticuloTemp.Clave;
                MostrarOcultarPopupCantidad(true);
            }
            else
            {
                CajaAlerta.Mostrar("No existe el Artículo indicado.", enumTipoAlerta.Aceptar, _callback: (s, a) => { txtArticulo.Foco(); });
            }
        }

        #region "Métodos Varios"
        private void AsignarCliente(EventHandler _callback = null)
        {
        }
        #endregion
        #endregion

        #region "Métodos Otras Partidas"
        /// <summary>
        /// Shows or hides the quantity popup and then recalculates the quote from the main line.
        /// The steps run in a fixed order on a running total: base import, employee adjustment,
        /// multiuser, company type, SQL, then discount. Each step shows its amount, its percentage
        /// of the total before that step, and the new running total. For example, base 1000 with
        /// 1000 employees and SQL gives +500 (1500), multiuser +750 (2250), type 0, SQL +1125, for
        /// a total of 3375.
        /// </summary>
        private void MostrarOcultarPopupCantidad(bool mostrar)
        {
            PopupCantidad.Visibility = (mostrar ? Visibility.Visible : Visibility.Collapsed);
            if (mostrar)
            {
                txtCantidad.Foco();
            }
            else
            {
                // Datos de la partida principal Principal
                txtArticulo.Text = "";
                txtCantidad.Text = "";
            }

            #region ""
            // Debe estar antes de asignar el número de empleados
            chkMultiUsuario.IsEnabled = true;
            chkSQL.IsEnabled = true;
            cboNumeroEmpleados.IsEnabled = true;
            txtNumeroRazones.IsEnabled = false;
            // Controls are re-enabled and refreshed from Detalle[0] on every call. The later steps
            // then disable whatever the current values force.
            cboNumeroEmpleados.SelectedId = Convert.ToInt32(CotizacionActual.Detalle[0].Cantidad.ToString());
            chkMultiUsuario.IsChecked = CotizacionActual.Detalle[0].EsMultiusuario;
            chkSQL.IsChecked = CotizacionActual.Detalle[0].EsSQL;
            txtNumeroRazones.Text = CotizacionActual.Detalle[0].RazonesSociales.ToString();

            // Variables de la partida principal
            decimal descuento = 0;
            // The main line's Total restarts from its Importe on every call, so repeated
            // recalculations never compound.
            CotizacionActual.Detalle[0].Total = CotizacionActual.Detalle[0].Importe;

            // Variables de la tabla de abajo
            decimal importeGlobal = CotizacionActual.Detalle[0].Total - descuento;

            // Variables para calcular los costos de Actualización e Implementación
            decimal importeLicencia = CotizacionActual.Detalle[0].Total;
            // Hourly rates used for the update and implementation costs: 50 for development and 15
            // for support.
            decimal costoHora = 50;
            decimal costoHoraSoporte = 15;

            // Variables para calcular el tiempo de Implantación
            int diasPorcentaje = 8;

            // Variables de Importe por Número de Empleados
            decimal importeEmpleados = 0;
            #endregion

            // Despacho skips the employee adjustment entirely; its count is fixed at 25 and it is
            // priced only by the type discount below.
            if (CotizacionActual.Detalle[0].TipoEmpresa != (int)TipoEmpresaSN.e_Despacho)
            {
                #region "Importe Empleados"
                // Los descuentos que se aplican son sobre el primero, 
                // porque este se queda igual, mientras que los otros pueden aumentar.            
                switch (cboNumeroEmpleados.SelectedId)
                {
                    // Small sizes reduce the base. With 1000 as the base, 10 employees gives -900
                    // (total 100), 25 gives -830, 50 gives -750, 100 gives -500 and 150 gives
                    // -250.
                    case 10:
                        importeEmpleados = (importeGlobal * Convert.ToDecimal("0.90") * -1);
                        break;
                    case 25:
                        importeEmpleados = (importeGlobal * Convert.ToDecimal("0.83") * -1);
                        break;
                    case 50:
                        importeEmpleados = (importeGlobal * Convert.ToDecimal("0.75") * -1);
                        break;
                    case 100:
                        importeEmpleados = (importeGlobal * Convert.ToDecimal("0.50") * -1);
                        break;
                    case 150:
                        importeEmpleados = (importeGlobal * Convert.ToDecimal("0.25") * -1);
                        break;
                    // 500 falls through with no adjustment. Sizes above 500 force the multiuser
                    // checkbox on and add steps of half the base. 1000 adds one step, 1500 two,
                    // and so on up to eleven steps for 10000, so with a base of 1000, 3000
                    // employees adds 2000.
                    default:
                        // Si es mayor, el descuento es gradual
                        if (cboNumeroEmpleados.SelectedId > 500)
                        {
                            chkMultiUsuario.IsChecked = true;
                            chkMultiUsuario.IsEnabled = false;

                            decimal porUsuariosMultiusuario = importeGlobal * Convert.ToDecimal("0.50");

                            switch (cboNumeroEmpleados.SelectedId)
                            {
                                case 1000:
                                    importeEmpleados = porUsuariosMultiusuario;
                                    break;
                                case 1500:
                                    importeEmpleados = porUsuariosMultiusuario * 2;
                                    break;
                                case 2000:
                                    importeEmpleados = porUsuariosMultiusuario * 3;
                                    break;
                                case 3000:
                                    importeEmpleados = porUsuariosMultiusuario * 4;
                                    break;
                                case 4000:
                                    importeEmpleados = porUsuariosMultiusuario * 5;
                                    break;
                                case 5000:
                                    importeEmpleados = porUsuariosMultiusuario * 6;
                                    break;
                                case 6000:
                                    importeEmpleados = porUsuariosMultiusuario * 7;
                                    break;
                                case 7000:
                                    importeEmpleados = porUsuariosMultiusuario * 8;
                                    break;
                                case 8000:
                                    importeEmpleados = porUsuariosMultiusuario * 9;
                                    break;
                                case 9000:
                                    importeEmpleados = porUsuariosMultiusuario * 10;
                                    break;
                                case 10000:
                                    importeEmpleados = porUsuariosMultiusuario * 11;
                                    break;
                            }
                        }
                        break;
                }
                #endregion
            }

            txtImporteEmpleados.Text = (importeEmpleados).ToString("#,##0.00");
            // The percentage is relative to the total before this step; for example, -900 on 1000
            // shows as -90.
            txtPorcentajeEmpleados.Text = ((importeEmpleados) * 100 / importeGlobal).ToString("#,##0.##");

            importeGlobal += importeEmpleados;
            txtAcumuladoEmpleados.Text = (importeGlobal).ToString("#,##0.00");

            #region "Importe Multiusuario"
            decimal importeMultiusuario = 0;

            // Si está Activado el Control SQL
            // Forza decisión
            if (CotizacionActual.Detalle[0].EsSQL)
            {
                CotizacionActual.Detalle[0].EsMultiusuario = true;
                chkMultiUsuario.IsChecked = true;
                chkMultiUsuario.IsEnabled = false;
            }

            if (CotizacionActual.Detalle[0].EsMultiusuario)
            {
                // Multiuser adds half of the running total after the employee step; for example,
                // 1500 becomes 2250.
                importeMultiusuario = (importeGlobal * Convert.ToDecimal("0.50"));
            }
            #endregion

            txtImporteMultiusuario.Text = (importeMultiusuario).ToString("#,##0.00");
            txtPorcentajeMultiusuario.Text = ((importeMultiusuario) * 100 / importeGlobal).ToString("#,##0.##");

            importeGlobal += importeMultiusuario;
            txtAcumuladoMultiusuario.Text = (importeGlobal).ToString("#,##0.00");

            #region "Importe: Tipo de Empresa"
            decimal importeTipoEmpresa = 0;
            switch (CotizacionActual.Detalle[0].TipoEmpresa)
            {
                // Filial
                case (int)TipoEmpresaSN.e_Filial:
                    // Filial and Despacho subtract half of the running total; for example, 1000
                    // becomes 500.
                    importeTipoEmpresa = (importeGlobal * Convert.ToDecimal("0.50") * -1);
                    break;

                // Despacho Contable
                case (int)TipoEmpresaSN.e_Despacho:
                    importeTipoEmpresa = (importeGlobal * Convert.ToDecimal("0.50") * -1);

                    cboNumeroEmpleados.IsEnabled = false;       // No puede indciar la cantidad
                    chkMultiUsuario.IsEnabled = false;          // No puede ser MultiUsuario
                    chkSQL.IsEnabled = false;                   // No puede ser SQL
                    break;

                // Corporativo
                case (int)TipoEmpresaSN.e_Corporativo:
                    // Corporativo adds a fixed 200 for each razón social instead of a percentage;
                    // for example, 2 razones add 400.
                    importeTipoEmpresa = (200 * CotizacionActual.Detalle[0].RazonesSociales);
                    txtNumeroRazones.IsEnabled = true;
                    break;
            }
            #endregion

            txtImporteTipoEmpresa.Text = (importeTipoEmpresa).ToString("#,##0.00");
            txtPorcentajeTipoEmpresa.Text = ((importeTipoEmpresa) * 100 / importeGlobal).ToString("#,##0.##");

            importeGlobal += importeTipoEmpresa;
            txtAcumuladoTipoEmpresa.Text = (importeGlobal).ToString("#,##0.00");

            #region "Importe: SQL"
            decimal importeSQL = 0;
            if (CotizacionActual.Detalle[0].EsSQL)
            {
                // SQL adds half of the running total after the type step; for example, 2250
                // becomes 3375.
                importeSQL = importeGlobal * Convert.ToDecimal("0.50");
            }
            #endregion

            txtImporteSQL.Text = (importeSQL).ToString("#,##0.00");
            txtPorcentajeSQL.Text = ((importeSQL) * 100 / importeGlobal).ToString("#,##0.##");

            importeGlobal += importeSQL;
            txtAcumuladoSQL.Text = (importeGlobal).ToString("#,##0.00");

            #region "Tiempo Implantación"
            // Valor total
            decimal valorEvaluar = importeGlobal;

            //Calcula el número de dias necesarios que realizar el cálculo y se asigna a la etiqueta correspondiente.
            decimal diasMinutos = 0;
            string tiempo = "";
            // Implementation days are taken in bands of the final total. Up to 5000 counts as one
            // day per 500 (minimum 1, at most 10 days). The next 5000 counts as one day per 1000
            // (at most 5 days), the next 40000 one day per 1500 (26 days if full), and the next
            // 50000 one day per 2000 (25 days). The next 400000 counts as one day per 4000 (100
            // days), and anything beyond that as one day per 6000. For example, 12000 gives 10 + 5
            // + 2000/1500, about 16.33 days.
            if (valorEvaluar > 5000)
            {
                diasMinutos = 10;
                valorEvaluar -= 5000;
            }
            else
            {
                diasMinutos = valorEvaluar / 500;
                valorEvaluar = 0;

                if (diasMinutos < 1)
                    diasMinutos = 1;
            }

            if (valorEvaluar > 5000)
            {
                diasMinutos += 5;
                valorEvaluar -= 5000;
            }
            else
            {
                diasMinutos += valorEvaluar / 1000;
                valorEvaluar = 0;
            }

            if (valorEvaluar > 40000)
            {
                diasMinutos += 26;
                valorEvaluar -= 40000;
            }
            else
            {
                diasMinutos += valorEvaluar / 1500;
                valorEvaluar = 0;
            }

            if (valorEvaluar > 50000)
            {
                diasMinutos += 25;
                valorEvaluar -= 50000;
            }
            else
            {
                diasMinutos += valorEvaluar / 2000;
                valorEvaluar = 0;
            }

            if (valorEvaluar > 400000)
            {
                diasMinutos += 100;
                valorEvaluar -= 400000;
            }
            else
            {
                diasMinutos += valorEvaluar / 4000;
                valorEvaluar = 0;
            }

            if (valorEvaluar > 0)
            {
                diasMinutos += valorEvaluar / 6000;
                valorEvaluar = 0;
            }

            // Calcule los días que se tienen
            if (diasMinutos < 5)
            {
                if (diasMinutos < 2)
                    tiempo = string.Format("1 Día");
                else
                    tiempo = string.Format("{0} Días", Convert.ToInt32(diasMinutos.ToString("##0.00").Split('.')[0]));
            }
            else
            {
                // Dividimos entre 5, porque 5 días hábiles son una semana
                decimal totalSemanas = diasMinutos / 5;
                int semanaTrunc = Convert.ToInt32(totalSemanas.ToString("###0.00").Split('.')[0]);
                // Si la división de las semanas es menor a 4 semanas
                if (semanaTrunc < 4)
                {
                    if (semanaTrunc < 2)
                        tiempo = string.Format("1 Semana");
                    else
                        tiempo = string.Format("{0} Semanas", semanaTrunc);

                    // Obtenemos este cálculo del total de que fue queda libre
                    // diasMinutos - (semanaTrunc * 5);  ← 5 son los días de la semana
                    int diasRestantes = Convert.ToInt32(diasMinutos.ToString("###0.00").Split('.')[0]) - (semanaTrunc * 5);
                    if (diasRestantes > 0)
                        tiempo += string.Format(" y {0} Días", diasRestantes);
                }
                else
                {
                    // Dividimos entre 4, porque 4 semanas son un mes
                    int totalMeses = semanaTrunc / 4;
                    int mesTrunc = Convert.ToInt32(totalMeses.ToString("###0.00").Split('.')[0]);
                    if (mesTrunc < 12)
                    {
                        if (mesTrunc < 2)
                            tiempo = string.Format("1 Mes");
                        else
                            tiempo = string.Format("{0} Meses", mesTrunc);

                        // Obtenemos este cálculo del total de que fue queda libre
                        // totalSemanas - (mesTrunc * 4);  ← 4 son las semanas que conforman un mes
                        int semanaRestantes = semanaTrunc - (mesTrunc * 4);
                        if (semanaRestantes > 0)
                            tiempo += string.Format(" y {0} Semanas", semanaRestantes);
                    }
                    else
                    {
                        // Dividimos entre 12, porque 12 meses son un año
                        int anho = Convert.ToInt32((mesTrunc / 12).ToString("###0.00").Split('.')[0]);
                        if (anho < 2)
                            tiempo = string.Format("1 Año");
                        else
                            tiempo = string.Format("{0} Años", anho);

                        // Obtenemos este cálculo del total de que fue queda libre
                        // mesTrunc - (mesAnho * 12);  ← 12 son los meses que conforman un año
                        int mesesRestantes = mesTrunc - (anho * 12);
                        if (mesesRestantes > 0)
                            tiempo += string.Format(" y {0} Meses", mesesRestantes);
                    }
                }
            }

            CotizacionActual.TiempoImplantacion = tiempo;
            #endregion

            // Development hours are the days times 8; for example, 6.75 days give 54 hours.
            decimal horasDesarrollo = diasMinutos * diasPorcentaje;

            // 20% del importe de la licencia más las horas de desarrollo por su costo
            decimal porcentajeLicencia = importeLicencia * Convert.ToDecimal("0.20");
            decimal porcentajeHora = costoHora * Convert.ToDecimal("0.20");
            // Update cost is 20% of the base licence import plus the hours times (20% of 50 + 15).
            // For example, base 1000 and 54 hours give 200 + 54 × 25 = 1550.
            decimal costoActualizacion = porcentajeLicencia + horasDesarrollo * (porcentajeHora + costoHoraSoporte);
            txtActualizacion.Text = costoActualizacion.ToString("#,##0.00");
            txtTiempoImplantacion.Text = CotizacionActual.TiempoImplantacion;

            ToolTipService.SetToolTip(txtTiempoImplantacion, "Total de días: " + diasMinutos.ToString());

            #region "Implementación"
            // Implementation cost is the hours times the full hourly rates; for example, 54 × (50
            // + 15) = 3510. This box also supplies the import when btnAgregarCosto adds an extra
            // line.
            txtCostoImplementacion.Text = (horasDesarrollo * (costoHora + costoHoraSoporte)).ToString("#,##0.00");
            #endregion

            // The subtotal shows the main line's rendered import rather than the adjusted running
            // total.
            txtSubTotal.Text = CotizacionActual.Detalle[0].ImporteRender;

            // Descuento por Importe Ambos opciones
            if (_importeDescuento == 0 && _porcentajeDescuento == 0 && !string.IsNullOrEmpty(txtPorcentajeDescuento.Text))
            {
                decimal.TryParse(txtPorcentajeDescuento.Text, out _porcentajeDescuento);
            }

            // A typed amount is added with its sign as entered, and the percentage it represents
            // is written back. For example, -100 on 1000 shows -10 and leaves 900. The amount is
            // then cleared, so later passes use the percentage.
            if (_importeDescuento != 0)
            {
                txtPorcentajeDescuento.Text = ((_importeDescuento * 100) / importeGlobal).ToString("#,##0.##");
                importeGlobal += _importeDescuento;
                _importeDescuento = 0;
            }

            if (_porcentajeDescuento != 0)
            {
                // The percentage is converted against the current running total. For example, -10
                // on 1000 gives -100, which is shown and added, leaving 900. Both pending fields
                // are then cleared.
                _importeDescuento = (importeGlobal) * (_porcentajeDescuento / 100);
                txtPorcentajeDescuento.Text = _porcentajeDescuento.ToString("#,##0.##");
                txtImporteDescuento.Text = _importeDescuento.ToString("#,##0.00");
                importeGlobal += _importeDescuento;

                _importeDescuento = 0;
                _porcentajeDescuento = 0;
            }

            txtAcumuladoDescuento.Text = importeGlobal.ToString("#,##0.00");
            // The grand total shown here is what printing copies into the main line's Total.
            txtTotal.Text = importeGlobal.ToString("#,##0.00");
        }
        #endregion

        #region "Eventos de los DataTemplates"
        /// <summary>
        /// When the host's request manager reports the form complete, the entity is fetched again
        /// through the persistence manager.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Se vuelve a obtener la entidad
            ObtenerUltimaEntidad();
        }

        private void ObtenerUltimaEntidad()
        {
            Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.e_ObtenerPorClave, 0, string.Empty, busy_cotizador,
                (s, a) =>
                {
                }, 0);
        }
        #endregion

        #region "Eventos del DataTemplate del TreeView"
        // Todos cambios que se soliciten aquí deben de realizarse en ..Styles/ArbolCotizacionSN.xml
        // CheckBox
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // The level number is read from the first TextBlock of the checkbox's parent
            // StackPanel, so the tree template must keep that layout.
            int nivel = Int32.Parse(((TextBlock)((StackPanel)((ToggleButton)sender).Parent).Children[0]).Text);

            // Usuaraios Corporativos y SQL estan ligados, sí marca uno, debe marcrse el otro
            if (nivel == 1 || nivel == 2)
            {
                if (((ToggleButton)sender).IsChecked == false)
                {
                    // Siempre se deben marcar mientras esten habilitados
                    // La validación de que Multiusuario debe estar marcado es:
                    // Que el Número de Empleados sea > 500 => etonces se marca y se deshabilita
                    // O que se marque SQL, en este caso le estos dos igual se marcan y se deshabilitan
                    ((ToggleButton)sender).IsChecked = true;
                }
            }

            MostrarOcultarPopupCantidad(false);

            // Any checkbox change marks the toolbar as modified.
            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
        }

        /// <summary>
        /// Detiene el proceso para poder posicionarse dentro del arbol
        /// A excepción de los botones de agregar y eliminar
        /// </summary>
        private void TextBlock_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Stops the press from bubbling up the tree; the detail popup opens on release.
            e.Handled = true;
        }

        /// <summary>
        /// Levanta el ChildWindow para el detalle del Concepto
        /// </summary>
        private void TextBlock_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Tiene que ser así por cuestiones que el tipoDato al ser este evento "cliqueado" desde el XAML
            // El tipo de dato es TextBox, pero al ponerlo en el event, desde el C# lo toma como TextBlock
            TextBlock btnEliminar = (TextBlock)sender;
            // The level comes from the same template position as in CheckBox_Checked, and the
            // popup opens for that level with HTML content.
            int nivel = Convert.ToInt32(((TextBlock)((StackPanel)btnEliminar.Parent).Children[0]).Text);

            CotizadorModuloDetalle popup = new CotizadorModuloDetalle(nivel, (int)TipoDato.HtmlPropia);
            popup.Show();
        }

        /// <summary>
        /// Detiene el proceso para poder posicionarse dentro del arbol
        /// A excepción de los botones de agregar y eliminar
        /// </summary>
        private void Image_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Eliminar la Partida Secundaria del ArbolCotizacionSN
        /// </summary>
        private void Image_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Tiene que ser así por cuestiones que el tipoDato al ser este evento "cliqueado" desde el XAML
            // El tipo de dato es TextBox, pero al ponerlo en el event, desde el C# lo toma como TextBlock
            Image btnEliminar = (Image)sender;
            // The line's Orden is read from the first TextBlock of the image's parent StackPanel.
            int _orden = Convert.ToInt32(((TextBlock)((StackPanel)btnEliminar.Parent).Children[0]).Text);

            // No se puede eliminar la póliza
            if (_orden == 1)
            {
                CajaAlerta.Mostrar("No se Puede Eliminar este Artículo", enumTipoAlerta.Aceptar);
                return;
            }

            CajaAlerta.Mostrar("¿Desea Eliminar este Artículo?", enumTipoAlerta.Aceptar, enumTipoSecuenciaBotones.SiNo, _callback: (s, a) =>
            {
                if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.e_Si)
                {
                    // Removes the line at index Orden - 1 once the user confirms. The tree is
                    // rebound and the toolbar marked modified; the totals are not recalculated
                    // here.
                    CotizacionActual.Detalle.Remove(CotizacionActual.Detalle[_orden - 1]);

                    // Se recarga el dataTemplate
                    TreeCotizacion.ItemsSource = CotizacionActual.Detalle;

                    // Se actualiza el resultado
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                }
            });
        }

        private void TreeCotizacion_GotFocus(object sender, RoutedEventArgs e)
        {
        }

        private void TreeCotizacion_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        private void TreeCotizacion_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }

        private void TreeCotizacion_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }

        /// <summary>
        /// Método que asigna el Importe capturado a la partida y lo vuelve a desplegar
        /// </summary>
        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Stores an import typed into a tree row. Thousands commas are removed before parsing,
            // so "1,250.50" becomes 1250.50. Only lines after the main one (Orden > 1) keep the
            // typed value. The box is then reset to the line's rendered import, so a value typed
            // on the main line is replaced by the stored one.
            TextBox txt = (TextBox)sender;
            decimal importe = Convert.ToDecimal(txt.Text.Replace(",", ""));

            int ordenCotizacionDetalle = Convert.ToInt32(((TextBlock)((StackPanel)txt.Parent).Children[0]).Text);
            
            // Se realiza la asignación de los datos en el objeto, ya que por default solo
            // queda asignado en los componentes
            if (ordenCotizacionDetalle > 1)
            {
                CotizacionActual.Detalle.Where(f => f.Orden == ordenCotizacionDetalle).ToList()[0].Importe = importe;
            }

            // Se recalculan los totales
            txt.Text = CotizacionActual.Detalle.Where(f => f.Orden == ordenCotizacionDetalle).ToList()[0].ImporteRender;
        }
        #endregion
    }
}
