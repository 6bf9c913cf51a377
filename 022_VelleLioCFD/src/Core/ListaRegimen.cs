using System.Collections.Generic;

namespace VelleLio.CFD.Core
{
    /// <summary>
    /// Regímenes fiscales del emisor.
    /// </summary>
    public class ListaRegimen : List<string>
    {
    }
}
