using System;
using System.Collections.Generic;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class InventariosController
    {
        /// <summary>
        /// The ids of the keys in rango, by ProduccionController.ExtraeClaves (tipo 1 companies, 2 branches, 3 stock
        /// accounts, 5 concepts). Tipo 4, the articles, for which the callers pass the company and branch, that copy
        /// leaves empty: here each comma-separated article key of the company and branch gives its id (0 when there is
        /// none).
        /// </summary>
        private string ExtraeClaves(string rango, int tipo, int idEmpresa, int idSucursal)
        {
            if (tipo != 4 || string.IsNullOrEmpty(rango))
            {
                return new ProduccionController().ExtraeClaves(rango, tipo);
            }
            IServiciosArticuloServicio servicio = (IServiciosArticuloServicio)ContextRegistry.GetContext().GetObject("ServiciosArticuloServicio");
            List<string> ids = new List<string>();
            foreach (string clave in rango.Split(','))
            {
                ArticuloServicio articulo = servicio.ObtenerArticuloServicioPorClave(idEmpresa, idSucursal, clave);
                ids.Add(articulo == null ? "0" : articulo.Id.ToString());
            }
            return string.Join(",", ids);
        }

        /// <summary>
        /// The rows of a physical count as the client sends them ("account|item|concept|system stock|cost|unit|count|
        /// difference|factor|row id|conversion|lots|serial items|pending|detail id|remarks", one per element) turned into
        /// the cells LlenadoMovimientosInventarioFisicoDetalle reads by position.
        /// </summary>
        private Array ModificarArrayMovimientoInventarioFisicoDetalle(Array detalleMovimiento)
        {
            List<Array> detalle = new List<Array>();
            for (int i = 0; i < detalleMovimiento.Length; i++)
            {
                string[] campos = ((string)detalleMovimiento.GetValue(i)).Split('|');
                List<object> renglon = new List<object>();
                renglon.Add(new CuentaInventarioDTO { Id = Int32.Parse(campos[0]) });
                renglon.Add(new ArticuloDTO { Id = Int64.Parse(campos[1]) });
                renglon.Add(Int32.Parse(campos[2]));
                renglon.Add(Decimal.Parse(campos[3]));
                renglon.Add(Decimal.Parse(campos[4]));
                renglon.Add(campos[5]);
                renglon.Add(Decimal.Parse(campos[6]));
                renglon.Add(Decimal.Parse(campos[7]));
                renglon.Add(Decimal.Parse(campos[8]));
                renglon.Add(Int64.Parse(campos[9]));
                renglon.Add(campos[10]);
                renglon.Add(campos[11]);
                renglon.Add(campos[12]);
                renglon.Add(Decimal.Parse(campos[13]));
                for (int j = 14; j < campos.Length; j++)
                {
                    renglon.Add(campos[j]);
                }
                detalle.Add(renglon.ToArray());
            }
            return detalle.ToArray();
        }
    }
}
