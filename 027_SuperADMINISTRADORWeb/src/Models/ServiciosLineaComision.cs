/*
 * Keeps a tree of LineaComision records, where each row in tblLineaComision points at a level row
 * in tblNiveles and optionally at a parent level through idPadreNivel. Save and Update check
 * company access from the session, stamp audit data, persist through the DAO and then run an
 * external SQL repair script. The read methods run raw SQL on the current database transaction and
 * map rows by column position into combo objects. ObtenerItemsNivel splits those rows into nine
 * per-level caches and recursively builds a tree from level 1 down. Helper queries give the next
 * free key under a parent, look up a name by key, and wipe the whole catalogue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Utils;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Serves both the generic CRUD contract and IServiciosLineaComision; each public CRUD method
    /// forwards to its "SL" counterpart, which does the work.
    /// </summary>
    public class ServiciosLineaComision : ServiciosBarraBotones<LineaComision, int>, IServiciosLineaComision, IGenericServices<LineaComision, int>
    {
        /// <summary>
        /// The same DAO handed to the base class; all entity persistence and lookups in this class
        /// go through it.
        /// </summary>
        private readonly ILineaComisionDAO _DAO;
        /// <summary>
        /// Created per instance; it supplies idUsuario for audit stamps and currentDataBase, which
        /// selects the transaction used by the raw SQL queries.
        /// </summary>
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        /// <summary>
        /// Per-level caches for levels 1 to 9, filled by ObtenerItemsNivel and read by
        /// AgregarItemsNivel, so the tree builder only works after ObtenerItemsNivel has refreshed
        /// them.
        /// </summary>
        private List<LineaComisionCombo> _listN1;
        private List<LineaComisionCombo> _listN2;
        private List<LineaComisionCombo> _listN3;
        private List<LineaComisionCombo> _listN4;
        private List<LineaComisionCombo> _listN5;
        private List<LineaComisionCombo> _listN6;
        private List<LineaComisionCombo> _listN7;
        private List<LineaComisionCombo> _listN8;
        private List<LineaComisionCombo> _listN9;

        /// <summary>
        /// LlenarLineaComisionCombo reads this result by position: 0 id, 1 clave, 2 numeroNivel, 3
        /// nombre, 4 lineaImpresion, 5 idPadreNivel, 6 NumeroHijos, so the column order must not
        /// change. NumeroHijos counts the lines whose parent is this level's id. Callers append an
        /// order by or a where clause, which is why the string ends with a space.
        /// </summary>
        private string SelectLineaComisionCombo = "select nivel.id, nivel.clave, nivel.numeroNivel, nivel.nombre, nivel.lineaImpresion, linea.idPadreNivel, isnull((select COUNT(id) from tblLineaComision where idPadreNivel = nivel.id),0) 'NumeroHijos' from tblNiveles nivel inner join tblLineaComision linea on linea.idNivel = nivel.id ";

        public ServiciosLineaComision(ILineaComisionDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Every public CRUD entry point only forwards to its SL version, so any behaviour change
        /// belongs in the SL method.
        /// </summary>
        public LineaComision Save(LineaComision entity)
        {
            return SaveSL(entity);
        }

        public LineaComision SaveSL(LineaComision entity)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            IServiciosEstructuraNivel ServiciosEstructuraNivel = (IServiciosEstructuraNivel)context.GetObject("ServiciosEstructuraNivel");
            IServiciosNivel ServiciosNivel = (IServiciosNivel)context.GetObject("ServiciosNivel");
            IServiciosUsuario ServiciosUsuario = (IServiciosUsuario)context.GetObject("ServiciosUsuario");
            // The company id comes from the web session; if "idEmpresa" is missing, calling
            // ToString on null throws NullReferenceException before the access check runs.
            bool tieneacceso = ServiciosEmpresa.ValidarAcceso(System.Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!tieneacceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // New entities may arrive without audit data, so an empty block is created before the
            // audit fields are stamped.
            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
            }
            // DateTime.Today keeps only the date, with the time at midnight.
            entity.InformacionGenerica.Alta = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = ServiciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

            string LineaImpresion = "";

            LineaComision lctemp = entity;

            EstructuraNivel Estructura = ServiciosEstructuraNivel.BuscarEstructuraPorTipo((int)enumTipoNivel.LineaComision);
            int Cifras = 0;

            LineaComision NivelPadre;

            while (lctemp.Padre != null)
            {
                NivelPadre = FindById(lctemp.Padre.Id);
                Cifras = Estructura.NombresNiveles[NivelPadre.NumeroNivel - 1].NumeroDigitos;
                LineaImpresion = NivelPadre.Clave.ToString(RellenaCerosLineaImpresion(Cifras)) + " " + LineaImpresion;

                if (NivelPadre != null)
                {
                    lctemp = NivelPadre;
                }
                else
                {
                    lctemp = new LineaComision();
                }
            }
            Cifras = Estructura.NombresNiveles[entity.NumeroNivel - 1].NumeroDigitos;
            string tmp = entity.Clave.ToString(RellenaCerosLineaImpresion(Cifras));
            
            if (tmp.ToString().Length != entity.Clave.ToString().Length)
            {
                LineaImpresion = LineaImpresion + tmp;
            }
            else
            {
                LineaImpresion = LineaImpresion + entity.Clave;
            }

            // The row is persisted first so the repair script that follows can see the new line.
            entity = _DAO.Save(entity);

            // Runs after every save and update, re-reading and executing the script file each
            // time.
            RepararLineasComision();

            return entity;
        }

        public LineaComision FindById(int id)
        {
            return FindByIdSL(id);
        }

        public LineaComision FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<LineaComision> FindAll()
        {
            return FindAllSL();
        }

        public IList<LineaComision> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public LineaComision Update(LineaComision entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Unlike SaveSL, this assumes InformacionGenerica is already set; a null value throws
        /// NullReferenceException when Cambio is assigned.
        /// </summary>
        public LineaComision UpdateSL(LineaComision entity)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            IServiciosUsuario ServiciosUsuario = (IServiciosUsuario)context.GetObject("ServiciosUsuario");
            bool tieneacceso = ServiciosEmpresa.ValidarAcceso(System.Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!tieneacceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = ServiciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

            entity = _DAO.Update(entity);

            RepararLineasComision();

            return entity;
        }

        public void Delete(LineaComision entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Removes the entity through the DAO alone, with no access check and no repair script,
        /// unlike save and update.
        /// </summary>
        public void DeleteSL(LineaComision entity)
        {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Builds a numeric format string of num zeros, for example 3 gives "000", so
        /// 7.ToString("000") yields "007"; 0 gives an empty string, which formats the number with
        /// no padding.
        /// </summary>
        private string RellenaCerosLineaImpresion(int num)
        {
            string ceros = "";
            for (int i = 0; i < num; i++)
            {
                ceros += "0";
            }

            return ceros;
        }

        /// <summary>
        /// Returns every level that has a line, ordered by lineaImpresion; that sort compares text,
        /// not the numeric keys.
        /// </summary>
        public List<LineaComisionCombo> ObtenerLineaComisionCombo()
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBD = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<LineaComisionCombo> list = new List<LineaComisionCombo>();

            // string.Format is given no arguments here, so the SQL must contain no braces or the
            // call would throw FormatException.
            DataTable dt = ServiciosBD.ObtenerDataTable(transaction, string.Format(SelectLineaComisionCombo + " order by nivel.lineaImpresion asc"));

            foreach (DataRow dr in dt.Rows)
            {
                list.Add(this.LlenarLineaComisionCombo(dr));
            }
            
            return list;

        }

        /// <summary>
        /// Uses its own column set rather than SelectLineaComisionCombo and applies no ordering.
        /// Top-level rows get a parent of 0 through isnull, so Extra is "0" for them. ClaveNombre
        /// joins key and name, for example key 5 and name "A" give "5 A".
        /// </summary>
        public List<ConsultaGenerica> ObtenerLineaComisionComboConsultaGenerica()
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBD = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<ConsultaGenerica> list = new List<ConsultaGenerica>();
            DataTable dt = ServiciosBD.ObtenerDataTable(transaction, "select n.id, n.clave, n.nombre, n.lineaImpresion, isnull(linea.idPadreNivel,0) from tblNiveles n   inner join tblLineaComision linea on linea.idNivel = n.id ");
            foreach (DataRow dr in dt.Rows)
            {
                list.Add(new ConsultaGenerica() { 
                    Id = System.Convert.ToInt32(dr[0]),
                    ClaveNumero = System.Convert.ToInt32(dr[1]),
                    Clave = dr[1].ToString(), 
                    Nombre = dr[2].ToString(), 
                    Extra2 = dr[3].ToString(),
                    Extra = dr[4].ToString(),
                    ClaveNombre = string.Format("{0} {1}", dr[1].ToString(), dr[2].ToString()) });
            }
            return list;
        }

        /// <summary>
        /// Returns null when no level has that id, and callers must handle that case.
        /// </summary>
        public LineaComisionCombo ObtenerLineaComisionComboPorId(int idLineaComision)
        {
            LineaComisionCombo result = null;
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBD = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // The id is an int, so only digits are formatted into the where clause.
            DataTable dt = ServiciosBD.ObtenerDataTable(transaction, string.Format(SelectLineaComisionCombo + " where nivel.id = {0}", idLineaComision));

            if (dt.Rows.Count > 0)
            {
                result = this.LlenarLineaComisionCombo(dt.Rows[0]);
            }

            return result;
        }

        /// <summary>
        /// IdPadre is left at its default when column 5 is DBNull, which marks a top-level entry.
        /// NumeroHijos cannot be null because COUNT is wrapped in isnull.
        /// </summary>
        private LineaComisionCombo LlenarLineaComisionCombo(DataRow dr)
        {
            LineaComisionCombo result = new LineaComisionCombo()
            {
                Id = System.Convert.ToInt32(dr[0]),
                Clave = System.Convert.ToInt32(dr[1]),
                NumeroNivel = System.Convert.ToInt32(dr[2]),
                Nombre = dr[3].ToString(),
                LineaImpresion = dr[4].ToString(),
                NumeroHijos = System.Convert.ToInt32(dr[6])                
            };

            if (dr[5] != DBNull.Value)
            {
                result.IdPadre = Convert.ToInt32(dr[5]);
            }

            return result;
        }

        /// <summary>
        /// Loads all levels with a single query and partitions them by NumeroNivel. Only the
        /// level-1 entries become roots, and entries with a level number above 9 land in no cache.
        /// </summary>
        public List<ItemNivel> ObtenerItemsNivel()
        {
            IApplicationContext context = ContextRegistry.GetContext();
            List<ItemNivel> listItems = new List<ItemNivel>();

            List<LineaComisionCombo> listNiveles = ObtenerLineaComisionCombo();

            _listN1 = listNiveles.Where(f => f.NumeroNivel == 1).ToList();
            _listN2 = listNiveles.Where(f => f.NumeroNivel == 2).ToList();
            _listN3 = listNiveles.Where(f => f.NumeroNivel == 3).ToList();
            _listN4 = listNiveles.Where(f => f.NumeroNivel == 4).ToList();
            _listN5 = listNiveles.Where(f => f.NumeroNivel == 5).ToList();
            _listN6 = listNiveles.Where(f => f.NumeroNivel == 6).ToList();
            _listN7 = listNiveles.Where(f => f.NumeroNivel == 7).ToList();
            _listN8 = listNiveles.Where(f => f.NumeroNivel == 8).ToList();
            _listN9 = listNiveles.Where(f => f.NumeroNivel == 9).ToList();


            // Each root pulls in its descendants through AgregarItemsNivel, so the returned list
            // holds complete subtrees.
            foreach (LineaComisionCombo _cuenta in _listN1)
            {
                listItems.Add(AgregarItemsNivel(_cuenta, 1));
            }

            return listItems;
        }

        /// <summary>
        /// Recursively builds one node and its children. Children come only from the next level's
        /// cache and must have IdPadre equal to this node's id. For example, a level-1 node with id
        /// 4 and two level-2 rows whose IdPadre is 4 gets two Detalle entries, and each of those is
        /// expanded the same way.
        /// </summary>
        private ItemNivel AgregarItemsNivel(LineaComisionCombo _cuenta, int NumeroNivel)
        {
            ItemNivel item = ObtenerItemNivel(_cuenta);

            // NumeroHijos comes from the SQL count, so a node with no children skips the lookup
            // entirely.
            if (item.NumeroHijos > 0)
            {
                List<LineaComisionCombo> lstTemporal = null;
                switch(NumeroNivel + 1)
                {
                    case 2:
                        // IdPadre.Value throws InvalidOperationException for any entry in these
                        // caches whose parent is null, so entries at levels 2 to 9 are expected to
                        // have a parent.
                        lstTemporal = this._listN2.Where(f => f.IdPadre.Value == _cuenta.Id).ToList();
                        
                        break;
                    case 3:
                        lstTemporal = this._listN3.Where(f => f.IdPadre.Value == _cuenta.Id).ToList();
                        
                        break;
                    case 4:
                        lstTemporal = this._listN4.Where(f => f.IdPadre.Value == _cuenta.Id).ToList();
                        
                        break;
                    case 5:
                        lstTemporal = this._listN5.Where(f => f.IdPadre.Value == _cuenta.Id).ToList();
                        
                        break;
                    case 6:
                        lstTemporal = this._listN6.Where(f => f.IdPadre.Value == _cuenta.Id).ToList();
                        
                        break;
                    case 7:
                        lstTemporal = this._listN7.Where(f => f.IdPadre.Value == _cuenta.Id).ToList();
                        
                        break;
                    case 8:
                        lstTemporal = this._listN8.Where(f => f.IdPadre.Value == _cuenta.Id).ToList();
                        
                        break;
                    case 9:
                        lstTemporal = this._listN9.Where(f => f.IdPadre.Value == _cuenta.Id).ToList();
                        
                        break;
                }


                for (int i = 0; i < lstTemporal.Count; i++)
                {
                    item.Detalle.Add(AgregarItemsNivel(lstTemporal[i], NumeroNivel + 1));
                }
            }

            return item;
        }

        /// <summary>
        /// Copies the combo fields into a tree node, always tags it as enumTipoNivel.LineaComision,
        /// and starts it with an empty Detalle list that AgregarItemsNivel fills.
        /// </summary>
        private ItemNivel ObtenerItemNivel(LineaComisionCombo _cuenta)
        {
            ItemNivel item = new ItemNivel()
            {
                Id = _cuenta.Id,
                Clave = _cuenta.Clave,
                Nombre = _cuenta.Nombre,
                NumeroNivel = _cuenta.NumeroNivel,
                Detalle = new List<ItemNivel>(),
                NumeroHijos = _cuenta.NumeroHijos,
                IdPadre = _cuenta.IdPadre,
                Tipo = enumTipoNivel.LineaComision,
                LineaImpresion = _cuenta.LineaImpresion
            };

            return item;
        }

        /// <summary>
        /// The id must exist: ObtenerLineaComisionComboPorId returns null otherwise, and
        /// ObtenerItemNivel then throws NullReferenceException when it reads the null combo.
        /// </summary>
        public ItemNivel ObtenerItemNivelPorId(int idNivel)
        {
            LineaComisionCombo _cuenta = ObtenerLineaComisionComboPorId(idNivel);
            return ObtenerItemNivel(_cuenta);
        }

        public void RepararLineasComision()
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBD = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");            
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // The script path is relative to the application's base directory and uses a backslash
            // separator; the file must be deployed there for saves and updates to finish.
            string pathArchivo = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Ventas\RepararLineasComision.sql";
            string sqlString = Tools.LeerArchivo(pathArchivo);

            // Runs inside the session's current transaction, so its effects commit or roll back
            // with that transaction.
            ServiciosBD.ExecuteNonQuery(sqlString, transaction);

        }

        /// <summary>
        /// Returns the highest key among the siblings under idPadre plus one. For example, sibling
        /// keys 1, 2 and 5 give 6, and a parent with no children gives 1 through isnull(...,0)+1.
        /// </summary>
        public int ObtenerClaveSiguiente(int idPadre)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBD = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            int result = 0;
            string sqlString = "select isnull(MAX(clave),0) + 1 from tblNiveles where id in (select idnivel from tblLineaComision where idPadreNivel = " + idPadre.ToString() + ");";

            // si el id padre es 0 consulta los nivel 1
            if (idPadre == 0)
            {
                // An idPadre of 0 stands for the top: the maximum is taken over the level-1 lines
                // instead of the children of a parent.
                sqlString = "select isnull(MAX(clave),0) + 1 from tblNiveles where id in (select idnivel from tblLineaComision) and numeroNivel = 1";
            }

            // The unboxing cast needs the scalar to be an int, which MAX(clave)+1 gives when clave
            // is an integer column.
            result = (Int32)ServiciosBD.ExecuteScalar(transaction, sqlString);

            return result;
        }

        /// <summary>
        /// Returns "lineaImpresion nombre" for the child of idPadre with that key, or "" when none
        /// matches. If two siblings share the key, the scalar subquery returns more than one row
        /// and SQL Server raises an error.
        /// </summary>
        public string BuscarNombreCuentaPorClave(int idPadre, int clave)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBD = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string result = "";
            // NOLOCK hints let this read see uncommitted rows from other transactions.
            string sqlString = "select isnull((select (lineaImpresion + ' ' + nombre) from tblniveles with(NOLOCK) where id in (select idnivel from tblLineaComision with(NOLOCK) where idPadreNivel = " + idPadre.ToString() + ") and clave = " + clave.ToString() + "),'');";

            // si el id padre es 0 consulta los nivel 1
            if (idPadre == 0)
            {
                sqlString = "select isnull((select (lineaImpresion + ' ' + nombre) from tblniveles with(NOLOCK) where id in (select idnivel from tblLineaComision with(NOLOCK)) and clave = " + clave.ToString() + " and numeroNivel = 1),'')";
            }

            result = ServiciosBD.ExecuteScalar(transaction, sqlString).ToString();

            return result;
        }

        /// <summary>
        /// Deletes every line and the level rows they use, and reports the outcome as a string:
        /// empty on success, or the exception message on failure instead of throwing.
        /// </summary>
        public string EliminarCatalogo()
        {
            IServiciosBaseDatos ServiciosBD = (IServiciosBaseDatos)ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // The level ids are copied into a temporary table first, because once tblLineaComision
            // is emptied there is no way to tell which tblNiveles rows belonged to these lines.
            try
            {
                // The lines first (they point at their levels and parents), then their levels.
                ServiciosBD.ExecuteNonQuery("select idNivel into #lineasComision from tblLineaComision; delete from tblLineaComision; "
                    + "delete from tblNiveles where id in (select idNivel from #lineasComision); drop table #lineasComision;", transaction);
                return "";
            }
            catch (Exception ex)
            {
                // The failure is only reported back as text and is not rethrown, so the caller
                // must check the returned string.
                return ex.Message;
            }
        }
    }
}
