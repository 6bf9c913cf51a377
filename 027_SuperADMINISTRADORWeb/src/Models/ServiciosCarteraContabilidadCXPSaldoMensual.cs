/*
 * Serves the monthly CXP balance records. ObtenerSaldosMensuales builds a SQL filter from an
 * optional year, company id, supplier id and cutoff date, puts it into a script file read from
 * disk, and runs it inside the session database's current transaction. It then maps each row by
 * column position into an entity with company, branch and supplier, thirteen D and thirteen H
 * decimals, and an optional type. Each public CRUD name forwards to an SL variant that does the
 * work. Save and Update first check access for the session's company through ServiciosEmpresa;
 * reads and Delete go straight to the DAO.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.Utils;
using VelleLio.Base.Excepciones;

#endregion


namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Typed for CarteraContabilidadCXPSaldoMensual with long ids; the base class receives the same
    /// DAO that this class keeps for its direct calls.
    /// </summary>
    public class ServiciosCarteraContabilidadCXPSaldoMensual :
        ServiciosBarraBotones<CarteraContabilidadCXPSaldoMensual, long>,
        IServiciosCarteraContabilidadCXPSaldoMensual
    {
        #region Métodos de Acceso a Datos

        private readonly ICarteraContabilidadCXPSaldoMensualDAO _DAO;


        /// <summary>
        /// ObtenerSaldosMensuales reads currentDataBase from this session wrapper to choose which
        /// transaction to join.
        /// </summary>
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();


        public ServiciosCarteraContabilidadCXPSaldoMensual(ICarteraContabilidadCXPSaldoMensualDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// The where argument is the caller's starting filter text and may be empty. Each of anio,
        /// idEmpresa and idProveedor is applied only when greater than zero, so 0 means no filter
        /// for it; fechaAl is applied only when it has a value.
        /// </summary>
        public List<CarteraContabilidadCXPSaldoMensual> ObtenerSaldosMensuales(string where, int anio = 0, int idEmpresa = 0, int idProveedor = 0, DateTime? fechaAl = null)
        {
            // The database service is resolved from the Spring context on every call, under the
            // name ServiciosBaseDatos.
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos _STBD = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");

            // The script runs inside the transaction NHibernateHelper holds for the session's
            // current database.
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            List<CarteraContabilidadCXPSaldoMensual> lista = new List<CarteraContabilidadCXPSaldoMensual>();

            string newWhere = where;

            // Each filter adds " where " when the text built so far has no lowercase "where",
            // otherwise " and ". Example: an empty where with anio 2023 and idEmpresa 5 gives "
            // where  ccsm.anio = 2023 and  ccsm.idEmpresa = 5".
            if (anio > 0)
            {
                newWhere += newWhere.Contains("where") ? " and " : " where ";
                newWhere += " ccsm.anio = " + anio.ToString();
            }

            if (idEmpresa > 0)
            {
                newWhere += newWhere.Contains("where") ? " and " : " where ";
                newWhere += " ccsm.idEmpresa = " + idEmpresa.ToString();
            }


            if (idProveedor > 0)
            {
                newWhere += newWhere.Contains("where") ? " and " : " where ";
                newWhere += " ccsm.idProveedor = " + idProveedor.ToString();
            }
            
            // The date cutoff goes to its own placeholder and always begins with "and", never
            // "where". The date is written as yyyyMMdd inside quotes. When fechaAl is null the
            // fragment stays empty, so the placeholder is simply erased.
            string newfechaal = "";
            if (fechaAl.HasValue)
            {
                newfechaal = " and cxp.fecha <= '" + fechaAl.Value.ToString("yyyyMMdd") + "' ";

            }


            // The SQL is read again on every call from
            // Scripts\Contabilidad\ObtenerSaldosMensualesCXP.sql under the application base
            // directory. @@Where receives the ccsm filters and @@2Where receives the cutoff
            // fragment.
            string scriptPath = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Contabilidad\\ObtenerSaldosMensualesCXP.sql";
            string script  = Tools.LeerArchivo(scriptPath);
            string script_ = script.Replace("@@Where", newWhere).Replace("@@2Where", newfechaal);

            // Columns are read by position, not by name, so the script's select order must match:
            // 0 Id, 1 year, 2-4 company, 5-7 supplier, 8-20 D00-D12, 21-33 H00-H12, 34-36 type,
            // 37-39 branch.
            DataTable table = _STBD.ObtenerDataTable(trans, script_);
            foreach (DataRow _r in table.Rows)
            {
                // Convert.ToInt32 and Convert.ToDecimal throw on DBNull, so every numeric column
                // must come back non-null, with zero instead of null for an empty balance.
                CarteraContabilidadCXPSaldoMensual _c = new CarteraContabilidadCXPSaldoMensual()
                {
                    Id = Convert.ToInt64(_r[0])
                    ,
                    Anio = Convert.ToInt32(_r[1])
                    ,
                    Empresa = new EmpresaDTO()
                    {
                        Id = Convert.ToInt32(_r[2])
                        ,
                        Clave = Convert.ToInt32(_r[3])
                        ,
                        Nombre = _r[4].ToString()
                    },
                    Sucursal = new SucursalDTO()
                    {
                        Id = Convert.ToInt32(_r[37])
                        ,
                        Clave = Convert.ToInt32(_r[38])
                        ,
                        Nombre = _r[39].ToString()
                    }
                    ,
                    Proveedor = new ProveedorDTO()
                    {
                        Id = Convert.ToInt32(_r[5])
                        ,
                        Clave = Convert.ToInt32(_r[6])
                        ,
                        Nombre = _r[7].ToString()
                    }
                    ,
                    D00 = Convert.ToDecimal(_r[8])
                    ,
                    D01 = Convert.ToDecimal(_r[9])
                    ,
                    D02 = Convert.ToDecimal(_r[10])
                    ,
                    D03 = Convert.ToDecimal(_r[11])
                    ,
                    D04 = Convert.ToDecimal(_r[12])
                    ,
                    D05 = Convert.ToDecimal(_r[13])
                    ,
                    D06 = Convert.ToDecimal(_r[14])
                    ,
                    D07 = Convert.ToDecimal(_r[15])
                    ,
                    D08 = Convert.ToDecimal(_r[16])
                    ,
                    D09 = Convert.ToDecimal(_r[17])
                    ,
                    D10 = Convert.ToDecimal(_r[18])
                    ,
                    D11 = Convert.ToDecimal(_r[19])
                    ,
                    D12 = Convert.ToDecimal(_r[20])

                    ,
                    H00 = Convert.ToDecimal(_r[21])
                    ,
                    H01 = Convert.ToDecimal(_r[22])
                    ,
                    H02 = Convert.ToDecimal(_r[23])
                    ,
                    H03 = Convert.ToDecimal(_r[24])
                    ,
                    H04 = Convert.ToDecimal(_r[25])
                    ,
                    H05 = Convert.ToDecimal(_r[26])
                    ,
                    H06 = Convert.ToDecimal(_r[27])
                    ,
                    H07 = Convert.ToDecimal(_r[28])
                    ,
                    H08 = Convert.ToDecimal(_r[29])
                    ,
                    H09 = Convert.ToDecimal(_r[30])
                    ,
                    H10 = Convert.ToDecimal(_r[31])
                    ,
                    H11 = Convert.ToDecimal(_r[32])
                    ,
                    H12 = Convert.ToDecimal(_r[33])

                };
                // A type id of 0 or less means no type, and the entity's type is then left unset
                // rather than filled with an empty object.
                if (Convert.ToInt32(_r[34]) > 0)
                {
                    _c.CarteraContabilidadCXPTipo = new CarteraContabilidadCXPTipo()
                    {
                         Id = Convert.ToInt32(_r[34])
                        ,Clave = Convert.ToInt32(_r[35])
                        ,Nombre = _r[36].ToString()
                    };
                }
                lista.Add(_c);
            }

            // When the script yields no rows, the result is an empty list, not null.
            return lista;
        }


        /// <summary>
        /// Delegates to SaveSL, so both names pass through the same access check.
        /// </summary>
        public CarteraContabilidadCXPSaldoMensual Save(CarteraContabilidadCXPSaldoMensual entity)
        {
            return SaveSL(entity);
        }

        public CarteraContabilidadCXPSaldoMensual SaveSL(CarteraContabilidadCXPSaldoMensual entity)
        {
            var context = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");

            // Access is checked for the company id stored in the session, not for one taken from
            // the entity. The session entry must exist and be numeric, otherwise ToString or the
            // conversion throws before the check runs.
            bool hasAccess = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()));

            // When access is denied, VelleLioException is thrown with Mensajes.ERROR0001 and
            // nothing reaches the DAO.
            if (!hasAccess)
                throw new VelleLioException(Mensajes.ERROR0001);

            return _DAO.Save(entity);
        }

        /// <summary>
        /// The new modifier hides the base member, so a caller holding a ServiciosBarraBotones
        /// reference reaches the base FindById, not this one.
        /// </summary>
        public new CarteraContabilidadCXPSaldoMensual FindById(long id)
        {
            return FindByIdSL(id);
        }

        public CarteraContabilidadCXPSaldoMensual FindByIdSL(long id)
        {
            return _DAO.FindById(id);
        }

        public new IList<CarteraContabilidadCXPSaldoMensual> FindAll()
        {
            return FindAllSL();
        }

        public IList<CarteraContabilidadCXPSaldoMensual> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public CarteraContabilidadCXPSaldoMensual Update(CarteraContabilidadCXPSaldoMensual entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Applies the same session-company gate as SaveSL before the DAO update.
        /// </summary>
        public CarteraContabilidadCXPSaldoMensual UpdateSL(CarteraContabilidadCXPSaldoMensual entity)
        {
            var context = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");

            bool hasAccess = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()));

            if (!hasAccess)
                throw new VelleLioException(Mensajes.ERROR0001);

            return _DAO.Update(entity);
        }

        public new void Delete(CarteraContabilidadCXPSaldoMensual entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Deletion has no access check and passes the entity straight to the DAO's MakeTransient.
        /// </summary>
        public void DeleteSL(CarteraContabilidadCXPSaldoMensual entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
