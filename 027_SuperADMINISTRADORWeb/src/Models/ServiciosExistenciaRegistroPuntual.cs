/*
 * Service layer for ExistenciaRegistroPuntual records matched by Empresa, Sucursal,
 * CuentaInventario and ArticuloServicio. Lookups come in three forms: a property match on DTO
 * objects, a property match on their Id paths, and query strings that return only the record Id or
 * the Existencia value. The query-string lookups default to 0 when nothing is found. Save and
 * Update first check access for the idEmpresa read from the SessionManager field, and throw
 * VelleLioException with Mensajes.ERROR0001 on refusal. FindById, FindAll and Delete go straight
 * to the DAO.
 */
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosExistenciaRegistroPuntual : ServiciosBarraBotones<SuperADMINISTRADOR.Core.ExistenciaRegistroPuntual, int>, IServiciosExistenciaRegistroPuntual
    {

        private readonly IExistenciaRegistroPuntualDAO _DAO;
        /// <summary>
        /// This field is created with each service instance and is read only by Save and Update,
        /// for the idEmpresa passed to the access check.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosExistenciaRegistroPuntual(IExistenciaRegistroPuntualDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public ExistenciaRegistroPuntual ObtenerExistenciaRegistroPuntualPorParametros(EmpresaDTO empresa, SucursalDTO sucursal, CuentaInventarioDTO cuentaInventario, ArticuloDTO articulo)
        {
            // Property names and values pair by position, so the four names must stay in the same
            // order as the arguments that follow them.
            return _DAO.FindByProperties(new string[] { "Empresa", "Sucursal", "CuentaInventario", "ArticuloServicio" }, empresa, sucursal, cuentaInventario, articulo);
        }
        public ExistenciaRegistroPuntual ObtenerExistenciaRegistroPuntualPorParametros(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            // This is the same match as the DTO overload, but on each association's Id path, so
            // callers holding only ids need no DTOs.
            return _DAO.FindByProperties(new string[] { "Empresa.Id", "Sucursal.Id", "CuentaInventario.Id", "ArticuloServicio.Id" }, idEmpresa, idSucursal, idCuentaInventario, idArticulo);
        }

        public long ObtenerIdExistenciaRegistroPuntualPorParametros(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            long id = 0;
            // The query selects only the Id column. With ids 1, 2, 5 and 40, the filter reads
            // erp.Empresa.Id =1 and erp.Sucursal.Id = 2 and erp.CuentaInventario.Id = 5 and
            // erp.ArticuloServicio.Id = 40.
            string consulta = string.Format("select Id From  ExistenciaRegistroPuntual erp where  erp.Empresa.Id ={0} and  erp.Sucursal.Id = {1} and erp.CuentaInventario.Id = {2} and erp.ArticuloServicio.Id = {3} ", idEmpresa, idSucursal, idCuentaInventario, idArticulo);
             object valor = _DAO.FindObjectByQuery(consulta);

             if (valor != null)
             {
                 // Convert.ToInt64 accepts whichever integer type the query returns. When no row
                 // matches, the method returns 0.
                 id = Convert.ToInt64(valor);
            }
            
            return id;
        }

        public decimal ObteneExistenciaPuntualPorParametros(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            decimal existencia = 0;
            string consulta = string.Format("select erp.Existencia From  ExistenciaRegistroPuntual erp where  erp.Empresa.Id ={0} and  erp.Sucursal.Id = {1} and erp.CuentaInventario.Id = {2} and erp.ArticuloServicio.Id = {3} ", idEmpresa, idSucursal, idCuentaInventario, idArticulo);
            object valor = _DAO.FindObjectByQuery(consulta);

            if (valor != null)
            {
                // Unboxing requires the result to be exactly a boxed decimal; any other numeric
                // type throws InvalidCastException. No match leaves the result at 0, so a missing
                // record and a zero Existencia look the same.
                existencia = (decimal)valor;
            }

            return existencia;
        }

        public List<ExistenciaRegistroPuntual> ObteneListaExistenciaPuntualPorParametros(int idEmpresa, int idSucursal, int idCuentaInventario, List<long> idArticulo)
        {
            List<ExistenciaRegistroPuntual> productos = new List<ExistenciaRegistroPuntual>();

            return productos;
        }

        public ExistenciaRegistroPuntual Save(ExistenciaRegistroPuntual entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa emp = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // sm.idEmpresa is converted to a string and then parsed as an int before being passed
            // to ValidarAcceso.
            bool vacceso = emp.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0);
            if (!vacceso)
                throw new VelleLioException(Mensajes.ERROR0001);

            return _DAO.Save(entity);
        }

        public ExistenciaRegistroPuntual FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ExistenciaRegistroPuntual> FindAll()
        {
            return _DAO.FindAll();
        }

        public ExistenciaRegistroPuntual Update(ExistenciaRegistroPuntual entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa emp = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool vacceso = emp.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0);
            if (!vacceso)
                throw new VelleLioException(Mensajes.ERROR0001);

            return _DAO.Update(entity);
        }

        public void Delete(ExistenciaRegistroPuntual entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
