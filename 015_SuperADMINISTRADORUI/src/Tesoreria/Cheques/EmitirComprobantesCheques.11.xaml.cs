/*
 * Loads a cheque into the cheque‑voucher screen and sets which fields can be edited. The cheque
 * comes from a search result or is a new blank record. AsignarResultadoBusqueda is the entry
 * point: it sets locks, links, the paged detail grid and the accounting‑policy capture control,
 * then hands off to AsignarComprobante. AsignarComprobante either shows a saved cheque through
 * CargarChequeEnPantalla or builds a new one through ctrlAP.NuevoRegistro, stamped with the server
 * date. BuscarChequePorFolio fetches a cheque from the server and passes it, or null, to a
 * callback. BuscarOpcionesEspeciales fills the configuration fields (_consecutivoMensual,
 * _ultimoNumeroPoliza and others) that these methods read, so their behaviour follows the last
 * configuration loaded.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Browser;
using System.Windows.Threading;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Controls.DataVisualization.Charting.Primitives;
using System.Windows.Media.Animation;
using System.Net;

using VelleLio.Base.Security;
using VelleLio.Base.Utils;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.ModuloTablas;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Tesoreria.CapturaPolizas;
using SuperADMINISTRADOR.UI.ModuloTablas.Simples;
using SuperADMINISTRADOR.UI.Compras.SolicitudPedidos;
using SuperADMINISTRADOR.UI.Compras.Pedidos;
using SuperADMINISTRADOR.UI.Compras;
using SuperADMINISTRADOR.UI.CapturaSistemaGeneral;
using SuperADMINISTRADOR.UI.ModuloTablas.NominasEstructuraOrganizacional;
using SuperADMINISTRADOR.UI.DirectoriosActivos;
using SuperADMINISTRADOR.UI.ModuloTablas.Sistemas;
using SuperADMINISTRADOR.UI.ModuloTablas.AlmacenesVisor;


namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    /// <summary>
    /// Clase para el manejo de Impresión de cheques mostrando la póliza correspondiente
    /// </summary>
    public partial class EmitirComprobantesCheques
    {
        /// <summary>
        /// Método que llena una entidad cuando se hace una búsqueda
        /// </summary>
        private void AsignarResultadoBusqueda(Cheque cheque, EventHandler callback = null)
        {

            // Resets the emission date and the two back links before anything is known about the
            // cheque; each branch below then sets them again for its own case.
            txtFechaEmision.IsEnabled = true;
            linkReposicionBack.Visibility = Visibility.Collapsed;
            linkGastosBack.Visibility = Visibility.Collapsed;

            if (cheque != null)
            {
                // Stamps the current chequebook type (_tipo) onto the cheque before it is bound,
                // so bindings and later saves see the type of this screen.
                cheque.TipoChequera = _tipo;
                if (cheque.Id != 0)
                {
                    // A cheque that already has a policy takes its branch from the policy;
                    // otherwise the cheque's own branch is used, so Poliza.Sucursal must be filled
                    // whenever Poliza is present.
                    cboSucursalPoliza.SelectedId = cheque.Poliza != null ? cheque.Poliza.Sucursal.Id : cheque.Sucursal.Id;
                    // Cancellation date and hour stay editable only while the cheque has no
                    // cancellation date, so a cancelled cheque's cancellation cannot be edited
                    // again here.
                    txtFechaCancelacion.IsEnabled = !cheque.FechaCancelacion.HasValue;
                    txtHoraCancelacion.IsEnabled = !cheque.FechaCancelacion.HasValue;
                    linkReposicionBack.Visibility = string.IsNullOrEmpty(cheque.IdsDetalleCajaChica) ? Visibility.Collapsed : Visibility.Visible;
                    linkGastosBack.Visibility = string.IsNullOrEmpty(cheque.IdsGastos) ? Visibility.Collapsed : Visibility.Visible;
                    linkSucursalesAplicaBack.Visibility = Visibility.Collapsed;

                    if (cheque.SucursalesAplica != null)
                    {
                        // The "applies to branches" link shows only when the list has at least one
                        // entry; a null list keeps the collapsed state set just above.
                        linkSucursalesAplicaBack.Visibility = cheque.SucursalesAplica.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
                    }

                    _idProveedor = cheque.Proveedor.Id;
                    txtProveedor.Text = cheque.Proveedor.Clave.ToString();
                    lblNombreProveedor.Text = cheque.Proveedor.Nombre;

                    // The bank‑data combo is filled asynchronously for this provider, so the
                    // cheque's stored bank text is written inside the callback, after the items
                    // exist; writing it earlier would be overwritten or find no match.
                    ObtenerDatosBancariosProveedor(cheque.Proveedor.Id, delegate
                    {
                        if (!string.IsNullOrEmpty(cheque.DatosBancarios))
                        {
                            cboDatosBancarios.Text = cheque.DatosBancarios;
                        }
                    });

                    btnEditar.Visibility = Visibility.Visible;
                    // Emission date is locked for saved cheques, but the asynchronous date check
                    // further down can set it again through DesbloquearPoliza and
                    // DesbloquearCheque.
                    txtFechaEmision.IsEnabled = false;

                    // An applied cheque keeps its voucher grid read‑only; an unapplied one lets
                    // its detail lines be edited.
                    if (cheque.Aplicado)
                    {
                        gridComprobantes.Habilitar = false;
                    }
                    else
                    {
                        gridComprobantes.Habilitar = true;
                    }
                }
                else
                {
                    // A cheque with Id 0 is a new record, so all cheque and policy fields open for
                    // input and the edit button is hidden.
                    DesbloquearCheque();
                    DesbloquearPoliza();
                    gridComprobantes.IsEnabled = true;
                    btnEditar.Visibility = Visibility.Collapsed;
                }
                LayoutRoot_Fuente.DataContext = cheque;
                // Every detail line is marked selected on load, so all vouchers already attached
                // to the cheque count as chosen in the grid.
                foreach (var det in cheque.Detalle)
                {
                    det.Seleccionado = true;
                }
                ctrlAP.Entidad = cheque;
                _lfacturas = cheque.Detalle;
                // AsignarPaginadorGrid takes the previous paged list and the full detail list and
                // returns the new paged list shown through ctrlPaginador; the result must be kept
                // in _Listafacturas for later page changes.
                _Listafacturas = AsignarPaginadorGrid(_Listafacturas, _lfacturas, gridComprobantes, ctrlPaginador);

                CambiarFondoColorGrid(cheque.Detalle);

                // When the chequebook arrives without a treasury account, the id is taken from the
                // first space‑separated token of the selected chequebook's Extra text; for example
                // Extra "15 3" gives account id 15.
                if (((Cheque)ctrlAP.Entidad).Chequera.CuentaTesoreriaNivel == null)
                {
                    ((Cheque)ctrlAP.Entidad).Chequera.CuentaTesoreriaNivel = new CuentaTesoreriaNivel();
                    ((Cheque)ctrlAP.Entidad).Chequera.CuentaTesoreriaNivel.Id = int.Parse(((ConsultaGenerica)cboChequera.SelectedItem).Extra.Split(' ')[0]);
                }

                // With no saved policy, an empty open policy is built from the cheque's company
                // and branch and the emission date, so the capture control always has a policy to
                // edit.
                ctrlCaptura.PolizaActual = cheque.Poliza != null ? cheque.Poliza : new CapturaPoliza { Empresa = new EmpresaDTO { Id = cheque.Empresa.Id }, Sucursal = new SuperADMINISTRADOR.UI.Core.SucursalDTO { Id = cheque.Sucursal.Id }, Fecha = txtFechaEmision.Fecha.Value, Estado = enumEstadoPoliza.Abierta };
                ctrlCaptura.FuenteDatos = cheque.Poliza != null ? cheque.Poliza.CapturaPolizaDetalle : new ListaCapturaPolizaDetalle();

                // Copies the selected company's display name into the current voucher's company,
                // which the combo supplies and the cheque itself does not.
                ComprobanteActual.Empresa.Nombre = ((ConsultaGenerica)cboEmpresa.SelectedItem).Nombre;

                txtBeneficiario.IsEnabled = cheque.UsarNombreBeneficiario;

                // Estado false means cancelled, which starts the "cancelled" banner animation;
                // true stops it.
                if (!cheque.Estado)
                {
                    txtCancelado.IniciarAnimacion();
                }
                else
                {
                    txtCancelado.FinalizarAnimacion();
                }

                if (cheque.Aplicado)
                {
                    txtAplicado.IniciarAnimacion();
                }
                else
                {
                    txtAplicado.FinalizarAnimacion();
                }

                // The minimum accounting‑date check runs on the server and replies with a bool in
                // the sender; false locks both policy and cheque fields and shows the
                // closed‑period message.
                if (cheque.FechaEmision != null)
                {
                    Principal.ValidarFechaMinimaProcesoContabilidad(cheque.FechaEmision.Value, cheque.Empresa.Id, delegate(object vfs, EventArgs vfa)
                    {
                        bool desbloquear = (bool)vfs;
                        DesbloquearPoliza(desbloquear);
                        DesbloquearCheque(desbloquear);
                    }, false);
                }
            }
            else
            {
                // No cheque: unlock everything, clear the bank data, stop both banners and reset
                // the form for a new capture.
                DesbloquearCheque();
		DesbloquearPoliza();
                cboDatosBancarios.ItemsSource = null;
                cboDatosBancarios.Text = "";
                gridComprobantes.IsEnabled = true;
                txtCancelado.FinalizarAnimacion();
                txtAplicado.FinalizarAnimacion();
                btnEditar.Visibility = Visibility.Collapsed;
                LimpiarParaNuevo();
            }

            ctrlAP.Entidad = cheque;
            // The policy button shows only when there is a cheque, it has a policy, and that
            // policy has a positive Id; any missing step collapses it.
            btnPolizas.Visibility = cheque != null ? cheque.Poliza != null ? cheque.Poliza.Id > 0 ? Visibility.Visible : Visibility.Collapsed : Visibility.Collapsed : Visibility.Collapsed;

            // AsignarComprobante takes the same cheque, and null means build a new one there.
            AsignarComprobante(cheque);

            // When a combo offers a single option it is selected automatically, so the user never
            // has to pick the only choice.
            if (((ListaConsultaGenerica)cboMoneda.ItemsSource).Count == 1)
            {
                cboMoneda.SeleccionarPrimerItem();
            }

            if (((ListaConsultaGenerica)cboTipo.ItemsSource).Count == 1)
            {
                cboTipo.SeleccionarPrimerItem();
            }

            // Records the folio currently displayed as the working folio; txtFolio must hold a
            // number or long.Parse throws.
            _folioActual = long.Parse(txtFolio.Text);

            if (((ListaConsultaGenerica)cboMoneda.ItemsSource).Count == 1)
            {
                cboMoneda.SeleccionarPrimerItem();
            }

            if (((ListaConsultaGenerica)cboTipo.ItemsSource).Count == 1)
            {
                cboTipo.SeleccionarPrimerItem();
            }

            // With the "last policy number" option on, a new or absent cheque first asks the
            // server for the next policy key and only then moves focus to the provider box; a
            // saved cheque keeps its number and focuses at once.
            if (_ultimoNumeroPoliza)
            {

                if (cheque != null)
                {
                    if (cheque.Id == 0)
                    {
                        BuscarClaveSiguientePoliza(delegate(object bcs, EventArgs bca)
                        {
                            txtProveedor.Foco();
                        });
                    }
                    else
                    {
                        txtProveedor.Foco();
                    }
                }
                else
                {
                    BuscarClaveSiguientePoliza(delegate(object bcs, EventArgs bca)
                    {
                        txtProveedor.Foco();
                    });
                }
            }
            else
            {
                txtProveedor.Foco();
            }

            // Puts the toolbar back into its non‑editing state after loading.
            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);

            if (callback != null)
            {
                // The caller's callback receives a null sender; it signals completion and carries
                // no result.
                callback(null, new EventArgs());
            }
        }

        /// <summary>
        /// Default true unlocks the policy fields; false locks them and shows the closed‑period
        /// message. The emission date and hour are also switched by DesbloquearCheque, so whichever
        /// of the two runs last decides them.
        /// </summary>
        private void DesbloquearPoliza(bool desbloquear = true)
        {
            txtConceptoGeneral.IsEnabled = desbloquear;
            txtFechaEmision.IsEnabled = desbloquear;
            txtHoraEmision.IsEnabled = desbloquear;
            ctrlCaptura.grdMovimientos.IsEnabled = desbloquear;
            gridMensaje.Visibility = Visibility.Collapsed;

            if (!desbloquear)
            {
                lblMensaje.Text = Principal.MensajeFechaMinimaContabilidad;
                gridMensaje.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Switches together every cheque header field a user can change; the default true unlocks
        /// them.
        /// </summary>
        private void DesbloquearCheque(bool desbloquear = true)
        {
            txtProveedor.IsEnabled = desbloquear;
            chkAbonoCuenta.IsEnabled = desbloquear;
            chkIndicarNomBeneficia.IsEnabled = desbloquear;
            txtFechaEmision.IsEnabled = desbloquear;
            txtHoraEmision.IsEnabled = desbloquear;
            txtAbonar.IsEnabled = desbloquear;
            cboMoneda.IsEnabled = desbloquear;
            txtTipoCambio.IsEnabled = desbloquear;
            cboConceptoTesoreria.IsEnabled = desbloquear;
            ctrlFechaAplicado.IsEnabled = desbloquear;
            cboTipo.IsEnabled = desbloquear;
        }

        /// <summary>
        /// Método que le asigna el valor de un objeto Cheque al contexto de los controles en pantalla
        /// </summary>
        private void AsignarComprobante(Cheque cheque)
        {
            // Back links are hidden first so they stay hidden when Principal is missing and the
            // method returns early.
            linkReposicionBack.Visibility = Visibility.Collapsed;
            linkGastosBack.Visibility = Visibility.Collapsed;
            if (Principal == null)
            {
                return;
            }

            if (cheque != null)
            {
                linkReposicionBack.Visibility = string.IsNullOrEmpty(cheque.IdsDetalleCajaChica) ? Visibility.Collapsed : Visibility.Visible;
                linkGastosBack.Visibility = string.IsNullOrEmpty(cheque.IdsGastos) ? Visibility.Collapsed : Visibility.Visible;
                // Cancellation hour is editable only on a saved cheque (Id not 0).
                txtHoraCancelacion.Habilitar = cheque.Id != 0;
                CargarChequeEnPantalla(cheque);
                
                HabilitarBotonVistaPrevia();
            }
            else
            {
                txtHoraCancelacion.Habilitar = false;
                gridComprobantes.Habilitar = true;
                // Combo values and the folio are copied into locals before the asynchronous
                // new‑record call, so the callback uses the values from the moment of the request
                // even if the combos change meanwhile.
                int idEmpresa = 0;
                int idSucursal = 0;
                int idTipoPago = 0;
                int idChequera = 0;
                long foliob = 0;

                idEmpresa = cboEmpresa.SelectedId;
                idSucursal = cboSucursal.SelectedId;
                // IdAnterior 0 tells ctrlAP there is no previously loaded record to return to.
                ctrlAP.IdAnterior = 0;
                idTipoPago = cboTipoPago.SelectedId;
                idChequera = cboChequera.SelectedId;
                foliob = long.Parse(txtFolio.Text);
                linkReposicionBack.Visibility = Visibility.Collapsed;
                linkGastosBack.Visibility = Visibility.Collapsed;

                // A blank cheque is assigned before NuevoRegistro runs, so code that reads
                // ctrlAP.Entidad before the callback finds a Cheque and not the old record.
                ctrlAP.Entidad = new Cheque();
                // Focus target is cleared while the record is being created and set to the
                // provider box once the call is issued, so focus does not move too early.
                ctrlAP.ControlFoco = "";

                ctrlAP.NuevoRegistro(true, new EventHandler(delegate(object ss, EventArgs aa)
                {
                    ((Cheque)ctrlAP.Entidad).Empresa.Id = idEmpresa;
                    ((Cheque)ctrlAP.Entidad).Sucursal.Id = idSucursal;
                    ((Cheque)ctrlAP.Entidad).TipoPago.Id = idTipoPago;
                    ((Cheque)ctrlAP.Entidad).Chequera.Id = idChequera;
                    ((Cheque)ctrlAP.Entidad).Folio = foliob;
                    // Without monthly numbering the policy number equals the folio, for example
                    // folio 1234 gives policy 1234; with monthly numbering it starts at 0 and is
                    // assigned elsewhere.
                    if (!_consecutivoMensual)
                    {
                        ((Cheque)ctrlAP.Entidad).NumeroPoliza = int.Parse(foliob.ToString());
                    }
                    else
                    {
                        ((Cheque)ctrlAP.Entidad).NumeroPoliza = 0;
                    }
                    ((Cheque)ctrlAP.Entidad).UsuarioElabora = new UsuarioDTO { Id = Principal.DatosConexion.idUsuario };

                    // Emission date and hour come from the server clock, not the client, and the
                    // same instant stamps the voucher, the original‑date text used for
                    // comparisons, and a new open policy.
                    ObtenerFechaServidor(new EventHandler(delegate(object sen, EventArgs arg)
                    {
                        DateTime f = (DateTime)sen;
                        txtFechaEmision.Text = f.ToString("dd/MM/yyyy");
                        ComprobanteActual.FechaEmision = f;
                        _fechaEmisionOriginal = f.ToString("dd/MM/yyyy");
                        txtHoraEmision.Text = f.ToString("HH:mm:ss");
                        ((Cheque)ctrlAP.Entidad).HoraEmision = f;
                        InicializarCheque((Cheque)ctrlAP.Entidad);
                        txtProveedor.Text = "";
                        HabilitarBotonVistaPrevia();
                        ctrlCaptura.PolizaActual = new CapturaPoliza { Empresa = new EmpresaDTO { Id = idEmpresa }, Sucursal = new SuperADMINISTRADOR.UI.Core.SucursalDTO { Id = idSucursal }, Fecha = f, Estado = enumEstadoPoliza.Abierta };
                        ctrlCaptura.FuenteDatos = new ListaCapturaPolizaDetalle();
                        SumarTotalCapturado();
                    }
                ));

                    // The new cheque is bound, the first currency and treasury concept are
                    // preselected, and its empty detail list is paged into the grid.
                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                    cboMoneda.SelectedId = cboMoneda.ObtenerPrimerId();
                    cboConceptoTesoreria.SelectedId = cboConceptoTesoreria.ObtenerPrimerId();

                    _lfacturas = ((Cheque)LayoutRoot_Fuente.DataContext).Detalle;
                    _Listafacturas = AsignarPaginadorGrid(_Listafacturas, _lfacturas, gridComprobantes, ctrlPaginador);

                    CambiarFondoColorGrid(((Cheque)LayoutRoot_Fuente.DataContext).Detalle);
                }));

                ctrlAP.ControlFoco = "txtProveedor";
            }

            // Same fallback as in AsignarResultadoBusqueda but with TryParse: a token that is
            // missing or not numeric leaves 0, which shows an alert, sends focus back to the
            // chequebook and returns without adding up the totals.
            if (((Cheque)ctrlAP.Entidad).Chequera.CuentaTesoreriaNivel == null)
            {
                ((Cheque)ctrlAP.Entidad).Chequera.CuentaTesoreriaNivel = new CuentaTesoreriaNivel();
                if (!string.IsNullOrEmpty(((ConsultaGenerica)cboChequera.SelectedItem).Extra))
                {
                    int _idCuentaTesoreria = 0;
                    int.TryParse(((ConsultaGenerica)cboChequera.SelectedItem).Extra.Split(' ')[0], out _idCuentaTesoreria);
                    if (_idCuentaTesoreria == 0)
                    {
                        CajaAlerta.Mostrar("La Chequera no tiene asignada Cuenta de Tesorería, a la cual se afectara.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar, delegate(object aa, EventArgs ss) { cboChequera.Foco(); }, "");
                        return;
                    }
                    else
                    {
                        ((Cheque)ctrlAP.Entidad).Chequera.CuentaTesoreriaNivel.Id = _idCuentaTesoreria;
                    }

                    // The second token of Extra becomes the policy type kept in the field
                    // _idTipoPoliza; for "15 3" that is 3, and 0 stops with its own alert.
                    int.TryParse(((ConsultaGenerica)cboChequera.SelectedItem).Extra.Split(' ')[1], out _idTipoPoliza);
                    if (_idTipoPoliza == 0)
                    {
                        CajaAlerta.Mostrar("La Chequera no tiene asignada Tipo de Póliza, a la cual se afectara.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar, delegate(object aa, EventArgs ss) { cboChequera.Foco(); }, "");
                        return;
                    }
                }
                else
                {
                    // An empty Extra only shows the alert; execution continues and the totals are
                    // still recalculated.
                    CajaAlerta.Mostrar("La Chequera no tiene asignada Cuenta de Tesorería, a la cual se afectara.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar, delegate(object aa, EventArgs ss) { cboChequera.Foco(); }, "");
                }
            }
            SumarTotalCapturado();
        }

        /// <summary>
        /// Método que le da un valor inicial a un objeto de Cheque
        /// </summary>
        private void InicializarCheque(Cheque com)
        {
            linkReposicionBack.Visibility = Visibility.Collapsed;
            linkGastosBack.Visibility = Visibility.Collapsed;
            // HoraEmision is nullable, so the hour box is written only when a time exists and
            // otherwise keeps its previous text.
            if (com.HoraEmision != null)
            {
                txtHoraEmision.Text = com.HoraEmision.Value.ToString("HH:mm:ss");
            }
            lblNombreProveedor.Text = com.Proveedor.Nombre;
            // The format shows at least two and at most six decimals with thousands separators,
            // for example 1234.5 as "1,234.50" and 1234.5678 as "1,234.5678".
            txtAbonado.Text = com.Abonado.ToString("#,##0.00####");
            txtDisponible.Text = com.Disponible.ToString("#,##0.00####");
        }

        private void CargarChequeEnPantalla(Cheque com, EventHandler callback = null)
        {
            InicializarCheque(com);
            ctrlAP.Entidad = com;

            // Without monthly numbering the cheque's own policy number is kept; with it, the
            // number comes from the linked policy's key, or is 0 when there is no policy.
            if (!_consecutivoMensual)
            {
                ((Cheque)ctrlAP.Entidad).NumeroPoliza = com.NumeroPoliza;
            }
            else
            {
                if (com.Poliza != null)
                {
                    ((Cheque)ctrlAP.Entidad).NumeroPoliza = com.Poliza.Clave;
                }
                else
                {
                    ((Cheque)ctrlAP.Entidad).NumeroPoliza = 0;
                }
            }

            // Records this cheque as the last loaded record in ctrlAP, and the "new" option is
            // hidden while a saved cheque is shown.
            ctrlAP.IdAnterior = com.Id;
            ctrlAP.OcultarNuevo();
            // FechaEmision is read through Value, so a loaded cheque must carry an emission date
            // or this throws.
            _fechaEmisionOriginal = com.FechaEmision.Value.ToString("dd/MM/yyyy");
            int _idmetodoPago = com.Proveedor.MetodoPago != null ? com.Proveedor.MetodoPago.Id : 0;
            int _idformaPago = com.Proveedor.FormaPago != null ? com.Proveedor.FormaPago.Id : 0;
            linkReposicionBack.Visibility = string.IsNullOrEmpty(com.IdsDetalleCajaChica) ? Visibility.Collapsed : Visibility.Visible;
            linkGastosBack.Visibility = string.IsNullOrEmpty(com.IdsGastos) ? Visibility.Collapsed : Visibility.Visible;

            try
            {
                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
            }
            catch { }
            // Rebinds the detail list to the paged grid and recolours its rows, the same steps
            // used for new and searched cheques.
            _lfacturas = ((Cheque)ctrlAP.Entidad).Detalle;
            _Listafacturas = AsignarPaginadorGrid(_Listafacturas, _lfacturas, gridComprobantes, ctrlPaginador);

            CambiarFondoColorGrid(((Cheque)ctrlAP.Entidad).Detalle);
            txtProveedor.Foco();

            HabilitarBotonVistaPrevia();

            if (callback != null)
            {
                // The sender passed to the callback is this screen.
                callback.Invoke(this, new EventArgs());
            }
        }

        private void HabilitarBotonVistaPrevia()
        {
            // Preview is offered only for an unsaved voucher (Id 0) and hidden once it has an Id.
            if (ComprobanteActual.Id == 0)
            {
                btnVistaPrevia.Visibility = Visibility.Visible;
            }
            else
            {
                btnVistaPrevia.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Haciendo una busqueda del cheque por empresa, sucursal, chequera y por el folio
        /// </summary>
        private void BuscarChequePorFolio(int idEmp, int idSuc, int idCom, int idChequera, long folio, EventHandler callback = null)
        {
            // The busy indicator and the _buscandoPorFolio flag stay on until the server replies,
            // when both are cleared.
            busy_emitir_comprobantes_cheques.IsBusy = true;
            _buscandoPorFolio = true;
            new AjaxRequest
            {
                Uri = "Tesoreria/BuscarChequePorParametros",
                Params = new Dictionary<string, object> { 
                   { "idEmpresa",idEmp },
                   { "idSucursal",idSuc },
                   { "idTipoPago",idCom },
                   { "idChequera",idChequera},                   
                   { "folio", folio}
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    _buscandoPorFolio = false;
                    // An empty reply counts as "not found": success is false and the callback
                    // receives null.
                    var response = new ServerResult { message = a.Result };
                    response.success = response.message == "" ? false : true;
                    busy_emitir_comprobantes_cheques.IsBusy = false;
                    Cheque chequeRes = null;
                    // The current cheque id is reset to 0 before decoding, so a failed or empty
                    // search leaves no stale id behind.
                    _idChequeActual = 0;

                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        // The server sends the cheque as Base64‑encoded JSON, so it is decoded
                        // first and then deserialized into a Cheque.
                        chequeRes = (Cheque)JsonManager.ConvertJsonToObject(
                            typeof(Cheque),
                            EncryptionHelper.Base64Decode(a.Result)
                        );
                        _idChequeActual = chequeRes.Id;
                    }

                    if (callback != null)
                    {
                        // The found cheque, or null, travels in the sender, which is how callers
                        // such as AsignarResultadoBusqueda receive it.
                        callback.Invoke(chequeRes, new EventArgs());
                    }
                }
            }.Request();
        }

        private void BuscarOpcionesEspeciales(EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "Tesoreria/ObtenerConfiguracionesCheque",
                Params = new Dictionary<string, object> { 
                   { "iEmpresa",cboEmpresa.SelectedId },
                   { "iSucursal",cboSucursal.SelectedId }
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy_emitir_comprobantes_cheques.IsBusy = false;

                    // The reply is a ServerResult whose message packs every option into one string
                    // separated by '|'; each position has a fixed meaning, so the order here must
                    // match what the server sends.
                    var response = (ServerResult)JsonManager.ConvertJsonToObject(
                        typeof(ServerResult),
                        a.Result
                    );
                    // For example a message beginning "1|2|P01|" gives currency 1, concept 2 and
                    // provider key "P01" for the first three positions.
                    string[] ps = response.message.Split('|');

                    _monedaReposicion = int.Parse(ps[0]);
                    _conceptoReposicion = int.Parse(ps[1]);
                    _claveProveedorReposicion = ps[2].ToString();
                    _cuentaCXP = int.Parse(ps[3]);
                    _conceptoCXP = int.Parse(ps[4]);
                    _ultimoNumeroPoliza = bool.Parse(ps[5]);
                    _idmonedaGasto = int.Parse(ps[6]);
                    _idConceptIEGasto = int.Parse(ps[7]);
                    // Position 8 shows or hides the origin/destination combo, which is reloaded
                    // only when it becomes visible.
                    cboOrigenDestino.Visibility = bool.Parse(ps[8]) ? Visibility.Visible : Visibility.Collapsed;
                    if (cboOrigenDestino.Visibility == Visibility.Visible)
                    {
                        cboOrigenDestino.Recargar("", null);
                    }
                    // Position 9 is inverted: "true" leaves the consolidated box unchecked and
                    // "false" checks it.
                    chkConsolidado.IsChecked = !bool.Parse(ps[9]);
                    _alertaPagoVariasEmpresas = bool.Parse(ps[10]);
                    _polizaEjercicioGuardar = bool.Parse(ps[11]);
                    _noAlertaSinSaldo = bool.Parse(ps[12]);
                    _noTxt = bool.Parse(ps[13]);

                    _ocultarEtiqPagoGastos = bool.Parse(ps[14]);
                    _ocultarEtiqRepCajaChica = bool.Parse(ps[15]);
                    _ocultarEtiqPagosProgramados = bool.Parse(ps[16]);
                    _ocultarTipo = bool.Parse(ps[17]);
                    _ocultarVerAnticipos = bool.Parse(ps[18]);
                    _ocultarimpVariosCheques = bool.Parse(ps[19]);
                    _ocultarDatosParaDiot = bool.Parse(ps[20]);

                    _consecutivoMensual = bool.Parse(ps[21]);
                    _noMostrarNoSeleccionFactura = bool.Parse(ps[22]);
                    _noBuscarComprobantesCXP = bool.Parse(ps[23]);
                    _alertarVariasHojas = bool.Parse(ps[24]);

                    _VerificarComprobantes = bool.Parse(ps[25]);

                    // Position 26 is numeric and read with Convert.ToInt32, unlike the bool
                    // positions around it.
                    _noComprobantesMinimo = Convert.ToInt32(ps[26]);
                    _filtrarDetalleporTipoCheque = bool.Parse(ps[27]);

                    // Monthly numbering makes the policy number read‑only, because its value then
                    // comes from the policy key instead of the user.
                    if (_consecutivoMensual)
                    {
                        txtNoPoliza.EsSoloLectura = _consecutivoMensual;
                    }

                    // When policies are saved per fiscal year the adjustments button is hidden and
                    // the info button is moved to a fixed position.
                    if (_polizaEjercicioGuardar)
                    {
                        btnAplicarAjustes.Visibility = Visibility.Collapsed;
                        btnInfo.Margin = new Thickness(7, 503, 0, 0);
                    }

                    // Position 28 is read only for chequebook type 2; "true" hides the
                    // beneficiary‑name option.
                    if (_tipo == 2)
                    {
                        chkIndicarNomBeneficia.Visibility = bool.Parse(ps[28])
                            ? Visibility.Collapsed
                            : Visibility.Visible;
                    }

                    etqPagoGasto.Visibility = _ocultarEtiqPagoGastos ? Visibility.Collapsed : Visibility.Visible;
                    linkReposicion.Visibility = _ocultarEtiqRepCajaChica ? Visibility.Collapsed : Visibility.Visible;
                    etiqueta1.Visibility = _ocultarEtiqPagosProgramados ? Visibility.Collapsed : Visibility.Visible;
                    cboTipo.Visibility = _ocultarTipo ? Visibility.Collapsed : Visibility.Visible;

                    // The multi‑cheque print label is switched only for type 1 and keeps its
                    // current visibility for other types.
                    if (_tipo == 1)
                    {
                        etqImprimirCheques.Visibility = _ocultarimpVariosCheques ? Visibility.Collapsed : Visibility.Visible;
                    }

                    lblVerAnticipos.Visibility = _ocultarVerAnticipos ? Visibility.Collapsed : Visibility.Visible;
                    lblDatosDiot.Visibility = _ocultarDatosParaDiot ? Visibility.Collapsed : Visibility.Visible;

                    if (callback != null)
                    {
                        callback(null, new EventArgs());
                    }
                }
            }.Request();

            // The busy flag is raised after the request is sent and is cleared inside the response
            // handler when the reply arrives.
            busy_emitir_comprobantes_cheques.IsBusy = true;
        }
    }
}
