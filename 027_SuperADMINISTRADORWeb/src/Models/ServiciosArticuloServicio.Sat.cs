using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloServicio
    {
        /// <summary>
        /// The articles not dropped with their SAT product or service key (tblArticulos.idClaveProductoServicioSAT on
        /// tblc_ClaveProdServ; none: empty), by key, for the print of the articles' SAT keys (015 PopupImpresionArticulo,
        /// report type 5). where is the screen's generic filter ("InformacionGenerica" read as the article), on the aliases
        /// art, Empresa, Sucursal, Linea, Categoria and csat (the SAT key).
        /// </summary>
        public List<ArticuloServicio> ObtenerListaArticulosSat(string where)
        {
            var servicioBasesDatos = (IServiciosBaseDatos)ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(HttpContext.Current.Session["currentDataBase"].ToString());
            where = (where ?? "").Replace("InformacionGenerica", "art");
            var sql = new StringBuilder();
            sql.Append(" select art.clave, art.nombre, isnull(csat.clave, ''), isnull(csat.nombre, '') from tblArticulos art ");
            sql.Append(" left join tblc_ClaveProdServ csat on csat.id = art.idClaveProductoServicioSAT ");
            sql.Append(" inner join tblEmpresas Empresa on Empresa.id = art.idEmpresa ");
            sql.Append(" inner join tblSucursales Sucursal on Sucursal.id = art.idSucursal ");
            sql.Append(" left join tblNiveles niv on niv.id = art.idLinea left join tblLineas Linea on Linea.idNivel = niv.id ");
            sql.Append(" left join tblCategoriasArticulos Categoria on Categoria.id = art.idCategoria ");
            sql.Append(" where art.baja is null " + (string.IsNullOrEmpty(where) ? "" : where.Replace("where", "and")));
            sql.Append(" order by art.clave ");
            var lista = new List<ArticuloServicio>();
            foreach (DataRow row in servicioBasesDatos.ObtenerDataTable(transaction, sql.ToString()).Rows)
                lista.Add(new ArticuloServicio
                {
                    Clave = row[0].ToString(),
                    Nombre = row[1].ToString(),
                    ClaveProductoServicioSAT = new c_ClaveProdServ { Clave = row[2].ToString(), Nombre = row[3].ToString() }
                });
            return lista;
        }
    }
}
