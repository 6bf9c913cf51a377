/*
 * Data-access class implementing ICatalogoDAO, with only an empty constructor.
 */
using SuperADMINISTRADOR.Contabilidad.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Contabilidad.Data
{
    public class CatalogoDAO : ICatalogoDAO
    {
        public CatalogoDAO() {

        }
    }
}
