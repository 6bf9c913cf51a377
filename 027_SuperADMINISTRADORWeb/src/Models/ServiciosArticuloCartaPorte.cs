/*
 * Exposes ArticuloCartaPorte records to the web layer and forwards save, find, update and delete
 * directly to the injected DAO. ObtenerArticuloCartaPorte is the only method with logic. It asks
 * the branch service from the Spring context for the branch's catalog settings, then searches by
 * company, branch and key.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context.Support;
using Spring.Context;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosArticuloCartaPorte : ServiciosBarraBotones<ArticuloCartaPorte, int>, IServiciosArticuloCartaPorte, IGenericServices<ArticuloCartaPorte, int>
    {
        /// <summary>
        /// The constructor also passes this same DAO to the base class.
        /// </summary>
        private readonly IArticuloCartaPorteDAO _DAO;

        public ServiciosArticuloCartaPorte(IArticuloCartaPorteDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public ArticuloCartaPorte Save(ArticuloCartaPorte entity)
        {
            return _DAO.Save(entity);
        }

        public ArticuloCartaPorte FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ArticuloCartaPorte> FindAll()
        {
            return _DAO.FindAll();
        }

        public ArticuloCartaPorte Update(ArticuloCartaPorte entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ArticuloCartaPorte entity)
        {
            _DAO.MakeTransient(entity);
        }
		
        public ArticuloCartaPorte ObtenerArticuloCartaPorte(int idEmp, int idSuc, string clave)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosSucursal serviciosSuc = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            Sucursal sucursal = serviciosSuc.ObtenerSucursalCatalogos(idSuc);
            // The caller's ids are replaced only when both catalog references are set. Example: if
            // idSuc 7 has catalogs pointing to company 1, branch 2, the search uses company 1,
            // branch 2.
            if (sucursal.CodigoCatalogoEmpresa != null && sucursal.CodigoCatalogoSucursal != null)
            {
                idEmp = sucursal.CodigoCatalogoEmpresa.Id;
                idSuc = sucursal.CodigoCatalogoSucursal.Id;
            }

            // The integer ids are formatted into the query text, while clave is bound as the named
            // parameter :clave.
            ArticuloCartaPorte art = (ArticuloCartaPorte)_DAO.FindObjectByQuery(string.Format("from ArticuloCartaPorte art where art.Empresa.Id = {0} and art.Sucursal.Id = {1} and art.Clave = :clave", idEmp, idSuc), new string[] { "clave" }, new object[] { clave });
            return art;
        }
    }
}
