/*
 * Shows the in-process quantities recorded for one article and user in the given company and
 * branch, and lets the user delete rows. On load it sets the grid's entity types, wires the
 * buttons and fetches the list. A hyperlink click on a row deletes that record on the server and
 * reloads the grid with the same query, so the grid always shows server data after each deletion.
 * Both buttons only close the popup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.BLL;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupListaArticulosenProceso : Popup
    {
        ListaCantidadArticuloServicioProceso tmpListaCompleta = new ListaCantidadArticuloServicioProceso();
        bool _fueAceptar;
        Int64 _idArticulo;
        int _idEmpresa;
        int _idSucursal;
        int _idCuentaInventario;
        Int32 _idUsuario;
        /// <summary>
        /// Stores the identifiers used by the list query; _idCuentaInventario is kept but the query
        /// and the delete read the account from each row instead.
        /// </summary>
        public PopupListaArticulosenProceso(int idEmpresa, int idSucursal, int idCuentaInventario, Int64 idArticulo, Int32 idUsuario)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idCuentaInventario = idCuentaInventario;
            _idArticulo = idArticulo;
            _idUsuario = idUsuario;
            UpdateLayout();
            Loaded += PopupListaArticulosenProceso_Loaded;
            gridArticulosenProceso.HipervinculoCeldaClic += gridArticulosenProceso_HipervinculoCeldaClic;
        }

        private void PopupListaArticulosenProceso_Loaded(object sender, RoutedEventArgs e)
        {
            btnAceptar.Boton_Click += (s, a) => this.Close();
            btnCancelar.Boton_Click += (s, a) => this.Close();
            // The grid needs the item and list types before data is assigned so that it can build
            // and return typed rows.
            gridArticulosenProceso.TipoEntidadCaptura = typeof(CantidadArticuloServicioProceso);
            gridArticulosenProceso.TipoEntidadCapturaLista = typeof(ListaCantidadArticuloServicioProceso);
            gridArticulosenProceso.CeldaCheckClic += gridArticulosenProceso_CeldaCheckClic;
            Closed += PopupListaArticulosenProceso_Closed;
            // Binds the server list to the grid when the asynchronous call returns; the callback
            // gets the list as its sender.
            ServiciosCantidadArticuloServicioProceso.ObtenerListaCantidadArticuloEnProcesoPorArticuloUsuario(_idEmpresa, _idSucursal, _idArticulo, _idUsuario,
                (ss, aa) =>
                {
                    var a = (ListaCantidadArticuloServicioProceso)ss;
                    gridArticulosenProceso.FuenteDatos = a;
                });
        }

        private void gridArticulosenProceso_CeldaCheckClic(object sender, EventArgs e)
        {

        }

        private void PopupListaArticulosenProceso_Closed(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Deletes the clicked row's record using the keys stored on that row, then queries again
        /// with the popup's own identifiers and rebinds the grid.
        /// </summary>
        private void gridArticulosenProceso_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            var row = (object[])sender;
            // The first element of the clicked row is a 1-based row number, so a value of "3"
            // selects lista[2].
            int fila = int.Parse(row.GetValue(0).ToString());
            var lista = (ListaCantidadArticuloServicioProceso)gridArticulosenProceso.ObtenerListaDatos();
            var item = (CantidadArticuloServicioProceso)lista[fila - 1];
            // Borramos 
            ServiciosCantidadArticuloServicioProceso.Eliminar(item.Empresa.Id, item.Sucursal.Id, item.Articulo.Id, item.CuentaInventario.Id, item.Orden, item.Usuario.Id, (ss, aa) =>
                ServiciosCantidadArticuloServicioProceso.ObtenerListaCantidadArticuloEnProcesoPorArticuloUsuario(_idEmpresa, _idSucursal, _idArticulo, _idUsuario, (sss, aaa) =>
                    {
                        var a = (ListaCantidadArticuloServicioProceso)sss;
                        gridArticulosenProceso.FuenteDatos = a;
                    })
            );
        }

        private void CerrarVentana()
        {
            // Marks the close as an acceptance before closing.
            _fueAceptar = true;
            this.Close();
        }
    }
}
