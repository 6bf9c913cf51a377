/*
 * Creates a discount-price token for one article in a chosen company and branch. Once the host
 * page reports its form is complete, the popup selects the company, reloads branches and downloads
 * the discount configuration into _control. Choosing an article, by search or by typing its key,
 * fills _articulo and asks for its cost. CostoObtenido then derives the base and minimum prices
 * from the configuration row for the article's first-level line and the current user type. Saving
 * checks the authorized price against that minimum and sends the six-digit random token; _articulo
 * and _control are filled by asynchronous callbacks, so both must be set before a cost arrives or
 * a save runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Configuracion.Contraseñas
{
    public partial class PopupTokenDescuento : PaginaBase
    {
        private int _idEmpresa;
        private int _idSucursal;
        /// <summary>
        /// Set on the first Loaded event so that later Loaded events do not wire the handlers and
        /// events a second time.
        /// </summary>
        private bool _cargo;
        private ArticuloServicio _articulo;
        private ControlDescuento _control;
        /// <summary>
        /// Looked up again on every access through AdministradorPersistencia.ObtenerPadre rather
        /// than stored, as is Principal below.
        /// </summary>
        private PaginaBase Pbase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }
        private SuperADMINISTRADOR.UI.Home.Principal Principal { get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, ""); } }

        public PopupTokenDescuento(int idEmpresa, int idSucursal)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            Loaded += PopupCrearContrasenaResguardo_Loaded;
        }

        private void PopupCrearContrasenaResguardo_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can be raised more than once; every step below, including the +=
            // subscriptions, must run only once.
            if (_cargo) return;
            _cargo = true;
            Pbase.Titulo = "Crear Token para precio base por Tipo de Usuario y Línea";

            Pbase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
            Pbase.OcultarImprimir();

            // The rest of the setup (company, branches, configuration) waits for this event,
            // because the combos are only usable once the host form is complete.
            Pbase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            txtArticulo.OnControlAdelante += new EventHandler(txtArticulo_OnControlAdelante);
            // A company change reloads the branch list; RecargarSucursal then selects _idSucursal
            // again.
            cboEmpresa.ElementoSeleccionado+= (s, a) => RecargarSucursal();
            btnCrearContrasena.Boton_Click+=new EventHandler(btnCrearContrasena_Boton_Click);
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            Pbase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
            // Search path: a picked article records its key in ValorAnterior, so the next
            // OnControlAdelante sees unchanged text and does not search a second time.
            txtArticulo.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.ArticuloServicio), txtArticulo, false, (ss, aa) =>
                    {
                        if (ss != null)
                        {
                            _articulo = (ArticuloServicio)ss;
                            txtArticulo.ValorAnterior = _articulo.Clave;
                            lblNombre.Text = _articulo.Nombre;
                            ObtenerCosto();
                        }
                    }, "Clave");
            };
            btnGenerarRandom.Boton_Click += (s, a) =>
            {
                GenerarRandom();
            };
            // A token is shown from the start so the user never sees an empty token field.
            GenerarRandom();
            txtArticulo.Foco(100);
        }

        void txtArticulo_OnControlAdelante(object sender, EventArgs e)
        {
            // Normalizes ValorAnterior so the ToString call below cannot fail when no article has
            // been chosen yet.
            if (txtArticulo.ValorAnterior == null) txtArticulo.ValorAnterior = "";
            if (!string.IsNullOrEmpty(txtArticulo.Text))
            {
                // Only searches when the typed key differs from the last accepted key. For
                // example, 'A100' accepted and then re-entered does nothing.
                if (txtArticulo.Text != txtArticulo.ValorAnterior.ToString()) BuscarArticulo(txtArticulo.Text);
                return;
            }
            else
            {
                // An empty key clears every price and name field.
                lblBajoCosto.Text = txtPrecio.Text = lblNombre.Text = txtArticulo.Text = txtCosto.Text = txtMinimo.Text = txtAutorizado.Text = "";
                lblNombre.Text = "";
            }
        }

        void btnCrearContrasena_Boton_Click(object sender, EventArgs e)
        {
            GuardarContrasena();
        }



        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Order matters: select the company, reload its branches, and only in the reload
            // callback clear busy and fetch the discount configuration.
            cboEmpresa.SelectedId = _idEmpresa;
            RecargarSucursal((x, y) =>
            {
                busy.IsBusy = false;
                txtArticulo.Foco(50);
                ObtenerControl();
            });
        }

        private void BuscarArticulo(string clave)
        {
            busy.IsBusy = true;
            new AjaxRequest
            {
                // The key is sent with '+' and '&' replaced by placeholder words. For example,
                // 'A+B' is sent as 'A_mas_B'.
                Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL",
                Params = new Dictionary<string, object>{
                            {"clave", clave.Replace("+","_mas_").Replace("&","_ampersam_")},
                            {"empresa", cboEmpresa.SelectedId},
                            {"sucursal", cboSucursal.SelectedId},
                            {"idCliente", 0},
                            {"esTraspaso", false},
                            {"obtenerCosto", false},
                            {"noTraerCostoCero", false}
                        },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    // An empty result means the key does not exist in this company and branch,
                    // handled in the else branch.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        ArticuloServicio d = (ArticuloServicio)JsonManager.ConvertJsonToObject(typeof(ArticuloServicio), a.Result);
                        if (d.InformacionGenerica.Baja != null)
                        {
                            // The comparison is strict, so an article whose Baja date is today is
                            // still accepted; only a past date rejects it and clears the form.
                            if (DateTime.Today > d.InformacionGenerica.Baja)
                            {
                                CajaAlerta.Mostrar("El Artículo indicado se encuentra dado de baja, Consulte a su Administrador del Sistema." + (d.InformacionGenerica.Comentario == null ? "" : d.InformacionGenerica.Comentario),
                                      enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (sen, arg) => { txtArticulo.Foco(100); });
                                lblBajoCosto.Text = txtPrecio.Text = lblNombre.Text = txtArticulo.Text = txtCosto.Text = txtMinimo.Text = txtAutorizado.Text = "";
                                _articulo = null;
                                return;
                            }
                        }
                        _articulo = d;
                        lblNombre.Text = d.Nombre;
                        // The cost arrives later in CostoObtenido, which needs _articulo set here.
                        ObtenerCosto();
                    }
                    else
                    {
                        CajaAlerta.Mostrar("El Artículo/Servicio " + clave + " no existe.",
                        enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,
                        (sen, arg) =>
                        {
                            _articulo = null;
                            txtPrecio.Text = lblNombre.Text = txtArticulo.Text = txtCosto.Text = txtMinimo.Text = txtAutorizado.Text = lblBajoCosto.Text = "";
                            txtArticulo.Foco(1);
                        });
                        return;
                    }
                }
            }.Request(null, null);
        }

        private void ObtenerCosto()
        {
            // Asynchronous: the global cost for the company, article and inventory account is
            // delivered to CostoObtenido.
            ServiciosCompra.ObtenerCostoGlobalEmpresa(cboEmpresa.SelectedId, _articulo.Id, _articulo.CuentaSAInventario.Id, CostoObtenido);
        }
        public void ObtenerControl()
        {
            new AjaxRequest
            {
                Uri = "Ventas/ObtenerControlDescuento",                
                AjaxResponse = (s, a) =>
                {
                    // With no configuration the popup cannot work. Busy stays on so the form is
                    // blocked until the alert closes the page.
                    if (string.IsNullOrEmpty(a.Result))
                    {
                        busy.IsBusy = true;
                        CajaAlerta.Mostrar("No se encontró la configuración para generar token.",
                        enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,
                        (ss, aa) =>
                        {
                            Pbase.Salir();
                        });
                        return;
                    }

                    _control = (ControlDescuento)JsonManager.ConvertJsonToObject(typeof(ControlDescuento), a.Result);
                    var detalles = _control.Detalle;
                    // Only checks that the user type has a row for any line; the per-line row is
                    // looked up later in CostoObtenido and GuardarContrasena.
                    ControlDescuentoDetalle detalle = detalles.Where(P => P.TipoUsuario.Id == Principal.PermisosUsuario.IdTipoUsuario).FirstOrDefault();
                    if (detalle == null)
                    {
                        busy.IsBusy = true;
                        CajaAlerta.Mostrar("El tipo de Usuario actual no tiene acceso a generar Token, consulte al administrador.",
                        enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,
                        (ss, aa) =>
                        {
                            Pbase.Salir();
                        });
                        return;
                    }
                    // Busy is cleared only when a row for the user type exists.
                    busy.IsBusy = false;
                }
            }.Request(null, null);
        }
        private void GuardarContrasena()
        {
            if (cboEmpresa.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Empresa.",
                    enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                    (s, a) =>
                    {
                        cboEmpresa.Foco(10);
                    });
                return;
            }
            if (cboSucursal.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Sucursal.",
                    enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                    (s, a) =>
                    {
                        cboSucursal.Foco(10);
                    });
                return;
            }
            if (string.IsNullOrEmpty(txtArticulo.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el Artículo.",
                    enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                    (s, a) =>
                    {
                        txtArticulo.Foco(10);
                    });
                return;
            }
            // Removes the thousands separators added by the '#,##0.00' format before parsing. For
            // example, '1,234.50' becomes 1234.50.
            decimal minimo = decimal.Parse(txtMinimo.Text.Replace(",", ""));
            decimal autorizado = decimal.Parse(txtAutorizado.Text.Replace(",", ""));
            
            // Same lookup as in CostoObtenido: the row for the article's first-level line and the
            // current user type.
            ControlDescuentoDetalle detalle = _control.Detalle.Where(P => P.Linea.Id == _articulo.IdLineaPrimerNivel && P.TipoUsuario.Id == Principal.PermisosUsuario.IdTipoUsuario).FirstOrDefault();
            bool puedeVender = false;
            // Without a matching row, puedeVender stays false, so the minimum is enforced.
            if (detalle != null) puedeVender = detalle.PuedeVenderBajoCosto;
            // Example: minimum 115.00 and authorized 110.00 is rejected unless the row has
            // PuedeVenderBajoCosto set.
            if (autorizado < minimo && !puedeVender)
            {
                CajaAlerta.Mostrar("El precio a autorizar no es válido ya que es menor a " + minimo.ToString("#,##0.00"),
                    enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                    (s, a) =>
                    {
                        txtAutorizado.Foco(10);
                    });
                return;
            }

            // The token stores the article key text and the authorized price, not the article id;
            // TokenGenerado is the value currently shown.
            TokenDescuento token = new TokenDescuento
            {
                Activo = true, 
                Empresa = new EmpresaDTO { Id = cboEmpresa.SelectedId },
                Sucursal = new SucursalDTO { Id = cboSucursal.SelectedId },
                ClaveArticulo = txtArticulo.Text,
                PrecioAutorizado = autorizado,
                TokenGenerado = txtContraseña.Text
            };
            busy.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Ventas/GuardarTokenPrecio",
                Params = new Dictionary<string, object>{
                    {"json", JsonManager.ConvertObjectToJSON(token)}
                },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    ServerResult r = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    // On success the alert shows the saved token; closing it clears the form and
                    // shows a fresh token for the next request.
                    if (r.success)
                    {
                        CajaAlerta.Mostrar("Se generó el token: [" + txtContraseña.Text + "] y está listo para usarse.",
                        enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                        (Ss, aa) =>
                        {
                            _articulo = null;
                            GenerarRandom();
                            lblBajoCosto.Text = txtPrecio.Text = lblNombre.Text = txtArticulo.Text = txtCosto.Text = txtMinimo.Text = txtAutorizado.Text = "";
                            txtArticulo.Foco(1);
                        });
                        return;
                    }
                    else
                    {
                        // On failure the form keeps its values so the user can retry with the
                        // server's message shown.
                        CajaAlerta.Mostrar(r.message, enumTipoAlerta.Alerta);
                    }
                }
            }.Request(null, null);
        }
        private void GenerarRandom()
        {
            // Four random bytes form an unsigned 32-bit value for the token below.
            byte[] bytes = new byte[4];
            new RNGCryptoServiceProvider().GetBytes(bytes);
            // The modulo gives 0 to 999997, and adding 1 shifts the range to 1 to 999998.
            int valor = (int)(BitConverter.ToUInt32(bytes, 0) % 999998) + 1;
            // Zero-padded to six digits. For example, 42 becomes '000042'.
            txtContraseña.Text = valor.ToString("000000");
        }
        private void RecargarSucursal(EventHandler cb = null)
        {
            // Reloads branches filtered by the selected company id; '0' is passed as the last
            // argument to Recargar.
            cboSucursal.Recargar(string.Format("entidad.Empresa.Id ={0}", cboEmpresa.SelectedId), (sss, aaa) =>
            {
                // After each reload the branch given to the constructor is selected again, then
                // the optional callback runs.
                cboSucursal.SelectedId = _idSucursal;
                if(cb != null) cb.Invoke(null, new EventArgs());
            }, null, "0");
        }
        void CostoObtenido(object sss, EventArgs aaa)
        {
            // The cost is rounded to two decimals by formatting and parsing again. For example,
            // 12.3456 becomes 12.35.
            decimal a = decimal.Parse(decimal.Parse(sss.ToString()).ToString("0.00"));
            if(a > 0)
            {
                txtCosto.Text = a.ToString("#,##0.00");
                var detalles = _control.Detalle;
                // Without a row for this line and user type no price can be derived, so the
                // article is dropped and the form cleared.
                ControlDescuentoDetalle detalle = detalles.Where(P => P.Linea.Id == _articulo.IdLineaPrimerNivel && P.TipoUsuario.Id == Principal.PermisosUsuario.IdTipoUsuario).FirstOrDefault();
                if (detalle == null)
                {
                    CajaAlerta.Mostrar("No hay una configuración para la Línea y Tipo de usuario actuales, verifique.",
                    enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,
                    (ss, aa) =>
                    {
                        _articulo = null;                        
                        lblBajoCosto.Text = txtPrecio.Text = lblNombre.Text = txtArticulo.Text = txtCosto.Text = txtMinimo.Text = txtAutorizado.Text = "";
                        txtArticulo.Foco(1);
                    });
                    return;
                }
                else
                {
                    // Example: cost 100.00, PorcentajeMinimo 15 and PorcentajeBase 30 give a
                    // minimum of 115.00 and a base of 130.00.
                    decimal minimo = a * (1 + (detalle.PorcentajeMinimo / 100));
                    decimal precioBasePorLinea = a * (1 + (detalle.PorcentajeBase / 100));
                    _articulo.PrecioBase = precioBasePorLinea;
                    txtPrecio.Text = _articulo.PrecioBase.ToString("#,##0.00");
                    txtMinimo.Text = minimo.ToString("#,##0.00");
                    // The authorized price starts at the minimum; GuardarContrasena rejects any
                    // lower value unless selling below cost is allowed.
                    txtAutorizado.Text = minimo.ToString("#,##0.00");
                    lblBajoCosto.Text = detalle.PuedeVenderBajoCosto ? "Puede vender abajo del costo" : "";
                }
            }
            else
            {
                // Zero or negative cost: no prices are derived, and _articulo is cleared when the
                // alert is closed.
                CajaAlerta.Mostrar("El costo del Artículo es CERO, no se puede generar Token.",
                    enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,
                    (ss, aa) =>
                    {
                        _articulo = null;
                        txtArticulo.Foco(1);
                    });
            }
        }
    }
}
