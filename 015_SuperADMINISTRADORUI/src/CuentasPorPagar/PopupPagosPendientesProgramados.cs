/*
 * Shows scheduled pending payments from "Tesoreria/ObtenerPagosProgramados" in a grid, filtered by
 * provider key, company, branch and a user filter, and keeps a running total of the rows the user
 * ticks. On Loaded it queries with the company and branch ids passed to the constructor, then
 * presets those combos on timers and locks them. Leaving the provider box checks the
 * company/branch pair, looks the provider up by key and reloads the grid, while F2 opens a generic
 * provider search instead. Accept turns the ticked rows into a ListaFacturaPorPagarCXP, and the
 * Closed handler raises AceptarPagosProgramados with that list only when accept set _esAceptar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.CuentasPorPagar;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class PopupPagosPendientesProgramados : Popup
    {
        /// <summary>
        /// When true, the next qualifying provider lost focus skips validation and lookup and only
        /// resets this flag to false.
        /// </summary>
        private bool _navegarAtrasProv = false;
        /// <summary>
        /// The constructor ids are used only for the initial query and to preset the two combos
        /// before they are disabled.
        /// </summary>
        private int _idEmpresa;
        private int _idSucursal;

        /// <summary>
        /// Filled by the F2 search or the key lookup, and cleared on company change, failed lookup
        /// or an empty key; every accepted row gets this same instance as its Proveedor.
        /// </summary>
        private ProveedorDTO _proveedor = null;
        /// <summary>
        /// Read by the Closed handler; only the accept button sets it true, and only after at least
        /// one row was collected.
        /// </summary>
        private bool _esAceptar = false;

        /// <summary>
        /// Last provider text handled by lost focus; the handler is skipped only when the text
        /// equals both this value and the control's ValorAnterior.
        /// </summary>
        private string _valorAntProve = "";

        /// <summary>
        /// Resolves the enclosing page on every read by walking up the visual parents with
        /// AdministradorPersistencia.ObtenerPadre.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)
                AdministradorPersistencia.ObtenerPadre(
                    typeof(PaginaBase), this, "");
            }
        }

        /// <summary>
        /// Only wires events here; no data is requested until Loaded fires.
        /// </summary>
        public PopupPagosPendientesProgramados(int idEmpresa, int idSucursal)
        {
            InitializeComponent();

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;

            // One search-service instance is captured by the user-filter key handler below, which
            // searches Usuario by its "Clave" property.
            ServiciosBusquedaGenerica sbg =
                new ServiciosBusquedaGenerica();
            this.Loaded +=
                new System.Windows.RoutedEventHandler(
                    PopupResumenConcepto_Loaded);
            btnAceptar.Boton_Click +=
                new EventHandler(btnAceptar_Boton_Click);
            btnCancelar.Boton_Click +=
                new EventHandler(btnCancelar_Boton_Click);
            txtProveedor.LostFocus +=
                new RoutedEventHandler(txtProveedor_LostFocus);
            txtFiltroUsuarioElabora.OnControlAdelante +=
                new EventHandler(txtFiltroUsuarioElabora_OnControlAdelante);
            txtFiltroUsuarioElabora.CajaTexto_KeyDown +=
                (s,a) =>
                    sbg.FiltrarBusqueda(
                        a.Key, typeof(Usuario), txtFiltroUsuarioElabora,
                        true, null, "Clave");
            txtProveedor.CajaTexto_KeyDown +=
                new EventHandler<KeyEventArgs>(txtProveedor_CajaTexto_KeyDown);
            cboEmpresas.ElementoSeleccionado +=
                new EventHandler(cboEmpresas_ElementoSeleccionado);
            gridPagosProg.CeldaCheckClic +=
                new EventHandler(gridPagosProg_CeldaCheckClic);
            this.Closed +=
                new EventHandler(
                    PopupPagosPendientesProgramados_Closed);

            // Ticking the header box selects or clears every row and recomputes the total from
            // scratch.
            chkTodos.Click +=
                (s, a) =>
                    SeleccionarDetalle(chkTodos.IsChecked);
        }

        void txtFiltroUsuarioElabora_OnControlAdelante(object sender, EventArgs e)
        {
            ObtenerPagosProgramados();
        }

        /// <summary>
        /// Sets Seleccionado on every row and sums Importe only when selecting, e.g. rows of 100,
        /// 250.50 and 49.50 give "400.00"; clearing leaves the total at "0.00". Reassigning
        /// FuenteDatos makes the grid show the changed flags.
        /// </summary>
        private void SeleccionarDetalle(bool seleccionar)
        {
            var detalles = (ListaChequeDetalle)gridPagosProg.ObtenerListaDatos();
            decimal total = 0;
            foreach (ChequeDetalle bakingDetail in detalles) 
            {
                if (seleccionar)
                {
                    bakingDetail.Seleccionado = seleccionar;
                    total += bakingDetail.Importe;
                }
                else 
                {
                    bakingDetail.Seleccionado = false;
                }
            }
            txtTotalSeleccionado.Text = total.ToString("#,##0.00");
            gridPagosProg.FuenteDatos = detalles;
        }

        /// <summary>
        /// Only F2 opens the provider search; other keys leave the box to normal typing and the
        /// lost-focus lookup.
        /// </summary>
        void txtProveedor_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.F2))
            {
                ObtenerBusquedaProveedor();
            }
        }

        /// <summary>
        /// The search result handler copies only Id, Clave and Nombre into a new ProveedorDTO and
        /// fills the box and label; it does not reload the payments grid itself.
        /// </summary>
        private void ObtenerBusquedaProveedor()
        {
            AdministradorPersistencia ApProveedor = new AdministradorPersistencia
            {
                TipoEntidad = typeof(Proveedor),
                TipoEntidadLista = typeof(ListaProveedor),
                PropiedadClave = "Clave"
            };
            ApProveedor.ResultadoBusqueda += 
                (s, a) =>
                {
                    Proveedor proveedorDTO = (Proveedor)ApProveedor.Entidad;

                    _proveedor = new ProveedorDTO
                    {
                        Id = proveedorDTO.Id,
                        Clave = proveedorDTO.Clave,
                        Nombre = proveedorDTO.Nombre
                    };

                    txtProveedor.Text = proveedorDTO.Clave.ToString();
                    lblNombreProveedor.Text = proveedorDTO.Nombre;
                };

            SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica.
                ServiciosBusquedaGenericaSQL.
                MostrarBusquedaGenerica(ApProveedor,
                "Cuenta Por Pagar - Proveedores", "");
        }

        /// <summary>
        /// Runs for every close, accept or cancel; the sender passed to subscribers is the Lcd
        /// list, not the popup.
        /// </summary>
        void PopupPagosPendientesProgramados_Closed(object sender, EventArgs e)
        {
            if (_esAceptar && AceptarPagosProgramados != null)
            {
                AceptarPagosProgramados(Lcd, new EventArgs());
            }
        }

        /// <summary>
        /// Clearing the flag keeps the Closed handler from raising the accept event.
        /// </summary>
        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            _esAceptar = false;
            this.Close();
        }

        /// <summary>
        /// Builds a fresh Lcd on each click, so an earlier rejected attempt leaves nothing behind.
        /// </summary>
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            var bRegistroValido = false;
            if (txtProveedor.Text != "")
            {
                var detalles = (ListaChequeDetalle)gridPagosProg.ObtenerListaDatos();
                Lcd = new ListaFacturaPorPagarCXP();
                foreach (ChequeDetalle bakingDetail in detalles) 
                {
                    if (bakingDetail.Seleccionado)
                    {
                        // Abono is set to the full Saldo with Observacion "Liquida", so each
                        // ticked payment is taken as fully settled; a missing IdCompra becomes 0
                        // and Cuenta is copied only when present.
                        Lcd.Add(new FacturaPorPagarCXP 
                        {
                            Empresa = new EmpresaDTO {Id = bakingDetail.Empresa.Id},
                            Sucursal = new SucursalDTO {Id = bakingDetail.Sucursal.Id},
                            Abono = bakingDetail.Saldo,
                            Saldo = bakingDetail.Saldo,
                            Importe = bakingDetail.Importe,
                            FechaEmision = bakingDetail.FechaEmision,
                            FechaVence = bakingDetail.FechaVence,
                            Folio = bakingDetail.Folio,
                            Serie = bakingDetail.Serie,
                            IdCompra = (!bakingDetail.IdCompra.HasValue) ? 0 : long.Parse(bakingDetail.IdCompra.ToString()),
                            FacturaProveedor = bakingDetail.FacturaProveedor,
                            Seleccionado = true,
                            Observacion = "Liquida",
                            IdProgramacionDetalle = bakingDetail.IdProgramacionDetalle,
                            IdMovimientoCXPDetalle = bakingDetail.IdMovimientoCXPDetalle,
                            Proveedor = _proveedor,
                            Moneda = bakingDetail.Moneda,
                            TipoCambio = bakingDetail.TipoCambio,
                            Cuenta = bakingDetail.Cuenta == null ? null : new CuentaDeCuentaPorPagarDTO { Id = bakingDetail.Cuenta.Id, Clave = bakingDetail.Cuenta.Clave, Nombre = bakingDetail.Cuenta.Nombre}
                        });

                        if (Lcd[Lcd.Count - 1].IdCompra == 0)
                        {
                            Lcd[Lcd.Count-1].IdCompra = 0;
                        }
                        bRegistroValido = true;
                    }
                }

                // With a provider but no ticked row, the popup stays open and focus returns to the
                // grid.
                if (bRegistroValido)
                {
                    _esAceptar = true;
                    this.Close();
                }
                else 
                {
                    CajaAlerta.Mostrar("Debe seleccionar por lo menos un pago.", 
                    enumTipoAlerta.Deshabilitada, enumTipoSecuenciaBotones.Aceptar,
                    (ss, ee) => gridPagosProg.Foco(1));
                }
            }
            else 
            {
                // An empty provider box blocks accept before any row is examined.
                CajaAlerta.Mostrar("Debe seleccionar un proveedor.", 
                enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar,
                (ss, ee) => txtProveedor.Foco(1));
            }
        }

        /// <summary>
        /// Raised from Closed with the ticked rows as sender, so subscribers must cast sender to
        /// ListaFacturaPorPagarCXP.
        /// </summary>
        public event EventHandler AceptarPagosProgramados;
        /// <summary>
        /// Replaced by each accept click and read when the popup closes.
        /// </summary>
        private ListaFacturaPorPagarCXP Lcd = new ListaFacturaPorPagarCXP();

        /// <summary>
        /// The first query uses the constructor ids because the combos may not be filled yet.
        /// </summary>
        void PopupResumenConcepto_Loaded(object sender, RoutedEventArgs e)
        {
            ObtenerPagosProgramados(true);
        }

        /// <summary>
        /// A new company invalidates the chosen provider and reloads branches filtered by the
        /// company id; when exactly one branch comes back it is selected automatically.
        /// </summary>
        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            _proveedor = null;

            //Recargamos combo
            cboSucursales.Recargar("entidad.Empresa.Id =" +
                cboEmpresas.SelectedId.ToString(),
                (s,a)=>{
                    if(((ListaConsultaGenerica)cboSucursales.ItemsSource).Count == 1)
                    {
                        cboSucursales.SelectedId = ((ListaConsultaGenerica)cboSucursales.ItemsSource)[0].Id;
                    }
                }
            );
        }

        /// <summary>
        /// Sender is an object array whose first item is the row index, and the row's Seleccionado
        /// already holds its new state. The shown total is parsed back and adjusted, e.g.
        /// "1,200.00" with a 300 row ticked becomes "1,500.00", unticked "900.00"; empty text
        /// counts as 0.
        /// </summary>
        private void gridPagosProg_CeldaCheckClic(object sender, EventArgs e)
        {
            int iRenglon = (int)((object[])(sender))[0];
            if (((ListaChequeDetalle)gridPagosProg.FuenteDatos)[iRenglon].Seleccionado == true)
            {
                txtTotalSeleccionado.Text =
                    ((((txtTotalSeleccionado.Text == "") ? (decimal)0 : decimal.Parse(txtTotalSeleccionado.Text)) + ((ListaChequeDetalle)gridPagosProg.FuenteDatos)[iRenglon].Importe)).ToString("#,##0.00");
            }
            else
            {
                txtTotalSeleccionado.Text =
                   ((((txtTotalSeleccionado.Text == "") ? (decimal)0 : decimal.Parse(txtTotalSeleccionado.Text)) - ((ListaChequeDetalle)gridPagosProg.FuenteDatos)[iRenglon].Importe)).ToString("#,##0.00");
            }
        }

        /// <summary>
        /// With inicial true the constructor ids replace the combo selections; every response
        /// replaces the grid data, row count and totals and clears the selected total.
        /// </summary>
        private void ObtenerPagosProgramados(bool inicial = false)
        {
            AjaxRequest request = new AjaxRequest
            {
                Uri = "Tesoreria/ObtenerPagosProgramados",
                Params = new Dictionary<string, object>
                        {
                            {"claveProveed", txtProveedor.Text},
                            {"empresa", (inicial) ? _idEmpresa : cboEmpresas.SelectedId},
                            {"sucursal", (inicial) ? _idSucursal : cboSucursales.SelectedId},
                            {"usuarioElabora", txtFiltroUsuarioElabora.Text}
                        },
                AjaxResponse = (s, a) =>
                {
                    // Only on the first load: after 200 ms the company is set and its branches
                    // reloaded, then the branch is set, and a second 200 ms timer sets both again
                    // and disables the combos before focus moves to the provider box.
                    if (inicial)
                    {
                        //Bandera para obtener sucursales posterior al cargado de empresas
                        Tools.TimerUnaSolaVez(200, (aa, ss) =>
                        {
                            //Segun configuracion de sucursales
                            cboEmpresas.SelectedId = _idEmpresa;

                            cboSucursales.Recargar("entidad.Empresa.Id = " + _idEmpresa,
                                (sss, eee) =>
                                {
                                    cboSucursales.SelectedId = _idSucursal;
                                    Tools.TimerUnaSolaVez(200, (aaaa, ssss) =>
                                    {
                                        cboEmpresas.SelectedId = _idEmpresa;
                                        cboSucursales.SelectedId = _idSucursal;
                                        cboEmpresas.Habilitar = false;
                                        cboSucursales.Habilitar = false;
                                    });
                                    txtProveedor.Foco();
                                });
                        });
                    }
                    // With the "#,###" format a count of zero shows as an empty label rather than
                    // "0".
                    var listaChequesDetalle = (ListaChequeDetalle)JsonManager.ConvertJsonToObject(
                            typeof(ListaChequeDetalle), a.Result);   
                    gridPagosProg.FuenteDatos = listaChequesDetalle;
                    etqNoRegistros.Text = listaChequesDetalle.Count().ToString("#,###");
                    txtTotalSeleccionado.Text = "";
                    // The import total covers every returned row, ticked or not.
                    txtTotalImporte.Text = listaChequesDetalle.Sum(P => P.Importe).ToString("#,##0.00");
                }
            };
            request.Request();
        }

        /// <summary>
        /// Handles a typed provider key: validates the company/branch pair, then looks the key up
        /// or, if the box is empty, reloads unfiltered.
        /// </summary>
        void txtProveedor_LostFocus(object sender, RoutedEventArgs e)
        {
            if (txtProveedor.Text != txtProveedor.ValorAnterior.ToString() || txtProveedor.Text != _valorAntProve)
            {
                _valorAntProve = txtProveedor.Text;
                //Cuando iba disparar la busqueda de alguna opcion y no se cansela y cierra la pantalla
                //no se debe ejecutar el lostfocus
                if (!_navegarAtrasProv)
                {
                    //Antes de buscar el proveedor verificamos que se tenga seleccionada la
                    //empresa y sucursal correcta
                    if (EsCombinacionValida())
                    {
                        // A non-empty key goes to the server lookup, which reloads the grid only
                        // if the provider exists.
                        if (!string.IsNullOrEmpty(txtProveedor.Text))
                        {
                            BuscarProveedor();
                        }
                        else
                        {
                            // An empty key drops the provider and reloads payments without a
                            // provider filter.
                            _proveedor = null;
                            lblNombreProveedor.Text = "";

                            ObtenerPagosProgramados();
                        }
                    }
                    else
                    {
                        // The key is cleared and the alert points at the missing combo, checking
                        // company before branch.
                        txtProveedor.Text = "";
                        if (cboEmpresas.SelectedId == 0)
                        {
                            CajaAlerta.Mostrar("Debe seleccionar la Empresa.",
                                            enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar,
                                            (ss, ee) => cboEmpresas.Foco());
                        }
                        else
                        {
                            CajaAlerta.Mostrar("Debe seleccionar la Sucursal.",
                                            enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar,
                                            (ss, ee) => cboSucursales.Foco());
                        }
                    }
                }
                else
                {
                    // The skip applies to one lost focus only.
                    _navegarAtrasProv = false;
                }
            }
        }

        /// <summary>
        /// Sends the key as an integer parsed from the box along with the selected company and
        /// branch; an empty result string means no such provider.
        /// </summary>
        private void BuscarProveedor()
        {
            AjaxRequest request = new AjaxRequest
            {
                Uri = "CuentasPorPagar/ObtenerProveedorPorClaveEmpresaSucursalSL",
                Params = new Dictionary<string, object>
                    {
                        {"claveProveedor", (txtProveedor.Text == "") ? 0 : int.Parse(txtProveedor.Text)},
                        {"empresa", cboEmpresas.SelectedId},
                        {"sucursal", cboSucursales.SelectedId}
                    },
                AjaxResponse = (s, a) =>
                {
                    // A found provider fills the name label and triggers a payments reload
                    // filtered by the new key.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        _proveedor = (ProveedorDTO)JsonManager.ConvertJsonToObject(
                            typeof(ProveedorDTO), a.Result);

                        lblNombreProveedor.Text = _proveedor.Nombre;

                        ObtenerPagosProgramados();
                    }
                    else
                    {
                        _proveedor = null;

                        // After the alert is dismissed the box and label are cleared and focus
                        // returns for a new key.
                        CajaAlerta.Mostrar("No existe el Proveedor indicado.",
                            enumTipoAlerta.Deshabilitada, enumTipoSecuenciaBotones.Aceptar,
                            (ss, aa) =>
                            {
                                txtProveedor.Text = "";
                                lblNombreProveedor.Text = "";
                                txtProveedor.Foco();
                            });
                    }
                }
            };
            request.Request();
        }

        /// <summary>
        /// Both combos need a positive id, so an unselected combo (id 0) fails the check.
        /// </summary>
        private bool EsCombinacionValida()
        {
            return cboEmpresas.SelectedId > 0 && cboSucursales.SelectedId > 0;
        }
    }
}
