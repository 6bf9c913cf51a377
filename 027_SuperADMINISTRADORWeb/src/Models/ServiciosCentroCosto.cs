/*
 * Reads and writes cost centres (CentroCosto) for a company, turns their flat list into nested
 * tree items for views, and computes each centre's print line from the keys of its ancestors.
 * Entity reads and writes go through the main DAO. Combo lists, next-key and name lookups, branch
 * deletions and the repair routine go through the second DAO, some calls passing the session's
 * open SQL transaction and others passing null. Other services (company, user, level structure,
 * raw database access) are fetched by name from the Spring context inside each method that needs
 * them. The level-tree methods share the _listN1 to _listN9 fields, so ObtenerItemsNivel has to
 * fill them before AgregarItemsNivel runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using VelleLio.Base.View;

using Spring.Context;
using Spring.Context.Support;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Service layer for cost centres keyed by int. The base class receives the main DAO, and this
    /// class also keeps both DAOs for its own queries.
    /// </summary>
    public class ServiciosCentroCosto : ServiciosBarraBotones<CentroCosto, int>, IServiciosCentroCosto
    {
        /// <summary>
        /// Entity DAO used for FindById, FindAll, Save, Update and MakeTransient. The same instance
        /// is handed to the base class.
        /// </summary>
        private ICentroCostoDAO _DAO;
        /// <summary>
        /// Second DAO for flat combo lists, key and name lookups, branch deletion and the repair
        /// routine. Several of its calls take an SQL transaction argument.
        /// </summary>
        private ICentroCostoDAO _DAO_SQL;
        /// <summary>
        /// Level-1 entries from the latest ObtenerItemsNivel call. _listN2 to _listN9 hold levels 2
        /// to 9 the same way, and AgregarItemsNivel searches them for children one level down.
        /// </summary>
        private List<CentroCostoCombo> _listN1;
        private List<CentroCostoCombo> _listN2;
        private List<CentroCostoCombo> _listN3;
        private List<CentroCostoCombo> _listN4;
        private List<CentroCostoCombo> _listN5;
        private List<CentroCostoCombo> _listN6;
        private List<CentroCostoCombo> _listN7;
        private List<CentroCostoCombo> _listN8;
        private List<CentroCostoCombo> _listN9;
        /// <summary>
        /// Session state that supplies the current database name, used to fetch the open SQL
        /// transaction, and the logged-in user id used for audit stamps.
        /// </summary>
        private SessionManager sm = new SessionManager();

        /// <summary>
        /// The first DAO also goes to the base constructor. The second is only used by this class.
        /// </summary>
        public ServiciosCentroCosto(ICentroCostoDAO dao, ICentroCostoDAO daoSQL) : base(dao)
        {
            this._DAO = dao;
            this._DAO_SQL = daoSQL;
        }

        #region Metodos Centros Costos Reportes
        /// <summary>
        /// Obtiene los Centros Costos como items para arbol
        /// </summary>
        public List<ItemCentroCosto> ObtenerCentrosCostosItem(int idEmpresa)
        {
            // The company service is taken from the Spring context by object name on each call.
            IApplicationContext cx = ContextRegistry.GetContext();
            IServiciosEmpresa srvEmpresa = (IServiciosEmpresa)cx.GetObject("ServiciosEmpresa");

            List<ItemCentroCosto> temp = new List<ItemCentroCosto>();
            // Loads every cost centre of the company in one list. The tree is then built in memory
            // with no further queries.
            List<CentroCostoCombo> listN0 = this.ObtenerCentrosCostosCombo(idEmpresa);
            // Stays empty and is only passed along through the recursion.
            List<CatalogoNuevoActual> listCuentasRelacionadas = new List<CatalogoNuevoActual>();


            Empresa empresa = srvEmpresa.FindById(idEmpresa);
            // The root node is the company itself, at tree depth 1 and level 0, so cost centres
            // start at depth 2.
            ItemCentroCosto item = new ItemCentroCosto
            {
                Id = empresa.Id,
                Clave = empresa.Clave,
                Nombre = empresa.Nombre,
                NumeroNivel = 0,
                ToolTipRender = empresa.Nombre,
                Detalle = new List<ItemCentroCosto>(),
                Tipo = enumTipoItemCuentaContable.Empresa,
                NivelTree = 1
            };

            // Only level-1 centres hang directly under the company, and each one pulls in its
            // descendants recursively.
            foreach (var item1 in listN0.Where(n => n.NumeroNivel == 1))
            {
                // The child pool keeps only entries that have a parent. AgregarCentrosItem reads
                // IdPadre.Value, which throws on an entry without one.
                item.Detalle.Add(AgregarCentrosItem(item1, listN0.Where(n => n.IdPadre.HasValue).ToList(), listCuentasRelacionadas, 2));
            }

            temp.Add(item);
            // Always a one-element list holding the company root.
            return temp;
        }

        /// <summary>
        /// Relacion de Centros Costos de forma recursiva
        /// </summary>
        private ItemCentroCosto AgregarCentrosItem(CentroCostoCombo _cuenta, List<CentroCostoCombo> _listaCuentas, List<CatalogoNuevoActual> _listCuentasRelacionadas, int nivelTree)
        {
            ItemCentroCosto item;
            // Tree items built here are typed CuentaContable, whatever their level.
            item = this.ObtenerCentroItem(_cuenta, enumTipoItemCuentaContable.CuentaContable, nivelTree);
            int nivelT = nivelTree;

            // Scans the whole pool for entries whose parent is this centre, so each node costs one
            // pass over the list. A centre whose parent is not in the pool never appears in the
            // tree.
            foreach (CentroCostoCombo cuenta in _listaCuentas.Where(f => f.IdPadre.Value == _cuenta.Id))
            {
                // Each child goes one tree depth deeper. For example, a level-1 centre at depth 2
                // gives its children depth 3.
                item.Detalle.Add(this.AgregarCentrosItem(cuenta, _listaCuentas, _listCuentasRelacionadas, nivelTree + 1));
            }

            return item;
        }

        /// <summary>
        /// Crea el item de arbol a partir del centro de costo
        /// </summary>
        private ItemCentroCosto ObtenerCentroItem(CentroCostoCombo _cuenta, enumTipoItemCuentaContable tipo = enumTipoItemCuentaContable.CuentaContable, int nivelTree = 0)
        {
            // Display name and tooltip both put the print line before the name, so print line "05
            // 007" and name "Ventas" give "05 007 Ventas". IdEmpresa is fixed at 0.
            ItemCentroCosto item = new ItemCentroCosto
            {
                Id = _cuenta.Id,
                Clave = _cuenta.Clave,
                Nombre = _cuenta.LineaImpresion + " " + _cuenta.Nombre,
                NumeroNivel = _cuenta.NumeroNivel,
                ToolTipRender = _cuenta.LineaImpresion + " " + _cuenta.Nombre,
                Detalle = new List<ItemCentroCosto>(),
                Tipo = tipo,
                NumeroHijos = _cuenta.NumeroHijos,
                NivelTree = nivelTree,
                IdEmpresa = 0
            };
            return item;
        }

        #endregion
        #region Centros Costos

        /// <summary>
        /// Obtiene la Lista de Centros de Costos General por Clave y Nombre
        /// </summary>
        /// <returns>devuelve una lista </returns>
        public List<CentroCostoCombo> ObtenerCentrosCostosCombo(int idEmpresa)
        {
            // No transaction is passed for this lookup.
            return _DAO_SQL.ObtenerCentrosCostosCombo(idEmpresa);
        }
        /// <summary>
        /// Obtiene el Centro de Costo que coincida con el Id proporcionado.
        /// </summary>
        /// <param name="idCentroCosto">Centro de Costo a buscar</param>
        /// <returns></returns>
        public CentroCostoCombo ObtenerCentroCostoPorId(int idCentroCosto)
        {
            // Passes null as the transaction, unlike ObtenerItemNivelPorId, which passes the
            // session's current one.
            return _DAO_SQL.ObtenerCentroCostoComboPorId(idCentroCosto, null);
        }
        /// <summary>
        /// Crea un nuevo Centro de Costo u obtiene el existente con los datos proporcionados
        /// </summary>
        /// <param name="id">Id BD</param>
        /// <param name="nivel">Número de nivel de la Estructura</param>
        /// <param name="idPadre">Centro de costo superior</param>
        /// <param name="nombre">Nombre del centro de costo</param>
        /// <param name="clave">Clave del centro de costo</param>
        /// <param name="idClaseCentro">Tipo de Clase</param>
        /// <param name="fechaBaja">Fecha de baja si es que existe</param>
        /// <param name="comentario">Comentarios u observaciones de los cambios</param>
        /// <param name="idUsuario">Id de usuario que realiza la modificación o alta</param>
        /// <returns></returns>
        public CentroCosto ObtenerCentroCosto(int id, int nivel, int? idPadre, string nombre, string clave, int? idClaseCentro, string fechaBaja, string comentario, int idUsuario)
        {
            // Builds or loads the entity in memory only. Nothing is persisted here; the caller
            // passes the result to Save.
            CentroCosto centro = new CentroCosto();
            // A nonzero id loads the stored centre, so any field not set below keeps its stored
            // value.
            if (!id.Equals(0))
            {
                centro = FindById(id);
            }
            else
            {
                centro.Id = id;
            }
            // The print line is cleared here because SaveSL rebuilds it from the ancestor keys.
            centro.LineaImpresion = "";
            // Convert.ToInt32 throws on non-numeric text and yields 0 for a null string.
            centro.Clave = Convert.ToInt32(clave);

            if (idClaseCentro != null)
            {
                // Only the class Id is set. The class object is new, so its other members keep
                // their defaults.
                centro.Clase = new ClaseCentroCosto();
                centro.Clase.Id = Convert.ToInt32(idClaseCentro);
            }

            centro.Nombre = nombre;
            centro.NumeroNivel = nivel;
            if (idPadre != null)
            {
                // An existing parent is kept. The idPadre argument only takes effect when the
                // centre has no parent yet.
                if (centro.Padre == null)
                {
                    centro.Padre = new CentroCosto();
                    centro.Padre = FindById(Convert.ToInt32(idPadre));
                }
            }

            IApplicationContext cx = ContextRegistry.GetContext();
            IServiciosUsuario srvUsuario = (IServiciosUsuario)cx.GetObject("ServiciosUsuario");
            // The user is looked up from the idUsuario argument, not from the session.
            UsuarioDTO usr = srvUsuario.FindDTOById(idUsuario);
            // New centres get a fresh audit block dated today with no change date. Existing ones
            // keep their block and get today as the change date, which requires the loaded centre
            // to already have InformacionGenerica.
            if (id == 0)
            {
                centro.InformacionGenerica = new InformacionGenerica();
                centro.InformacionGenerica.Alta = DateTime.Today;
                centro.InformacionGenerica.Comentario = comentario;
                centro.InformacionGenerica.CodigoPersona = usr;
                centro.InformacionGenerica.Cambio = null;
            }
            else
            {
                centro.InformacionGenerica.Cambio = DateTime.Today;
                centro.InformacionGenerica.Comentario = comentario;
                centro.InformacionGenerica.CodigoPersona = usr;
            }
            // Only the empty string clears the end date. Other text is parsed, written out as
            // dd/MM/yy and parsed back with the current culture, so the time part is dropped.
            if (fechaBaja != "")
            {
                centro.InformacionGenerica.Baja = Convert.ToDateTime(Convert.ToDateTime(fechaBaja).ToString("dd/MM/yy"));
            }
            else
            {
                centro.InformacionGenerica.Baja = null;
            }

            return centro;
        }
        /// <summary>
        ///          Obtiene todos los centros de costo
        /// </summary>
        /// <returns></returns>
        public IList<CentroCosto> ObtenerTodosCentrosCosto()
        {
            IList<CentroCosto> centros = _DAO.FindAll();
            return centros;

        }
        /// <summary>
        /// Ejecuta el spu que repara los centros de costo 
        /// </summary>
        public void RepararCentrosCostos()
        {
            // Runs the SQL DAO repair routine inside the open transaction of the session database.
            this._DAO_SQL.RepararCentrosCostos(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
        }
        #endregion
        #region Métodos Generales
        /// <summary>
        ///  Guarda los Centros de COsto
        /// </summary>
        /// <param name="centro"></param>
        /// <returns></returns>
        public CentroCosto Save(CentroCosto centro)
        {
            // Delegates to SaveSL, so every save also rebuilds the print line, updates sub-level
            // dates and runs the repair.
            return SaveSL(centro);
        }
        /// <summary>
        ///  Guarda los Centros de COsto
        /// </summary>
        /// <param name="centro"></param>
        /// <returns></returns>
        public CentroCosto SaveSL(CentroCosto centro)
        {


            IApplicationContext cx = ContextRegistry.GetContext();
            IServiciosEstructuraNivel srvEstructura = (IServiciosEstructuraNivel)cx.GetObject("ServiciosEstructuraNivel");
            IServiciosNivel srvNivel = (IServiciosNivel)cx.GetObject("ServiciosNivel");
            IServiciosUsuario srvUsuario = (IServiciosUsuario)cx.GetObject("ServiciosUsuario");
            // Makes sure the audit block exists before it is stamped.
            if (centro.InformacionGenerica == null)
            {
                centro.InformacionGenerica = new InformacionGenerica();
            }
            // The creation date is set to today on updates as well as on inserts.
            centro.InformacionGenerica.Alta = DateTime.Today;
            // The user comes from the session id, parsed from its text form.
            centro.InformacionGenerica.CodigoPersona = srvUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
            // Id 0 marks a new centre, which is inserted with an empty print line if none is set.
            // Existing centres are updated. In both cases the print line is rebuilt below and
            // stored by a second update.
            if (centro.Id != 0)
            {
                _DAO.Update(centro);
            }
            else
            {
                if (centro.LineaImpresion == null)
                {
                    centro.LineaImpresion = "";
                }
                _DAO.Save(centro);
            }

            string lineaImpresion = "";
            CentroCosto nivelAcual = centro;
            // Structure type 3 gives, for each level, the number of digits its key is padded to.
            EstructuraNivel estructura = srvEstructura.BuscarEstructuraPorTipo(3);
            int numeroDgitos = 0;
            // Walks up the parent chain, reloading each ancestor, and prepends its padded key
            // followed by a space. For example, a grandparent key 1 and a parent key 5, both at 2
            // digits, give "01 05 ".
            while (nivelAcual.Padre != null)
            {
                CentroCosto niveltemp = FindById(nivelAcual.Padre.Id);
                // NombresNiveles is indexed by level minus one, so level 1 reads entry 0.
                numeroDgitos = (estructura.NombresNiveles[((Nivel)niveltemp).NumeroNivel - 1]).NumeroDigitos;

                // The zero string is used as a numeric format, so key 7 with "000" gives "007". A
                // key with more digits than the format keeps all its digits.
                lineaImpresion = ((Nivel)niveltemp).Clave.ToString(this.RellenaCerosLineaImpresion(numeroDgitos)) + " " + lineaImpresion;


                if (niveltemp != null)
                {
                    nivelAcual = niveltemp;
                }
                else
                {
                    nivelAcual = new CentroCosto();
                }
            }

            // The centre's own key is padded with the digit count of its own level.
            numeroDgitos = (estructura.NombresNiveles[((Nivel)centro).NumeroNivel - 1]).NumeroDigitos;
            string claveNivelAcutal = ((Nivel)centro).Clave.ToString(this.RellenaCerosLineaImpresion(numeroDgitos));

            // If padding added digits, the padded key is appended; otherwise the plain key is
            // appended, which gives the same text. Key 7 at 3 digits after "01 05 " gives "01 05
            // 007".
            if (!(claveNivelAcutal.ToString().Length == ((Nivel)centro).Clave.ToString().Length))
            {
                lineaImpresion += claveNivelAcutal;
            }
            else {
                lineaImpresion = lineaImpresion + ((Nivel)centro).Clave; 
            }

            ((Nivel)centro).LineaImpresion = lineaImpresion + " ";
            // The finished print line ends with a space, e.g. "01 05 007 ", and this second update
            // stores it.
            _DAO.Update(centro);

            // An end date is propagated to the sub-levels under the "CentroCosto" kind. Without
            // one, the boolean overload is called with true.
            if (((Nivel)centro).InformacionGenerica.Baja != null)
            {
                srvNivel.GuardarFechaSubNiveles(((Nivel)centro).Id, "CentroCosto", Convert.ToDateTime(((Nivel)centro).InformacionGenerica.Baja));
            }
            else
            {
                srvNivel.GuardarFechaSubNiveles(((Nivel)centro).Id, "CentroCosto", true);
            }

            // The repair routine runs last, after the print line and sub-level dates have been
            // written.
            _DAO_SQL.RepararCentrosCostos(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            return centro;
        }
        /// <summary>
        ///  Busca el Centro de Costo Por Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public CentroCosto FindById(int id)
        {
            return _DAO.FindById(id);
        }
        /// <summary>
        ///  Obtiene todos los Centros de Costo
        /// </summary>
        /// <returns></returns>
        public IList<CentroCosto> FindAll()
        {
            return _DAO.FindAll();
        }
        /// <summary>
        ///  Actualiza un Centro de Costo 
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public CentroCosto Update(CentroCosto entity)
        {
            // Delegates to UpdateSL, which does not rebuild the print line.
            return UpdateSL(entity);
        }
        /// <summary>
        ///  Actualiza un Centro de Costo 
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public CentroCosto UpdateSL(CentroCosto entity)
        {
            IApplicationContext cx = ContextRegistry.GetContext();
            IServiciosEmpresa srvEmpresa = (IServiciosEmpresa)cx.GetObject("ServiciosEmpresa");
            IServiciosUsuario srvUsuario = (IServiciosUsuario)cx.GetObject("ServiciosUsuario");
            // Only the change date and user are stamped, and InformacionGenerica must already
            // exist. Unlike SaveSL, the print line and sub-level dates are left as they are.
            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = srvUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
            // The repair routine is called before the entity update is issued, the reverse of the
            // order in SaveSL.
            _DAO_SQL.RepararCentrosCostos(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));

            return _DAO.Update(entity);
        }
        /// <summary>
        ///  Elimina un Centro de Costo 
        /// </summary>
        /// <param name="entity"></param>
        public void Delete(CentroCosto entity)
        {
            // Removes the entity through MakeTransient, with no audit stamp and no repair call.
            _DAO.MakeTransient(entity);
        }
        /// <summary>
        /// Rellena con ceros la linea de impresión en caso de que falta 
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        private string RellenaCerosLineaImpresion(int num)
        {
            // Returns num zeros, so 3 gives "000". Zero or a negative count gives the empty
            // string, and as a format that prints the key plainly.
            string ceros = "";
            for (int i = 0; i < num; i++)
            {
                ceros += "0";
            }
            return ceros;
        }
        /// <summary>
        /// Elimina el catalago de centros de costos
        /// </summary>
        /// <param name="idEmpresa">Id de la Empresa</param>
        /// <returns></returns>
        public string EliminarCatalogoCentros(int idEmpresa)
        {
            // Passes null as the transaction.
            return _DAO_SQL.EliminarCatalogoCentros(idEmpresa, null);
        }
        /// <summary>
        /// Obtiene la clave para un centro de costo
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="idPadre"></param>
        /// <returns></returns>
        public int ObtenerClaveSiguiente(int idEmpresa, int idPadre)
        {
            // The next free key under the given parent is worked out by the SQL DAO.
            return _DAO_SQL.ObtenerClaveSiguiente(idEmpresa, idPadre);
        }
        /// <summary>
        /// Busca el nombre de la cuenta a partit del id de la empresa, id padre y su clave
        /// </summary>
        /// <param name="idEmpresa">Id de la Empresa</param>
        /// <param name="idPadre">Id Padre</param>
        /// <param name="clave">Clave a buscar</param>
        /// <returns></returns>
        public string BuscarNombreCuentaPorClave(int idEmpresa, int idPadre, int clave)
        {
            return _DAO_SQL.BuscarNombreCuentaPorClave(idEmpresa, idPadre, clave);
        }
        /// <summary>
        /// Obtiene la lista de Centros de Costos como items por nivel
        /// </summary>
        /// <param name="idEmpresa">Id de la Empresa</param>
        /// <returns></returns>
        public List<ItemNivel> ObtenerItemsNivel(int idEmpresa)
        {
            IApplicationContext cx = ContextRegistry.GetContext();
            List<ItemNivel> temp = new List<ItemNivel>();
            // A single query loads the whole company, and the tree is then built from memory.
            List<CentroCostoCombo> listN0 = this.ObtenerCentrosCostosCombo(idEmpresa);
            // Entries are split by level into shared fields that AgregarItemsNivel reads. Entries
            // above level 9 are left out of the tree.
            _listN1 = listN0.Where(n => n.NumeroNivel == 1).ToList();
            _listN2 = listN0.Where(n => n.NumeroNivel == 2).ToList();
            _listN3 = listN0.Where(n => n.NumeroNivel == 3).ToList();
            _listN4 = listN0.Where(n => n.NumeroNivel == 4).ToList();
            _listN5 = listN0.Where(n => n.NumeroNivel == 5).ToList();
            _listN6 = listN0.Where(n => n.NumeroNivel == 6).ToList();
            _listN7 = listN0.Where(n => n.NumeroNivel == 7).ToList();
            _listN8 = listN0.Where(n => n.NumeroNivel == 8).ToList();
            _listN9 = listN0.Where(n => n.NumeroNivel == 9).ToList();
            // Level-1 entries are the roots, giving one top item per level-1 centre, or an empty
            // list when there are none.
            foreach (var item1 in _listN1)
            {
                temp.Add(AgregarItemsNivel(item1, 1));
            }
            return temp;
        }
        /// <summary>
        /// Proceso recursivo para obtener la lista de ItemsNivel 
        /// </summary>
        /// <param name="_cuenta"></param>
        /// <param name="NumeroNivel"></param>
        /// <returns></returns>
        private ItemNivel AgregarItemsNivel(CentroCostoCombo _cuenta, int NumeroNivel)
        {
            ItemNivel item;
            item = this.ObtenerItemNivel(_cuenta);
            // Children are only searched for when the stored child count is positive, so a count
            // of zero hides any children in the lists.
            if (item.NumeroHijos > 0)
            {
                List<CentroCostoCombo> lsListaCuentas = null; ;
                // The next level chooses which list to search. For example, a level-2 centre with
                // Id 15 takes the _listN3 entries whose parent Id is 15.
                switch (NumeroNivel + 1)
                {
                    case 2:
                        lsListaCuentas = _listN2.Where(f => f.IdPadre.Value == _cuenta.Id).ToList();
                        break;
                    case 3:
                        lsListaCuentas = _listN3.Where(f => f.IdPadre.Value == _cuenta.Id).ToList();
                        break;
                    case 4:
                        lsListaCuentas = _listN4.Where(f => f.IdPadre.Value == _cuenta.Id).ToList();
                        break;
                    case 5:
                        lsListaCuentas = _listN5.Where(f => f.IdPadre.Value == _cuenta.Id).ToList();
                        break;
                    case 6:
                        lsListaCuentas = _listN6.Where(f => f.IdPadre.Value == _cuenta.Id).ToList();
                        break;
                    case 7:
                        lsListaCuentas = _listN7.Where(f => f.IdPadre.Value == _cuenta.Id).ToList();
                        break;
                    case 8:
                        lsListaCuentas = _listN8.Where(f => f.IdPadre.Value == _cuenta.Id).ToList();
                        break;
                    case 9:
                        lsListaCuentas = _listN9.Where(f => f.IdPadre.Value == _cuenta.Id).ToList();
                        break;
                }
                // Each child recurses one level deeper, so a child is found only if its level is
                // exactly one more than its parent's.
                for (int i = 0; i < lsListaCuentas.Count; i++)
                {
                    item.Detalle.Add(this.AgregarItemsNivel(lsListaCuentas[i], NumeroNivel + 1));
                }
            }
            return item;
        }
        /// <summary>
        /// Crea el item de nivel a partir del centro de costo
        /// </summary>
        /// <param name="_cuenta">Centro de costo a convertir</param>
        /// <returns></returns>
        private ItemNivel ObtenerItemNivel(CentroCostoCombo _cuenta)
        {
            // Unlike the tree items, Nombre holds the plain name and the print line stays in its
            // own field. The type is always CuentaContable.
            ItemNivel item = new ItemNivel
            {
                Id = _cuenta.Id,
                Clave = _cuenta.Clave,
                Nombre = _cuenta.Nombre,
                NumeroNivel = _cuenta.NumeroNivel,
                Detalle = new List<ItemNivel>(),
                NumeroHijos = _cuenta.NumeroHijos,
                IdEmpresa = _cuenta.IdEmpresa,
                IdPadre = _cuenta.IdPadre,
                Tipo = enumTipoNivel.CuentaContable,
                LineaImpresion = _cuenta.LineaImpresion
            };
            return item;
        }

        public ItemNivel ObtenerItemNivelPorId(int idNivel)
        {
            // Reads inside the session's current transaction.
            CentroCostoCombo cuenta = _DAO_SQL.ObtenerCentroCostoComboPorId(idNivel, NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase));
            return ObtenerItemNivel(cuenta);
        }
        /// <summary>
        /// Elimina los subcentros  mediante el spu
        /// </summary>
        /// <param name="idPadre">Id del Centro de Costo</param>
        /// <param name="eliminarPadre">Indica si se elimina también el centro padre</param>
        public void EliminarSubCentros(int idPadre, bool eliminarPadre)
        {
            // Deletes the branch under idPadre through the SQL DAO in the current transaction.
            // eliminarPadre decides whether the centre itself is deleted too.
            _DAO_SQL.EliminarSubCentros(idPadre, eliminarPadre, NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase));
        }
        /// <summary>
        /// Metodo para otener el número de hijos que tiene algun centro de costo
        /// </summary>
        /// <param name="idCentroCosto">id del centro de costo</param>
        /// <returns></returns>
        public int ObtenerNumeroHijos(int idCentroCosto)
        {
            IApplicationContext cx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos services = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)cx.GetObject("ServiciosBaseDatos");
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase.ToString());
            // Counts rows in tblCentrosCostos whose parent is this centre, read live rather than
            // from the stored NumeroHijos. The id is an int, so the query text holds only a
            // number.
            int numeroHijos = Convert.ToInt32(services.ExecuteScalar(sqlTran, "select count(idNivel) from tblCentrosCostos where idPadreNivel = " + idCentroCosto));
            return numeroHijos;
        }

        /// <summary>
        /// Metodo para traer el centro de costo por linea de impresion
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="lineaImpresion"></param>
        /// <returns></returns>
        public CentroCosto ObtenerCentroCostosPorLineaImpresion(int idEmpresa, string lineaImpresion)
        {
            // Stays null unless the key path ends on a stored centre or a placeholder is built.
            CentroCosto result = null;

            IApplicationContext cx = ContextRegistry.GetContext();
            IServiciosCentroCosto servCentroCosto = (IServiciosCentroCosto)cx.GetObject("ServiciosCentroCosto");
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos services = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)cx.GetObject("ServiciosBaseDatos");
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase.ToString());

            // The print line is split on single spaces and empty pieces are dropped, so "05  007 "
            // gives the keys "05" and "007".
            string[] nombresNivel = lineaImpresion.Trim().Split(' ');
            List<string> idCuentasListTemp = new List<string>();
            string sqlFind;
            int numeroDigitos;

            foreach (string val in nombresNivel)
            {
                if (!string.IsNullOrEmpty(val))
                {
                    idCuentasListTemp.Add(val);
                }
            }

            string linea = "";
            // i is the level being matched, starting at 1. Each step needs the print line found at
            // the level before it.
            for (int i = 1; i < idCuentasListTemp.Count + 1; i++)
            {
                string clave = idCuentasListTemp[i - 1];
                int claveTemp = 0;
                // Keys are parsed as integers, so "007" and "7" match the same key. Any
                // non-numeric piece ends the search with a placeholder.
                if (int.TryParse(clave, out claveTemp))
                {
                    if (i == 1)
                    {
                        // Level 1 is matched by company, level and key alone.
                        sqlFind = string.Format("select ISNULL(n.lineaImpresion,'') from tblNiveles n with(NOLOCK) inner join tblCentrosCostos cc with(NOLOCK) on cc.idNivel = n.id where cc.idEmpresa = {0} and n.numeroNivel = {1} and n.clave = {2}; ", idEmpresa, i, claveTemp);
                        string hasssilinea = "";
                        try
                        {
                            // When no row matches, ExecuteScalar gives null and ToString throws;
                            // the catch turns that into an empty result.
                            hasssilinea = services.ExecuteScalar(sqlTran, sqlFind).ToString();
                        }
                        catch
                        {
                            hasssilinea = "";
                        }
                        // A found print line becomes the parent filter for the next level.
                        // Otherwise a placeholder centre carrying the input line is returned and
                        // the loop stops.
                        if (!string.IsNullOrEmpty(hasssilinea))
                        {
                            linea = hasssilinea;
                        }
                        else
                        {
                            CentroCosto centro = new CentroCosto();
                            centro.LineaImpresion = lineaImpresion.Trim();
                            centro.Nombre = "Cuenta Contable S/N";
                            result = centro;
                            break;
                        }
                    }
                    else
                    {
                        // Deeper levels also require the parent's stored print line to equal the
                        // one found a step earlier. The outer isnull turns a missing row into an
                        // empty string, and quotes in linea are doubled inside the SQL text. For
                        // "05 007", step 1 finds the level-1 key 5 and its stored line, and step 2
                        // looks for key 7 at level 2 under that line.
                        sqlFind = string.Format("select isnull((select ISNULL(n.lineaImpresion,'') from tblNiveles n with(NOLOCK) inner join tblCentrosCostos cc with(NOLOCK) on cc.idNivel = n.id inner join tblCentrosCostos ccp with(NOLOCK) on ccp.idNivel = cc.idPadreNivel inner join tblNiveles np with(NOLOCK) on np.id = ccp.idNivel where cc.idEmpresa = {0} and n.numeroNivel = {1} and n.clave = {2} and np.lineaImpresion = '{3}'),''); ", idEmpresa, i, claveTemp, linea.Replace("'", "''"));
                        string hasssilinea = services.ExecuteScalar(sqlTran, sqlFind).ToString();
                        try
                        {
                            hasssilinea = services.ExecuteScalar(sqlTran, sqlFind).ToString();
                        }
                        catch
                        {
                            hasssilinea = "";
                        }
                        if (!string.IsNullOrEmpty(hasssilinea))
                        {
                            linea = hasssilinea;
                        }
                        else
                        {
                            // Same placeholder as at level 1: the trimmed input line with a fixed
                            // name and no Id.
                            CentroCosto centro = new CentroCosto();
                            centro.LineaImpresion = lineaImpresion.Trim();
                            centro.Nombre = "Cuenta Contable S/N";
                            result = centro;
                            break;
                        }
                    }

                }
                else
                {
                    // A non-numeric piece produces the same placeholder without querying.
                    CentroCosto centro = new CentroCosto();
                    centro.LineaImpresion = lineaImpresion.Trim();
                    centro.Nombre = "Cuenta Contable S/N";
                    result = centro;
                    break;
                }
            }

            // When all keys matched, the final print line is mapped to a level id in the company.
            // No row or an error gives 0 and a null result. With no keys at all, linea stays empty
            // and this query looks for an empty print line.
            if (result == null)
            {
                int idNivel = 0;

                try
                {
                    idNivel = Convert.ToInt32(services.ExecuteScalar(sqlTran, string.Format("select ISNULL(n.id,0) from tblNiveles n with(NOLOCK) inner join tblCentrosCostos cc with(NOLOCK) on cc.idNivel = n.id where cc.idEmpresa = {0} and n.lineaImpresion = '{1}';", idEmpresa, linea.Replace("'", "''"))));
                }
                catch
                {
                    idNivel = 0;
                }

                if (idNivel > 0)
                {
                    // The full entity is loaded by the id that was found.
                    result = this.FindById(idNivel);
                }
            }

            return result;
        }

        #endregion
    }
}
