/*
 * Models a patent record with a validity period. Each setter raises a change notification with its
 * property's name, and the list type is an observable collection of such records.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class c_PatenteAduanal : PropertyChange
    {
        private int _id;
        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }

        private string _patente;
        public string Patente { get { return _patente; } set { _patente = value; RaisePropertyChange("Patente"); } }

        private DateTime _fechaInicioVigencia;
        public DateTime FechaInicioVigencia { get { return _fechaInicioVigencia; } set { _fechaInicioVigencia = value; RaisePropertyChange("FechaInicioVigencia"); } }

        /// <summary>
        /// The end date is nullable, while the start date defaults to DateTime.MinValue. No check
        /// keeps the end after the start.
        /// </summary>
        private DateTime? _fechaFinVigencia;
        public DateTime? FechaFinVigencia { get { return _fechaFinVigencia; } set { _fechaFinVigencia = value; RaisePropertyChange("FechaFinVigencia"); } }
        
        public c_PatenteAduanal()
        {
        }
    }

    public class Listac_PatenteAduanal : ObservableCollection<c_PatenteAduanal> { } 
}
