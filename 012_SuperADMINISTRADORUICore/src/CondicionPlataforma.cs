/*
 * Holds a platform condition record as three bindable values: an id, a key and a name. Each setter
 * stores the value and then passes the property's own name to RaisePropertyChange from the
 * PropertyChange base.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CondicionPlataforma : PropertyChange
    {
        #region Propiedades Principales

        int _id;
        int _clave;
        String _nombre;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                // The notification comes after the store, so anything reacting to it reads the new
                // Id.
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public String Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        #endregion
    }
}
