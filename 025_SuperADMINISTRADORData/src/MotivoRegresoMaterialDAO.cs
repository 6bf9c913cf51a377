/*
 * Data-access class for MotivoRegresoMaterial entities keyed by int. It relies wholly on
 * GenericNHibernateDAO and passes sf to its constructor.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public class MotivoRegresoMaterialDAO :GenericNHibernateDAO<MotivoRegresoMaterial, int>, IMotivoRegresoMaterialDAO
    {
        public MotivoRegresoMaterialDAO(string sf)
            : base(sf)
        {

        }
    }
}
