/*
 * Proposes a payment amount for the selected invoice: if its amount cell is empty or zero, fills
 * it with the smaller of the balance and available funds, then focuses it.
 */
using System;
using System.Windows.Controls;
using System.ServiceModel;
using Microsoft.Maps.MapControl;
using System.Windows.Controls.Primitives;
using Lite.Library;
using Lite.ExcelLibrary;
using System.Windows;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.SuperCALCULADORA;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class CapturaPagosCXC : PaginaBase
    {
        private void btnAceptarPago_Click(Object _S, EventArgs _A)
        {
            // The grid index is treated as one-based, hence the minus one.
            FacturaPorPagar _Registro = ((ListaFacturaPorPagar)gridComprobantes.FuenteDatos)[gridComprobantes.IndiceSeleccionado - 1];

            decimal _Disponible = ObtenerDisponible();
            
            // A zero from ObtenerAbonar removes the cap: balance 500 with 300 available proposes
            // 300, but 500 here.
            if (ObtenerAbonar() == 0)
            {
                _Disponible = decimal.MaxValue;
            }
            
            // Blank reads as zero; non-numeric text makes Parse throw.
            decimal _Abonar = decimal.Parse((string.IsNullOrEmpty(gridComprobantes.ObtenerControlColumna(11).Text) ? "0" : gridComprobantes.ObtenerControlColumna(11).Text));

            if (_Abonar == 0) {
                gridComprobantes.ObtenerControlColumna(11).Text = (_Registro.Saldo > _Disponible ? _Disponible.ToString() : _Registro.Saldo.ToString());
            }
            
            gridComprobantes.ObtenerControlColumna(11).Foco(1);
        }
    }
}
