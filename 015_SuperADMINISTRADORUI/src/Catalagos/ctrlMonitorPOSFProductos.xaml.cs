/*
 * Shows the line items of one document from a sales monitor in a popup. The monitor passed to the
 * constructor supplies the company, branch and document keys. When the control loads, it asks the
 * sales service for the detail, binds the returned list to the grid, fills the total boxes and
 * then colours each row. Both helpers read the shared _list, so they only run after the service
 * callback has stored it.
 */
namespace SuperADMINISTRADOR.UI.Catalagos
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;

    using VelleLio.Silverlight.Controls;
    using VelleLio.Silverlight.ExceptionHandling;

    using SuperADMINISTRADOR.UI.Catalagos;
    using SuperADMINISTRADOR.UI.Core;
    using SuperADMINISTRADOR.UI.Servicios;
    #endregion Using Directives

    /// <summary>
    /// Describes the ctrlMonitorPOSFProductos class.
    /// </summary>	
    public partial class ctrlMonitorPOSFProductos : Popup
    {
        #region Atributos

        /// <summary>
        /// Monitor entry whose IdEmpresa, IdSucursal and IdComprobante1 select which document's
        /// detail is loaded.
        /// </summary>
        private VentasMonitordeDocumentosEnProceso _monitor = null;
        /// <summary>
        /// Detail rows from the service callback; it stays null until the callback has run.
        /// </summary>
        List<VentaDetalleMonitor> _list = null;
        #endregion Atributos

        #region Constructores
        /// <summary>
        /// Initializes a new instance of the <see cref="ctrlMonitorPOSFProductos" />
        /// class.
        /// </summary>
        public ctrlMonitorPOSFProductos(VentasMonitordeDocumentosEnProceso monitor)
        {
            InitializeComponent();
            this.Loaded += ctrlMonitorPOSFProductos_Loaded;

            _monitor = monitor;

            gridProductos.AntesDibujarCelda += delegate (object s, EventArgs a)
            {
                int _columna = Convert.ToInt32(((object[])s)[0]);
                int _renglon = Convert.ToInt32(((object[])s)[1]);
                VentaDetalleMonitor _entidad = (VentaDetalleMonitor)((object[])s)[4];
                TextBlock celdaTextBlock = (TextBlock)((object[])s)[3];
            };
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
        }
        #endregion Constructores

        #region Eventos

        void ctrlMonitorPOSFProductos_Loaded(object sender, RoutedEventArgs e)
        {
            // The call is asynchronous, so all grid and total work happens inside the callback
            // that receives the list as its sender.
            ServiciosVenta.ObtenerDetallePedido(_monitor.IdEmpresa, _monitor.IdSucursal, _monitor.IdComprobante1, delegate (object s, EventArgs a)
            {             
                // The list is stored before the helpers run, because SumarTotales and
                // CambiarFondoColorGrid both read _list.
                _list = (List<VentaDetalleMonitor>)s;              
                gridProductos.FuenteDatos = _list;
                SumarTotales();
                CambiarFondoColorGrid();
            });                      
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {           
            this.Close();
        }
        #endregion

        #region Metodos

        /// <summary>
        /// Writes the row count and the sum of each numeric column to its text box, with thousands
        /// separators and two decimals; for example, 1234.5 shows as 1,234.50. It depends on _list
        /// already being set.
        /// </summary>
        private void SumarTotales()
        {
            string formatoDecimal = "#,##0.00";
            txtTotalRegistros.Text = _list.Count.ToString("#,##0");
            txtTotalCantidad.Text = _list.Sum(f => f.Cantidad).ToString(formatoDecimal);
            txtTotalEntregado.Text = _list.Sum(f => f.Entregado).ToString(formatoDecimal);
            txtTotalPorcentajeExistencia.Text = _list.Sum(f => f.PorcentajeExistencia).ToString(formatoDecimal);
            txtTotalDiferencia.Text = _list.Sum(f => f.Diferencia).ToString(formatoDecimal);
            txtTotalTKL.Text = _list.Sum(f => f.TKL).ToString(formatoDecimal);
        }

        /// <summary>
        /// Sets each grid row's colours from its own item; with no list it does nothing.
        /// </summary>
        private void CambiarFondoColorGrid()
        {
            if (_list == null)
                return;

            for (int i = 0; i < _list.Count; i++)
            {
                // A row gets the first colour when Existencia is below Diferencia and the second
                // otherwise; for example, Existencia 3 and Diferencia 5 picks "#FF2301".
                string colorFondo = _list[i].Existencia < _list[i].Diferencia  ? "#FF2301" : "#00BB2d";
                // The grid row number is i + 1, so list item 0 colours row 1.
                gridProductos.CambiarColorRenglon("#f7f7f7", colorFondo, i + 1);
            }
        }
        #endregion
    }
}
