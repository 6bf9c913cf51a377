/*
 * Gives the CXC global control screen its service entry point. ObtenerSaldoAnterior resolves the
 * "ServiciosMovimientoCXC" object from the Spring context on every call and passes the caller's
 * parameter array to its ObtenerControlGlobal. Unlike the catalog services, this class does not
 * inherit the toolbar service base, and its constructor only stores the concept DAO.
 */
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections.Generic;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosControlGlobal : IServiciosControlGlobal
    {

        IConceptoCargoAbonoCuentaPorCobrarDAO _DAO;
        public ServiciosControlGlobal(IConceptoCargoAbonoCuentaPorCobrarDAO dao)
        {
            _DAO = dao;

        }

        /// <summary>
        /// The array is forwarded untouched. Any validation or output handling belongs to
        /// ObtenerControlGlobal in the resolved service, and the context lookup fails if that
        /// object is not configured.
        /// </summary>
        public void ObtenerSaldoAnterior(Array parametros)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMovimientoCXC service = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");
            service.ObtenerControlGlobal(parametros);
        }

        #region IGenericServices<ControlGlobalCxcDTO,int> Members

        public ControlGlobalCxcDTO Save(ControlGlobalCxcDTO entity)
        {
            throw new NotImplementedException();
        }

        public void Delete(ControlGlobalCxcDTO entity)
        {
            throw new NotImplementedException();
        }

        public ControlGlobalCxcDTO Update(ControlGlobalCxcDTO entity)
        {
            throw new NotImplementedException();
        }

        public ControlGlobalCxcDTO FindById(int id)
        {
            throw new NotImplementedException();
        }

        public IList<ControlGlobalCxcDTO> FindAll()
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
