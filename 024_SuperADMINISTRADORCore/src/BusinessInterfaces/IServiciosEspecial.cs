/*
 * Extends the generic int-keyed Especial service with a batch save and a search by property names
 * and values.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosEspecial : IGenericServices<Especial, int>
    {
        /// <summary>
        /// Takes a list of Especial and returns a list of EspecialGenerico. The return type is
        /// different from the input type.
        /// </summary>
        IList<EspecialGenerico> GrabarEspeciales(IList<Especial> especiales, TipoEspecial tipo, int empresaUsuario);
        IList<Especial> FindAllByProperties(string[] fields, object[] values);
    }
}
