/*
 * Holds a customs regime catalog entry as a bindable object, plus an observable collection type
 * for lists of them. Each setter stores its value and then calls RaisePropertyChange with the
 * property's name.
 */
using System;
using System.Collections.ObjectModel;
namespace SuperADMINISTRADOR.UI.Core
{
    public class cp_RegimenAduanero : PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        private string _clave;
        public string Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }
        private string _descripcion;
        public string Descripcion
        {
            get { return _descripcion; }
            set
            {
                _descripcion = value;
                RaisePropertyChange("Descripcion");
            }
        }
        /// <summary>
        /// Free text with no validation; any string, including null, is stored as given.
        /// </summary>
        private string _impoExpo;
        public string ImpoExpo
        {
            get { return _impoExpo; }
            set
            {
                _impoExpo = value;
                RaisePropertyChange("ImpoExpo");
            }
        }
        /// <summary>
        /// Both validity dates are non-nullable, so an unset date reads as DateTime.MinValue rather
        /// than null; nothing here checks that the start comes before the end.
        /// </summary>
        private DateTime _fechaInicioVigencia;
        public DateTime FechaInicioVigencia
        {
            get { return _fechaInicioVigencia; }
            set
            {
                _fechaInicioVigencia = value;
                RaisePropertyChange("FechaInicioVigencia");
            }
        }
        private DateTime _fechaFinVigencia;
        public DateTime FechaFinVigencia
        {
            get { return _fechaFinVigencia; }
            set
            {
                _fechaFinVigencia = value;
                RaisePropertyChange("FechaFinVigencia");
            }
        }
    }
    public class Listacp_RegimenAduanero : ObservableCollection<cp_RegimenAduanero>
    {
    }
}
