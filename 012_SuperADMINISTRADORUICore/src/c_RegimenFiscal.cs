/*
 * Bindable record holding an Id, a string Clave, a Nombre, two int fields named PersonaFisica and
 * PersonaMoral, and a validity window. Every setter stores the value and then calls
 * RaisePropertyChange with the property's name.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class c_RegimenFiscal : PropertyChange
    {
        private int _id = 0;
        private string _clave;
        private string _nombre;
        /// <summary>
        /// Both start at 0 and accept any int, and nothing prevents both from being set at once.
        /// </summary>
        private int _personaFisica = 0;
        private int _personaMoral = 0;
        /// <summary>
        /// Has no initializer, so it defaults to DateTime.MinValue, the same starting value that
        /// c_ClaveProdServ sets explicitly.
        /// </summary>
        private DateTime _fechaInicioVigencia;
        /// <summary>
        /// Null until set, so readers need to handle a missing end date.
        /// </summary>
        private DateTime? _fechaFinVigencia = null;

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
        public int PersonaFisica
        {
            get { return _personaFisica; }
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
            set { _fechaInicioVigencia = value; RaisePropertyChange("FechaInicioVigencia"); }
        }
        public DateTime? FechaFinVigencia
        {
            get { return _fechaFinVigencia; }
            set { _fechaFinVigencia = value; RaisePropertyChange("FechaFinVigencia"); }
        }
    }
}
