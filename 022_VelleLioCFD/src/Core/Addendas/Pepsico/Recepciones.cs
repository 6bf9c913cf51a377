/*
 * A serializable list type whose items are Recepcion objects.
 */
using System;
using System.Collections.Generic;

namespace VelleLio.CFD.Core.Addendas.Pepsico
{
    [Serializable]
    public class Recepciones : List<Recepcion>
    {

    }
}
