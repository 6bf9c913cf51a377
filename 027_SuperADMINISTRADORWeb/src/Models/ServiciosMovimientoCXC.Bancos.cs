using System.Collections.Generic;
using System.Data;
using SuperADMINISTRADOR.Core;
using ConsultaGenerica = SuperADMINISTRADOR.Core.ConsultaGenerica;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The customer's banks and accounts for the payment complement (015 ctrlCuentasComplementoPago): those its own
    /// payments name (tblMovimientosPagos.idBancoCliente, numeroCuentaCliente), as no table keeps them apart.
    /// </summary>
    public partial class ServiciosMovimientoCXC
    {
        /// <summary>Id, key and name of each bank; Extra its RFC, as the company banks carry it.</summary>
        public IList<ConsultaGenerica> ObtenerBancosCliente(int idCliente, string conn)
        {
            return Lista(Consultar(conn,
                "select distinct b.id, b.clave, b.nombre, isnull(b.rfc,'') from tblMovimientosPagos m inner join tblBancos b on b.id = m.idBancoCliente " +
                "where m.idCliente = @p0 and isnull(m.esCancelacion,0) = 0 order by b.nombre", idCliente));
        }

        /// <summary>The account numbers, numbered from 1 (Id) in order, Nombre and Clave the number itself.</summary>
        public IList<ConsultaGenerica> ObtenerCuentasBancariasCliente(int idCliente, int idBanco, string conn)
        {
            return Lista(Consultar(conn,
                "select row_number() over (order by numeroCuentaCliente), numeroCuentaCliente, numeroCuentaCliente, '' from " +
                "(select distinct numeroCuentaCliente from tblMovimientosPagos where idCliente = @p0 and idBancoCliente = @p1 " +
                "and isnull(esCancelacion,0) = 0 and isnull(numeroCuentaCliente,'') != '') c", idCliente, idBanco));
        }

        private static IList<ConsultaGenerica> Lista(DataTable tabla)
        {
            var lista = new List<ConsultaGenerica>();
            foreach (DataRow r in tabla.Rows)
                lista.Add(new ConsultaGenerica { Id = System.Convert.ToInt32(r[0]), Clave = r[1].ToString(), Nombre = r[2].ToString(), Extra = r[3].ToString() });
            return lista;
        }
    }
}
