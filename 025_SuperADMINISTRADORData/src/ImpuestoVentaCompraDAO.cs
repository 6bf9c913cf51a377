/*
 * Reads and writes ImpuestoVentaCompra entities by int key solely through GenericNHibernateDAO;
 * the constructor only hands the string to the base.
 */
using System.Linq.Expressions;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class ImpuestoVentaCompraDAO : GenericNHibernateDAO<ImpuestoVentaCompra, int>, IImpuestoVentaCompraDAO
    {
        #region constructor
        public ImpuestoVentaCompraDAO(string sf) : base(sf) { }
        #endregion
    }
}
