using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for CentroCosto entities with Int32 keys; the generic NHibernate DAO supplies
    /// the shared create, read, update and delete operations.
    /// </summary>
    public class CentroCostoDAO : GenericNHibernateDAO<CentroCosto, Int32>, ICentroCostoDAO
    {
        /// <summary>
        /// The string is handed unchanged to the generic base, which uses it to reach the
        /// NHibernate session source.
        /// </summary>
        public CentroCostoDAO(String sf)
            :
            base(sf)
        { }

        #region Árbol de centros de costos

        /// <summary>
        /// The columns LlenarCentroCostoCombo reads: a cost centre is a row of tblNiveles with its row of tblCentrosCostos
        /// (idNivel, idEmpresa, idPadreNivel, centroNivel1..9), as an account is with tblCuentasContables.
        /// </summary>
        private const string SelectCentroCostoCombo = "select n.id, n.clave, n.numeroNivel, n.nombre, n.lineaImpresion, cc.idEmpresa, cc.idPadreNivel, " +
            "isnull((select count(id) from tblCentrosCostos where idPadreNivel = n.id), 0), cc.centroNivel1, cc.centroNivel2, cc.centroNivel3, cc.centroNivel4, " +
            "cc.centroNivel5, cc.centroNivel6, cc.centroNivel7, cc.centroNivel8, cc.centroNivel9 from tblNiveles n inner join tblCentrosCostos cc on cc.idNivel = n.id ";

        /// <summary>The cost centres of every company for the generic combos, with their print line before their name.</summary>
        public List<VelleLio.Infraestructure.Core.ConsultaGenerica> ObtenerCentrosICGCombo()
        {
            return ObtenerCentrosCostosCombo(0).Select(c => new VelleLio.Infraestructure.Core.ConsultaGenerica { Id = c.Id, Nombre = c.Nombre, ClaveNombre = c.LineaImpresion + " " + c.Nombre }).ToList();
        }

        /// <summary>Level numbers, print lines and centroNivel1..9 of the cost centres rebuilt (Scripts/Contabilidad/SARepararCentrosCostos.sql).</summary>
        public void RepararCentrosCostos(int _idCentroCosto, SqlTransaction sqlTrans = null)
        {
            RepararCentrosCostos(sqlTrans);
        }

        /// <summary>The company's cost centres (every company's for 0), by print line.</summary>
        public List<CentroCostoCombo> ObtenerCentrosCostosCombo(int idEmpresa)
        {
            return Consultar(null, SelectCentroCostoCombo + (idEmpresa > 0 ? "where cc.idEmpresa = @p0 " : "") + "order by n.lineaImpresion", idEmpresa).Rows.Cast<DataRow>().Select(LlenarCentroCostoCombo).ToList();
        }

        public CentroCostoCombo ObtenerCentroCostoComboPorId(int idCentroCosto, SqlTransaction sqlTrans = null)
        {
            return Consultar(sqlTrans, SelectCentroCostoCombo + "where n.id = @p0", idCentroCosto).Rows.Cast<DataRow>().Select(LlenarCentroCostoCombo).FirstOrDefault();
        }

        public CentroCostoCombo ObtenerCentroCostoComboPorLineaImpresion(int idEmpresa, String lineaImpresion, SqlTransaction sqlTrans = null)
        {
            return Consultar(sqlTrans, SelectCentroCostoCombo + "where cc.idEmpresa = @p0 and n.lineaImpresion = @p1", idEmpresa, lineaImpresion).Rows.Cast<DataRow>().Select(LlenarCentroCostoCombo).FirstOrDefault();
        }

        /// <summary>Removes the company's cost centres; "" when done, else why they could not be removed.</summary>
        public String EliminarCatalogoCentros(int idEmpresa, SqlTransaction sqlTrans = null)
        {
            try
            {
                Consultar(sqlTrans, "delete from tblNiveles where id in (select idNivel from tblCentrosCostos where idEmpresa = @p0); delete from tblCentrosCostos where idEmpresa = @p0", idEmpresa);
                return "";
            }
            catch (SqlException)
            {
                return "Algunos Centros de Costos no se pudieron eliminar debido a que estan relacionados a otros catalogos.";
            }
        }

        /// <summary>The next free key under the parent; a parent of 0 means the first level.</summary>
        public int ObtenerClaveSiguiente(int idEmpresa, int idPadre)
        {
            return Convert.ToInt32(Consultar(null, "select isnull(max(n.clave), 0) + 1 from tblNiveles n inner join tblCentrosCostos cc on cc.idNivel = n.id where cc.idEmpresa = @p0" +
                (idPadre == 0 ? " and cc.idPadreNivel is null" : " and cc.idPadreNivel = @p1"), idEmpresa, idPadre).Rows[0][0]);
        }

        /// <summary>The print line and name of the centre with that key under the parent, or "" when there is none.</summary>
        public string BuscarNombreCuentaPorClave(int idEmpresa, int idPadre, int clave)
        {
            DataTable dt = Consultar(null, "select n.lineaImpresion + ' ' + n.nombre from tblNiveles n inner join tblCentrosCostos cc on cc.idNivel = n.id where cc.idEmpresa = @p0 and n.clave = @p2" +
                (idPadre == 0 ? " and cc.idPadreNivel is null" : " and cc.idPadreNivel = @p1"), idEmpresa, idPadre, clave);
            return dt.Rows.Count == 0 ? "" : Convert.ToString(dt.Rows[0][0]);
        }

        /// <summary>Removes every centre under the parent, at any depth, and the parent itself when eliminarPadre.</summary>
        public void EliminarSubCentros(int idPadre,bool eliminarPadre,SqlTransaction sqlTrans = null)
        {
            List<int> ids = new List<int>();
            for (List<int> nivel = new List<int> { idPadre }; nivel.Count > 0; ids.AddRange(nivel))
                nivel = nivel.SelectMany(p => Consultar(sqlTrans, "select idNivel from tblCentrosCostos where idPadreNivel = @p0", p).Rows.Cast<DataRow>()).Select(r => Convert.ToInt32(r[0])).ToList();
            if (eliminarPadre)
                ids.Add(idPadre);
            foreach (int id in ids)
                Consultar(sqlTrans, "delete from tblCentrosCostos where idNivel = @p0; delete from tblNiveles where id = @p0", id);
        }

        public void RepararCentrosCostos(SqlTransaction sqlTrans=null)
        {
            Consultar(sqlTrans, VelleLio.Base.Utils.Tools.LeerArchivo(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts", "Contabilidad", "SARepararCentrosCostos.sql")));
        }

        private static CentroCostoCombo LlenarCentroCostoCombo(DataRow dr)
        {
            int[] niveles = Enumerable.Range(8, 9).Select(i => dr[i] == DBNull.Value ? 0 : Convert.ToInt32(dr[i])).ToArray();
            return new CentroCostoCombo
            {
                Id = Convert.ToInt32(dr[0]), IdNivel = Convert.ToInt32(dr[0]), Clave = Convert.ToInt32(dr[1]), NumeroNivel = Convert.ToInt32(dr[2]), Nombre = dr[3].ToString(),
                LineaImpresion = dr[4].ToString(), IdEmpresa = Convert.ToInt32(dr[5]), IdPadre = dr[6] == DBNull.Value ? (int?)null : Convert.ToInt32(dr[6]), NumeroHijos = Convert.ToInt32(dr[7]),
                CentroNivel1 = niveles[0], CentroNivel2 = niveles[1], CentroNivel3 = niveles[2], CentroNivel4 = niveles[3], CentroNivel5 = niveles[4],
                CentroNivel6 = niveles[5], CentroNivel7 = niveles[6], CentroNivel8 = niveles[7], CentroNivel9 = niveles[8]
            };
        }

        /// <summary>The SQL with its values as @p0, @p1 ... in the caller's transaction, or the request's one.</summary>
        private DataTable Consultar(SqlTransaction sqlTrans, string sql, params object[] valores)
        {
            return ComandosSQL.Consultar(ComandosSQL.Comando(sqlTrans ?? VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(_sf.ObtenerBaseDatosActual()), sql, valores));
        }
        #endregion
    }
}
