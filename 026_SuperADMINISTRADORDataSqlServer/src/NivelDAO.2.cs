/*
 * Reads and edits levels with parameterized SQL. Each kind of level has its own table, joined to
 * tblNiveles through idNivel, and TablaNivel turns the kind's name into that table, rejecting
 * names it does not know. Child lists, the next free key, sub-level counts, write-off dates and
 * deletion all build on that join. Operations on a whole branch select a level and its descendants
 * through RamaNivel's print-line prefix. The entity listings run HQL instead, through
 * FindObjectsByQuery with query type 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data.SqlServer
{
    /// <summary>
    /// The rest of INivelDAO over tblNiveles and the table of each kind of level (a level's id is
    /// its tblNiveles id; idPadreNivel is its parent's). The members that return mapped entities run
    /// the entity queries of the current database.
    /// </summary>
    public partial class NivelDAO
    {
        /// <summary>
        /// The keys are the names of enumTipoNivel members, because CargarNivelPorTipo looks up
        /// ((enumTipoNivel)tipo).ToString(). A kind that is missing here makes TablaNivel throw.
        /// </summary>
        private static readonly Dictionary<string, string> TablasNivel = new Dictionary<string, string>
        {
            { "Linea", "tblLineas" },
            { "Puesto", "tblPuestos" },
            { "CentroCosto", "tblCentrosCostos" },
            { "CuentaContable", "tblCuentasContables" },
            { "ConceptoGasto", "tblConceptosGasto" },
            { "CuentaTesoreriaNivel", "tblCuentasTesoreriaNivel" },
            { "ActivoFijo", "tblActivosFijos" },
            { "LineaComision", "tblLineaComision" }
        };

        private static string TablaNivel(string tipo)
        {
            string tabla;
            // An unknown kind throws ArgumentException before any SQL text is built from it.
            if (!TablasNivel.TryGetValue(tipo, out tabla))
            {
                throw new ArgumentException("Tipo de nivel desconocido: " + tipo);
            }
            return tabla;
        }

        /// <summary>
        /// Returns the direct children of idPadre in the kind's table as DTOs. ClaveNombre joins
        /// key and name with a space, so key 3 with name X gives "3 X".
        /// </summary>
        public IList<ClaseGenericaDTO> CargarNivelPorTipo(int idPadre, int tipo)
        {
            string tabla = TablaNivel(((enumTipoNivel)tipo).ToString());
            DataTable dt = ObtenerDataTableParametros("select n.id, n.clave, n.nombre from " + tabla + " x inner join tblNiveles n on n.id = x.idNivel where x.idPadreNivel = @p0", null, idPadre);
            return dt.Rows.Cast<DataRow>().Select(r => new ClaseGenericaDTO
            {
                Id = Convert.ToInt32(r[0]),
                Clave = r[1].ToString(),
                Nombre = r[2].ToString(),
                ClaveNombre = r[1] + " " + r[2]
            }).ToList();
        }

        /// <summary>
        /// The lowest free key of the level under the parent (0 for the first level): 1 when 1 is
        /// free, else the first key whose next one is free, plus one.
        /// </summary>
        public int ClaveSiguiente(int nivel, string tipo, int idPadre)
        {
            string tabla = TablaNivel(tipo);
            // A first-level level has no parent, so idPadre 0 matches a null idPadreNivel. In that
            // case @p1 is still passed, but the SQL never reads it.
            string padre = idPadre == 0 ? "x.idPadreNivel is null" : "x.idPadreNivel = @p1";
            string hermanos = "from " + tabla + " x inner join tblNiveles n on n.id = x.idNivel where n.numeroNivel = @p0 and " + padre;
            DataTable minimo = ObtenerDataTableParametros("select min(n.clave) " + hermanos, null, nivel, idPadre);
            // When there are no siblings (a null minimum), or the lowest key is above 1, key 1 is
            // free.
            if (minimo.Rows[0][0] == DBNull.Value || Convert.ToInt32(minimo.Rows[0][0]) > 1)
            {
                return 1;
            }
            // Otherwise this takes the smallest sibling key whose successor is missing at the same
            // level under the same parent, then adds one. Keys 1, 2, 4 give 2, so the result is 3.
            // Keys 1, 2, 3 give 3, so the result is 4.
            DataTable hueco = ObtenerDataTableParametros("select min(n.clave) " + hermanos +
                " and not exists (select 1 from " + tabla + " x2 inner join tblNiveles n2 on n2.id = x2.idNivel where n2.clave = n.clave + 1 and n2.numeroNivel = @p0 and " +
                (idPadre == 0 ? "x2.idPadreNivel is null" : "x2.idPadreNivel = @p1") + ")", null, nivel, idPadre);
            return Convert.ToInt32(hueco.Rows[0][0]) + 1;
        }

        /// <summary>
        /// Counts the rows in the kind's table whose parent is id, which means direct children
        /// only.
        /// </summary>
        public int BuscarSubNiveles(int id, string tipo)
        {
            DataTable dt = ObtenerDataTableParametros("select count(*) from " + TablaNivel(tipo) + " where idPadreNivel = @p0", null, id);
            return Convert.ToInt32(dt.Rows[0][0]);
        }

        /// <summary>
        /// The level and every level under it (print line starting with the level's own), of that
        /// kind.
        /// </summary>
        private string RamaNivel(string tipo)
        {
            // Matches every level whose print line starts with the given level's print line, that
            // level included, limited to rows present in the kind's table. If id has no row, the
            // subquery yields null and nothing matches.
            return "select n.id from tblNiveles n inner join " + TablaNivel(tipo) + " x on x.idNivel = n.id " +
                   "where n.lineaImpresion like (select lineaImpresion from tblNiveles where id = @p0) + '%'";
        }

        public void GuardarFechaSubNiveles(int id, string tipo, DateTime fechaBaja)
        {
            // Sets the same write-off date on the whole branch. @p0 is the level id read inside
            // RamaNivel, and @p1 is the date.
            ExecuteNonQueryParametros("update tblNiveles set baja = @p1 where id in (" + RamaNivel(tipo) + ")", null, id, fechaBaja);
        }

        public void GuardarFechaSubNiveles(int id, string tipo, bool nulo)
        {
            // The bool only selects this overload and its value is never read. The branch's
            // write-off date is cleared whatever the bool holds.
            ExecuteNonQueryParametros("update tblNiveles set baja = null where id in (" + RamaNivel(tipo) + ")", null, id);
        }

        /// <summary>
        /// Removes the level and every level under it; returns how many it removed.
        /// </summary>
        public int EliminarNivel(int id, string tipo)
        {
            // The branch ids are read before anything is deleted, because RamaNivel's subquery
            // reads the level's own tblNiveles row.
            List<int> ids = ObtenerDataTableParametros(RamaNivel(tipo), null, id).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToList();
            if (ids.Count == 0)
            {
                return 0;
            }
            string lista = string.Join(",", ids.Select(i => i.ToString()).ToArray());
            // The kind's rows, which point at tblNiveles through idNivel, are deleted first, then
            // the tblNiveles rows, in one batch. The id list holds only the integers read above.
            ExecuteNonQueryParametros("delete from " + TablaNivel(tipo) + " where idNivel in (" + lista + "); delete from tblNiveles where id in (" + lista + ")", null);
            return ids.Count;
        }

        public IList<object> BuscarTodosNiveles(string tipo, int nivel)
        {
            // Here tipo is an HQL entity name, not a TablasNivel key, so it must name a mapped
            // class with a NumeroNivel property.
            return FindObjectsByQuery("from " + tipo + " as ent where ent.NumeroNivel = " + nivel, 1).Cast<object>().ToList();
        }

        public IList<object> BuscarTodosNivelesConceptoGasto(int nivel, int idNumeroCatalogo)
        {
            return FindObjectsByQuery(string.Format("from ConceptoGasto as ent where ent.NumeroNivel = {0} and ent.NumeroCatalogo.Id = {1}", nivel, idNumeroCatalogo), 1).Cast<object>().ToList();
        }

        public IList<CuentaContable> BuscarTodosNivelesCuentaContable(int nivel, int idEmpresa)
        {
            return FindObjectsByQuery(string.Format("from CuentaContable as ent where ent.NumeroNivel = {0} and ent.Empresa.Id = {1}", nivel, idEmpresa), 1).Cast<CuentaContable>().ToList();
        }

        public IList<object> BuscarTodosNivelesActivosFijo(int nivel, int idEmpresa, int idSucursal)
        {
            return FindObjectsByQuery(string.Format("from ActivoFijo as ent where ent.NumeroNivel = {0} and ent.Empresa.Id = {1} and ent.Sucursal.Id = {2}", nivel, idEmpresa, idSucursal), 1).Cast<object>().ToList();
        }

        /// <summary>
        /// Returns the keys, not the ids, of one level number within one company. The three combo
        /// lookups below each pass their own table.
        /// </summary>
        private List<int> ClavesNivel(string tabla, int nivel, int idEmpresa)
        {
            DataTable dt = ObtenerDataTableParametros("select n.clave from " + tabla + " x inner join tblNiveles n on n.id = x.idNivel where n.numeroNivel = @p0 and x.idEmpresa = @p1", null, nivel, idEmpresa);
            return dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToList();
        }

        public List<int> BuscarTodosNivelesCuentaContableCombo(int nivel, int idEmpresa)
        {
            return ClavesNivel("tblCuentasContables", nivel, idEmpresa);
        }

        public List<int> BuscarTodosNivelesCentroCostoCombo(int nivel, int idEmpresa)
        {
            return ClavesNivel("tblCentrosCostos", nivel, idEmpresa);
        }

        public List<int> BuscarTodosNivelesCuentaTesoreriaCombo(int nivel, int idEmpresa)
        {
            return ClavesNivel("tblCuentasTesoreriaNivel", nivel, idEmpresa);
        }
    }
}
