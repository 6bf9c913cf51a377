/*
 * Manages CantidadArticuloServicioProceso records, which hold quantities of an article per
 * company, branch, inventory account, order and user. Save and Update first check company access
 * through IServiciosEmpresa.ValidarAcceso and throw a VelleLioException with ERROR0001 when access
 * is denied. Delete and the Eliminar overloads remove records through MakeTransient without that
 * check. The query helpers return or sum DAO results. One builder creates unsaved instances whose
 * related objects are DTOs carrying only an Id. The list overload of Save sends each item through
 * the checked single-item Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.View;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.Excepciones;
using log4net;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCantidadArticuloServicioProceso : ServiciosBarraBotones<CantidadArticuloServicioProceso, int>, IServiciosCantidadArticuloServicioProceso
    {
        /// <summary>
        /// The same DAO passed to the base class, used for all persistence and the filtered
        /// queries.
        /// </summary>
        private readonly ICantidadArticuloServicioProcesoDAO _DAO;
        /// <summary>
        /// Supplies the company id that the access check reads.
        /// </summary>
        private SessionManager sm = new SessionManager();

        public ServiciosCantidadArticuloServicioProceso(ICantidadArticuloServicioProcesoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region Members of IGenericServices

        public new CantidadArticuloServicioProceso Save(CantidadArticuloServicioProceso entity)
        {
            //Validar acceso
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa _serviciosEmpresa = (IServiciosEmpresa)ctx["ServiciosEmpresa"];

            // The company id is converted to a string and back to int before validation.
            bool Result = _serviciosEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);

            if (!Result)
            {
                // Nothing is saved when validation fails.
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Save(entity);
        }

        public CantidadArticuloServicioProceso FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<CantidadArticuloServicioProceso> FindAll()
        {
            return _DAO.FindAll();
        }

        public new CantidadArticuloServicioProceso Update(CantidadArticuloServicioProceso entity)
        {
            //Validar acceso
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa _serviciosEmpresa = (IServiciosEmpresa)ctx["ServiciosEmpresa"];

            // This is the same access check as Save, so an update is refused under the same
            // conditions.
            bool Result = _serviciosEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);

            if (!Result)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Update(entity);
        }

        public new void Delete(CantidadArticuloServicioProceso entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion

        #region IServiciosCantidadArticuloServicioProceso Members
        /// <summary>
        /// Builds an instance without saving it. TipoComprobante is left unset when
        /// idTipoComprobante is 0 or negative. For example, (1, 2, 0, 5, 9, 3, 4m, 7) gives Orden
        /// 3, Cantidad 4 and no TipoComprobante.
        /// </summary>
        public CantidadArticuloServicioProceso ObtenerCantidadArticuloServicioProceso(int idEmp, int idSuc, int idTipoComprobante, int idCuentaInve, int idArticulo, int orden, decimal cantidad, int idUsuario)
        {
            CantidadArticuloServicioProceso cantidadArticulo = new CantidadArticuloServicioProceso();

            cantidadArticulo.Empresa = new EmpresaDTO { Id = idEmp };
            cantidadArticulo.Sucursal = new SucursalDTO { Id = idSuc };
            if (idTipoComprobante > 0)
            {
                cantidadArticulo.TipoComprobante = new TipoComprobanteVenta { Id = idTipoComprobante };
            }
            cantidadArticulo.CuentaInventario = new CuentaInventario { Id = idCuentaInve };
            cantidadArticulo.Articulo = new ArticuloDTO { Id = idArticulo };
            cantidadArticulo.Usuario = new UsuarioDTO { Id = idUsuario };
            cantidadArticulo.Orden = orden;
            cantidadArticulo.Cantidad = cantidad;

            return cantidadArticulo;
        }

        /// <summary>
        /// Adds up Cantidad over the DAO matches. For example, 2.5 and 1.5 give 4, and no matches
        /// give 0.
        /// </summary>
        public decimal ObtenerCantidadEnProceso(int idEmp, int idSuc, int idCtaInv, long idArticulo)
        {
            decimal cantidadEnProceso = 0;
            IList<CantidadArticuloServicioProceso> lstCantidadesEnProceso = _DAO.ObtenerCantidadEnProceso(idEmp, idSuc, idCtaInv, idArticulo);
            foreach (CantidadArticuloServicioProceso item in lstCantidadesEnProceso)
            {
                cantidadEnProceso += item.Cantidad;
            }
            return cantidadEnProceso;
        }

        public IList<CantidadArticuloServicioProceso> ObtenerListaCantidadArticuloEnProcesoPorArticuloUsuario(int idEmp, int idSuc, long idArticulo, int idUsuario)
        {
            // Passes 0 for the order and inventory account arguments of the shared DAO query.
            return _DAO.ObtenerCantidadArticuloServicioProcesoPorArticuloUsuario(idEmp, idSuc, idArticulo, 0, 0, idUsuario);
        }

        /// <summary>
        /// Items with Cantidad of 0 or less are skipped. Each remaining item repeats the access
        /// check, so a refusal partway through throws after the earlier items have been saved.
        /// </summary>
        public void Save(IList<CantidadArticuloServicioProceso> lista)
        {
            foreach (CantidadArticuloServicioProceso item in lista)
            {
                if (item.Cantidad > 0)
                {
                    Save(item);
                }
            }
        }

        /// <summary>
        /// Deletes the single record the DAO finds for these values. Nothing happens when it
        /// returns null.
        /// </summary>
        public void Eliminar(int idEmp, int idSuc, int idTipoComprobante, int idCuentaInve, long idArticulo, int orden, decimal? cantidad, int idUsuario)
        {
            CantidadArticuloServicioProceso objeto = _DAO.ObtenerArticuloCantidadEnProceso(idEmp, idSuc, idTipoComprobante, idCuentaInve, idArticulo, orden, cantidad, idUsuario);

            if (objeto != null)
            {
                Delete(objeto);
            }
        }

        /// <summary>
        /// Every record returned for this combination is deleted.
        /// </summary>
        public void Eliminar(int idEmp, int idSuc, long idArticulo, int orden, int idCuentaInventario, int idUsuario)
        {
            IList<CantidadArticuloServicioProceso> lstObjetos = _DAO.ObtenerCantidadArticuloServicioProcesoPorArticuloUsuario(idEmp, idSuc, idArticulo, orden, idCuentaInventario, idUsuario);

            foreach (var item in lstObjetos)
            {
                Delete(item);
            }
        }

        /// <summary>
        /// Calls the shared query with 0 for every filter except the user.
        /// </summary>
        public void Eliminar(int idUsuario)
        {
            IList<CantidadArticuloServicioProceso> lstObjetos = _DAO.ObtenerCantidadArticuloServicioProcesoPorArticuloUsuario(0, 0, 0, 0, 0, idUsuario);

            foreach (var item in lstObjetos)
            {
                Delete(item);
            }
        }

        public decimal ObtenerCantidadApartada(int idEmpresa, int idSucursal, int idTipoComprobante, int idCuentaInventario, int orden, int idUsuario)
        {
            // Sums Cantidad with 0 passed as the article id. An empty result gives 0.
            return _DAO.ObtenerCantidadArticuloServicioProcesoPorArticuloUsuario(idEmpresa, idSucursal, 0, orden, idCuentaInventario, idUsuario).Sum(p => p.Cantidad);
        }
        #endregion
    }
}
