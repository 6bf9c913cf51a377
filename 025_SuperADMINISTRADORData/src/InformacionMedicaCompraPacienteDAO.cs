/*
 * Data-access object for InformacionMedicaCompraPaciente entities with int keys; every operation
 * beyond the constructor is inherited from GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class InformacionMedicaCompraPacienteDAO : GenericNHibernateDAO<InformacionMedicaCompraPaciente, int>, IInformacionMedicaCompraPacienteDAO
    {
        public InformacionMedicaCompraPacienteDAO(string sf)
            : base(sf)
        {
        }
    }
}
