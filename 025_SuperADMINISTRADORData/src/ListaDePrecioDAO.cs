using SuperADMINISTRADOR.Core.DataInterfaces;

using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Summary description for ListaDePrecioDAO.
    /// </summary>
    public class ListaDePrecioDAO : GenericNHibernateDAO<ListaDePrecio, int>, IListaDePrecioDAO
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sf">Nombre de la fabrica de sesiones que utilizara la entidad</param>
        public ListaDePrecioDAO(string sf)
            : base(sf)
        {
            
        }
    }
}
