using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Members of IServiciosVenta whose bodies are in pieces that stay out of the build (see the csproj
    /// Remove lines). Each stands until its piece comes in; then this member is deleted.
    /// </summary>
    public partial class ServiciosVenta
    {
        // Called only by ModificarCarteraClientes (.11), which Save (.7) runs for a sale whose document type has a
        // receivables concept and account.
        private void GenerarMovimientoCuentaPorCobrar(Venta venta, ConceptoCargoAbonoCuentaPorCobrar concepto, CuentaDeCuentaPorCobrar cuenta, int tipo)
        {
            // An invoice charges its total to the customer's account; a credit note (kind 50) credits each document
            // it affects (else the one its AfectaSerie/AfectaFolio name).
            int usuario = int.Parse(sm.idUsuario.ToString());
            DateTime fecha = venta.FechaEmision ?? DateTime.Today;
            if (tipo != 50)
            {
                InsertaMovimientoCXC(venta.Empresa.Id, venta.Sucursal.Id, fecha, cuenta.Id, venta.Cliente.Id, concepto.Id, venta.Serie, venta.Folio, venta.Total, venta.Id, usuario, "C");
                return;
            }
            if (venta.VentaAfecta == null || venta.VentaAfecta.Count == 0)
            {
                InsertaMovimientoCXC(venta.Empresa.Id, venta.Sucursal.Id, fecha, cuenta.Id, venta.Cliente.Id, concepto.Id, venta.Serie, venta.Folio, venta.Total, venta.Id, usuario, "A", "", true, 0, venta.AfectaSerie, venta.AfectaFolio.ToString());
                return;
            }
            foreach (VentaAfecta afecta in venta.VentaAfecta)
                InsertaMovimientoCXC(venta.Empresa.Id, venta.Sucursal.Id, fecha, cuenta.Id, venta.Cliente.Id, concepto.Id, venta.Serie, venta.Folio, afecta.Importe, venta.Id, usuario, "A", "", true, 0, afecta.Serie, afecta.Folio.ToString());
        }
    }
}
