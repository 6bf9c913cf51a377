/*
 * Declares services over PiePaginaBalanceEstado entities keyed by int, with one fetch whose
 * esBalance argument is an int rather than a bool.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using NHibernate;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosPiePaginaBalanceEstado : IGenericServices<PiePaginaBalanceEstado, int>
    {
        PiePaginaBalanceEstado ObtenerPiePagina(int idEmpresa, int esBalance);
    }
}
