using SuperADMINISTRADOR.Core.DataInterfaces;

using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Summary description for TerminalBancariaDAO.
    /// </summary>
    public class TerminalBancariaDAO : GenericNHibernateDAO<TerminalBancaria, int>, ITerminalBancariaDAO
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sf">Nombre de la fabrica de sesiones que utilizara la entidad</param>
        public TerminalBancariaDAO(string sf)
            : base(sf)
        {
            
        }
    }
}
