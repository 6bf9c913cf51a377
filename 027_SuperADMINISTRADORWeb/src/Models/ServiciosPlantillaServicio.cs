/*
 * Manages PlantillaServicio records and prepares data for a printed report.
 * ObtenerPlantillaServiciosVehiculosSL unpacks a pipe-separated parameter string and fills a
 * ParametrosReporteDTO. It stores that DTO, together with the list from ObtenerPlantillas, in the
 * web session under ImpresionParametros and ImpresionListObject. Update replaces a plantilla's
 * detail rows by deleting them with SQL in the current transaction before handing the entity to
 * the DAO. The other CRUD methods delegate directly.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context.Support;
using Spring.Context;
using Spring.Objects.Factory;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.CFD;
using System.Web;
using System.Text;
using System.Linq;
namespace SuperADMINISTRADOR.Web.Models
{
		public class ServiciosPlantillaServicio : ServiciosBarraBotones<PlantillaServicio,int>, IServiciosPlantillaServicio
		{
			private readonly IPlantillaServicioDAO _DAO;
        private SessionManager sm = new SessionManager();
    public ServiciosPlantillaServicio(IPlantillaServicioDAO dao)
				: base(dao)
			{
				_DAO = dao;
			}


        public void ObtenerPlantillaServiciosVehiculosSL(string parametrosSL)
        {
            // The string must hold at least 11 pipe-separated fields, because indexes up to 10 are
            // read; fewer fields cause an IndexOutOfRangeException.
            string[] sl = parametrosSL.Split('|');
            IList<object> Lista = new List<Object>();
            IList<PlantillaServicio> Plantillas = new List<PlantillaServicio>();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos a = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Reads the DiversosVentaMostrarDetAnticipo settings through the transaction of the
            // session's current database.
            dynamic PrmtDiversos = a.ObtenerDiversos(0, 0, "DiversosVentaMostrarDetAnticipo", trans);
            ParametrosReporteDTO Prmt = new ParametrosReporteDTO();
                    String orderby = sl.GetValue(4).ToString();
                    int contenido = 1;
                            // Field 3 must parse as an integer or int.Parse throws a
                            // FormatException; the initial value of 1 is always overwritten.
                            contenido = int.Parse(sl.GetValue(3).ToString());

                    StringBuilder sbWhere = new StringBuilder();

                    StringBuilder Columnas = new StringBuilder();
                    StringBuilder Maestra = new StringBuilder();

                    StringBuilder param = new StringBuilder();

                    String Desg = sl[9].ToString();
                    // Field 8 is the where-clause text handed to ObtenerPlantillas.
                    String WhereString = sl.GetValue(8).ToString();
                    sbWhere.Append(WhereString);

                    Prmt.Titulo = sl.GetValue(0).ToString();
                    Prmt.TipoReporte = "true";

                    Prmt.Entidad = "rptDiarioVentas";
                    Prmt.Hql = "";
                    Prmt.OcultarEncabezados = false;
                    Prmt.IsTotalesDetalles = "";
                    Prmt.NombrePantalla = "";
                    Prmt.NumeroCeros = "";
                    Prmt.Seleccion = "";
                    Prmt.Rango = "";
                    // Seleccion becomes field 3, then fields 1, 2 and 3, each followed by a pipe.
                    // For fields T|A|B|2 it ends as 2|A|B|2|.
                    param.Append(contenido.ToString() + "|");


                    string sq = sl.GetValue(10).ToString().ToUpper();

                    if (sl.GetValue(5).ToString().Trim() == "8" || sl.GetValue(5).ToString().Trim() == "11")
                    {
                        sq = sl.GetValue(10).ToString().ToUpper();
                    }

                    Prmt.Titulo = sl.GetValue(0).ToString();
                    param.Append(string.Format("{0}|", sl.GetValue(1).ToString()));
                    param.Append(string.Format("{0}|", sl.GetValue(2).ToString()));
                    param.Append(string.Format("{0}|", sl.GetValue(3).ToString()));
                    Prmt.Seleccion = param.ToString();

                    // Columnas is still empty here, so ObtenerPlantillas receives an empty string
                    // as its second argument, the one named orderby.
                    Plantillas = ObtenerPlantillas(sbWhere.ToString(),Columnas.ToString(),  contenido);
                    // Each call replaces whatever the current user's session held under these two
                    // keys.
                    HttpContext.Current.Session["ImpresionListObject"] = Plantillas;
                    HttpContext.Current.Session["ImpresionParametros"] = Prmt;

        }

        public IList<PlantillaServicio> ObtenerPlantillas(string sbWhere, string orderby, int contenido)
        {
            IList<PlantillaServicio> ListDato = new List<PlantillaServicio>();
            IApplicationContext ctx = ContextRegistry.GetContext();
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            String strBusqueda = string.Empty;

            IServiciosBaseDatos sDato = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            strBusqueda = string.Format(" delete tblPlantillasServiciosDetalle where idPlantilla = {0} ", 1);

            
            return ListDato;
        }

        /// <summary>
        /// Like Save, this writes without any access or key check.
        /// </summary>
        public PlantillaServicio SaveSL(PlantillaServicio entity)
        {
            return _DAO.Save(entity);
        }
        public PlantillaServicio Save(PlantillaServicio entity)
        {
            return _DAO.Save(entity);
        }

        public PlantillaServicio FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<PlantillaServicio> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Goes straight to the DAO, so unlike Update it does not clear the existing detail rows
        /// first.
        /// </summary>
        public PlantillaServicio UpdateSL(PlantillaServicio entity)
        {
            return _DAO.Update(entity);
        }

        public PlantillaServicio Update(PlantillaServicio entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            String strBusqueda = string.Empty;
            IServiciosBaseDatos ctxPadre = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Every detail row of this plantilla is removed first, in the current transaction, so
            // the DAO update below rewrites the detail list from the entity alone. For Id 7 the
            // SQL is "delete tblPlantillasServiciosDetalle where idPlantilla = 7".
            strBusqueda = string.Format(" delete tblPlantillasServiciosDetalle where idPlantilla = {0} ", entity.Id);
            ctxPadre.ExecuteNonQuery(strBusqueda, trans);
            
            // Zeroing each detail Id means none of the items keeps the id of a row that was just
            // deleted. Detalle must not be null or the loop throws, and the delete must stay
            // before the update or it would erase the rows the update wrote.
            foreach (PlantillaServicioDetalle item in entity.Detalle)
            {
                item.Id = 0;
            }
            
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Delete goes to MakeTransient without the explicit detail delete that Update performs.
        /// </summary>
        public void Delete(PlantillaServicio entity)
        {
            _DAO.MakeTransient(entity);
        }
    }


}
