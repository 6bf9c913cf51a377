/*
 * Gives a serializable list of OrdenCompra items its own type name, adding no members.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.VelleLio
{
    [Serializable]
    public class OrdenesCompra: List<OrdenCompra>
    {
    }
}
