/*
 * Lets NHibernate store enumEstastusCompra values as text, giving the base type the enum and a
 * length of 20.
 */
using NHibernate.Type;


namespace SuperADMINISTRADOR.Core.Enumeraciones
{
    public class enumEstastusCompraType : EnumStringType
    {
        public enumEstastusCompraType() : base(typeof(enumEstastusCompra), 20) { }
    }
}
