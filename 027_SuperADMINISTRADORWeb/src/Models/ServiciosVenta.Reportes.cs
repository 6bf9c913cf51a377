using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>The sales reports of issue 25 whose rows the controller's query selects (Ventas/GuardarParametros…).</summary>
    public partial class ServiciosVenta
    {
        /// <summary>
        /// The customer's history (015 ConsultaPorCliente): runs the HQL the controller builds, whose columns are, in order,
        /// company key and name, branch key and name, customer key and name, series, folio, issue date, the maker's key and
        /// name, the article's key and name, quantity, unit, base price and discount; one HistoricoCliente per row.
        /// </summary>
        public IList<object> GuardarParametrosHistoricoCliente(string hql)
        {
            var filas = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase).CreateQuery(hql).List<object[]>();
            return filas.Select(r => (object)new HistoricoCliente
            {
                EmpresaClave = Convert.ToInt32(r[0]), EmpresaNombre = (string)r[1], SucursalClave = Convert.ToInt32(r[2]), SucursalNombre = (string)r[3],
                ClienteClave = Convert.ToInt32(r[4]), ClienteNombre = (string)r[5], Serie = (string)r[6] ?? "", Folio = Convert.ToInt64(r[7]),
                Emision = Convert.ToDateTime(r[8]), ElaboraClave = Convert.ToInt32(r[9] ?? 0), ElaboraNombre = (string)r[10] ?? "",
                ArticuloClave = Convert.ToString(r[11]), ArticuloNombre = (string)r[12], Cantidad = Convert.ToDecimal(r[13] ?? 0m),
                UnidadMedida = (string)r[14] ?? "", PrecioBase = Convert.ToDecimal(r[15] ?? 0m), Descuento = Convert.ToDecimal(r[16] ?? 0m),
                SerieFolio = ((string)r[6] ?? "") + Convert.ToInt64(r[7])
            }).ToList();
        }

        /// <summary>
        /// A customer's documents of one kind (015 ClientesDeudores, its sales history), the latest first, from row
        /// <paramref name="start"/>, at most <paramref name="limit"/>.
        /// </summary>
        public IList<Venta> ObtenerHistoricoVentasPorCliente(int idCliente, int start, int limit, int idTipoComp)
        {
            return NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase)
                .CreateQuery("from Venta v where v.Cliente.Id = :cliente and v.TipoComprobanteVenta.Id = :tipo order by v.FechaEmision desc, v.Serie desc, v.Folio desc")
                .SetParameter("cliente", idCliente).SetParameter("tipo", idTipoComp).SetFirstResult(start).SetMaxResults(limit).List<Venta>();
        }
    }
}
