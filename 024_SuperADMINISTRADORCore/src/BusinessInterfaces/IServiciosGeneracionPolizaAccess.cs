/*
 * Extends the generic int-keyed GeneracionPolizaAccess service with a list query and a call that
 * marks one entry by id. idUsuario defaults to 0.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{

    public interface IServiciosGeneracionPolizaAccess : IGenericServices<GeneracionPolizaAccess, int>
    {
        List<GeneracionPolizaAccess> ObtenerPolizas(int idUsuario = 0);
        void MarcarGenerada(int id);
    }
}
