/*
 * Provides PresupuestoContabilidad CRUD, a budget verification report and a loader that maps the
 * rows of a SQL script to budget objects. Saves and updates check session access and point each
 * detail row at its header before calling the DAO. The report takes DAO rows into _list and climbs
 * each account's parent chain with ObtenerPadre, which collects summary rows in _listPadres. It
 * then merges and sorts the rows and leaves the result in the session under ImpresionParametros
 * instead of returning it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;
using System.Web;
using Spring.Context.Support;
using System.Data;
using System.Data.SqlClient;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosPresupuestoContabilidad : ServiciosBarraBotones<PresupuestoContabilidad, int>, IServiciosPresupuestoContabilidad
    {
        private readonly IPresupuestoContabilidadDAO _DAO;
        private SessionManager sm = new SessionManager();

        /// <summary>
        /// Holds the report rows from the DAO, which are later extended with parent rows;
        /// ObtenerPadre reads it to total leaf amounts.
        /// </summary>
        private List<PresupuestoContabilidadReporte> _list;
        /// <summary>
        /// Holds the parent rows built by ObtenerPadre, and also works as the set of parents
        /// already generated, so each parent account id is added once per report.
        /// </summary>
        private List<PresupuestoContabilidadReporte> _listPadres;

        public ServiciosPresupuestoContabilidad(IPresupuestoContabilidadDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        /// <summary>
        /// Fills a ParametrosReporteDTO from the UI parameters and stores it in
        /// Session["ImpresionParametros"]; both list fields are reset on each call.
        /// </summary>
        public void ObtenerVerificadorPresupuestos(SuperADMINISTRADOR.Core.rptVerificadorPresupuestosUI parametros)
        {
            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();
            _list = new List<PresupuestoContabilidadReporte>();
            _listPadres = new List<PresupuestoContabilidadReporte>();
            parametrosReporte.Titulo = parametros.NombreReporte.ToUpper();
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Entidad = "rptPresupuestoContabilidad";
            parametrosReporte.Hql = "";
            parametrosReporte.OcultarEncabezados = false;
            parametrosReporte.IsTotalesDetalles = parametros.Contenido.ToString();
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            parametrosReporte.Seleccion = JsonManager.ConvertObjectToJSON(parametros, null);
            parametrosReporte.Rango = parametros.RangoFechas;

            _list = _DAO.ObtenerVerificadorPresupuestos(parametros);
            // Parents go into _listPadres and are appended only after the loop, because adding to
            // _list during this foreach would throw InvalidOperationException.
            foreach (PresupuestoContabilidadReporte _item in _list)
            {
                ObtenerPadre(_item);
            }
            _list.AddRange(_listPadres);

            StringBuilder sb = new StringBuilder();
            // Orden 1 gives "EmpresaClave asc,SucursalClave asc,Anio asc,CuentaContableClave asc";
            // any other value gives "Anio asc,CuentaContableClave asc", which mixes companies and
            // branches within a year.
            if (parametros.Orden == 1)
            {
                sb.Append(string.Format("{0} {1},{2} {1},", "EmpresaClave", "asc", "SucursalClave"));
            }
            sb.Append(string.Format("{0} {1},{2} {1}", "Anio", "asc", "CuentaContableClave"));
            _list = OrderByHelper.OrderBy(_list, sb.ToString()).ToList();

            parametrosReporte.ListObject = _list;
            HttpContext.Current.Session["ImpresionParametros"] = parametrosReporte;
        }

        /// <summary>
        /// Adds a row for the item's parent account and recurses on that row. It stops when
        /// CuentaContablePadreId is 0 or the parent id is already in _listPadres. Example: a leaf
        /// whose parent is 12, where 12 has parent 3 and 3 has parent 0, adds rows for 12 and then
        /// 3.
        /// </summary>
        private void ObtenerPadre(PresupuestoContabilidadReporte _item)
        {
            // Duplicates are judged only by account id, so a parent row keeps the company, branch
            // and year of whichever item reached it first.
            if (_item.CuentaContablePadreId > 0 && _listPadres.Where(f => f.CuentaContableId == _item.CuentaContablePadreId).ToList().Count == 0)
            {
                var context = ContextRegistry.GetContext();
                IServiciosCuentaContable _servicioCuentaContable = (IServiciosCuentaContable)context.GetObject("ServiciosCuentaContable");
                var _ccc = _servicioCuentaContable.ObtenerCuentaContableComboPorId(_item.CuentaContablePadreId);
                // ImporteMes sums the leaf rows (NumeroHijos 0) in _list whose CuentaContableClave
                // contains the parent's LineaImpresion, across every company, branch and year in
                // _list. Example: leaves 1101-001 with 100 and 1101-002 with 50 give parent 1101 a
                // total of 150.
                PresupuestoContabilidadReporte f1 = new PresupuestoContabilidadReporte()
                {
                    Id = _ccc.Id,
                    EmpresaId = _item.EmpresaId,
                    EmpresaClave = _item.EmpresaClave,
                    EmpresaNombre = _item.EmpresaNombre,
                    SucursalId = _item.SucursalId,
                    SucursalClave = _item.SucursalClave,
                    SucursalNombre = _item.SucursalNombre,
                    CuentaContableId = _ccc.Id,
                    CuentaContableClave = _ccc.LineaImpresion,
                    CuentaContableNombre = _ccc.Nombre,
                    CuentaContablePadreId = _ccc.IdPadre.HasValue ? _ccc.IdPadre.Value : 0,
                    NumeroHijos = _ccc.NumeroHijos,
                    NumeroNivel = _ccc.NumeroNivel,
                    Anio = _item.Anio,
                    ImporteMes = _list.Where(f => f.CuentaContableClave.Contains(_ccc.LineaImpresion) && f.NumeroHijos == 0).Select(f => f.ImporteMes).Sum(),
                };
                _listPadres.Add(f1);
                // Recursing on the new row climbs one level; the duplicate check ends the climb
                // where another item already built the ancestor.
                ObtenerPadre(f1);
            }
        }   

        public PresupuestoContabilidad Save(PresupuestoContabilidad entity) 
        {
            return SaveSL(entity);
        }

        public PresupuestoContabilidad SaveSL(PresupuestoContabilidad entity)
        {
            //indicamos a las entidades hijas, quien es su padre..
            var context = ContextRegistry.GetContext();
            IServiciosEmpresa _servicioEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            bool puedeVerlo = _servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!puedeVerlo)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            // The back-references are set only after access is granted. A null Detalle throws
            // NullReferenceException here.
            foreach (PresupuestoContabilidadDetalle _det in entity.Detalle)
            {
                _det.PresupuestoContabilidad = entity;
            }

            return _DAO.Save(entity);
        }

        public PresupuestoContabilidad FindById(int id)
        {
            return FindByIdSL(id);
        }

        public PresupuestoContabilidad FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }


        public IList<PresupuestoContabilidad> FindAll()
        {
            return FindAllSL();
        }

        public IList<PresupuestoContabilidad> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public PresupuestoContabilidad Update(PresupuestoContabilidad entity)
        {
            return UpdateSL(entity);
        }

        public PresupuestoContabilidad UpdateSL(PresupuestoContabilidad entity)
        {
            //indicamos a las entidades hijas, quien es su padre..
            var context = ContextRegistry.GetContext();
            IServiciosEmpresa _servicioEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            bool puedeVerlo = _servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!puedeVerlo)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            foreach (PresupuestoContabilidadDetalle _det in entity.Detalle)
            {
                _det.PresupuestoContabilidad = entity;
            }

            // EliminarDetalles receives the entity returned by Update, and that same entity is
            // returned to the caller.
            PresupuestoContabilidad t = _DAO.Update(entity);
            _DAO.EliminarDetalles(t);

            return t;
        }

        public void Delete(PresupuestoContabilidad entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(PresupuestoContabilidad entity)
        {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Runs Scripts\Contabilidad\Presupuestos\ObtenerPresupuestos.sql from the application base
        /// directory, using the transaction returned for sm.currentDataBase.
        /// </summary>
        public List<PresupuestoContabilidad> ObtenerPresupuestos(string where = "")
        {
            List<PresupuestoContabilidad> _lista = new List<PresupuestoContabilidad>();
            var context = ContextRegistry.GetContext();
            var _service = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            SqlTransaction current = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            string dbPath = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Contabilidad\\Presupuestos\\ObtenerPresupuestos.sql";
            string script = VelleLio.Base.Utils.Tools.LeerArchivo(dbPath);
            // The where text replaces @@Where verbatim, so it must be valid SQL at that spot; the
            // default empty string adds nothing.
            string query = script.Replace("@@Where", where);
            DataTable dt = _service.ObtenerDataTable(current, query);

            // Columns are read by position, so the script's select order is a contract. Column 0
            // is Id; 1, 24 and 25 hold the company; 2, 26 and 27 the branch; 3 the year; 28, 4, 5,
            // 21 and 23 the account; 6 to 17 the monthly amounts; 18 to 20 and 22 the cost centre.
            foreach (DataRow dr in dt.Rows)
            {
                PresupuestoContabilidad _presupuesto = new PresupuestoContabilidad()
                {
                    Id = Convert.ToInt32(dr[0]),
                    Empresa = new EmpresaDTO()
                    {
                        Id = Convert.ToInt32(dr[1]),
                        Clave = Convert.ToInt32(dr[24]),
                        Nombre = dr[25].ToString(),
                    },
                    Sucursal = new SucursalDTO()
                    {
                        Id = Convert.ToInt32(dr[2]),
                        Clave = Convert.ToInt32(dr[26]),
                        Nombre = dr[27].ToString(),
                    },
                    Anio = Convert.ToInt32(dr[3]),
                    CuentaContable = new CuentaContable()
                    {
                        Id = Convert.ToInt32(dr[28]),
                        LineaImpresion = dr[4].ToString(),
                        Nombre = dr[5].ToString(),
                        NumeroNivel = Convert.ToInt32(dr[21]),
                        NaturalezaDelSaldo = Convert.ToInt32(dr[23]),
                    },
                    Importe01 = Convert.ToDecimal(dr[6]),
                    Importe02 = Convert.ToDecimal(dr[7]),
                    Importe03 = Convert.ToDecimal(dr[8]),
                    Importe04 = Convert.ToDecimal(dr[9]),
                    Importe05 = Convert.ToDecimal(dr[10]),
                    Importe06 = Convert.ToDecimal(dr[11]),
                    Importe07 = Convert.ToDecimal(dr[12]),
                    Importe08 = Convert.ToDecimal(dr[13]),
                    Importe09 = Convert.ToDecimal(dr[14]),
                    Importe10 = Convert.ToDecimal(dr[15]),
                    Importe11 = Convert.ToDecimal(dr[16]),
                    Importe12 = Convert.ToDecimal(dr[17]),
                };
                // A cost centre is attached only when column 18 is above 0. Column 18 must still
                // hold a number, because Convert.ToInt32 throws InvalidCastException on DBNull.
                if (Convert.ToInt32(dr[18]) > 0)
                {
                    _presupuesto.CentroCosto = new CentroCosto()
                    {
                        Id = Convert.ToInt32(dr[18]),
                        LineaImpresion = dr[19].ToString(),
                        Nombre = dr[20].ToString(),
                        NumeroNivel = Convert.ToInt32(dr[22]),
                    };
                }

                _lista.Add(_presupuesto);
            }

            return _lista;
        }
    } 
}
