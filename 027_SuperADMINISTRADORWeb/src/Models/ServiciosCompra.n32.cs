using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>Members of IServiciosCompra written from the purchase screens' calls (issue #27, second half).</summary>
    public partial class ServiciosCompra
    {
        /// <summary>The supplier's contacts (tblContactos through tblContactosProveedores, in their order), none selected.</summary>
        public ListaContactoOrdenCompra ObtenerContactosOrdenCompra(int idProveedor)
        {
            var lista = new ListaContactoOrdenCompra();
            foreach (DataRow dr in Consultar("select cont.id, cont.nombre, cont.correo from tblContactos as cont inner join tblContactosProveedores as conprov on conprov.idContacto = cont.id"
                + " where conprov.idProveedor = @p0 order by cont.orden, cont.id", idProveedor).Rows)
                lista.Add(new ContactoOrdenCompra { Id = (int)dr[0], Nombre = dr[1].ToString(), Correo = dr[2].ToString(), Comentario = "" });
            return lista;
        }

        /// <summary>The vehicle's odometer set back (after its fuel purchase is cancelled).</summary>
        public void CambiarOdometroVehiculo(int idVehiculo, int odometro)
        {
            Consultar("update tblVehiculos set odometro = @p0 where id = @p1", odometro, idVehiculo);
        }

        /// <summary>
        /// The ids of the users with a right to a branch among the companies and branches by key; each filter as typed on
        /// the screens (keys and ranges "a-b" separated by commas; empty for all).
        /// </summary>
        public IList<int> ObtenerIdUsuariosSucursales(string empresas, string sucursales)
        {
            var valores = new List<object>();
            string sql = "select distinct us.idUsuario from tblUsuarioSucursales us inner join tblSucursales s on s.id = us.idSucursal inner join tblEmpresas e on e.id = s.idEmpresa where 1 = 1"
                + FiltroClaves("e.clave", empresas, valores) + FiltroClaves("s.clave", sucursales, valores) + " order by us.idUsuario";
            return Consultar(sql, valores.ToArray()).Rows.Cast<DataRow>().Select(r => (int)r[0]).ToList();
        }

        /// <summary>" and (column between @a and @b or column = @c ...)" of a filter's keys and ranges, their values added; empty when none.</summary>
        static string FiltroClaves(string columna, string filtro, List<object> valores)
        {
            var partes = new List<string>();
            foreach (string parte in (filtro ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] rango = parte.Split('-');
                partes.Add(rango.Length > 1 ? columna + " between @p" + valores.Count + " and @p" + (valores.Count + 1) : columna + " = @p" + valores.Count);
                valores.AddRange(rango.Take(2).Select(c => (object)int.Parse(c.Trim())));
            }
            return partes.Count == 0 ? "" : " and (" + string.Join(" or ", partes) + ")";
        }

        /// <summary>
        /// The documents pending to supply that a capture may copy: not cancelled, with lines still to supply (estatus 2
        /// partial or 3 none; only 3 when soloNoSurtidos), of the company, branch and kind by key, series and supplier's key
        /// (each when given) and issued from/to (yyyy/MM/dd, when given); by branch, kind, series and folio.
        /// </summary>
        public IList<CopiarComprobantePendientePorSurtirCompra> ObtenerFoliosComprobantePendientePorSurtir(string empresa, string sucursal, string tipoComprobante,
            string serie, string proveedor, string fechaInicio, string fechaFin, bool soloNoSurtidos)
        {
            var valores = new List<object>();
            Func<string, object, string> condicion = (texto, valor) => { valores.Add(valor); return " and " + texto + " @p" + (valores.Count - 1); };
            string sql = "select s.clave, tc.clave, c.serie, c.folio, c.total from tblDocumentosComprasEmitidos c inner join tblEmpresas e on e.id = c.idEmpresa"
                + " inner join tblSucursales s on s.id = c.idSucursal inner join tblDocumentosCompras tc on tc.id = c.idDocumentoCompra left join tblProveedores p on p.id = c.idProveedor"
                + " where c.fechaCancelacion is null and c.idEstatusCompra " + (soloNoSurtidos ? "= 3" : "in (2, 3)")
                + (string.IsNullOrEmpty(empresa) ? "" : condicion("e.clave =", int.Parse(empresa)))
                + (string.IsNullOrEmpty(sucursal) ? "" : condicion("s.clave =", int.Parse(sucursal)))
                + (string.IsNullOrEmpty(tipoComprobante) ? "" : condicion("tc.clave =", int.Parse(tipoComprobante)))
                + (string.IsNullOrEmpty(serie) ? "" : condicion("c.serie =", serie))
                + (string.IsNullOrEmpty(proveedor) ? "" : condicion("p.clave =", int.Parse(proveedor)))
                + (string.IsNullOrEmpty(fechaInicio) ? "" : condicion("c.fechaEmision >=", DateTime.ParseExact(fechaInicio, "yyyy/MM/dd", null)))
                + (string.IsNullOrEmpty(fechaFin) ? "" : condicion("c.fechaEmision <", DateTime.ParseExact(fechaFin, "yyyy/MM/dd", null).AddDays(1)))
                + " order by s.clave, tc.clave, c.serie, c.folio";
            return Consultar(sql, valores.ToArray()).Rows.Cast<DataRow>().Select(r => new CopiarComprobantePendientePorSurtirCompra
            {
                Sucursal = (int)r[0], TipoComprobante = (int)r[1], Serie = r[2].ToString(), Folio = (long)r[3], Total = (decimal)r[4]
            }).ToList();
        }

        /// <summary>A query (or a change) in the request's transaction, its values as the parameters @p0, @p1, ...</summary>
        DataTable Consultar(string sql, params object[] valores)
        {
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            using (var comando = new SqlCommand(sql, transaccion.Connection, transaccion))
            {
                for (int i = 0; i < valores.Length; i++)
                    comando.Parameters.AddWithValue("@p" + i, valores[i] ?? DBNull.Value);
                var tabla = new DataTable("tabla");
                using (SqlDataReader lector = comando.ExecuteReader())
                    tabla.Load(lector);
                return tabla;
            }
        }
    }
}
