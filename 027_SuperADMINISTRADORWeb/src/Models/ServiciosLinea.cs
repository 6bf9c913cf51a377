using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Service for the tree of product lines (tblLineas over tblNiveles): the level tree of the catalogue
    /// screen, its repair, the next key, and the line lists and filters of the reports. Like
    /// ServiciosLineaComision, which does the same for the commission lines.
    /// </summary>
    public class ServiciosLinea : ServiciosBarraBotones<Linea, int>, IServiciosLinea
    {
        private readonly ILineaDAO _DAO;
        private SessionManager sm = new SessionManager();

        /// <summary>
        /// Read by index in LlenarLineaCombo: 0 id, 1 clave, 2 numeroNivel, 3 nombre, 4 lineaImpresion, 5 idPadreNivel,
        /// 6 child count.
        /// </summary>
        private const string SelectLineaCombo = "select nivel.id, nivel.clave, nivel.numeroNivel, nivel.nombre, nivel.lineaImpresion, linea.idPadreNivel, " +
            "isnull((select count(id) from tblLineas where idPadreNivel = nivel.id), 0) from tblNiveles nivel inner join tblLineas linea on linea.idNivel = nivel.id ";

        public ServiciosLinea(ILineaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        private DataTable Consultar(string sql, params SqlParameter[] parametros)
        {
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            using (SqlCommand cmd = new SqlCommand(sql, tran.Connection, tran))
            {
                cmd.Parameters.AddRange(parametros);
                DataTable dt = new DataTable();
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(dt);
                }
                return dt;
            }
        }

        #region IServiciosLinea Members

        public Linea ObtenerLinea(int id, int nivel, int idPadre, string nombre, string clave, int idCentroCosto, int idClaseLinea, int idDescuento, string fechaBaja, string comentario, string subcuenta, int idUsuario)
        {
            // No caller: the catalogue screen saves the lines through the generic toolbar.
            throw new NotImplementedException();
        }

        /// <summary>
        /// The lines that match the HQL filter (alias li, " where ..." or empty), in tree order.
        /// </summary>
        public IList<Linea> ObtenerLineasReporte(string filtro)
        {
            return _DAO.FindByQueryFiltered("from Linea li " + filtro + " order by li.LineaImpresion", 0, int.MaxValue);
        }

        public IList<Linea> ObtenerLineasWhere(string where)
        {
            return ObtenerLineasReporte(where);
        }

        /// <summary>
        /// The lines without children that are, or hang below, a line matching the filter.
        /// </summary>
        public IList<Linea> ObtenerLineasReporteUltimoNivel(string filtro)
        {
            IList<Linea> elegidas = ObtenerLineasReporte(filtro);
            HashSet<int> conHijos = new HashSet<int>(ObtenerLineaCombo().Where(l => l.NumeroHijos > 0).Select(l => l.Id));
            return ObtenerLineasReporte("")
                .Where(l => !conHijos.Contains(l.Id)
                            && elegidas.Any(e => l.LineaImpresion == e.LineaImpresion || (l.LineaImpresion ?? "").StartsWith(e.LineaImpresion + " ")))
                .ToList();
        }

        /// <summary>
        /// The report filters name the piece of a level in the print line as substring(...LineaImpresion,Xn,Yn): Xn
        /// becomes the position where level n starts and Yn its digits (from the lines' level structure, tipo 1).
        /// </summary>
        public string ObtenerFiltroLineaReporte(string filtro)
        {
            DataTable dt = Consultar("select el.nivel, max(el.numeroDigitos) from tblEtiquetasNivel el inner join tblEstructurasNivel en on en.id = el.idEstructuraNivel " +
                                     "where en.tipo = @tipo group by el.nivel order by el.nivel", new SqlParameter("@tipo", 1));
            int inicio = 1;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int nivel = Convert.ToInt32(dt.Rows[i][0]);
                int digitos = dt.Rows[i][1] == DBNull.Value ? 0 : Convert.ToInt32(dt.Rows[i][1]);
                filtro = filtro.Replace("X" + nivel, inicio.ToString()).Replace("Y" + nivel, digitos.ToString());
                inicio += digitos + 1;
            }
            return filtro.Replace(" cmd ", " and ");
        }

        /// <summary>The first line, in print order, of the level niveles (the last level of the article screen's control); null when it has none.</summary>
        public Linea ObtenerLineaUltimoNivel(int niveles)
        {
            return ObtenerLineasReporte(" where li.NumeroNivel = " + niveles).FirstOrDefault();
        }

        public List<LineaCombo> ObtenerLineaCombo()
        {
            List<LineaCombo> lista = new List<LineaCombo>();
            foreach (DataRow dr in Consultar(SelectLineaCombo + " order by nivel.lineaImpresion").Rows)
            {
                lista.Add(LlenarLineaCombo(dr));
            }
            return lista;
        }

        public List<ConsultaGenerica> ObtenerLineaComboConsultaGenerica()
        {
            return ObtenerLineaCombo().Select(l => new ConsultaGenerica
            {
                Id = l.Id,
                ClaveNumero = l.Clave,
                Clave = l.Clave.ToString(),
                Nombre = l.Nombre,
                Extra2 = l.LineaImpresion,
                Extra = (l.IdPadre ?? 0).ToString(),
                ClaveNombre = l.Clave + " " + l.Nombre
            }).ToList();
        }

        public LineaCombo ObtenerLineaComboPorId(int idLineaComision)
        {
            DataTable dt = Consultar(SelectLineaCombo + " where nivel.id = @id", new SqlParameter("@id", idLineaComision));
            return dt.Rows.Count > 0 ? LlenarLineaCombo(dt.Rows[0]) : null;
        }

        private static LineaCombo LlenarLineaCombo(DataRow dr)
        {
            return new LineaCombo
            {
                Id = Convert.ToInt32(dr[0]),
                Clave = Convert.ToInt32(dr[1]),
                NumeroNivel = Convert.ToInt32(dr[2]),
                Nombre = dr[3].ToString(),
                LineaImpresion = dr[4].ToString(),
                IdPadre = dr[5] == DBNull.Value ? (int?)null : Convert.ToInt32(dr[5]),
                NumeroHijos = Convert.ToInt32(dr[6])
            };
        }

        /// <summary>
        /// The tree of lines from the roots (level 1) down.
        /// </summary>
        public List<ItemNivel> ObtenerItemsNivel()
        {
            List<LineaCombo> lineas = ObtenerLineaCombo();
            return lineas.Where(l => l.IdPadre == null).Select(l => AgregarItemsNivel(l, lineas)).ToList();
        }

        private ItemNivel AgregarItemsNivel(LineaCombo linea, List<LineaCombo> lineas)
        {
            ItemNivel item = ObtenerItemNivel(linea);
            if (item.NumeroHijos > 0)
            {
                foreach (LineaCombo hijo in lineas.Where(l => l.IdPadre == linea.Id))
                {
                    item.Detalle.Add(AgregarItemsNivel(hijo, lineas));
                }
            }
            return item;
        }

        private static ItemNivel ObtenerItemNivel(LineaCombo linea)
        {
            return new ItemNivel
            {
                Id = linea.Id,
                Clave = linea.Clave,
                Nombre = linea.Nombre,
                NumeroNivel = linea.NumeroNivel,
                Detalle = new List<ItemNivel>(),
                NumeroHijos = linea.NumeroHijos,
                IdPadre = linea.IdPadre,
                Tipo = enumTipoNivel.Linea,
                LineaImpresion = linea.LineaImpresion
            };
        }

        public ItemNivel ObtenerItemNivelPorId(int idNivel)
        {
            return ObtenerItemNivel(ObtenerLineaComboPorId(idNivel));
        }

        /// <summary>
        /// Rebuilds the levels and print lines of the whole tree (Scripts\Inventarios\SARepararLineas.sql) in the
        /// request's transaction.
        /// </summary>
        public void RepararLineasComision()
        {
            _DAO.RepararLineas(0, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString()));
        }

        /// <summary>
        /// The highest key among the parent's children plus one (level 1 when idPadre is 0).
        /// </summary>
        public int ObtenerClaveSiguiente(int idPadre)
        {
            DataTable dt = idPadre == 0
                ? Consultar("select isnull(max(n.clave), 0) + 1 from tblNiveles n inner join tblLineas l on l.idNivel = n.id where l.idPadreNivel is null")
                : Consultar("select isnull(max(n.clave), 0) + 1 from tblNiveles n inner join tblLineas l on l.idNivel = n.id where l.idPadreNivel = @idPadre",
                            new SqlParameter("@idPadre", idPadre));
            return Convert.ToInt32(dt.Rows[0][0]);
        }

        /// <summary>
        /// Print line and name of the parent's child with this key, or empty.
        /// </summary>
        public string BuscarNombreCuentaPorClave(int idPadre, int clave)
        {
            DataTable dt = idPadre == 0
                ? Consultar("select n.lineaImpresion + ' ' + n.nombre from tblNiveles n inner join tblLineas l on l.idNivel = n.id where l.idPadreNivel is null and n.clave = @clave",
                            new SqlParameter("@clave", clave))
                : Consultar("select n.lineaImpresion + ' ' + n.nombre from tblNiveles n inner join tblLineas l on l.idNivel = n.id where l.idPadreNivel = @idPadre and n.clave = @clave",
                            new SqlParameter("@idPadre", idPadre), new SqlParameter("@clave", clave));
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : string.Empty;
        }

        #endregion
    }
}
