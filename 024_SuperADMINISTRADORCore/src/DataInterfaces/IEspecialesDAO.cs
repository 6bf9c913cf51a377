/*
 * Declares data access for Especial, adding creation of a list for a company and a save that takes
 * such a list with a TipoEspecial and returns EspecialGenerico items.
 */
namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    using System.Collections.Generic;
    using VelleLio.Infraestructure.Core.DataInterfaces;

    public interface IEspecialesDAO : IGenericDAO<Especial, int>
    {
        IList<Especial> CrearEspeciales(int idEmpresa);
        IList<EspecialGenerico> GrabarEspeciales(IList<Especial> especial, TipoEspecial tipo, int idEmpresa);
    }
}
