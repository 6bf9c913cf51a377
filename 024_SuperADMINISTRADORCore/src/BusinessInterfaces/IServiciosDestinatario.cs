/*
 * Declares the recipient contract for Destinatario keyed by int, adding lookup by clave.
 */
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosDestinatario : IGenericServices<Destinatario, int>
    {
        Destinatario ObtenerDestinatarioPorClave(Int32 clave);
    }
}
