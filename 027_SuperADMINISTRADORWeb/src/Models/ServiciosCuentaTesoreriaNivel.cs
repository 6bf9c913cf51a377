/*
 * Application service for treasury account levels. It reads and writes CuentaTesoreriaNivel
 * records through the injected DAO and through raw SQL run inside the transaction for the
 * session's current database. Saves and updates stamp audit data, pass dates down to sub-levels
 * and then run a SQL repair script. It also builds an in-memory tree of accounts for a company and
 * branch from level 1 down to level 9, and it loads report rows into the HTTP session. Spring's
 * context supplies the other services that each method uses.
 */
using System;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;
using Spring.Context.Support;
using Spring.Context;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Linq;
using System.Text;
using System.Web;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using System.Data.SqlClient;
using System.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Adds to the generic toolbar service the account-specific reads, the report loading, the tree
    /// building and the key lookups; Save and Update both go through the SL variants.
    /// </summary>
    public class ServiciosCuentaTesoreriaNivel : ServiciosBarraBotones<CuentaTesoreriaNivel, int>, IServiciosCuentaTesoreriaNivel
    {
        private readonly ICuentaTesoreriaNivelDAO _DAO;
        /// <summary>
        /// Supplies the current database name, user id and company id that the methods read on
        /// every call.
        /// </summary>
        private SessionManager sm = new SessionManager();
        /// <summary>
        /// One list per level number, 1 to 9, filled by ObtenerItemsNivel and read by
        /// AgregarItemsNivel while it recurses, so the tree methods depend on this instance's state
        /// from the latest fill.
        /// </summary>
        private List<CuentaTesoreriaNivelCombo> _listN1, _listN2, _listN3, _listN4, _listN5, _listN6, _listN7, _listN8, _listN9;

        /// <summary>
        /// Keeps the DAO both in the base class and in _DAO for the custom queries below.
        /// </summary>
        public ServiciosCuentaTesoreriaNivel(ICuentaTesoreriaNivelDAO dao) : base(dao) { _DAO = dao; }

        /// <summary>
        /// Loads an account by its level id together with one level of parent, returned as a loaded
        /// object in Padre; grandparents are not loaded.
        /// </summary>
        public CuentaTesoreriaNivel ObtenerCuentaTesoreriaNivel(int id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The transaction of the current session database lets the raw queries below run in
            // the same unit of work as the NHibernate operations.
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            ListarptClaseListaDePrecio clase = new ListarptClaseListaDePrecio();

            CuentaTesoreriaNivel _cuenta = new CuentaTesoreriaNivel();

            String sqlQuery = string.Empty;
            // The first call passes an account whose Id is 0, so the query uses id and the result
            // replaces _cuenta; for id 15 with idPadreNivel 7 this returns an account with Padre {
            // Id = 7 }.
            _cuenta = CreacionCuentaTesoreria(id, _sbd, sqlTran, _cuenta, ref sqlQuery);
            if (_cuenta.Padre != null)
                if (_cuenta.Padre.Id != 0)
                {
                    // The second call passes the loaded account, so the query uses Padre.Id (7 in
                    // the example) and the row it finds replaces the stub in Padre.
                    _cuenta = CreacionCuentaTesoreria(id, _sbd, sqlTran, _cuenta, ref sqlQuery);
                }

            return _cuenta;
        }

        /// <summary>
        /// When cc.Id is 0 it returns a new account built from level id; otherwise it queries
        /// cc.Padre.Id and attaches the result as cc.Padre. If no rows match, cc comes back
        /// unchanged.
        /// </summary>
        private CuentaTesoreriaNivel CreacionCuentaTesoreria(int id, IServiciosBaseDatos sbd, SqlTransaction sqlTran, CuentaTesoreriaNivel cc, ref string sqlQuery)
        {
            CuentaTesoreriaNivel _cuenta = new CuentaTesoreriaNivel();

            // The first eight columns are read by position below, so their order must match the
            // indexes used in the loop; the trailing * does not affect those indexes.
            sqlQuery = string.Format(@"select n.lineaImpresion,n.nombre,n.numeroNivel,cc.idPadreNivel,b.id,b.clave,b.nombre,cc.codigoContable, * from tblCuentasTesoreriaNivel as cc inner join tblNiveles as n on n.id = cc.idNivel left join tblBancos as b on b.id = cc.idBanco where n.id = {0}", (cc.Id == 0 ? id : cc.Padre.Id));

            DataTable dt = sbd.ObtenerDataTable(sqlTran, sqlQuery);

            if (dt.Rows.Count > 0)
            {
                // Every row overwrites the same object, so with several matching rows the last one
                // sets the scalar fields, while Padre keeps the first nonzero parent seen.
                foreach (DataRow fila in dt.Rows)
                {
                    _cuenta.Id = id;
                    _cuenta.LineaImpresion = fila[0].ToString();
                    _cuenta.Nombre = fila[1].ToString();
                    _cuenta.NumeroNivel = int.Parse(fila[2].ToString());

                    // The left join to tblBancos gives DBNull when there is no bank, and
                    // DBNull.ToString() is empty, so Banco stays null in that case.
                    if (!string.IsNullOrEmpty(fila[4].ToString()))
                    {
                        _cuenta.Banco = new Banco
                        {
                            Id = int.Parse(fila[4].ToString()),
                            Clave = int.Parse(fila[5].ToString()),
                            Nombre = fila[6].ToString()
                        };
                    }


                    // A parent id that is null, empty or 0 leaves Padre null, and
                    // ObtenerCuentaTesoreriaNivel then makes no second lookup.
                    if (_cuenta.Padre == null)
                    {
                        if (!string.IsNullOrEmpty(fila[3].ToString()))
                        {
                            if (int.Parse(fila[3].ToString()) != 0)
                            {
                                _cuenta.Padre = new CuentaTesoreriaNivel { Id = int.Parse((fila[3]).ToString()) };
                            }
                        }
                    }
                    _cuenta.CodigoContable = fila[7].ToString();
                }

                if (cc.Id == 0)
                {
                    cc = _cuenta;

                }
                else
                {
                    cc.Padre = _cuenta;
                }
            }

            return cc;
        }

        /// <summary>
        /// Returns the flat list of combo entries for a company and branch; ObtenerItemsNivel
        /// builds the tree from it.
        /// </summary>
        public List<CuentaTesoreriaNivelCombo> ObtenerCuentaTesoreriaNivelCombo(int idEmpresa, int idSucursal)
        {
            return _DAO.ObtenerCuentaTesoreriaNivelCombo(idEmpresa, idSucursal);
        }

        public CuentaTesoreriaNivelCombo ObtenerCuentaTesoreriaNivelPorId(int idCuenta)
        {
            return _DAO.ObtenerCuentaTesoreriaNivelPorId(idCuenta);
        }

        #region SL
        /// <summary>
        /// Builds the treasury account level report and leaves the rows and the parameters in the
        /// session under ImpresionListObject and ImpresionParametros for the print step to read.
        /// </summary>
        public void ObtenerCuentasTesoreriaNivelSL(string parametrosSL)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            DataTable dt;
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            String sql = string.Empty;
            StringBuilder registros = new StringBuilder();
            IList<DiarioTotalPorDia> chequesRecibidos = new List<DiarioTotalPorDia>();

            #region PARAMETROS REPORTE
            // The input is pipe-separated: 0 is the title, 1 must parse as an int, 2 is the order
            // and 3 is a SQL fragment; fewer than four parts makes GetValue throw.
            string[] parametrosSeleccionados = parametrosSL.Split('|');
            String orden = parametrosSeleccionados.GetValue(2).ToString();
            String ifRango = parametrosSeleccionados.GetValue(3).ToString();
            int numCuenta = int.Parse(parametrosSeleccionados.GetValue(1).ToString());

            #region PARAMETROS REPORTE
            ParametrosReporteDTO _paramReporte = new ParametrosReporteDTO();
            _paramReporte.Titulo = parametrosSeleccionados.GetValue(0).ToString();
            _paramReporte.TipoReporte = ("true");
            _paramReporte.Entidad = "CuentaTesoreriaNivel";
            _paramReporte.Hql = "";
            _paramReporte.OcultarEncabezados = false;
            // The same segment 3 that is added to the SQL is also passed to the report as
            // IsTotalesDetalles.
            _paramReporte.IsTotalesDetalles = parametrosSeleccionados.GetValue(3).ToString();
            _paramReporte.NombrePantalla = "";
            _paramReporte.NumeroCeros = "";
            _paramReporte.Seleccion = parametrosSL;
            _paramReporte.Rango = "";
            #endregion PARAMETROS REPORTE

            string ordenSFD = " order by e.clave ,s.clave,n.lineaImpresion";
            sql = string.Format(" select e.clave,e.nombre,s.clave,s.nombre,n.lineaImpresion,n.nombre,tct.clave,tct.nombre,m.clave,m.nombre,b.clave,b.nombre,n.alta,n.baja,n.cambio,ctn.id " +
                                " from tblCuentasTesoreriaNivel as ctn " +
                                " inner join tblEmpresas as e on e.id = ctn.idEmpresa " +
                                " inner join tblSucursales as s on s.id = ctn.idSucursal" +
                                " inner join tblNiveles as n on n.id  = ctn.idNivel " +
                                " left join tblMonedas as m on m.id  = ctn.idMoneda " +
                                " left join tblBancos as b on b.id = ctn.idBanco " +
                                " left join tblTiposCuentasTesoreria as tct on tct.id = ctn.idTipoCuenta " +
                                " left join tblUsuarios as u on u.id = n.codigoUsuario ");

            // The fragment goes between the joins and the fixed order by, so it must be a where
            // clause or empty; for example " where ctn.idEmpresa = 1" ends the query with "where
            // ctn.idEmpresa = 1 order by e.clave ,s.clave,n.lineaImpresion".
            sql = sql + ifRango + ordenSFD;

            dt = _sbd.ObtenerDataTable(sqlTran, sql);

            List<rptCuentaTesoreriaNivel> listRep = new List<rptCuentaTesoreriaNivel>();

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow fila in dt.Rows)
                {
                    rptCuentaTesoreriaNivel regNew = new rptCuentaTesoreriaNivel();

                    // Column 15 is ctn.id, the last column in the select; the other indexes follow
                    // the select order above.
                    regNew.Id = int.Parse(fila[15].ToString());
                    regNew.EmpresaClave = int.Parse(fila[0].ToString());
                    regNew.EmpresaNombre = fila[1].ToString();
                    regNew.SucursalClave = int.Parse(fila[2].ToString());
                    regNew.SucursalNombre = fila[3].ToString();
                    regNew.LineaImpresion = fila[4].ToString();
                    regNew.Nombre = fila[5].ToString();
                    regNew.TipoCuentaClave = int.Parse(fila[6].ToString());
                    regNew.TipoCuentaNombre = fila[7].ToString();

                    // Currency and bank come from left joins, so an empty value skips them and
                    // leaves the report fields at their defaults.
                    if (!string.IsNullOrEmpty(fila[8].ToString()))
                    {
                        regNew.MonedaClave = int.Parse(fila[8].ToString());
                        regNew.MonedaNombre = fila[9].ToString();
                    }

                    if (!string.IsNullOrEmpty(fila[10].ToString()))
                    {
                        regNew.BancoClave = int.Parse(fila[10].ToString());
                        regNew.BancoNombre = fila[11].ToString();
                    }

                    // Alta is always parsed, while Baja and Cambio are set only when the column
                    // has a value.
                    regNew.Alta = DateTime.Parse(fila[12].ToString());
                    if (!string.IsNullOrEmpty(fila[13].ToString()))
                        regNew.Baja = DateTime.Parse(fila[13].ToString());
                    if (!string.IsNullOrEmpty(fila[14].ToString()))
                        regNew.Cambio = DateTime.Parse(fila[14].ToString());

                    listRep.Add(regNew);
                }
            }

            System.Web.HttpContext.Current.Session["ImpresionListObject"] = listRep;
            System.Web.HttpContext.Current.Session["ImpresionParametros"] = _paramReporte;
            #endregion PARAMETROS REPORTE
        }
        #endregion

        public CuentaTesoreriaNivel Save(CuentaTesoreriaNivel entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// Stamps the audit information, inserts or updates, pushes the dates down to sub-levels
        /// and then runs the repair script, in that order.
        /// </summary>
        public CuentaTesoreriaNivel SaveSL(CuentaTesoreriaNivel entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa _sEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosUsuario _sUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IServiciosEstructuraNivel _sEstructura = (IServiciosEstructuraNivel)ctx.GetObject("ServiciosEstructuraNivel");
            IServiciosNivel _sNivel = (IServiciosNivel)ctx.GetObject("ServiciosNivel");

            // InformacionGenerica is created here when missing, because the audit fields below are
            // written into it.
            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
            }
            entity.InformacionGenerica.CodigoPersona = _sUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

            // Id 0 means a new record: only new records get Alta and only existing ones get
            // Cambio, both as today's date with no time.
            if (entity.Id == 0)
            {
                entity.InformacionGenerica.Alta = DateTime.Today;
            }
            else
            {
                entity.InformacionGenerica.Cambio = DateTime.Today;
            }

            if (entity.Padre != null)
            {
                // A parent with Id 0 is dropped, so the record is stored with no parent instead of
                // pointing at id 0.
                if (entity.Padre.Id == 0)
                {
                    entity.Padre = null;
                }
            }

            if (entity.Id != 0)
            {
                _DAO.Update(entity);
            }
            else
            {
                // An insert never stores a null LineaImpresion; an update leaves it as given.
                if (entity.LineaImpresion == null)
                {
                    entity.LineaImpresion = "";
                }
                _DAO.Save(entity);
            }

            // With a Baja date, that date is passed to the sub-levels of this entity; without one,
            // the other overload is called with true.
            if (entity.InformacionGenerica.Baja != null)
            {
                _sNivel.GuardarFechaSubNiveles(entity.Id, "CuentaTesoreriaNivel", Convert.ToDateTime(entity.InformacionGenerica.Baja));
            }
            else
            {
                _sNivel.GuardarFechaSubNiveles(entity.Id, "CuentaTesoreriaNivel", true);
            }

            // Runs after every save so the repair script sees the row just written in the same
            // transaction.
            RepararCuentasTesoreria();

            return entity;
        }

        /// <summary>
        /// Returns num zeros, for example "000" for 3; a num of 0 or less returns an empty string.
        /// </summary>
        private string RellenaCerosLineaImpresion(int num)
        {
            string valor = "";

            for (int i = 0; i < num; i++)
            {
                valor = valor + "0";
            }

            return valor;
        }

        #region Metodos EcoSIC

        public CuentaTesoreriaNivel FindById(int id)
        {
            return _DAO.FindById(id);
        }

        #region SL
        public CuentaTesoreriaNivel FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }
        #endregion

        public IList<CuentaTesoreriaNivel> FindAll()
        {
            return _DAO.FindAll();
        }

        public CuentaTesoreriaNivel Update(CuentaTesoreriaNivel entity)
        {
            return UpdateSL(entity);
        }

        #region SL

        /// <summary>
        /// Unlike SaveSL, this checks company access first and requires entity.InformacionGenerica
        /// to be non-null, since it writes Cambio without creating it.
        /// </summary>
        public CuentaTesoreriaNivel UpdateSL(CuentaTesoreriaNivel entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa _sEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Access is checked for the session company; when it is refused, VelleLioException
            // with ERROR0001 is thrown before anything is written.
            bool _permisoForaneo = _sEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);

            if (!_permisoForaneo)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            IServiciosUsuario _sUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = _sUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
            entity = _DAO.Update(entity);

            this.RepararCuentasTesoreria();

            return entity;
        }
        #endregion
        /// <summary>
        /// Deletes through the DAO only; unlike save and update it does not run the repair script
        /// or pass dates to sub-levels.
        /// </summary>
        public void Delete(CuentaTesoreriaNivel entity)
        {
            _DAO.MakeTransient(entity);
        }

        #region SL
        public void DeleteSL(CuentaTesoreriaNivel entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion

        #endregion

        /// <summary>
        /// Reads the SQL script file under Scripts\Tesoreria in the application base directory and
        /// runs it in the current session transaction; a missing file fails in Tools.LeerArchivo
        /// before anything runs.
        /// </summary>
        public void RepararCuentasTesoreria()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string rutaSelPCtaCons = AppDomain.CurrentDomain.BaseDirectory.ToString()+"Scripts\\Tesoreria\\SARepararCuentasTesoreria.sql";
            string scriptSelPCtaCons = Tools.LeerArchivo(rutaSelPCtaCons);
            _sbd.ExecuteNonQuery(scriptSelPCtaCons, sqlTran);
        }

        #region ElementosCuenta

        /// <summary>
        /// Builds the tree: it splits the flat list into the nine level fields and then expands
        /// each level-1 entry recursively; entries with a level outside 1 to 9 are never reached.
        /// </summary>
        public List<ItemNivel> ObtenerItemsNivel(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            List<ItemNivel> resultados = new List<ItemNivel>();

            List<CuentaTesoreriaNivelCombo> NivelesOriginales = ObtenerCuentaTesoreriaNivelCombo(idEmpresa, idSucursal);

            // These fields must be filled before AgregarItemsNivel runs, because it looks up
            // children in them instead of in the flat list.
            _listN1 = NivelesOriginales.Where(f => f.NumeroNivel == 1).ToList();
            _listN2 = NivelesOriginales.Where(f => f.NumeroNivel == 2).ToList();
            _listN3 = NivelesOriginales.Where(f => f.NumeroNivel == 3).ToList();
            _listN4 = NivelesOriginales.Where(f => f.NumeroNivel == 4).ToList();
            _listN5 = NivelesOriginales.Where(f => f.NumeroNivel == 5).ToList();
            _listN6 = NivelesOriginales.Where(f => f.NumeroNivel == 6).ToList();
            _listN7 = NivelesOriginales.Where(f => f.NumeroNivel == 7).ToList();
            _listN8 = NivelesOriginales.Where(f => f.NumeroNivel == 8).ToList();
            _listN9 = NivelesOriginales.Where(f => f.NumeroNivel == 9).ToList();

            foreach (CuentaTesoreriaNivelCombo _cuenta in _listN1)
            {
                resultados.Add(AgregarItemsNivel(_cuenta, 1));
            }

            return resultados;
        }

        /// <summary>
        /// Recursively adds the children of an entry: it uses the entry's NumeroHijos to decide
        /// whether to search, then takes from the next level's list the entries whose IdPadre
        /// equals this entry's Id.
        /// </summary>
        private ItemNivel AgregarItemsNivel(CuentaTesoreriaNivelCombo _cuenta, int NumeroNivel)
        {
            ItemNivel cta = ObtenerItemNivel(_cuenta);

            // With NumeroHijos 0 no search happens, so the lookup relies on that count and not on
            // the lists; for example, Id 5 at level 1 with NumeroHijos 2 takes its children from
            // _listN2 where IdPadre is 5.
            if (cta.NumeroHijos > 0)
            {
                List<CuentaTesoreriaNivelCombo> hijos = null;

                switch (NumeroNivel + 1)
                {
                    case 2:
                        hijos = _listN2.Where(f => f.IdPadre.Value == _cuenta.Id).ToList();
                        break;
                    case 3:
                        hijos = _listN3.Where(f => f.IdPadre.Value == _cuenta.Id).ToList();
                        break;
                    case 4:
                        hijos = _listN4.Where(f => f.IdPadre.Value == _cuenta.Id).ToList();
                        break;
                    case 5:
                        hijos = _listN5.Where(f => f.IdPadre.Value == _cuenta.Id).ToList();
                        break;
                    case 6:
                        hijos = _listN6.Where(f => f.IdPadre.Value == _cuenta.Id).ToList();
                        break;
                    case 7:
                        hijos = _listN7.Where(f => f.IdPadre.Value == _cuenta.Id).ToList();
                        break;
                    case 8:
                        hijos = _listN8.Where(f => f.IdPadre.Value == _cuenta.Id).ToList();
                        break;
                    case 9:
                        hijos = _listN9.Where(f => f.IdPadre.Value == _cuenta.Id).ToList();
                        break;
                }

                // Each child is expanded at NumeroNivel + 1, so the depth matches the list being
                // searched.
                for (int i = 0; i < hijos.Count; i++)
                {
                    cta.Detalle.Add(AgregarItemsNivel(hijos[i], NumeroNivel + 1));
                }
            }


            return cta;
        }

        /// <summary>
        /// Copies the combo fields into a new ItemNivel with an empty Detalle list, ready for
        /// AgregarItemsNivel to fill; Tipo is set to the same enumTipoNivel value for every item.
        /// </summary>
        private ItemNivel ObtenerItemNivel(CuentaTesoreriaNivelCombo _cuenta)
        {
            ItemNivel _in = new ItemNivel
            {
                Id = _cuenta.Id,
                Clave = _cuenta.Clave,
                Nombre = _cuenta.Nombre,
                NumeroNivel = _cuenta.NumeroNivel,
                Detalle = new List<ItemNivel>(),
                NumeroHijos = _cuenta.NumeroHijos,
                IdEmpresa = _cuenta.IdEmpresa,
                IdSucursal = _cuenta.IdSucursal,
                IdPadre = _cuenta.IdPadre,
                Tipo = (enumTipoNivel)7,
                LineaImpresion = _cuenta.LineaImpresion
            };

            return _in;
        }

        /// <summary>
        /// Returns a single item without children, because ObtenerItemNivel only creates an empty
        /// Detalle.
        /// </summary>
        public ItemNivel ObtenerItemNivelPorId(int idNivel)
        {
            CuentaTesoreriaNivelCombo _cta = _DAO.ObtenerCuentaTesoreriaNivelPorId(idNivel);
            return ObtenerItemNivel(_cta);
        }
        #endregion

        /// <summary>
        /// Returns the next free key among sibling accounts: MAX(clave)+1 over the levels of
        /// accounts with the same company, branch and parent, or 1 when there are none; with keys
        /// 1, 2 and 4 it returns 5.
        /// </summary>
        public int ObtenerClaveSiguiente(int idEmpresa, int idSucursal, int idPadre)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            int clave = 0;

            String sqlQuery = "select isnull(MAX(clave),0) + 1 from tblNiveles where id in (select idnivel from tblCuentasTesoreriaNivel where idEmpresa = " + idEmpresa.ToString() + " and idSucursal=" + idSucursal + " and idPadreNivel = " + idPadre.ToString() + ");";

            // A parent id of 0 means the root level, so the query drops the parent filter and
            // counts only level-1 entries of the company and branch.
            if (idPadre == 0)
            {
                sqlQuery = "select isnull(MAX(clave),0) + 1 from tblNiveles where id in (select idnivel from tblCuentasTesoreriaNivel where idEmpresa = " + idEmpresa.ToString() + " and idSucursal=" + idSucursal + ") and numeroNivel = 1";
            }

            // The cast expects the scalar to be a boxed int, which MAX over an int column plus 1
            // returns.
            clave = (int)_sbd.ExecuteScalar(sqlTran, sqlQuery);

            return clave;
        }

        /// <summary>
        /// Finds the sibling with the given key and returns its LineaImpresion and name joined by a
        /// space, such as "01 Caja"; isnull turns no match into an empty string.
        /// </summary>
        public string BuscarNombreCuentaPorClave(int idEmpresa, int idSucursal, int idPadre, int clave)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string nombre = "";

            String sqlQuery = "select isnull((select (lineaImpresion + ' ' + nombre) from tblniveles with(NOLOCK) where id in (select idnivel from tblCuentasTesoreriaNivel with(NOLOCK) where idEmpresa = " + idEmpresa.ToString() + " and idSucursal=" + idSucursal + " and idPadreNivel = " + idPadre.ToString() + ") and clave = " + clave.ToString() + "),'');";

            // As in ObtenerClaveSiguiente, a parent of 0 searches level-1 entries of the company
            // and branch instead of matching idPadreNivel.
            if (idPadre == 0)
            {
                sqlQuery = "select isnull((select (lineaImpresion + ' ' + nombre) from tblniveles with(NOLOCK) where id in (select idnivel from tblCuentasTesoreriaNivel with(NOLOCK) where idEmpresa = " + idEmpresa.ToString() + " and idSucursal=" + idSucursal + ") and clave = " + clave.ToString() + " and numeroNivel = 1),'')";
            }

            nombre = _sbd.ExecuteScalar(sqlTran, sqlQuery).ToString();

            return nombre;
        }
    }
}
