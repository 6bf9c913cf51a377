/*
 * Bindable record holding an Id, a string Clave, a Nombre, a validity window made of a start date
 * and an optional end date, two int flags and a ComplementoIncluir string. Every setter stores the
 * new value and then calls RaisePropertyChange with the property's name.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class c_ClaveProdServ : PropertyChange
    {
        private int _id = 0;
        private string _clave;
        private string _nombre;
        /// <summary>
        /// Explicitly set to DateTime.MinValue, which is also the default for DateTime, so an unset
        /// start date reads as MinValue.
        /// </summary>
        private DateTime _fechaInicioVigencia = DateTime.MinValue;
        /// <summary>
        /// Nullable, so it stays null until set and readers must handle HasValue being false.
        /// </summary>
        private DateTime? _fechaFinVigencia = null;
        /// <summary>
        /// Kept as ints starting at 0 rather than bools, and any integer passed in is stored
        /// unchecked.
        /// </summary>
        private int _incluirIVATrasladado = 0;
        private int _incluirIEPSTrasladado = 0;
        private string _complementoIncluir;

        public int Id
        {
            get { return _id; }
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
        public DateTime FechaInicioVigencia
        {
            get { return _fechaInicioVigencia; }
            set { _fechaInicioVigencia = value; RaisePropertyChange("FechaInicioVigencia"); }
        }
        public DateTime? FechaFinVigencia
        {
            get { return _fechaFinVigencia; }
            set { _fechaFinVigencia = value; RaisePropertyChange("FechaFinVigencia"); }
        }
        public int IncluirIVATrasladado
        {
            get { return _incluirIVATrasladado; }
            set { _incluirIVATrasladado = value; RaisePropertyChange("IncluirIVATrasladado"); }
        }
        public int IncluirIEPSTrasladado
        {
            get { return _incluirIEPSTrasladado; }
            set { _incluirIEPSTrasladado = value; RaisePropertyChange("IncluirIEPSTrasladado"); }
        }
        public string ComplementoIncluir
        {
            get { return _complementoIncluir; }
            set { _complementoIncluir = value; RaisePropertyChange("ComplementoIncluir"); }
        }

    }
}
