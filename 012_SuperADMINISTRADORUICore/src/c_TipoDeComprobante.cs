/*
 * Represents one c_TipoDeComprobante catalog entry with Id, a text Clave, Nombre and a validity
 * range whose end date is optional. Each setter stores its value and then raises a change
 * notification by name, and Listac_TipoDeComprobante collects entries.
 */
using System.ServiceModel;
using System;
using System.Collections.ObjectModel;
using VelleLio.ComponentModel;
namespace SuperADMINISTRADOR.UI.Core
{
    public class c_TipoDeComprobante: PropertyChange
    {
        private int _id;
        private string _clave;
        private string _nombre;
        /// <summary>
        /// Non-nullable, so an entry never given a start date holds DateTime.MinValue.
        /// </summary>
        private DateTime _fechaInicioVigencia;
        /// <summary>
        /// Null means no end date is set. Nothing here checks that an end date falls on or after
        /// FechaInicioVigencia.
        /// </summary>
        private DateTime? _fechaFinVigencia;
        
        public c_TipoDeComprobante()
        {
        }

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public string Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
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
    }

    public class Listac_TipoDeComprobante : ObservableCollection<c_TipoDeComprobante> { }
}
