using System.Windows;
using System.Collections.ObjectModel;
namespace PrineVia.UI.Core
{
    public class Subrubrosubtotal : PropertyChange
    {
        
        private int _id;

        private int _clave;

        private string _nombre;

        private RubroTotal _rubroTotal;

        private bool _aplicaResultadoEjercicio;

        private bool _usarSaldoAlMomento;

        public Subrubrosubtotal()
        {
            _rubroTotal = new RubroTotal();
        }
        /// <summary>
        /// Identificador del subrubro del total
        /// </summary>
        /// <value>Historia: 20130108-10:50</value>
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                this.RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// Clave del subrubro del total
        /// </summary>
        /// <value>Historia: 20130108-10:50</value>
        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
                this.RaisePropertyChange("Clave");
            }
        }

        /// <summary>
        /// Nombre del subrubro del Total
        /// </summary>
        /// <value>Historia: 20130108-10:50</value>
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
                this.RaisePropertyChange("Nombre");
            }
        }
        
        /// <summary>
        /// Propiedad que indica si el subrubro pertenece a algún rubro del total.
        /// </summary>
        /// <value>Historia: 20130108-10:50</value>
        public RubroTotal RubroTotal
        {
            get
            {
                return _rubroTotal;
            }
            set
            {
                _rubroTotal = value;
                this.RaisePropertyChange("RubroTotal");
            }
        }

        /// <summary>
        /// Propiedad que indica si el subrubro aplica Resultado del ejercicio.
        /// </summary>
        /// <value>Historia: 20130108-10:50</value>
        public bool AplicaResultadoEjercicio
        {
            get
            {
                return _aplicaResultadoEjercicio;
            }
            set
            {
                _aplicaResultadoEjercicio = value;
                this.RaisePropertyChange("BalanceResultado");
            }
        }

        /// <summary>
        /// Campo de renderizado de AplicaResultadoEjercicio
        /// </summary>
        /// <value>Historia: 20130108-11:15</value>
        /// <remarks>
        /// Si el campo esta en falso, se coloca No.
        /// Si el campo esta en verdadero, se coloca Si.
        /// </remarks>
        public string AplicaResultadoEjercicioRender
        {
            get
            {
                if (!this.AplicaResultadoEjercicio)
                    return "No";
                else
                    return "Si";
            }
            set
            {

            }
        }
        
        /// <summary>
        /// Propiedad que indica si el subrubro usará el saldo al momento
        /// </summary>
        /// <value>Historia: 20130327-44:00</value>
        public bool UsarSaldoAlMomento
        {
            get
            {
                return _usarSaldoAlMomento;
            }
            set
            {
                _usarSaldoAlMomento = value;
                this.RaisePropertyChange("UsarSaldoAlMomento");
            }
        }

    }

    public class ListaSubrubrosubtotal : ObservableCollection<Subrubrosubtotal>
    {

        public ListaSubrubrosubtotal()
        {
        }
    }
}
