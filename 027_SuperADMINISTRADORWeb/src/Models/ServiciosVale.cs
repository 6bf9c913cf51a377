/*
 * Manages vale records stored in tblVales by combining DAO calls with raw SQL. The SQL runs
 * through the ServiciosBaseDatos object from the Spring context, inside the current transaction
 * for the session's database. The SQL paths compute the next folio per company and branch, build
 * verificador report rows, and load movement lists as Vale objects. Save rejects a folio already
 * used in the same company and branch and stamps creation data, while UpdateSL stamps change data
 * before delegating to Update. SessionManager supplies the database name for the transaction
 * lookup and the user id for the stamps.
 */
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosVale : ServiciosBarraBotones<Vale, int>, IServiciosVale
    {
        #region Constructor DAO

        private readonly IValeDAO _DAO;
        private IValeDAO _DAO_SQL;

        public ServiciosVale(IValeDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #endregion

        #region Variables

        /// <summary>
        /// Read for currentDataBase, which picks the transaction every SQL call joins, and for
        /// idUsuario, which fills CodigoPersona on save and update.
        /// </summary>
        private SessionManager sm = new SessionManager();

        #endregion

        #region Metodos IServiciosVale Members


        /// <summary>
        /// Returns the highest vale clave for the company and branch plus one, or 1 when none
        /// exist. For example, if the top row has clave 41, the result is 42. Because the query
        /// filters on a single company and branch, the e.clave and s.clave sort keys are constant
        /// and v.clave desc decides which row is first.
        /// </summary>
        public int SiguienteClaveValeporEmpresaSucursal(int idEmpresa, int idSucursal)
        {
            int iclave = 0;

            var ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos Servicio = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            DataTable dt;
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            dt = Servicio.ObtenerDataTable(trans, @"select top 1 v.clave from tblVales as v
                                                    inner join tblEmpresas as e
                                                    on e.id  = v.idEmpresa
                                                    inner join tblSucursales as s
                                                    on s.id = v.idSucursal
                                                     where v.idEmpresa = " + idEmpresa + @" and v.idSucursal= " + idSucursal +
                                            @"  order by e.clave desc,s.clave desc,v.clave desc");

            if (dt.Rows.Count > 0)
            {
                // Only the first row is read and then the loop breaks; top 1 already limits the
                // result to at most one row.
                foreach (DataRow row in dt.Rows)
                {
                    iclave = int.Parse(row[0].ToString());
                    break;
                }
            }


            return iclave + 1;
        }

        /// <summary>
        /// The folio is matched against the Clave property, together with the Empresa and Sucursal
        /// ids, and the result is whatever FindByProperties returns for that three-way match.
        /// </summary>
        public Vale BuscarValePorFolio(int idEmpresa, int idSucursal, int folio)
        {
            return _DAO.FindByProperties(new String[] { "Empresa.Id", "Sucursal.Id", "Clave" }, new object[] { idEmpresa, idSucursal, folio });
        }


        /// <summary>
        /// The where argument is raw SQL. When it is not blank it must already start with WHERE,
        /// because only " and " is appended to it. orderBy is appended verbatim and must carry its
        /// own ORDER BY. autorizado "2" keeps only authorized vales, "3" keeps only unauthorized
        /// ones, and any other value adds no filter. The trailing " and " of that filter is always
        /// followed by the date condition.
        /// </summary>
        public IList<rptVerificadorValeEnt> ObtenerVerificadorVales(string FechaInicio, string FechaFin, string where, string orderBy, string autorizado = "")
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos Servicio = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            DataTable dt;
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string sql = string.Empty;
            StringBuilder sb = new StringBuilder();
            List<rptVerificadorValeEnt> response = new List<rptVerificadorValeEnt>();

            // Only spaces are trimmed, so a filter of tabs or newlines counts as present.
            if (where.Trim(new char[] { ' ' }) != "")//Quiere decir que tiene un filtro
            {
                where += " and ";
            }
            else
            {
                where += " where ";
            }

            where += autorizado == "2" ? " isnull(autorizo,0) = 1 and " : autorizado == "3" ? " isnull(autorizo,0) = 0 and " : "";

            // An empty FechaFin gives an open-ended filter from FechaInicio onward. Otherwise the
            // range is inclusive at both ends. Dates are compared as yyyyMMdd text (style 112), so
            // the time of day is dropped and the whole end day is included. Convert.ToDateTime
            // parses with the current culture.
            if (FechaFin == "")
            {
                where += " convert(varchar,v.fecha,112)>='";
                where += Convert.ToDateTime(FechaInicio).ToString("yyyyMMdd") + "' ";
            }
            else
            {
                where += " ((( convert(varchar,v.fecha ,112) between ";
                where += string.Format("'{0}' and ", Convert.ToDateTime(FechaInicio).ToString("yyyyMMdd"));
                where += string.Format("'{0}' ))) ", Convert.ToDateTime(FechaFin).ToString("yyyyMMdd"));
            }

            // The column order fixes the indexes 0 to 17 read below. string.Format has no
            // placeholder here, so the text passes through unchanged.
            sql = string.Format(@" select v.id,e.clave, e.nombre,s.clave,s.nombre,v.clave ,v.descripcion,tv.clave,tv.nombre, m.clave,m.nombre
                                    ,v.tipoCambio,v.total,v.fecha,v.proveedor,ISNULL(ch.clave,0) ,isnull(c.folio,0),isnull(autorizo,0) from tblVales as v
                                    inner join tblEmpresas as e
                                    on e.id  = v.idEmpresa
                                    inner join tblSucursales as s
                                    on s.id = v.idSucursal
                                    inner join tblTiposVales as tv
                                    on tv.id  = v.idTipo
                                    inner join tblUsuarios as u
                                    on u.id = v.codigoUsuario
                                    left join tblMonedas as m
                                    on m.id = v.idMoneda
                                    left join tblCheques c
                                    on c.id = v.idCheque
                                    left join tblChequerasTesoreria ch
                                    on ch.id = c.idChequera ", string.Empty);
            // The report SQL is the fixed select, then the built filter, then orderBy, in that
            // order.
            sql += where +  orderBy;
            dt = Servicio.ObtenerDataTable(trans, sql);

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    rptVerificadorValeEnt item = new rptVerificadorValeEnt();

                    // The id is parsed as int and then widened to long, so ids beyond the int
                    // range fail to parse.
                    if (!string.IsNullOrEmpty(row[0].ToString())) item.Id = (long)int.Parse(row[0].ToString());
                    item.EmpresaClave = int.Parse(row[1].ToString());
                    item.EmpresaNombre = row[2].ToString();
                    item.SucursalClave = int.Parse(row[3].ToString());
                    item.SucursalNombre = row[4].ToString();
                    item.Folio = long.Parse(row[5].ToString());
                    item.Descripcion = row[6].ToString();
                    item.TipoClave = int.Parse(row[7].ToString());
                    item.TipoNombre = row[8].ToString();
                    // When the moneda left join finds no row the cell is DBNull, its text is
                    // empty, and MonedaClave keeps its default.
                    if (!string.IsNullOrEmpty(row[9].ToString())) item.MonedaClave = int.Parse(row[9].ToString());
                    item.MonedaNombre = row[10].ToString();
                    if (!string.IsNullOrEmpty(row[11].ToString())) item.TipoCambio = decimal.Parse(row[11].ToString());
                    if (!string.IsNullOrEmpty(row[12].ToString())) item.Total = decimal.Parse(row[12].ToString());
                    if (!string.IsNullOrEmpty(row[13].ToString())) item.Fecha = DateTime.Parse(row[13].ToString());
                    item.Proveedor = row[14].ToString();
                    // The query wraps these columns in ISNULL with 0, so unmatched cheque or
                    // chequera joins give 0 rather than DBNull.
                    item.ChequeraClave = Convert.ToInt32(row[15]);
                    item.ChequeFolio = Convert.ToInt64(row[16]);
                    // This relies on the column's text being True or False, which bool.Parse
                    // accepts. Autorizado becomes the display text "Si" or "No".
                    item.Autorizado = bool.Parse(row[17].ToString()) ? "Si" : "No";

                    response.Add(item);
                }
            }

            return response;
        }

        /// <summary>
        /// The where string always starts empty, so the filter begins with " where ". No ORDER BY
        /// is added, so rows come back in whatever order the server returns them.
        /// </summary>
        public List<Vale> ObtenerMovimientosVales(int iEmpresa, int iSucursal, string finicio, string ffin, string ids = "")
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos Servicio = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            DataTable dt;
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string sql = string.Empty;
            string where = string.Empty;
            string orderBy = string.Empty;
            StringBuilder sb = new StringBuilder();
            List<Vale> response = new List<Vale>();

            if (where.Trim(new char[] { ' ' }) != "")//Quiere decir que tiene un filtro
            {
                where += " and ";
            }
            else
            {
                where += " where ";
            }

            // With an empty ffin, only the start-date filter applies. With both dates, a non-empty
            // ids list restricts the result to those ids; for example " 5, 7" becomes "v.id in
            // (5,7)". Otherwise only vales with no cheque (idCheque null or 0) are returned. Each
            // id is converted to long before the query runs, so a non-numeric entry throws
            // FormatException.
            if (ffin == "")
            {
                where += " convert(varchar,v.Fecha,112)>='";
                where += Convert.ToDateTime(finicio).ToString("yyyyMMdd") + "' ";
            }
            else
            {
                where += " ((( convert(varchar,v.Fecha,112) between ";
                where += string.Format("'{0}' and ", Convert.ToDateTime(finicio).ToString("yyyyMMdd"));
                where += string.Format("'{0}' ))) ", Convert.ToDateTime(ffin).ToString("yyyyMMdd"));
                where += !string.IsNullOrEmpty(ids) ? " and v.id in (" + string.Join(",", ids.Split(',').Select(x => Convert.ToInt64(x.Trim()))) + ") " : " and isnull(v.idCheque,0) = 0 ";
            }

            // The indexes used below are: 15 to 17 for moneda, 21 for idCheque, 22 for tipoCambio,
            // 23 for autorizo, 24 for the nullable fecha_autorizo, and 25 for usuario_autorizo.
            // Columns that could be null are wrapped in ISNULL so Convert calls don't meet DBNull.
            sql = string.Format(@" select v.id,e.id,e.clave, e.nombre,s.id,s.clave,s.nombre,tv.id ,tv.clave,tv.Nombre,v.clave ,v.total,isnull(v.descripcion,''),isnull(v.proveedor,''),isnull(v.comentarios,'') 
                                            ,isnull(m.id,0) ,isnull(m.clave,0) ,isnull(m.Nombre,'') ,u.id ,u.clave,u.Nombre,isnull(v.idCheque,0) ,ISNULL(v.tipoCambio,0)
                                            ,ISNULL(v.autorizo,0) ,v.fecha_autorizo,v.usuario_autorizo from tblVales v
                                             inner join tblEmpresas as e
                                                 on e.id = v.idEmpresa
                                             inner join tblSucursales as s
                                                 on s.id = v.idSucursal
                                             inner join tblTiposVales as tv
                                                 on tv.id  = v.idTipo
                                             inner join tblUsuarios as u
                                                 on u.id = v.codigoUsuario
                                             left join tblMonedas m
             on m.id = v.idMoneda ", string.Empty);
            sql += where + orderBy;
            dt = Servicio.ObtenerDataTable(trans, sql);

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    Vale item = new Vale
                    {
                        Id = Convert.ToInt32(row[0]),
                        Empresa = new EmpresaDTO
                        {
                            Id = Convert.ToInt32(row[1]),
                            Clave = Convert.ToInt32(row[2]),
                            Nombre = row[3].ToString(),
                        },
                        Sucursal = new SucursalDTO
                        {
                            Id = Convert.ToInt32(row[4]),
                            Clave = Convert.ToInt32(row[5]),
                            Nombre = row[6].ToString(),
                        },
                        Tipo = new TipoVale
                        {
                            Id = Convert.ToInt32(row[7]),
                            Clave = Convert.ToInt32(row[8]),
                            Nombre = row[9].ToString(),
                        },
                        Clave = Convert.ToInt32(row[10]),
                        Total = Convert.ToDecimal(row[11]),
                        Descripcion = row[12].ToString(),
                        Proveedor = row[13].ToString(),
                        IdCheque = Convert.ToInt64(row[21]),
                        TipoCambio = Convert.ToDecimal(row[22])
                    };

                    // isnull(m.id,0) yields 0 when no moneda matched, so Moneda is set only for a
                    // real match and otherwise keeps the Vale default.
                    if (Convert.ToInt32(row[15]) > 0)
                    {
                        item.Moneda = new Moneda
                        {
                            Id = Convert.ToInt32(row[15]),
                            Clave = Convert.ToInt32(row[16]),
                            Nombre = row[17].ToString(),
                        };
                    }

                    item.Autorizo = Convert.ToBoolean(row[23]);
                    // fecha_autorizo is the one date not wrapped in ISNULL, so DBNull is checked
                    // here and leaves Fecha_autorizo unset.
                    if (row[24] != DBNull.Value)
                    {
                        item.Fecha_autorizo = Convert.ToDateTime(row[24]);
                    }
                    // Convert.ToString turns a DBNull user into an empty string.
                    item.Usuario_autorizo = Convert.ToString(row[25]);

                    response.Add(item);
                }
            }

            return response;
        }

        /// <summary>
        /// Delegates to Save, so both entry points run the duplicate-folio check and the creation
        /// stamps.
        /// </summary>
        public Vale SaveSL(Vale entity)
        {
            return Save(entity);
        }

        public Vale Save(Vale entity)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos Servicio = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Counts the vales with the same company, branch and clave. Any match throws a plain
            // Exception before anything is written. Requires entity.Empresa and entity.Sucursal to
            // be set.
            int iResultado = Convert.ToInt32(Servicio.ExecuteScalar(trans, string.Format("select count(id) from tblVales where idEmpresa = {0} and idSucursal = {1} and clave = {2};", entity.Empresa.Id, entity.Sucursal.Id, entity.Clave)));
            if (iResultado > 0)
            {
                throw new Exception("Ya existe un Vale con ese Folio.");
            }

            // Creates the audit holder when it is absent so the stamps below have an object to
            // write to.
            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
            }
            // DateTime.Today stores the date at midnight. CodigoPersona is built from the session
            // user id parsed as an int.
            entity.InformacionGenerica.Alta = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = new UsuarioDTO(int.Parse(sm.idUsuario.ToString()));

            return _DAO.Save(entity);
        }

        /// <summary>
        /// Plain update with no stamping; UpdateSL is the path that records the change date and
        /// user.
        /// </summary>
        public Vale Update(Vale entity)
        {
            return _DAO.Update(entity);
        }

        public Vale UpdateSL(Vale entity)
        {
            // Requires entity.InformacionGenerica to be set, because unlike Save this path does
            // not create one. The stamps are applied before the update is delegated.
            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = new UsuarioDTO(int.Parse(sm.idUsuario.ToString()));

            return this.Update(entity);
        }

        public Vale FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Vale> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Removal goes through MakeTransient with no duplicate or access checks.
        /// </summary>
        public void Delete(Vale entity)
        {
            _DAO.MakeTransient(entity);
        }

        #region ComentariosCFDI

        public object BusquedaGenericaSQL(string textoBusqueda, string campos, int limite, string where)
        {
            // Passes the search arguments through, adding the current transaction for the session
            // database and the session user id converted to int.
            return _DAO_SQL.BusquedaGenericaSQL(textoBusqueda, campos, limite, where, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), Convert.ToInt32(sm.idUsuario));
        }

        #endregion

        #endregion
    }
}
