/*
 * Records one Llanta entry: key, Nombre, Medida, Rendimiento, cost and an optional date, starting
 * odometer, Vida, Recorrido, Milimetros, and a renewal flag with its own cost. Each setter stores
 * its value and then raises a change notification under the property's name. ListaLlanta keeps
 * entries in an ObservableCollection.
 */
using System.ServiceModel;
using System;
using System.Collections.ObjectModel;
using VelleLio.ComponentModel;


namespace SuperADMINISTRADOR.UI.Core
{
    public class Llanta : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _medida;
        /// <summary>
        /// Named with a capital R, unlike the other fields. It backs Rendimiento.
        /// </summary>
        private int _Rendimiento;
        private decimal _costo;
        private DateTime? _fecha;
        /// <summary>
        /// OdometroInicial is decimal while Recorrido, Vida and Milimetros are int, so fractions
        /// survive only here and in the cost fields.
        /// </summary>
        private decimal _odometroInicial;
        private int _vida;
        private int _recorrido;
        private int _milimetros;
        private bool _renovacion;
        private decimal _costoRenovacion;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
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
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
        public string Medida
        {
            get { return _medida; }
            set
            {
                _medida = value;
                RaisePropertyChange("Medida");
            }
        }
        public int Rendimiento
        {
            get { return _Rendimiento; }
            set
            {
                _Rendimiento = value;
                RaisePropertyChange("Rendimiento");
            }
        }
        public decimal Costo
        {
            get { return _costo; }
            set
            {
                _costo = value;
                RaisePropertyChange("Costo");
            }
        }
        /// <summary>
        /// Null means no date has been set. A non-nullable DateTime would instead default to
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? Fecha
        {
            get { return _fecha; }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }
        public decimal OdometroInicial
        {
            get { return _odometroInicial; }
            set
            {
                _odometroInicial = value;
                RaisePropertyChange("OdometroInicial");
            }
        }
        public int Recorrido
        {
            get { return _recorrido; }
            set
            {
                _recorrido = value;
                RaisePropertyChange("Recorrido");
            }
        }
        public int Vida
        {
            get { return _vida; }
            set
            {
                _vida = value;
                RaisePropertyChange("Vida");
            }
        }
        public int Milimetros
        {
            get { return _milimetros; }
            set
            {
                _milimetros = value;
                RaisePropertyChange("Milimetros");
            }
        }

        /// <summary>
        /// Renovacion and CostoRenovacion are independent, so clearing the flag does not reset the
        /// cost.
        /// </summary>
        public bool Renovacion
        {
            get { return _renovacion; }
            set
            {
                _renovacion = value;
                RaisePropertyChange("Renovacion");
            }
        }
        public decimal CostoRenovacion
        {
            get { return _costoRenovacion; }
            set
            {
                _costoRenovacion = value;
                RaisePropertyChange("CostoRenovacion");
            }
        }

        public Llanta()
        {
        }

        /// <summary>
        /// Assigns through the Id property, so the "Id" notification is raised during construction.
        /// </summary>
        public Llanta(int id)
        {
            Id = id;
        }
    }

    public class ListaLlanta : ObservableCollection<Llanta> { }
}
