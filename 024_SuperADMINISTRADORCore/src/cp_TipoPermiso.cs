/*
 * Holds one cp_TipoPermiso row with Id, Clave, Nombre and ClaveTransporte as bare get/set pairs.
 * ClaveTransporte is a plain string, not a cp_CveTransporte reference, so nothing links the two.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class cp_TipoPermiso
    {
        private int _id;
        private String _clave;
        private String _nombre;
        private String _claveTransporte;

        public int Id { get { return _id; } set { _id = value; } }
        public String Clave { get { return _clave; } set { _clave = value; } }
        public String Nombre { get { return _nombre; } set { _nombre = value; } }
        public String ClaveTransporte { get { return _claveTransporte; } set { _claveTransporte = value; } }
    }
}
