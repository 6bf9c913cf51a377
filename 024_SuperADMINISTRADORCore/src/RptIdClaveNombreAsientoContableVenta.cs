/*
 * Report row with four string columns, an Asiento Contable key and name and a Subasiento key and
 * name, each stored in its own private field. Every Description string follows one @- and
 * |-separated pattern, and only the two key columns carry a leading caption.
 */
using System;
using System.ComponentModel;

namespace SuperADMINISTRADOR.Core
{
    public class RptIdClaveNombreAsientoContableVenta
    {
        private String _asientoClave;
        private String _asientoNombre;
        private String _clave;
        private String _nombre;

        [Description("Asiento Contable@0@true@0|7")]
        public string AsientoClave { get => _asientoClave; set => _asientoClave = value; }
        [Description("@0@true@1|50")]
        public string AsientoNombre { get => _asientoNombre; set => _asientoNombre = value; }
        [Description("Subasiento@0@true@2|7")]
        public string Clave { get => _clave; set => _clave = value; }
        [Description("@0@true@3|50")]
        public string Nombre { get => _nombre; set => _nombre = value; }
    }
}
