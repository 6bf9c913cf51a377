using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Groups of customers (tblGrupos).
    /// </summary>
    public class ServiciosGrupo : ServiciosBarraBotones<Grupo, int>, IServiciosGrupo
    {
        private readonly IGrupoDAO _DAO;

        public ServiciosGrupo(IGrupoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// The id of the group with this key, 0 when the key is not a number or no group has it (as
        /// ServiciosClaseCliente.ObtenerClaseClientePorClave).
        /// </summary>
        public int ObtenerGrupoClientePorClave(string clave)
        {
            int claveNumerica;
            if (!int.TryParse(clave, out claveNumerica))
            {
                return 0;
            }
            Grupo grupo = _DAO.FindByProperties(new[] { "Clave" }, claveNumerica);
            return grupo == null ? 0 : grupo.Id;
        }
    }
}
