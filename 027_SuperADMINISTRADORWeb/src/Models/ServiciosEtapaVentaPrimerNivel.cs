/*
 * Serves EtapaVentaPrimerNivel records through the injected DAO. The SL variants of save and
 * update call the same DAO methods as their plain counterparts. ObtenerCiclosPorEtapa works
 * differently: it resolves the ServiciosBaseDatos object from the Spring context at call time and
 * runs its query inside the current NHibernate transaction. That transaction belongs to the
 * database named by a per-instance SessionManager. Each returned row is mapped into an EtapaVenta.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.View;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data;

namespace SuperADMINISTRADOR.Web.Models {
	public class ServiciosEtapaVentaPrimerNivel: ServiciosBarraBotones<EtapaVentaPrimerNivel, Int32>, IServiciosEtapaVentaPrimerNivel {
		private readonly IEtapaVentaPrimerNivelDAO _DAO;
        /// <summary>
        /// Created along with the service instance; its currentDataBase selects which database's
        /// transaction ObtenerCiclosPorEtapa joins.
        /// </summary>
        private SessionManager sm = new SessionManager();

		public ServiciosEtapaVentaPrimerNivel(IEtapaVentaPrimerNivelDAO dao)
			: base(dao) {
			_DAO = dao;
		}

		public EtapaVentaPrimerNivel Save(EtapaVentaPrimerNivel entity) {
			return _DAO.Save(entity);
		}

        public EtapaVentaPrimerNivel SaveSL(EtapaVentaPrimerNivel entity) {
			return _DAO.Save(entity);
		}

		public EtapaVentaPrimerNivel FindById(Int32 id) {
			return _DAO.FindById(id);
		}

		public IList<EtapaVentaPrimerNivel> FindAll() {
			return _DAO.FindAll();
		}

		public EtapaVentaPrimerNivel Update(EtapaVentaPrimerNivel entity) {
			return _DAO.Update(entity);
		}

        public EtapaVentaPrimerNivel UpdateSL(EtapaVentaPrimerNivel entity) {
			return _DAO.Update(entity);
		}

		public void Delete(EtapaVentaPrimerNivel entity) {
			_DAO.MakeTransient(entity);
        }

        public IList<EtapaVenta> ObtenerCiclosPorEtapa(int claveEtapa) {
            IList<EtapaVenta> res = new List<EtapaVenta>();
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos basedatosServicios = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            DataTable result = basedatosServicios.ObtenerCiclosPorEtapa(claveEtapa, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            // A null table and a table with no rows both yield an empty list, never null.
            if (result != null) {
                if (result.Rows.Count > 0) {
                    foreach (DataRow dr in result.Rows) {

                        // Columns are read by position: 0 goes to Nombre, 1 to Orden, and 2 to
                        // Descripcion. Column 1 must already hold a boxed int, or the cast throws.
                        res.Add(new EtapaVenta { Nombre = dr[0].ToString(), Orden = (int)dr[1], Descripcion = dr[2].ToString() });
                    }
                }
            }
            return res;
        }
	}
}
