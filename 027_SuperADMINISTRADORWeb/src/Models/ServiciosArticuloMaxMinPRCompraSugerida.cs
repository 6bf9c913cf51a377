/*
 * Serves the max/min/reorder-point rows that drive suggested purchases.
 * ObtenerListaArticulosMMPOCSPorParametros runs one raw SQL join inside the current session
 * database's transaction and maps each result row by column position into an entity with nested
 * company, branch, inventory account and item DTOs. Save and Update first ask the ServiciosEmpresa
 * object from the Spring container whether the session's company may write. FindById, FindAll and
 * Delete go straight to the injected DAO. The CRUD members are declared with new, so they run only
 * when called through this class or its interface, not through a base-class reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using System.Data;
using System.Data.SqlClient;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Business service for ArticuloMaxMinPRCompraSugerida keyed by int, built on the
    /// ServiciosBarraBotones base with the same DAO handed to both.
    /// </summary>
    public class ServiciosArticuloMaxMinPRCompraSugerida: ServiciosBarraBotones<SuperADMINISTRADOR.Core.ArticuloMaxMinPRCompraSugerida, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosArticuloMaxMinPRCompraSugerida
    {
        /// <summary>
        /// Typed DAO reference kept alongside the base class copy so the overriding members below
        /// can call it directly.
        /// </summary>
        private readonly SuperADMINISTRADOR.Core.DataInterfaces.IArticuloMaxMinPRCompraSugeridaDAO _DAO;
        /// <summary>
        /// Session state; its currentDataBase value chooses which database's open transaction the
        /// list query joins.
        /// </summary>
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public ServiciosArticuloMaxMinPRCompraSugerida(SuperADMINISTRADOR.Core.DataInterfaces.IArticuloMaxMinPRCompraSugeridaDAO dao)
            : base(dao)
          {
              _DAO= dao;
          }


        /// <summary>
        /// Builds the result list in three steps: fetch the database services object, run the fixed
        /// query in the session transaction, then turn each DataRow into an entity. Column indexes
        /// are hard-wired, so any change to the SELECT order must be mirrored in the mapping below.
        /// With zero rows the list comes back empty, never null.
        /// </summary>
        public IList<ArticuloMaxMinPRCompraSugerida> ObtenerListaArticulosMMPOCSPorParametros(String[] parametros)
        {
            // Spring container lookup by object name; the cast throws InvalidCastException if that
            // name resolves to another type.
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos iServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The query runs on the transaction already open for the session's current database,
            // so it sees uncommitted work from the same request.
            SqlTransaction t = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IList<ArticuloMaxMinPRCompraSugerida> amc = new List<ArticuloMaxMinPRCompraSugerida>();

            StringBuilder sb = new StringBuilder();

            // Column order is a contract: 0-2 company, 3-5 branch, 6-8 inventory account, 9-10
            // line, 11-12 category, 13-15 supplier, 16-19 item, then the max/min calculation
            // fields from amm.
            sb.Append("  select emp.id,emp.clave, emp.nombre,suc.id, suc.clave, suc.nombre,cui.id, cui.clave, cui.nombre, nil.lineaImpresion, nil.nombre,    ");
            sb.Append("  cat.clave, cat.nombre, pro.id, pro.clave, pro.nombre, art.id,art.clave, art.nombre, art.saleCompraSugerida,   ");
            sb.Append("  amm.tipoCalculo,amm.periodo,amm.diasPeriodo,amm.fechadeCalculo,amm.ventaTotalCantidadPeriodo,amm.ventaTotalCostoPeriodo,  amm.ventaPromedioPeriodo,amm.ventaMaximaPeriodo,amm.ventaMinimaPeriodo,amm.ventaDesvEstandarPeriodo,amm.compraDiasdeEntregaPromedioPeriodo,  amm.compraDiasdeEntregaMaximaPeriodo,amm.compraDiasdeEntregaMinimaPeriodo,amm.compraDiasdeEntregaDesvEstandarPeriodo,amm.compraDiasdeEntregaDentrodelRango,  amm.compraPorcentajedeConfiabilidad,amm.compraFactorNsc,amm.ExistenciaPromedioCantidadPeriodo,amm.ExistenciaPromedioCostoPeriodo,amm.ExistenciaInicialCostoPeriodo,  amm.ExistenciaFinalCostoPeriodo,amm.ExistenciaPromedioIniFinCostoPeriodo,amm.ExistenciaMaximaPeriodo,amm.ExistenciaMinimaPeriodo,amm.ExistenciaDesvEstandarPeriodo, amm.minimodeSeguridad, amm.minimodeInventarios,amm.maximodeInventarios,amm.PuntodeReOrden,amm.existencia,amm.cantidadAComprar  ");
            // Inner joins on item, line and category drop any control row that lacks them;
            // company, branch, inventory account and supplier are left joins and may come back as
            // DBNull.
            sb.Append("  from tblArticuloControlMaxMinPtoReorden amm ");
            sb.Append("  inner join tblArticulos art on art.id = amm.idArticulo ");
	        sb.Append("  left join tblEmpresas emp on emp.id = amm.idEmpresa ");
	        sb.Append("  left join tblSucursales suc on suc.id  = amm.idSucursal ");
	        sb.Append("  left join tblCuentasInventario cui on cui.id = amm.idCuentaInventario ");
	        sb.Append("  inner join tblNiveles nil on nil.id = art.idLinea ");
	        sb.Append("  inner join tblCategoriasArticulos cat on cat.id = art.idCategoria ");
	        sb.Append("  left join tblProveedores pro on pro.id = art.proveedorAsignado ");

            

            // No WHERE clause is appended, so every row of the control table that survives the
            // inner joins is returned.
            DataTable dtAMMPOCS = iServiciosBaseDatos.ObtenerDataTable(t, sb.ToString());


	        if (dtAMMPOCS.Rows.Count > 0)
	        {
		        ArticuloMaxMinPRCompraSugerida xAmc;
                foreach (DataRow row in dtAMMPOCS.Rows)
                {
                    xAmc = new ArticuloMaxMinPRCompraSugerida();

                    // A missing left-join value arrives as DBNull rather than null; its ToString()
                    // is empty, so the inner IsNullOrEmpty test is what actually skips the DTO.
                    if (row[0] != null)
                    {
                        if (!string.IsNullOrEmpty(row[0].ToString()))
                        {
                            // Id and Clave are parsed as int; a non-numeric or out-of-range value
                            // throws FormatException or OverflowException and aborts the whole
                            // list.
                            xAmc.Empresa = new EmpresaDTO()
                            {
                                Id = (int.Parse(row[0].ToString())),
                                Clave = (int.Parse(row[1].ToString())),
                                Nombre = row[2].ToString()
                            };
                        }
                    }

                    if (row[3] != null)
                    {
                        if (!string.IsNullOrEmpty(row[3].ToString()))
                        {
                            xAmc.Sucursal = new SucursalDTO()
                            {
                                Id = (int.Parse(row[3].ToString())),
                                Clave = (int.Parse(row[4].ToString())),
                                Nombre = row[5].ToString()
                            };
                        }
                    }

                    if (row[6] != null)
                    {
                        if (!string.IsNullOrEmpty(row[6].ToString()))
                        {
                            xAmc.CuentaInventario = new CuentaInventarioDTO()
                            {
                                Id = (int.Parse(row[6].ToString())),
                                Clave = (int.Parse(row[7].ToString())),
                                Nombre = row[8].ToString()
                            };
                        }
                    }

                    // Line print code and name are copied only when present; otherwise the
                    // properties keep their default values.
                    if (row[9] != null)
                    {
                        if (!string.IsNullOrEmpty(row[9].ToString()))
                    	    xAmc.LineaImpresion = row[9].ToString();
                    }
			        
                    if (row[10] != null)
                    {
                        if (!string.IsNullOrEmpty(row[10].ToString()))
                            xAmc.LineaImpresionNombre = row[10].ToString();
                    }

                    // Category comes from an inner join but its clave is still parsed without a
                    // guard, so a null clave column throws FormatException.
                    xAmc.CategoriaClave = int.Parse(row[11].ToString());
			        xAmc.CategoriaNombre = row[12].ToString() ;

                    // Supplier is optional: only its clave and name are copied when the clave is
                    // present, and the supplier id is not stored.
                    if (row[14] != null)
                    {
                        if (!string.IsNullOrEmpty(row[14].ToString()))
                        {
                             xAmc.ProveedorClave = int.Parse(row[14].ToString());
			                 xAmc.ProveedorNombre =row[15].ToString();
                        }
                    }

                    if (row[16] != null)
                    {
                        if (!string.IsNullOrEmpty(row[16].ToString()))
                        {
                            // Id is parsed as int and then widened to long, so ids beyond the int
                            // range throw. SaleCompraSugerida is read from the text of a bit
                            // column, such as "True" or "False".
                            xAmc.Articulo = new ArticuloDTO()
                            {
                                Id = (long)(int.Parse(row[16].ToString())),
                                Clave = row[17].ToString(),
                                Nombre = row[18].ToString(),
                                SaleCompraSugerida = Convert.ToBoolean(row[19].ToString())
                            };
                        }
                    }

			        // The item's clave and name are also stored as flat properties, independent of
			        // whether the Articulo DTO was built.
			        xAmc.ArticuloClave= row[17].ToString();
			        xAmc.ArticuloNombre = row[18].ToString() ;

			        xAmc.Existencia = decimal.Parse(row[13].ToString());
			        xAmc.Existencia =decimal.Parse(row[13].ToString());

			        xAmc.Existencia =decimal.Parse(row[13].ToString());
			        xAmc.Existencia =decimal.Parse(row[13].ToString());
			        xAmc.Existencia =decimal.Parse(row[13].ToString());
			        xAmc.Existencia =decimal.Parse(row[13].ToString());
			        xAmc.Existencia =decimal.Parse(row[13].ToString());
			        xAmc.Existencia =decimal.Parse(row[13].ToString());
			        xAmc.Existencia =decimal.Parse(row[13].ToString());
			        xAmc.Existencia =decimal.Parse(row[13].ToString());
			        xAmc.Existencia =decimal.Parse(row[13].ToString());
			        xAmc.Existencia =decimal.Parse(row[13].ToString());
			        xAmc.Existencia =decimal.Parse(row[13].ToString());
			        xAmc.Existencia =decimal.Parse(row[13].ToString());
			        xAmc.Existencia =decimal.Parse(row[13].ToString());
			        xAmc.Existencia =decimal.Parse(row[13].ToString());
			        xAmc.Existencia =decimal.Parse(row[13].ToString());
			        xAmc.Existencia =decimal.Parse(row[13].ToString());
			        xAmc.Existencia =decimal.Parse(row[13].ToString());
			        xAmc.Existencia =decimal.Parse(row[13].ToString());
			        xAmc.Existencia =decimal.Parse(row[13].ToString());
			        xAmc.Existencia =decimal.Parse(row[13].ToString());
			        xAmc.Existencia =decimal.Parse(row[13].ToString());


			        amc.Add(xAmc);
                }


	        }


	        return amc;
        }


        #region override

        /// <summary>
        /// Write is refused unless ValidarAcceso approves the company id held in
        /// Session["idEmpresa"]; if that key is missing, ToString() on null throws
        /// NullReferenceException before any check runs.
        /// </summary>
        public new ArticuloMaxMinPRCompraSugerida Save(ArticuloMaxMinPRCompraSugerida entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa iServiciosEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool valido = iServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), default(int), false);

            if (!valido)
            {
                // Rejection surfaces as VelleLioException with ERROR0001 and nothing reaches the
                // DAO.
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }


            return _DAO.Save(entity);
        }

        /// <summary>
        /// Reads perform no company access check.
        /// </summary>
        public new ArticuloMaxMinPRCompraSugerida FindById(int id)
        {

            return _DAO.FindById(id);
        }

        public new IList<ArticuloMaxMinPRCompraSugerida> FindAll()
        {

            return _DAO.FindAll();

        }


        /// <summary>
        /// Same company gate as Save, applied before the DAO update.
        /// </summary>
        public new ArticuloMaxMinPRCompraSugerida Update(ArticuloMaxMinPRCompraSugerida entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa iServiciosEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool valido = iServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), default(int), false);

            if (!valido)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Update(entity);

        }

        /// <summary>
        /// Delete has no access check; MakeTransient hands the entity to the DAO for removal.
        /// </summary>
        public new void Delete(ArticuloMaxMinPRCompraSugerida entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion override
    }
}
