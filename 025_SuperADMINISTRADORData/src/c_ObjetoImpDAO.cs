/*
 * Gives c_ObjetoImp entities, keyed by int, the inherited GenericNHibernateDAO operations via
 * Ic_ObjetoImpDAO.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class c_ObjetoImpDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<c_ObjetoImp, int>, Ic_ObjetoImpDAO
    {
        public c_ObjetoImpDAO(string sf) : base(sf){}
    }
}
