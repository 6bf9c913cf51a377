/*
 * CotizacionSNDetalle entities with int keys get all their reads and writes from
 * GenericNHibernateDAO; this class only supplies the constructor string to it.
 */
using System.Linq.Expressions;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class CotizacionSNDetalleDAO : GenericNHibernateDAO<CotizacionSNDetalle, int>, ICotizacionSNDetalleDAO
    {
        #region constructor
        public CotizacionSNDetalleDAO(string sf) : base(sf) { }
        #endregion
    }
} 
