/*
 * Holds one c_NumPedimentoAduana row: Id, an int Aduana with its AduanaNombre text, Patente,
 * Ejercicio, Cantidad and a validity range. Each setter stores the value and calls
 * RaisePropertyChange with the property name.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class c_NumPedimentoAduana:PropertyChange
    {

        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        /// <summary>
        /// Aduana and AduanaNombre are stored independently, so changing the number does not update
        /// the name text.
        /// </summary>
        private int _aduana;
        public int Aduana
        {
            get { return _aduana; }
            set { _aduana = value; RaisePropertyChange("Aduana"); }
        }

        private string _aduanaNombre;
        public string AduanaNombre
        {
            get { return _aduanaNombre; }
            set { _aduanaNombre = value; RaisePropertyChange("AduanaNombre"); }
        }

        private string _patente;
        public string Patente
        {
            get { return _patente; }
            set { _patente = value; RaisePropertyChange("Patente"); }
        }

        private int _ejercicio;
        public int Ejercicio
        {
            get { return _ejercicio; }
            set { _ejercicio = value; RaisePropertyChange("Ejercicio"); }
        }

        /// <summary>
        /// Cantidad is a string, not a number, so this class does no arithmetic or range checking
        /// on it.
        /// </summary>
        private string _cantidad;
        public string Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; RaisePropertyChange("Cantidad"); }
        }

        /// <summary>
        /// FechaInicioVigencia is not nullable and defaults to DateTime's default value.
        /// FechaFinVigencia may stay null.
        /// </summary>
        private DateTime _fechaInicioVigencia;
        public DateTime FechaInicioVigencia
        {
            get { return _fechaInicioVigencia; }
            set { _fechaInicioVigencia = value; RaisePropertyChange("FechaInicioVigencia"); }
        }

        private DateTime? _fechaFinVigencia;
        public DateTime? FechaFinVigencia
        {
            get { return _fechaFinVigencia; }
            set { _fechaFinVigencia = value; RaisePropertyChange("FechaFinVigencia"); }
        }
    }
}
