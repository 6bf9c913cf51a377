/*
 * c_UsoCFDI entities with int keys are handled entirely by the inherited GenericNHibernateDAO
 * operations.
 */
using System.Linq.Expressions;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class c_UsoCFDIDAO : GenericNHibernateDAO<c_UsoCFDI, int>, Ic_UsoCFDIDAO
    {
        #region constructor
        public c_UsoCFDIDAO(string sf) : base(sf) { }
        #endregion
    }
}
