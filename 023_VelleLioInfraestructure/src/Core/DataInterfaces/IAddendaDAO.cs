/*
 * Declares data access for addendas, fetching one by name or all of them.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace VelleLio.Infraestructure.Core.DataInterfaces
{
    public interface IAddendaDAO
    {
        Addenda ObtenerAddenda(String nombreAddenda);

        IList<Addenda> ObtenerAddendas();
    }
}
