/*
 * A data object that a view can bind to, with an int id, two strings, two int values, a required
 * start DateTime and an optional end DateTime. Each setter stores the value first and then passes
 * the property's name to RaisePropertyChange, which is inherited from PropertyChange.
 * Listac_UsoCFDI is an ObservableCollection of these objects. It reports items being added,
 * removed or replaced, but not edits to an item's own properties.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class c_UsoCFDI : PropertyChange
    {
        #region Variables
        private int _id;
        private string _clave;
        private string _nombre;
        private int _personaFisica;
        private int _personaMoral;
        private DateTime _fechaInicioVigencia;
        /// <summary>
        /// The end of the range is nullable, so "no end" is stored as null. The start is not
        /// nullable and holds default(DateTime) until something assigns it.
        /// </summary>
        private DateTime? _fechaFinVigencia;
        #endregion

        #region Propiedades
        public int Id
        {
            get { return _id; }
            // The name passed here is a literal string. If the property is renamed, this string
            // must be changed too, or the notification goes out under the old name.
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public string Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        public int PersonaFisica
        {
            get { return _personaFisica; }
            // Both Persona values are plain ints. Neither setter checks the range, so any int is
            // stored as given.
            set { _personaFisica = value; RaisePropertyChange("PersonaFisica"); }
        }

        public int PersonaMoral
        {
            get { return _personaMoral; }
            set { _personaMoral = value; RaisePropertyChange("PersonaMoral"); }
        }

        public DateTime FechaInicioVigencia
        {
            get { return _fechaInicioVigencia; }
            set 
            {
                _fechaInicioVigencia = value; 
                RaisePropertyChange("FechaInicioVigencia"); 
            }
        }

        public DateTime? FechaFinVigencia
        {
            get { return _fechaFinVigencia; }
            set 
            {
                _fechaFinVigencia = value; 
                RaisePropertyChange("FechaFinVigencia"); 
            }
        }
        #endregion
        #region Constructores
        public c_UsoCFDI()
        { }
        #endregion
    }

    /// <summary>
    /// An empty subclass that gives the collection a named type, for example for use in bindings or
    /// method signatures.
    /// </summary>
    public class Listac_UsoCFDI : ObservableCollection<c_UsoCFDI> { }
}
