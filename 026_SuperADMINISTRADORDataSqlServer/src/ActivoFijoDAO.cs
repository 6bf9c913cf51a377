/*
 * Reads and maintains a fixed-asset chart whose entries are levels in tblNiveles, linked through
 * tblActivosFijos to a company, a branch and an optional parent level. Each query is built as SQL
 * text with the values formatted in. It runs through the inherited ExecuteScalar, ExecuteNonQuery
 * or ObtenerDataTable, some of them inside a caller's SqlTransaction. Deleting the catalog and
 * repairing assets instead load .sql scripts from Scripts\Contabilidad under the application base
 * directory and substitute @@ placeholders. Both combo lookups share SelectActivoFijoCombo and map
 * its rows with LlenarActivoFijoCombo, which reads columns by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Data;
using System.Data.SqlClient;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Utils;
using System.Data;

namespace SuperADMINISTRADOR.Data.SqlServer
{
    public partial class ActivoFijoDAO : GenericSqlServerDAO<ActivoFijo, System.Int32>, Core.DataInterfaces.IActivoFijoDAO
    {
        /// <summary>
        /// NumeroHijos counts the assets whose idPadreNivel is this level, and isnull turns a
        /// missing count into 0. LlenarActivoFijoCombo reads columns 0 to 8 by index, so reordering
        /// this select list breaks that mapping. Callers append their own where clause, which is
        /// why the text ends with a space.
        /// </summary>
        string SelectActivoFijoCombo = "select nivel.id, nivel.clave, nivel.numeroNivel, nivel.nombre, nivel.lineaImpresion, activo.idEmpresa, activo.idSucursal, activo.idPadreNivel, isnull((select COUNT(id) from tblActivosFijos where idPadreNivel = nivel.id),0) 'NumeroHijos' from tblNiveles nivel inner join tblActivosFijos activo on activo.idNivel = nivel.id ";

        public ActivoFijoDAO(string conn) : base(conn) { }

        public string EliminarCatalogo(int idEmpresa, int idSucursal, SqlTransaction sqlTrans = null)
        {
            string resultado = "";
            // The relative path is appended straight onto BaseDirectory with no separator added,
            // so it relies on that directory ending in one.
            string rutaArchivo = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Contabilidad\\EliminarCatalogoActivosFijos.sql";
            string scriptContenido = Tools.LeerArchivo(rutaArchivo);
            // The placeholders are plain text replacements, so the script receives literal
            // numbers, for example idEmpresa 4 turns @@idEmpresa into 4.
            scriptContenido = scriptContenido.Replace("@@idEmpresa", idEmpresa.ToString()).Replace("@@idSucursal", idSucursal.ToString());
            // The first value the script selects is returned as text.
            resultado = ExecuteScalar(scriptContenido, sqlTrans).ToString();
            return resultado;
        }

        public void RepararActivosFijos(int _idEmpresa, int _idSucursal, int _idActivoFijo, SqlTransaction sqlTrans = null)
        {
            // With no transaction the method returns without doing anything, so the repair script
            // only ever runs inside a caller's transaction.
            if (sqlTrans != null)
            {
                string rutaArchivo = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Contabilidad\\SARepararActivosFijos.sql";
                string scriptContenido = Tools.LeerArchivo(rutaArchivo);
                scriptContenido = scriptContenido.Replace("@@idEmpresa", _idEmpresa.ToString()).Replace("@@idSucursal", _idSucursal.ToString()).Replace("@@idActivoFijo", _idActivoFijo.ToString());
                ExecuteNonQuery(scriptContenido, sqlTrans);
            }
        }

        public int TieneRelacionCuentaContable(int idCuentaContable, SqlTransaction SqlTrans)
        {
            // The same {0} fills all four comparisons, so an asset counts if the account is in any
            // of its four account columns. A result above zero means the account is in use.
            return Convert.ToInt32(ExecuteScalar(string.Format("select COUNT(id) from tblActivosFijos af where af.idCuentaCargoGasto = {0} or af.idCuentaAbonoDepreciacion = {0} or af.idCuentaCargoActualizada = {0} or af.idCuentaAbonoActualizada = {0}", idCuentaContable), SqlTrans));
        }

        public List<ConsultaGenerica> ObtenerActivosFijosConsultaGenerica(int idEmpresa, int idSucursal, SqlTransaction sqlTrans)
        {
            List<ConsultaGenerica> activosFijosConsultaGenerica = new List<ConsultaGenerica>();
            // The inner joins keep only assets whose company and branch rows exist. isnull turns a
            // top-level asset's null parent into 0.
            DataTable dt = ObtenerDataTable("select n.id, n.clave, n.nombre,n.lineaImpresion, isnull(af.idPadreNivel,0) from tblNiveles n " +
                                            "  inner join tblActivosFijos af on af.idNivel = n.id " +
                                            "  inner join tblEmpresas emp on emp.id = af.idEmpresa " +
                                            "  inner join tblSucursales suc on suc.id = af.idSucursal " +
                                            "where emp.id = " + idEmpresa.ToString() + " " + 
                                            " and suc.id = " + idSucursal.ToString() + " ", sqlTrans);

            foreach (DataRow dr in dt.Rows)
            {
                // Column 1 is read both as a number and as text, so a non-numeric clave makes
                // Convert.ToInt32 throw. Extra holds the parent id and Extra2 the lineaImpresion.
                // ClaveNombre joins clave and name, so clave 3 and name "Equipo" give "3 Equipo".
                activosFijosConsultaGenerica.Add(new ConsultaGenerica { Id = Convert.ToInt32(dr[0]), ClaveNumero = Convert.ToInt32(dr[1]), Clave = dr[1].ToString(), Nombre = dr[2].ToString(), Extra2 = dr[3].ToString(),Extra= dr[4].ToString(), ClaveNombre = string.Format("{0} {1}", dr[1].ToString(), dr[2].ToString())});
            }

            return activosFijosConsultaGenerica;
        }

        public List<ActivoFijoCombo> ObtenerActivosFijosCombo(int idEmpresa, int idSucursal)
        {
            List<ActivoFijoCombo> activosFijosCombo = new List<ActivoFijoCombo>();
            // Rows come back ordered by lineaImpresion, and the query runs without a transaction.
            DataTable dt = ObtenerDataTable(string.Format(SelectActivoFijoCombo + " where activo.idEmpresa = {0} and activo.idSucursal = {1} order by nivel.lineaImpresion asc", idEmpresa, idSucursal));
            foreach (DataRow dr in dt.Rows)
            {
                activosFijosCombo.Add(LlenarActivoFijoCombo(dr)); 
            }
            return activosFijosCombo;
        }

        public ActivoFijoCombo ObtenerActivoFijoComboPorId(int idActivoFijo, SqlTransaction sqlTrans = null)
        {
            ActivoFijoCombo afc = null;
            // The filter is on the level id, and only the first row is mapped. The result stays
            // null when nothing matches.
            DataTable dt = ObtenerDataTable(string.Format(SelectActivoFijoCombo + " where nivel.id = {0}", idActivoFijo), sqlTrans);
            if (dt.Rows.Count > 0)
            {
                afc = LlenarActivoFijoCombo(dt.Rows[0]);
            }
            return afc;
        }

        private ActivoFijoCombo LlenarActivoFijoCombo(DataRow dr)
        {
            ActivoFijoCombo afc = new ActivoFijoCombo
            {
                Id = Convert.ToInt32(dr[0]),
                Clave = Convert.ToInt32(dr[1]),
                NumeroNivel = Convert.ToInt32(dr[2]),
                Nombre = dr[3].ToString(),
                LineaImpresion = dr[4].ToString(),
                IdEmpresa = Convert.ToInt32(dr[5]),
                IdSucursal = Convert.ToInt32(dr[6]),
                NumeroHijos = Convert.ToInt32(dr[8])
            };
            // Top-level assets have a null idPadreNivel, and IdPadre then keeps its default.
            if (dr[7] != DBNull.Value)
            {
                afc.IdPadre = Convert.ToInt32(dr[7]);
            }
            return afc;
        }

        public int ObtenerClaveSiguiente(int idEmpresa, int idSucursal, int idPadre)
        {
            int clave = 0;
            // The next key is the highest clave among siblings with the same parent, in this
            // company and branch, plus one. For example, siblings 1, 2 and 5 give 6, and no
            // siblings give isnull(null,0)+1 = 1.
            string script = "select isnull(MAX(clave),0) + 1 from tblNiveles where id in (select idnivel from tblActivosFijos where idEmpresa = " + idEmpresa.ToString() + " and idSucursal = " + idSucursal.ToString() + " and idPadreNivel = " + idPadre.ToString() + ");";
            // A parent of 0 means top level, so instead of matching idPadreNivel the candidates
            // are the level-1 entries of the company and branch.
            if (idPadre == 0)
            {
                script = "select isnull(MAX(clave),0) + 1 from tblNiveles where id in (select idnivel from tblActivosFijos where idEmpresa = " + idEmpresa.ToString() + " and idSucursal = " + idSucursal.ToString() + ") and numeroNivel = 1";
            }
            // The direct (int) cast needs the scalar to come back boxed as an int.
            clave = (int)ExecuteScalar(script);
            return clave;
        }

        public string BuscarNombreCuentaPorClave(int idEmpresa, int idSucursal, int idPadre, int clave)
        {
            string cuenta = "";
            // Returns "lineaImpresion nombre" of the sibling holding this clave, or '' when none
            // does. NOLOCK reads without waiting on locks.
            string sql = "select isnull((select (lineaImpresion + ' ' + nombre) from tblniveles with(NOLOCK) where id in (select idnivel from tblActivosFijos with(NOLOCK) where idEmpresa = " + idEmpresa.ToString() + " and idSucursal = " + idSucursal.ToString() + " and idPadreNivel = " + idPadre.ToString() + ") and clave = " + clave.ToString() + "),'');";
            if (idPadre == 0)
            {
                // Uses the same top-level rule as ObtenerClaveSiguiente: numeroNivel 1 instead of
                // a parent match.
                sql = "select isnull((select (lineaImpresion + ' ' + nombre) from tblniveles with(NOLOCK) where id in (select idnivel from tblActivosFijos with(NOLOCK) where idEmpresa = " + idEmpresa.ToString() + " and idSucursal = " + idSucursal.ToString() + ") and clave = " + clave.ToString() + " and numeroNivel = 1),'')";
            }
            cuenta = ExecuteScalar(sql).ToString();
            return cuenta;
        }
    }
}
