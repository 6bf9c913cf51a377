/*
 * Shows the detail lines of one invoice in an editable grid so the user can set how much of each
 * line to load, pick a payment method, and open a per-line requisition breakdown. A "full load"
 * check box copies each line's original quantity into its quantity and disables the grid;
 * otherwise quantities are typed, and a value above the original is rejected with an alert. The
 * caller gets the result through one of three events (continue, load or cancel), each raised after
 * the popup closes, with the edited list as sender, or null for cancel. The List and CargaTotal
 * properties expose the same state.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Servicios;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla
{
    public partial class CargaEntregaDetalle : Popup
    {
        string _serieFolio = "";
        int _idEmpresa = 0;
        int _idSucursal = 0;
        bool _manejaEntradaSalidaVehiculo = false;
        public event EventHandler Click_AceptarContinuar;
        public event EventHandler Click_AceptarCargar;
        public event EventHandler Click_Cancelar;
        /// <summary>
        /// Row of the last hyperlink click, 1-based; kept in a field because the requisition
        /// popup's accept callback runs later and needs it to find the line to update.
        /// </summary>
        int row = 0;
        ListaCargaEntregaDetalle _list;
        bool _cargaTotal;

        public CargaEntregaDetalle(ListaCargaEntregaDetalle list, bool cargaTotal, string serieFolio, bool esPrimeraVez = true, bool manejaEntradaSalidaVehiculo = false, int idEmpresa = 0, int idSucursal = 0)
        {
            this.InitializeComponent();

            this._idEmpresa = idEmpresa;
            this._idSucursal = idSucursal;
            this._manejaEntradaSalidaVehiculo = manejaEntradaSalidaVehiculo;

            this.Loaded += new System.Windows.RoutedEventHandler(CargaEntregaDetalle_Loaded);
            this.btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            this.btnAceptarCargar.Boton_Click += new EventHandler(btnAceptarCargar_Boton_Click);
            this.btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            this.chkCargaTotal.Click += (s, a) =>
            {
                DespuesCheckCargaTotal();
            };

            // A later opening (esPrimeraVez false) hides the load button, leaving only continue,
            // relabeled "Aceptar", and cancel.
            if (!esPrimeraVez)
            {
                this.btnAceptarCargar.Visibility = Visibility.Collapsed;
                this.btnAceptar.Texto = "Aceptar";
            }

            this._list = list;

            // Fixed payment-method choices with ids 1 to 9; only the combo's text is copied into
            // the details, in btnAceptarCargar_Boton_Click.
            ListaConsultaGenerica listaFormaPago = new ListaConsultaGenerica();
            listaFormaPago.Add(new ConsultaGenerica() { Id = 1, Clave = "Efectivo", Nombre = "Efectivo", ClaveNombre = "Efectivo" });
            listaFormaPago.Add(new ConsultaGenerica() { Id = 2, Clave = "Depósito", Nombre = "Depósito", ClaveNombre = "Depósito" });
            listaFormaPago.Add(new ConsultaGenerica() { Id = 3, Clave = "Transferencia", Nombre = "Transferencia", ClaveNombre = "Transferencia" });
            listaFormaPago.Add(new ConsultaGenerica() { Id = 4, Clave = "Cheque", Nombre = "Cheque", ClaveNombre = "Cheque" });
            listaFormaPago.Add(new ConsultaGenerica() { Id = 5, Clave = "Tarjeta", Nombre = "Tarjeta", ClaveNombre = "Tarjeta" });
            listaFormaPago.Add(new ConsultaGenerica() { Id = 6, Clave = "Firma", Nombre = "Firma", ClaveNombre = "Firma" });
            listaFormaPago.Add(new ConsultaGenerica() { Id = 7, Clave = "Pagado", Nombre = "Pagado", ClaveNombre = "Pagado" });
            listaFormaPago.Add(new ConsultaGenerica() { Id = 8, Clave = "Contra Recibo", Nombre = "Contra Recibo", ClaveNombre = "Contra Recibo" });
            listaFormaPago.Add(new ConsultaGenerica() { Id = 9, Clave = "Complemento", Nombre = "Complemento", ClaveNombre = "Complemento" });
            this.cboFormaPago.ItemsSource = listaFormaPago;

            this._cargaTotal = cargaTotal;
            this._serieFolio = serieFolio;
            // Tells the grid which entity and list types to build from its rows, so
            // ObtenerListaDatos can be cast to ListaCargaEntregaDetalle.
            this.gridDetalle.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.CargaEntregaDetalle);
            this.gridDetalle.TipoEntidadCapturaLista = typeof(ListaCargaEntregaDetalle);
            this.gridDetalle.FinEdicionRenglon += new EventHandler(gridDetalle_FinEdicionRenglon);
            this.gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
            this.gridDetalle.HipervinculoCeldaClic += new EventHandler(gridDetalle_HipervinculoCeldaClic);
            this.gridDetalle.ControlSiguiente = btnAceptar;
        }

        private void gridDetalle_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            // The grid passes an object array of [row, column]; the row is 1-based, hence the row
            // - 1 indexing below.
            this.row = (int)((object[])sender)[0];
            int col = (int)((object[])sender)[1];

            // Only column 3 opens the requisition breakdown; other hyperlink columns do nothing
            // here.
            if (col == 3)
            {
                // Grid data is reread first so edits already made in the grid survive when
                // FuenteDatos is reassigned in the callback.
                this._list = this.gridDetalle.ObtenerListaDatos();

                CargaEntregaDetalleRequisicion c = new CargaEntregaDetalleRequisicion(this._list[this.row - 1].DetalleRequisiciones, this._idEmpresa, this._list[this.row - 1].Cantidad, 0, this._list[this.row - 1].UnidadMedida, this._idSucursal);
                c.Click_Aceptar += (s, a) =>
                {
                    this._list = this.gridDetalle.ObtenerListaDatos();
                    // The callback's sender is the edited requisition list; it replaces that
                    // line's details, and the grid is rebound to show them.
                    this._list[this.row - 1].DetalleRequisiciones = (ListaCargaEntregaDetalleRequisicion)s;
                    gridDetalle.FuenteDatos = this._list;
                };
                c.Show();
            }
        }

        void btnAceptarCargar_Boton_Click(object sender, EventArgs e)
        {
            // Grid data and the check state are read before Close, so event handlers and the
            // List/CargaTotal properties see the final values.
            this._list = this.gridDetalle.ObtenerListaDatos();
            this._cargaTotal = this.chkCargaTotal.IsChecked;
            // ASIGNAR FORMA DE PAGO A TODOS LOS DETALLES
            foreach (SuperADMINISTRADOR.UI.Core.CargaEntregaDetalle o in this._list)
            {
                // Payment method and observations are stamped on every line only on this path; the
                // continue button leaves them unchanged.
                o.FormaPago = this.cboFormaPago.Text;
                o.ObservacionesFormaPago = this.txtObservaciones.Text;
            }
            this.Close();
            if (Click_AceptarCargar != null)
                this.Click_AceptarCargar(this._list, new EventArgs());
        }

        void CargaEntregaDetalle_Loaded(object sender, RoutedEventArgs e)
        {
            this.gridDetalle.FuenteDatos = this._list;
            this.chkCargaTotal.IsChecked = this._cargaTotal;
            // Applies the initial check state; with full load on, quantities are overwritten
            // before the user sees the grid.
            DespuesCheckCargaTotal();
            this.Titulo = "Detalle de Factura: " + this._serieFolio;
            Navegacion.AsignarNavegacion(this.LayoutRoot_Fuente, null);
        }

        /// <summary>
        /// Runs on load and on each check-box click. With full load the grid is disabled,
        /// borderGrid is shown and each quantity is set to its original; without it, editing starts
        /// at row 1.
        /// </summary>
        private void DespuesCheckCargaTotal()
        {
            this._cargaTotal = this.chkCargaTotal.IsChecked;
            this.gridDetalle.IsEnabled = !this._cargaTotal;
            this.borderGrid.Visibility = this._cargaTotal ? Visibility.Visible : Visibility.Collapsed;

            if (this._cargaTotal)
                this.gridDetalle.FuenteDatos =  ObtenerCargaTotal(this._list);
            else
                this.gridDetalle.IniciarEdicion(1);
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            this._list = this.gridDetalle.ObtenerListaDatos();
            this._cargaTotal = this.chkCargaTotal.IsChecked;
            this.Close();
            if (Click_AceptarContinuar != null)
                this.Click_AceptarContinuar(this._list, new EventArgs());
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
            if (Click_Cancelar != null)
                this.Click_Cancelar(null, new EventArgs());
        }

        void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
        {
            // The grid sends the finished row number as sender; when it equals the row count,
            // which is the last 1-based row, focus moves to the accept button after 100 ms.
            int row = Convert.ToInt32(sender);
            int countRows = ((ListaCargaEntregaDetalle)this.gridDetalle.ObtenerListaDatos()).Count;
            if (row == countRows)
            {
                int milisegundosBrinco = 100;
                Tools.TimerUnaSolaVez(milisegundosBrinco, delegate(object ss, EventArgs aa)
                {
                    this.btnAceptar.Focus();
                });
            }
        }

        void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            // Sender is [text box, column index]; only column "0", the quantity, is checked.
            switch (((Object[])sender)[1].ToString())
            {
                case "0":
                    CajaTexto _txt = (CajaTexto)(((Object[])sender)[0]);
                    decimal txtCantidad = 0;
                    // Text that does not parse is treated as 0.
                    decimal.TryParse(_txt.Text, out txtCantidad);
                    decimal cantidadOriginal = this._list[gridDetalle.IndiceSeleccionado-1].CantidadOriginal;
                    // Example: with an original of 1234.5 and a typed 2000, editing is cancelled
                    // and the alert reads "mayor a 1,234.5"; CancelarEdicion stays true until the
                    // alert is accepted, then focus returns to the text box.
                    if (txtCantidad > cantidadOriginal)
                    {
                        gridDetalle.CancelarEdicion = true;
                        string mensaje = string.Format("La Cantidad a capturar no puede ser mayor a {0}", cantidadOriginal.ToString("#,##0.####"));
                        CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Solo_Aceptar, delegate(Object s, EventArgs a)
                        {
                            _txt.Focus();
                            gridDetalle.CancelarEdicion = false;
                        });
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets each line's Cantidad to its CantidadOriginal and returns the same list instance,
        /// not a copy; an empty list is returned unchanged.
        /// </summary>
        public static ListaCargaEntregaDetalle ObtenerCargaTotal(ListaCargaEntregaDetalle _list)
        {
            foreach (SuperADMINISTRADOR.UI.Core.CargaEntregaDetalle d in _list)
            {
                d.Cantidad = d.CantidadOriginal;
            }
            return _list;
        }

        /// <summary>
        /// Exposes the list after the popup closes; the setter replaces the field but does not
        /// rebind the grid.
        /// </summary>
        public ListaCargaEntregaDetalle List
        {
            get { return this._list; }
            set { this._list = value; }
        }

        /// <summary>
        /// Updated from the check box by either accept button; the setter changes neither the check
        /// box nor the grid.
        /// </summary>
        public bool CargaTotal
        {
            get { return this._cargaTotal; }
            set { this._cargaTotal = value; }
        }

        void gridDetalle_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
