/*
 * Holds a set of values tied to an IdUsuario: an id, an Etapa text, a decimal Probabilidad with
 * three bool flags (Menor, Igual, Mayor), a Cliente text and a nullable FechaCierre range. Every
 * setter stores the value first and then calls RaisePropertyChange with the property's name, so
 * the field is already updated when that call runs. No property reads or changes another.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ConfigOportunidadUsuario:PropertyChange
    {
        private int _id;
        private string _etapa;
        private decimal _probabilidad;
        private bool _menor;
        private bool _igual;
        private bool _mayor;
        private string _cliente;
        private DateTime? _fechaCierreInicio;
        private DateTime? _fechaCierreFinal;
        private int _idUsuario;


        public int Id
        {
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
            get { return _id; }
        }

        public string Etapa
        {
            set
            {
                _etapa = value;
                RaisePropertyChange("Etapa");
            }
            get { return _etapa; }
        }


        /// <summary>
        /// Any decimal is accepted and no range is enforced here, so the scale of the value
        /// (fraction or percentage) is set by the code that fills it.
        /// </summary>
        public decimal Probabilidad
        {
            set
            {
                _probabilidad = value;
                RaisePropertyChange("Probabilidad");
            }
            get { return _probabilidad; }
        }

        /// <summary>
        /// Menor, Igual and Mayor are independent flags and nothing here keeps them exclusive, so
        /// all three, or none, may be true at once.
        /// </summary>
        public bool Menor
        {
            set
            {
                _menor = value;
                RaisePropertyChange("Menor");
            }
            get { return _menor; }
        }

        public bool Igual
        {
            set
            {
                _igual = value;
                RaisePropertyChange("Igual");
            }
            get { return _igual; }
        }

        public bool Mayor
        {
            set
            {
                _mayor = value;
                RaisePropertyChange("Mayor");
            }
            get { return _mayor; }
        }

        public string Cliente
        {
            set
            {
                _cliente = value;
                RaisePropertyChange("Cliente");
            }
            get { return _cliente; }
        }

        /// <summary>
        /// Nullable like FechaCierreFinal, so either end may be left empty; no check ties the two
        /// together, so the start may come after the end.
        /// </summary>
        public DateTime? FechaCierreInicio
        {
            set
            {
                _fechaCierreInicio = value;
                RaisePropertyChange("FechaCierreInicio");
            }
            get { return _fechaCierreInicio; }
        }

        public DateTime? FechaCierreFinal
        {
            set
            {
                _fechaCierreFinal = value;
                RaisePropertyChange("FechaCierreFinal");
            }
            get { return _fechaCierreFinal; }
        }

        public int IdUsuario
        {
            set
            {
                _idUsuario = value;
                RaisePropertyChange("IdUsuario");

            }
            get { return _idUsuario; }
        }
    }
}
