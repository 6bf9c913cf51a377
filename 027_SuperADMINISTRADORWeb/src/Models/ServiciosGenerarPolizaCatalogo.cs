/*
 * Loads the policy-generation catalog settings that apply to a purchase document and wraps the
 * catalog's data access with a company access check. ObtenerConfiguracionCompras runs raw SQL
 * through a database service taken from the Spring context, inside the current transaction of the
 * session's database. Each public method forwards to its SL counterpart, and the SL methods call
 * the DAO. SaveSL and UpdateSL first check access for the company id stored in the web session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Excepciones;
using Spring.Context.Support;
using Spring.Objects.Factory;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;
using System.Web;
using System.Data;
using VelleLio.Base.Data;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models
{
	public class ServiciosGenerarPolizaCatalogo : ServiciosBarraBotones<GenerarPolizaCatalogo, Int32>, IServiciosGenerarPolizaCatalogo
    {
		/// <summary>
		/// Holds the same DAO instance that the constructor hands to the base class.
		/// </summary>
		private readonly SuperADMINISTRADOR.Core.DataInterfaces.IGenerarPolizaCatalogoDAO  _DAO;
        /// <summary>
        /// Its currentDataBase picks which open transaction ObtenerConfiguracionCompras runs in.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosGenerarPolizaCatalogo(SuperADMINISTRADOR.Core.DataInterfaces.IGenerarPolizaCatalogoDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        /// <summary>
        /// Returns the enabled catalog entries linked to the series of purchase document idCompra
        /// through idGenerarPoliza or idGenerarPoliza2. The UNION removes duplicates, so if both
        /// columns hold catalog id 7, entry 7 is read once.
        /// </summary>
        public List<GenerarPolizaCatalogo> ObtenerConfiguracionCompras(Int64 idCompra )
        {
            var applicationContext = ContextRegistry.GetContext();
            var servicioDB = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            // Passing the current transaction lets the query see uncommitted work from the same
            // unit of work.
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<GenerarPolizaCatalogo> listaGenerarPoliza = new List<GenerarPolizaCatalogo>();
            string consulta = "select s.idGenerarPoliza from tblSeriesFoliosDocumentosCompras s inner join tblDocumentosComprasEmitidos c on c.idSerie = s.id where c.id =  " + idCompra.ToString()
                              + " union " 
                              + "select s.idGenerarPoliza2 from tblSeriesFoliosDocumentosCompras s inner join tblDocumentosComprasEmitidos c on c.idSerie = s.id where c.id =  " + idCompra.ToString();
            // Nullable ids are mapped to 0 and text to '' so the conversions below never meet
            // DBNull. generar, polizaDelDia and polizaDelEjercicio are not wrapped and must hold
            // values, or Convert.ToBoolean throws.
            string consulta2 = "select pc.id,pc.generar,isnull(pc.idPolizaGenerar,0),isnull(pc.idEmpresa,0),isnull(pc.idSucursal,0),isnull(pc.idTipoPoliza,0),isnull(pc.conceptoGeneral,''),isnull(pc.conceptoRenglon,''),pc.polizaDelDia,pc.polizaDelEjercicio ,isnull(tp.clave,'') ,isnull(pc.opcional,0) " +
                                "  from tblGenerarPolizaCatalogo pc " +
                                "  left join tblTiposPolizas tp on tp.id = pc.idTipoPoliza" +
                                " where " +
                                " pc.id in ( " + consulta + " ) ";
            DataTable dt = servicioDB.ObtenerDataTable(trans, consulta2);
            GenerarPolizaCatalogo gen;
            foreach (DataRow row in dt.Rows)
            {
                gen = new GenerarPolizaCatalogo 
                            {  Id = Convert.ToInt32(row[0])
                             , Generar = Convert.ToBoolean( row[1])
                             , ConceptoGeneral = row[6].ToString()
                             , ConceptoRenglon = row[7].ToString()
                             , PolizaDelDia = Convert.ToBoolean(row[8])
                             , PolizaDelEjercicio = Convert.ToBoolean(row[9])
                             , Opcional = Convert.ToBoolean(row[11])
                            };
                // An id of 0 means no related record, so the reference stays null. Otherwise only
                // a stub carrying the Id is set.
                if(Convert.ToInt32(row[2]) > 0)
                {
                    gen.PolizaGenerar = new PolizaGenerar { Id = Convert.ToInt32(row[2]) };
                }
                if (Convert.ToInt32(row[3]) > 0)
                {
                    gen.Empresa = new EmpresaDTO { Id = Convert.ToInt32(row[3]) };
                }
                if (Convert.ToInt32(row[4]) > 0)
                {
                    gen.Sucursal = new SucursalDTO { Id = Convert.ToInt32(row[4]) };
                }
                if (Convert.ToInt32(row[5]) > 0)
                {
                    // Clave comes from the left join and is '' when no tipo poliza row matched.
                    gen.TipoPoliza = new TipoPoliza { Id = Convert.ToInt32(row[5]), Clave = row[10].ToString() };
                }

                // Rows with generar false are built but never returned. An empty table or
                // all-disabled rows yield an empty list, not null.
                if (gen.Generar == true)
                {
                    listaGenerarPoliza.Add(gen);
                }
            }
            return listaGenerarPoliza;
        }

        /// <summary>
        /// Save, FindById, FindAll, Update and Delete add nothing beyond forwarding to their SL
        /// versions.
        /// </summary>
        public GenerarPolizaCatalogo Save(GenerarPolizaCatalogo entity)
		{
            return SaveSL(entity);
		}

        public GenerarPolizaCatalogo SaveSL(GenerarPolizaCatalogo entity)
        {
            var applicationContext = ContextRegistry.GetContext();
            var servicioEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)applicationContext.GetObject("ServiciosEmpresa");
            // The company id is read from Session["idEmpresa"]. If that key is missing, ToString
            // on null throws before any access check runs. A false result from ValidarAcceso stops
            // the save with ERROR0001, and nothing reaches the DAO.
            bool jaja = servicioEmpresa.ValidarAcceso((Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()))
                                                                , 0, false);
            if (jaja == false)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Save(entity);
        }

        public GenerarPolizaCatalogo FindById(Int32 id)
		{
            return FindByIdSL(id);
		}

        /// <summary>
        /// Reads go straight to the DAO with no session access check.
        /// </summary>
        public GenerarPolizaCatalogo FindByIdSL(Int32 id)
        {
            return _DAO.FindById(id);
        }

		public IList<GenerarPolizaCatalogo> FindAll()
		{
            return FindAllSL();
		}

        public IList<GenerarPolizaCatalogo> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public GenerarPolizaCatalogo Update(GenerarPolizaCatalogo entity)
		{
            return UpdateSL(entity);
		}

        /// <summary>
        /// Applies the same company access check as SaveSL before updating.
        /// </summary>
        public GenerarPolizaCatalogo UpdateSL(GenerarPolizaCatalogo entity)
        {
            var applicationContext = ContextRegistry.GetContext();
            var servicioEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)applicationContext.GetObject("ServiciosEmpresa");
            bool jaja = servicioEmpresa.ValidarAcceso((Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()))
                                                                , 0, false);
            if (jaja == false)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Update(entity);
        }

        public void Delete(GenerarPolizaCatalogo entity)
		{
            DeleteSL(entity);
		}

        /// <summary>
        /// Removes the entity through MakeTransient without the company access check that save and
        /// update perform.
        /// </summary>
        public void DeleteSL(GenerarPolizaCatalogo entity)
        {
            this._DAO.MakeTransient(entity);
        }
    }
}
