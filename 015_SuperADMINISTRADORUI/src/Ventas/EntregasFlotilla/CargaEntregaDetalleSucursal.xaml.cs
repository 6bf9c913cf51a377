/*
 * Shows a list of delivery detail rows in an editable grid and reports what the user chose through
 * one of three events. The constructor only stores the list, the full-load flag and the
 * series/folio, and the grid is not bound until Loaded fires. DespuesCheckCargaTotal runs on load
 * and on every click of the check box. When the box is checked, it copies CantidadOriginal into
 * each row's Cantidad and disables the grid. When it is unchecked, it enables the grid and starts
 * editing. Both accept buttons read the grid data and the check state back into the fields, close
 * the popup, then raise their event with the list as sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Controles;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla
{
    public partial class CargaEntregaDetalleSucursal : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Subscribers receive the edited ListaCargaEntregaDetalle as the sender argument, not this
        /// popup; Click_Cancelar receives null.
        /// </summary>
        public event EventHandler Click_AceptarContinuar;
        public event EventHandler Click_AceptarCargar;
        public event EventHandler Click_Cancelar;
        private string _serieFolio;
        public CargaEntregaDetalleSucursal(ListaCargaEntregaDetalle list, bool cargaTotal, string serieFolio, bool esPrimeraVez = true)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(CargaEntregaDetalle_Loaded);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            btnAceptarCargar.Boton_Click += new EventHandler(btnAceptarCargar_Boton_Click);
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            chkCargaTotal.Click += (s, a) => { DespuesCheckCargaTotal(); };
            // When esPrimeraVez is false, only the plain accept button stays visible, and its text
            // becomes "Aceptar".
            if (!esPrimeraVez)
            {
                btnAceptarCargar.Visibility = System.Windows.Visibility.Collapsed;
                btnAceptar.Texto = "Aceptar";
            }

            // Kept in fields because the grid and check box are filled in the Loaded handler, not
            // here.
            _list = list;
            _cargaTotal = cargaTotal;
            _serieFolio = serieFolio;
            gridDetalle.TipoEntidadCaptura = typeof(CargaEntregaDetalle);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaCargaEntregaDetalle);
            gridDetalle.FinEdicionRenglon += new System.EventHandler(gridDetalle_FinEdicionRenglon);
            gridDetalle.InicioEdicion += new System.EventHandler(gridDetalle_InicioEdicion);
            gridDetalle.DespuesEliminarRegistro += new System.EventHandler(gridDetalle_DespuesEliminarRegistro);
            gridDetalle.FinEdicionCelda += new System.EventHandler(gridDetalle_FinEdicionCelda);
            gridDetalle.ImagenCeldaClic += new System.EventHandler(gridDetalle_ImagenCeldaClic);
            gridDetalle.AntesDibujarCelda += new System.EventHandler(gridDetalle_AntesDibujarCelda);

            gridDetalle.ControlSiguiente = btnAceptar;
        }

        private void btnAceptarCargar_Boton_Click(object sender, EventArgs e)
        {
            // Grid data is read before Close so that row edits are captured; the event is raised
            // only after the popup has closed.
            _list = gridDetalle.ObtenerListaDatos();
            _cargaTotal = chkCargaTotal.IsChecked;
            this.Close();
            if (Click_AceptarCargar != null)
                Click_AceptarCargar(_list, new EventArgs());
        }

        private void CargaEntregaDetalle_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            gridDetalle.FuenteDatos = _list;
            chkCargaTotal.IsChecked = _cargaTotal;
            // Applies the initial flag; when it is true, this call also replaces FuenteDatos with
            // the fully loaded list.
            DespuesCheckCargaTotal();
            this.Titulo = "Detalle de Factura: " + _serieFolio;
            VelleLio.Silverlight.Controls.Servicios.Navegacion.AsignarNavegacion(LayoutRoot_Fuente);
        }

        private void DespuesCheckCargaTotal()
        {
            // Reads the box directly, so _cargaTotal always follows the check box state at the
            // time of the click.
            _cargaTotal = chkCargaTotal.IsChecked;
            gridDetalle.IsEnabled = !_cargaTotal;
            borderGrid.Visibility = _cargaTotal ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

            if (_cargaTotal)
                gridDetalle.FuenteDatos = ObtenerCargaTotal(_list);
            else
                gridDetalle.IniciarEdicion(1);
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            _list = gridDetalle.ObtenerListaDatos();
            _cargaTotal = chkCargaTotal.IsChecked;
            this.Close();
            if (Click_AceptarContinuar != null)
                Click_AceptarContinuar(_list, new EventArgs());
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
            if (Click_Cancelar != null)
                Click_Cancelar(null, new EventArgs());
        }

        private void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
        {
            // The sender is the finished row's number. When it equals the row count, as in row 3
            // of 3, focus moves to the accept button after a one-shot 100 ms timer instead of
            // immediately.
            if (Convert.ToInt32(sender) == gridDetalle.ObtenerListaDatos().Count)
            {
                Tools.TimerUnaSolaVez(100, (ss, aa) => { btnAceptar.Focus(); });
            }
        }

        private void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
        }

        private void gridDetalle_DespuesEliminarRegistro(object sender, EventArgs e)
        {
        }

        private void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            // For this grid event, the sender is an object array whose first element is the edited
            // text box.
            var valores = (object[])sender;
            CajaTexto _txt = (CajaTexto)valores[0];
            decimal totalCaptura = 0;
            // If parsing fails, totalCaptura stays 0, so text that is not a number passes the
            // check below.
            decimal.TryParse(_txt.Text, out totalCaptura);
            // Row 2 selected gives IndiceSeleccionado 2 and reads _list[1]; the limit comes from
            // the stored list, not from the grid data.
            decimal capturaMaxima = _list[gridDetalle.IndiceSeleccionado - 1].CantidadOriginal;
            // Example: CantidadOriginal 10 and typed 12 cancels the edit and warns about the limit
            // 10; typed 10 is accepted.
            if (totalCaptura > capturaMaxima)
            {
                gridDetalle.CancelarEdicion = true;
                // CancelarEdicion is cleared only in the alert's close callback, which also puts
                // focus back in the same text box.
                CajaAlerta.Mostrar(String.Format("La Cantidad a capturar no puede ser mayor a {0}", capturaMaxima.ToString("#,##0.####")), enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Centrado, (s, a) => { _txt.Focus(); gridDetalle.CancelarEdicion = false; });
            }
        }

        private void gridDetalle_ImagenCeldaClic(object sender, EventArgs e)
        {
        }

        private void gridDetalle_AntesDibujarCelda(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Mutates every item in place and returns the same list instance.
        /// </summary>
        public static ListaCargaEntregaDetalle ObtenerCargaTotal(ListaCargaEntregaDetalle _list)
        {
            foreach (CargaEntregaDetalle item in _list)
            {
                item.Cantidad = item.CantidadOriginal;
            }
            return _list;
        }

        /// <summary>
        /// Holds the grid data read back by either accept button; callers can read it through List.
        /// </summary>
        private ListaCargaEntregaDetalle _list;
        public ListaCargaEntregaDetalle List
        {
            get { return _list; }
            set { _list = value; }
        }

        private bool _cargaTotal;
        public bool CargaTotal
        {
            get { return _cargaTotal; }
            set { _cargaTotal = value; }
        }


    }
}
