/*
 * Declares an empty class with no fields, properties or methods.
 */
using System.ServiceModel;


namespace SuperADMINISTRADOR.Core
{
    public class PorcentajesdeComisionAPagar
    {
    }
}
