using System.Collections.Generic;
using System.Data;
using System.Linq;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta
    {
        /// <summary>
        /// The sales monitor's chart by branch (Crm/ObtenerVentasPorSucursalCRM): the company's sales of the days fechaInicio to
        /// fechaFin (yyyyMMdd) less its credit notes, by branch name, read as the monitor's charts by line and category
        /// read them (the document kinds, the lines' totals in pesos, the user's branches).
        /// </summary>
        private IList<SucursalVenta> VentasPorSucursalCRM(string fechaInicio, string fechaFin, int idEmpresa)
        {
            string sql = @"select s.nombre, sum(case when moneda.tipoMoneda = 2 then round(det.total, 2) * doc.tipoCambio else round(det.total, 2) end)
                from tblDocumentosVentasEmitidos doc inner join tblDocumentosVentasEmitidosDetalle det on det.idDocumentoVentaEmitido = doc.id
                inner join tblSucursales s on s.id = doc.idSucursal inner join tblMonedas moneda on moneda.id = doc.idMoneda
                inner join tblTiposComprobantesVentas tcv on tcv.id = doc.idDocumentoVenta inner join tblTiposDocumentos td on td.id = tcv.idComprobanteTipo
                where doc.idEmpresa = @empresa and td.clave in ({0}) and convert(varchar, doc.horaEmision, 112) between @inicio and @fin
                and doc.idSucursal in (select us.idSucursal from tblUsuarioSucursales us where us.idUsuario = @usuario)
                group by s.nombre";
            var trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            System.Func<string, DataTable> leer = claves =>
            {
                var cmd = new System.Data.SqlClient.SqlCommand(string.Format(sql, claves), trans.Connection, trans);
                cmd.Parameters.AddWithValue("@empresa", idEmpresa);
                cmd.Parameters.AddWithValue("@inicio", fechaInicio ?? "");
                cmd.Parameters.AddWithValue("@fin", fechaFin ?? "");
                cmd.Parameters.AddWithValue("@usuario", int.Parse(sm.idUsuario.ToString()));
                var tabla = new DataTable();
                using (var dr = cmd.ExecuteReader())
                    tabla.Load(dr);
                return tabla;
            };
            return VentasMenosNotas(leer("1,30,31,32,60,70,80"), leer("50,51")).Select(l => new SucursalVenta { Nombre = l.Nombre, Importe = l.Importe }).ToList();
        }
    }
}
