/*
 * Describes a department by Id, Clave, Nombre and NombreCorto, and ListaDepartamento collects them
 * in an observable collection. Each setter stores the value and then calls the inherited
 * RaisePropertyChange with the property's name, even when the new value equals the old one.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Departamento : PropertyChange
    {
        private Int32 _id;
        private Int32 _clave;
        private String _nombre;
        private String _nombreCorto;
        #region Propiedades

        public Int32 Id
        {
            // The raised name is the literal "Id", so renaming this property also means editing
            // the string; the same holds for every property below.
            get { return _id; } set { _id = value; RaisePropertyChange("Id"); }
        }
        public Int32 Clave
        {
            get { return _clave; } set { _clave = value; RaisePropertyChange("Clave"); }
        }
        public String Nombre
        {
            get { return _nombre; } set { _nombre = value; RaisePropertyChange("Nombre"); }
        }
        public String NombreCorto
        {
            get { return _nombreCorto; } set { _nombreCorto = value; RaisePropertyChange("NombreCorto"); }
        }
        #endregion

    }

    public class ListaDepartamento : ObservableCollection<Departamento>
    {
        public ListaDepartamento()
        {
        }
    }
}
