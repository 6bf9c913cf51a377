/*
 * A serializable list of Concepto items that adds no members of its own.
 */
using System.Collections.Generic;

namespace VelleLio.CFD.Core.Addendas.Pepsico
{
    [System.Serializable()]
    public class Conceptos : List<Concepto>
    {

    }
}
