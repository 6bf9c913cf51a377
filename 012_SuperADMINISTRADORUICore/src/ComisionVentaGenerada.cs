#region

using System;

#endregion

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Objeto para representar la informacion de Comision de venta generada y que se guardara en la Base de Datos
    /// </summary>
    public class ComisionVentaGenerada : PropertyChange
    {
        private int _id;

        private int _clave;
        private string _nombre;
        private DateTime _fecha;

        /// <summary>
        /// Each setter notifies on every assignment under the property's own name.
        /// </summary>
        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }
        public int Clave { get { return _clave; } set { _clave = value; RaisePropertyChange("Clave"); } }
        public string Nombre { get { return _nombre; } set { _nombre = value; RaisePropertyChange("Nombre"); } }
        public DateTime Fecha { get { return _fecha; } set { _fecha = value; RaisePropertyChange("Fecha"); } }
    }
}
