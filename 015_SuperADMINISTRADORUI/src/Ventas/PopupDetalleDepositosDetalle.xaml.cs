/*
 * Shows, for one company, branch, bank account and day, the deposits and the bank-terminal entries
 * in two grids, with a total under each. The constructor marks the popup busy and starts the
 * deposits request. That response fills the first grid and then starts the terminals request, so
 * the two calls run one after the other. The busy indicator clears only when the second one
 * answers, and Aceptar just closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
namespace SuperADMINISTRADOR.UI.Ventas
{
    /// <summary>
    /// Información a detalle de depósitos de caja
    /// </summary>
    public partial class PopupDetalleDepositosDetalle : Popup
    {

        public PopupDetalleDepositosDetalle(int idEmpresa, int idSucusal, int idBanco, int idCuenta, DateTime fecha)
        {
            InitializeComponent();
            busy_detalle_depositos.IsBusy = true;
            btnAceptar.Boton_Click += delegate(Object s, EventArgs a)
            {
                this.Close();
            };            
            ObtenerDepositos(idEmpresa, idSucusal, idBanco, idCuenta, fecha);
        }

        private void ObtenerDepositos(int idEmpresa, int idSucusal, int idBanco, int idCuenta, DateTime fecha)
        {
            // The idSucusal argument is sent under the key idSucursal, and the date is formatted
            // dd-MM-yyyy; the terminals request uses the same parameters.
            var request = new AjaxRequest()
            {
                Uri = "Ventas/ObtenerDetalleDeposito",
                Params = new Dictionary<string, object>()
                {                    
                    {"idEmpresa", idEmpresa},
                    {"idSucursal", idSucusal},
                    {"fecha", fecha.ToString("dd-MM-yyyy")},
                    {"idBanco", idBanco},
                    {"idCuentaBancaria", idCuenta}
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // Both grids use the same list type for their data. The total sums Importe
                    // with grouping and two decimals, e.g. 1234.5 shows as 1,234.50 under a
                    // culture with comma grouping, and an empty list totals 0.00.
                    var list = (ListaDetalleCorteCajaSucursalContado)JsonManager.ConvertJsonToObject(typeof(ListaDetalleCorteCajaSucursalContado), a.Result);
                    gridDepositos.TipoEntidadCaptura = typeof(DetalleCorteCajaSucursalContado);
                    gridDepositos.TipoEntidadCapturaLista = typeof(ListaDetalleCorteCajaSucursalContado);
                    gridDepositos.FuenteDatos = list;
                    lblDepositos.Text = "Total Depósitos: " + list.Sum(P => P.Importe).ToString("#,##0.00");
                    // Starting the terminals request from inside this callback is what puts the
                    // two calls in order.
                    ObtenerTerminales(idEmpresa, idSucusal, idBanco, idCuenta, fecha);
                }
            };
            request.Request();
        }

        private void ObtenerTerminales(int idEmpresa, int idSucusal, int idBanco, int idCuenta, DateTime fecha)
        {
            var request = new AjaxRequest()
            {
                Uri = "Ventas/ObtenerDetalleTerminales",
                Params = new Dictionary<string, object>()
                {                    
                    {"idEmpresa", idEmpresa},
                    {"idSucursal", idSucusal},
                    {"fecha", fecha.ToString("dd-MM-yyyy")},
                    {"idBanco", idBanco},
                    {"idCuentaBancaria", idCuenta}
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // Cleared here because the deposits callback leaves the popup busy until this
                    // second response arrives.
                    busy_detalle_depositos.IsBusy = false;
                    var list = (ListaDetalleCorteCajaSucursalContado)JsonManager.ConvertJsonToObject(typeof(ListaDetalleCorteCajaSucursalContado), a.Result);
                    gridTerminales.TipoEntidadCaptura = typeof(DetalleCorteCajaSucursalContado);
                    gridTerminales.TipoEntidadCapturaLista = typeof(ListaDetalleCorteCajaSucursalContado);
                    gridTerminales.FuenteDatos = list;
                    lblTerminales.Text = "Total Terminales Bancarias: " + list.Sum(P => P.Importe).ToString("#,##0.00");
                    // Focus moves to Aceptar only once both grids are loaded.
                    btnAceptar.Foco();
                }
            };
            request.Request();
        }        
    }
}
