/*
 * Lets the user pick scheduled supplier payments and attach them as detail lines to a cheque. On
 * load it requests the scheduled payments for the company and branch passed to the constructor,
 * then fills and locks the company and branch combos. Later changes to the supplier, the user
 * filter or the branch re-run the same request. Checking rows keeps a running total in
 * txtTotalSeleccionado, and the accept button copies the checked rows into new ChequeDetalle
 * objects on the cheque given at construction. Closing after a successful accept raises
 * AceptarPagosProgramados, and the supplier box is validated against the chosen company and branch
 * through a server lookup that fills _proveedor.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;
using VelleLio.Silverlight.Controls;
using System.Linq;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Cuenta_Por_Pagar;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class PopupChequePendientesProgramados : Popup
    {
        /// <summary>
        /// Checked in txtProveedor_LostFocus: when true, the lookup is skipped once and the flag is
        /// reset to false.
        /// </summary>
        private bool _navegarAtrasProv = false;
        /// <summary>
        /// Last supplier text handled by txtProveedor_LostFocus; together with ValorAnterior it
        /// decides whether the box has changed.
        /// </summary>
        private string _valorAntProve = "";
        private PaginaBase PaginaBase //Sólo letura
        {
            //Esta propiedad, obtiene la página que es padre del Popup, con la finalidad de que si se agrega algún control tipo "Asistente",
            //pueda predecir que número de secuencia va a asignar el control.
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre
                                (typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// Company and branch ids from the caller, used by the first load (inicial) and to
        /// preselect the combos afterwards.
        /// </summary>
        private int _idEmpresa;
        private int _idSucursal;
        /// <summary>
        /// Supplier found by BuscarProveedor; it is null when no supplier is chosen, after a failed
        /// lookup, or once the company changes, and it is copied to the cheque on accept only when
        /// not null.
        /// </summary>
        private ProveedorDTO _proveedor;

        /// <summary>
        /// Set to true only by a successful accept, so the Closed handler can tell an accept from a
        /// cancel or any other close.
        /// </summary>
        private bool _esAceptar;

        /// <summary>
        /// Cheque supplied by the caller; accept replaces its Detalle on this same object, so the
        /// caller sees the result through its own reference. When it is null, accept still closes
        /// but writes nothing.
        /// </summary>
        private Cheque cheque;
        /// <summary>
        /// Constructor
        /// </summary>
        public PopupChequePendientesProgramados(int idEmpresa, int idSucursal, Cheque comprobanteActual = null)
        {
            InitializeComponent();

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;

            // One search-service instance, captured by the user-filter key handler below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            //SUSCRIPCIÓN A EVENTOS

            this.Loaded += PopupResumenConcepto_Loaded;
            this.btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            this.btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);

            this.cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            this.cboSucursales.ElementoSeleccionado += new EventHandler(cboSucursales_ElementoSeleccionado);

            this.gridPagosProg.CeldaCheckClic += new EventHandler(gridPagosProg_CeldaCheckClic);
            this.lblMarcarUsados.Hipervinculo_onClick += new EventHandler(lblMarcarUsados_Hipervinculo_onClick);

            this.Closed += PopupChequePendientesProgramados_Closed;
            // The header check box sets or clears every row and recomputes the total from scratch.
            chkTodos.Click += (s, a) =>
            {
                SeleccionarDetalle((bool)chkTodos.IsChecked);
            };

            this.txtProveedor.LostFocus += new RoutedEventHandler(txtProveedor_LostFocus);
            this.txtProveedor.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>(txtProveedor_CajaTexto_KeyDown);
            cheque = comprobanteActual;

            this.txtFiltroUsuarioElabora.OnControlAdelante += new EventHandler(txtFiltroUsuarioElabora_OnControlAdelante);
            // Each key press in the user filter is passed to the generic search, with Usuario as
            // the entity type.
            this.txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Usuario), this.txtFiltroUsuarioElabora, true);
                };
        }

        /// <summary>
        /// Sends the ids of the checked rows to the server as one comma-separated string, then
        /// reloads the grid when the response arrives.
        /// </summary>
        private void lblMarcarUsados_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ListaChequeDetalle detalle = gridPagosProg.ObtenerListaDatos();
            string id = "";
            foreach (ChequeDetalle de in detalle)
            {
                if (de.Seleccionado == true)
                {
                    id += de.IdProgramacionDetalle + ",";
                }
            }
            // With no checked rows, no request is sent.
            if (id == "")
            {
                return;
            }
            // Drops the trailing comma: ids 12 and 15 build "12,15," and are sent as "12,15".
            id = id.Substring(0, id.Length - 1);

            new AjaxRequest
            {
                Uri = "Tesoreria/AplicarUsadosProgramacionPagos",
                Params = new Dictionary<string, object>()
                {
                    {"idProgDeta",id }
                },
                AjaxResponse = (s, a) =>
                {
                    // The reload brings in the server's changes and clears the running total.
                    ObtenerPagosProgramados();
                }
            }.Request();
        }

        /// <summary>
        /// Changing the branch reloads the list with the current filters.
        /// </summary>
        private void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            ObtenerPagosProgramados();
        }

        /// <summary>
        /// Moving forward out of the user filter applies it by reloading.
        /// </summary>
        private void txtFiltroUsuarioElabora_OnControlAdelante(object sender, EventArgs e)
        {
            ObtenerPagosProgramados();
        }


        /// <summary>
        /// Sets every row's Seleccionado to the given value; when selecting, the total is the sum
        /// of all Importe values, otherwise it is zero. Reassigning FuenteDatos refreshes the grid
        /// with the changed flags.
        /// </summary>
        private void SeleccionarDetalle(bool seleccionar)
        {
            ListaChequeDetalle detalle = gridPagosProg.ObtenerListaDatos();
            decimal sumaTotal = 0;
            foreach (ChequeDetalle de in detalle)
            {
                if (seleccionar)
                {
                    de.Seleccionado = seleccionar;
                    sumaTotal += de.Importe;
                }
                else
                {
                    de.Seleccionado = false;
                }
            }
            // Example: two rows of 100 and 250.5 give "350.50"; clearing gives "0.00".
            txtTotalSeleccionado.Text = sumaTotal.ToString("#,##0.00");
            gridPagosProg.FuenteDatos = detalle;
        }

        /// <summary>
        /// F2 opens the supplier search dialog instead of typing a code.
        /// </summary>
        private void txtProveedor_CajaTexto_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key.Equals(System.Windows.Input.Key.F2))
            {
                ObtenerBusquedaProveedor();
            }
        }

        /// <summary>
        /// Opens the generic search on Proveedor keyed by Clave; the chosen entity fills the code
        /// box and the name label. This method itself does not set _proveedor or reload the list.
        /// </summary>
        private void ObtenerBusquedaProveedor()
        {
            AdministradorPersistencia ApProveedor = new AdministradorPersistencia
            {
                TipoEntidad = typeof(Proveedor),
                TipoEntidadLista = typeof(ListaProveedor),
                PropiedadClave = "Clave",
            };

            ApProveedor.ResultadoBusqueda += (s, a) =>
            {
                Proveedor proveedor = (Proveedor)ApProveedor.Entidad;
                txtProveedor.Text = proveedor.Clave.ToString();
                lblNombreProveedor.Text = proveedor.Nombre;
            };
            Catalagos.BusquedaGenerica.ServiciosBusquedaGenericaSQL.MostrarBusquedaGenerica(ApProveedor, "Cuenta Por Pagar - Proveedores", "");
        }


        /// <summary>
        /// After an accept, the event is raised with a new empty list as sender; the checked rows
        /// reach the caller through the cheque's Detalle, not through this list.
        /// </summary>
        private void PopupChequePendientesProgramados_Closed(object sender, EventArgs e)
        {
            if (_esAceptar && AceptarPagosProgramados != null)
            {
                IList<Decimal> listaidentificadorMov = new List<Decimal>();

                AceptarPagosProgramados(listaidentificadorMov, new EventArgs());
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

        #region Eventos

        /// <summary>
        /// Requires a supplier code, then copies each checked row into a new ChequeDetalle marked
        /// Seleccionado, with Observacion "Liquida" and Abono set to the row's Saldo, so the whole
        /// balance is paid. If at least one row was copied, it stores the list on the cheque and
        /// closes; otherwise it shows an alert and returns focus to the grid.
        /// </summary>
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            bool corrExito = false;          
            ListaChequeDetalle detalle = gridPagosProg.ObtenerListaDatos();
            ListaChequeDetalle detalleNuevo = new ListaChequeDetalle();
            if (txtProveedor.Text != "")
            {                
                foreach (ChequeDetalle det in detalle)
                {
                    if (det.Seleccionado == true)
                    {
                        detalleNuevo.Add(new ChequeDetalle()
                        {
                            Empresa = det.Empresa,
                            Sucursal = det.Sucursal,
                            Abono = det.Saldo,
                            Saldo = det.Saldo,
                            Importe = det.Importe,
                            FechaEmision = det.FechaEmision,
                            FechaVence = det.FechaVence,
                            Folio = det.Folio,
                            Serie = det.Serie,
                            IdCompra = det.IdCompra,
                            FacturaProveedor = det.FacturaProveedor,
                            Seleccionado = true,
                            Observacion = "Liquida",
                            IdProgramacionDetalle = det.IdProgramacionDetalle,
                            IdMovimientoCXPDetalle = det.IdMovimientoCXPDetalle,


                            Moneda = det.Moneda,
                            TipoCambio = det.TipoCambio,
                            Cuenta = det.Cuenta,
                            IvaGrabado =  det.IvaGrabado,
                           IvaRetenido =  det.IvaRetenido,
                           IsrRetenido =  det.IsrRetenido,
                           SubtotalTasa0 =  det.SubtotalTasa0,
                           SubtotalExento =  det.SubtotalExento,
                           Ieps = det.Ieps,
                           Iva = det.Iva,
                           SubtotalGrabado =  det.SubtotalGrabado,
                           SubTotal =  det.SubTotal,


                        });
                        // A zero IdCompra on the row just added is turned into null, so the new
                        // line carries no purchase id instead of zero.
                        if (detalleNuevo[detalleNuevo.Count - 1].IdCompra == 0 && detalleNuevo[detalleNuevo.Count - 1].IdCompra != null)
                        {
                            detalleNuevo[detalleNuevo.Count - 1].IdCompra = null;
                        }
                        // Records that at least one row was copied.
                        corrExito = true;
                    }
                }
                if (corrExito)
                {
                    if (cheque != null)
                    {
                        cheque.Detalle = detalleNuevo;
                        if (_proveedor != null)
                        {
                            cheque.Proveedor = _proveedor;
                        }                        
                    }
                    // Set before Close so the Closed handler sees it and raises the event.
                    _esAceptar = true;
                    this.Close();
                    return;
                }
                // Reached when a supplier is given but no row is checked.
                CajaAlerta.Mostrar("Debe seleccionar por lo menos un pago.",
                    CajaAlerta.enumTipoAlerta.Error,
                    CajaAlerta.enumTipoSecuenciaBotones.AceptarCancelar,
                    (ss, ee) => gridPagosProg.Foco()
                );
            }
            else
            {
                // Without a supplier code, no row is examined.
                CajaAlerta.Mostrar("Debe seleccionar un proveedor.",
                          CajaAlerta.enumTipoAlerta.Informacion,
                          CajaAlerta.enumTipoSecuenciaBotones.AceptarCancelar,
                          (ss, ee) => txtProveedor.Foco()
                      );
            }
        }


        /// <summary>
        /// Raised from the Closed handler, only after an accept that copied at least one row.
        /// </summary>
        public event EventHandler AceptarPagosProgramados;
        #endregion



        /// <summary>
        /// The first load uses the constructor ids, since the combos are still empty.
        /// </summary>
        private void PopupResumenConcepto_Loaded(object sender, RoutedEventArgs e)
        {
            ObtenerPagosProgramados(true);            
        }

        /// <summary>
        /// Changing the company forgets the supplier and reloads the branches filtered by the
        /// company id; when exactly one branch comes back, it is selected automatically.
        /// </summary>
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {            
            _proveedor = null;
            cboSucursales.Recargar(string.Format("entidad.Empresa.Id ={0}", cboEmpresas.SelectedId),
                                    (s, a) =>
                                    {
                                        if ((((ListaConsultaGenerica)cboSucursales.ItemsSource)).Count == 1)
                                        {
                                            cboSucursales.SelectedId = ((ListaConsultaGenerica)cboSucursales.ItemsSource)[0].Id;
                                        }
                                    });
        }



        /// <summary>
        /// The grid passes the row index as the first item of an object array in sender. The row's
        /// Seleccionado value at the time of the event decides the sign: a checked row adds its
        /// Importe to the shown total and an unchecked row subtracts it, with an empty box counted
        /// as zero. Example: "1,500.00" plus a checked row of 250 becomes "1,750.00".
        /// </summary>
        private void gridPagosProg_CeldaCheckClic(object sender, EventArgs e)
        {
            int fila = (int)((object[])sender)[0];
            if (((ListaChequeDetalle)gridPagosProg.FuenteDatos)[fila].Seleccionado)
            {
                txtTotalSeleccionado.Text = (((txtTotalSeleccionado.Text == "" ? 0 : decimal.Parse(txtTotalSeleccionado.Text)) + ((ListaChequeDetalle)gridPagosProg.FuenteDatos)[fila].Importe).ToString("#,##0.00"));
            }
            else
            {
                txtTotalSeleccionado.Text = (((txtTotalSeleccionado.Text == "" ? 0 : decimal.Parse(txtTotalSeleccionado.Text)) - ((ListaChequeDetalle)gridPagosProg.FuenteDatos)[fila].Importe).ToString("#,##0.00"));
            }
        }


        /// <summary>
        /// Requests scheduled payments filtered by supplier code, company, branch and creating
        /// user. On the first load the ids come from the constructor; afterwards they come from the
        /// combos. Each response replaces the grid data, the row count and the grand total, and
        /// clears the selected total.
        /// </summary>
        private void ObtenerPagosProgramados(bool inicial = false)
        {
            new AjaxRequest
            {
                Uri = "Tesoreria/ObtenerPagosProgramados",
                Params = new Dictionary<string, object>()
                {
                    {"claveProveed",txtProveedor.Text },
                    {"empresa",inicial?_idEmpresa:cboEmpresas.SelectedId},
                    {"sucursal",inicial?_idSucursal:cboSucursales.SelectedId},
                    {"usuarioElabora",txtFiltroUsuarioElabora.Text},
                },
                AjaxResponse = (s, a) =>
                {
                    if (inicial)
                    {
                        // On the first load, after a 200 ms delay, selects the company, reloads
                        // its branches and selects the branch; a second 200 ms delay sets both ids
                        // again and disables both combos, so the popup stays on the caller's
                        // company and branch.
                        Tools.TimerUnaSolaVez(200, (aa, ss) =>
                        {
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
                                                    // Focus moves to the supplier box once the branches
                                                    // have loaded.
                                                    txtProveedor.Foco();
                                                });
                        });
                    }

                    ListaChequeDetalle detalle = (ListaChequeDetalle)JsonManager.ConvertJsonToObject(typeof(ListaChequeDetalle), a.Result);
                    gridPagosProg.FuenteDatos = detalle;
                    // With this format, a count of zero shows as an empty string and 1234 shows as
                    // "1,234".
                    etqNoRegistros.Text = detalle.Count().ToString("#,###");
                    // Any earlier selection is gone with the new data, so the running total
                    // restarts empty.
                    txtTotalSeleccionado.Text = "";

                    // Grand total of every row's Importe, whether checked or not.
                    txtTotalImporte.Text = (detalle.Sum(P=>P.Importe)).ToString("#,##0.00");
                }
            }.Request();
        }

        #region Provedor

/// <summary>
/// Acts only when the text differs from the control's previous value or from _valorAntProve. With
/// both company and branch selected, a non-empty code is looked up and an empty one clears the
/// supplier and reloads; without them the code is cleared and the user is told which combo is
/// missing, checking the company first.
/// </summary>
private void txtProveedor_LostFocus(object sender, RoutedEventArgs e)
        {
            if (txtProveedor.Text != txtProveedor.ValorAnterior.ToString() || txtProveedor.Text != _valorAntProve)

            {
                _valorAntProve = txtProveedor.Text;
                if (!_navegarAtrasProv)
                {
                    if (EsCombinacionValida())
                    {
                        if (!String.IsNullOrEmpty(txtProveedor.Text))
                        {
                            BuscarProveedor();
                        }
                        else
                        {
                            _proveedor = null;
                            lblNombreProveedor.Text = "";
                            ObtenerPagosProgramados();
                        }

                    }
                    else
                    {
                        txtProveedor.Text = "";
                        if (cboEmpresas.SelectedId == 0)
                        {
                            CajaAlerta.Mostrar("Debe seleccionar la Empresa.",
                                             CajaAlerta.enumTipoAlerta.Informacion,
                                             CajaAlerta.enumTipoSecuenciaBotones.AceptarCancelar,
                                             (ss, ee) => cboEmpresas.Foco()
                            );
                        }
                        else
                        {
                            CajaAlerta.Mostrar("Debe seleccionar la Sucursal.",
                                                            CajaAlerta.enumTipoAlerta.Informacion,
                                                            CajaAlerta.enumTipoSecuenciaBotones.AceptarCancelar,
                                                            (ss, ee) => cboSucursales.Foco()
                                          );
                        }


                    }
                }
                else { _navegarAtrasProv = false; }

            }

        }

        /// <summary>
        /// Sends the code as an integer, with an empty box sent as 0, along with the selected
        /// company and branch. A non-empty response is read as a ProveedorDTO that becomes
        /// _proveedor and triggers a reload. An empty response clears _proveedor and, once the
        /// alert closes, clears the box and the label and puts focus back on the box.
        /// </summary>
        private void BuscarProveedor()
        {

            new AjaxRequest
            {
                Uri = "CuentasPorPagar/ObtenerProveedorPorClaveEmpresaSucursalSL",
                Params = new Dictionary<string, object>()
                {
                    {"claveProveedor",txtProveedor.Text== ""? 0: int.Parse(txtProveedor.Text) },
                    {"empresa",cboEmpresas.SelectedId },
                    {"sucursal",cboSucursales.SelectedId },
                },
                AjaxResponse = (s, a) =>
                {
                    if (!String.IsNullOrEmpty(a.Result))
                    {
                        _proveedor = (ProveedorDTO)JsonManager.ConvertJsonToObject(typeof(ProveedorDTO), a.Result);
                        lblNombreProveedor.Text = _proveedor.Nombre;
                        ObtenerPagosProgramados();
                    }
                    else
                    {
                        _proveedor = null;
                        CajaAlerta.Mostrar("No existe el Proveedor indicado.",
                                       CajaAlerta.enumTipoAlerta.Error,
                                       CajaAlerta.enumTipoSecuenciaBotones.AceptarCancelar,
                                       (ss, aa) =>
                                       {
                                           txtProveedor.Text = "";
                                           lblNombreProveedor.Text = "";
                                           txtProveedor.Foco();
                                       });
                    }
                }
            }.Request();
        }

        /// <summary>
        /// True only when both combos hold an id above zero.
        /// </summary>
        private bool EsCombinacionValida()
        {
            if (cboEmpresas.SelectedId > 0 && cboSucursales.SelectedId > 0)
            {

                return true;
            }
            else
            {
                return false;
            }
        }


        #endregion

    }
}
