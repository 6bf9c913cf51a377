/*
 * A bindable record for one fund assignment, identified by a year, a Mes value and a
 * TipoCajaChica, with its detail rows in a ListaAsignacionFondoFijoCajaChicaDetalle. Every setter
 * stores the value and then calls RaisePropertyChange with the property's own name.
 * ListaAsignacionFondoFijoCajaChica keeps these records in an ObservableCollection, which reports
 * when items are added or removed.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class AsignacionFondoFijoCajaChica: PropertyChange
    {
        /// <summary>
        /// The constructor sets nothing, so the detail list stays null and Clave and TipoCajaChica
        /// keep their defaults until a caller assigns them.
        /// </summary>
        public AsignacionFondoFijoCajaChica()
        {

        }

        private int _id;
        private int _anio;
        private Mes _clave;
        private TipoCajaChica _tipoCajaChica;
        private ListaAsignacionFondoFijoCajaChicaDetalle _asignacionFondoFijoCajaChicaDetalles;


        public int Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Anio
        {
            get
            {
                return _anio;
            }

            set
            {
                _anio = value;
                RaisePropertyChange("Anio");
            }
        }

        public Mes Clave
        {
            get
            {
                return _clave;
            }

            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public TipoCajaChica TipoCajaChica
        {
            get
            {
                return _tipoCajaChica;
            }

            set
            {
                _tipoCajaChica = value;
                RaisePropertyChange("TipoCajaChica");
            }
        }

        public ListaAsignacionFondoFijoCajaChicaDetalle AsignacionFondoFijoCajaChicaDetalles
        {
            get
            {
                return _asignacionFondoFijoCajaChicaDetalles;
            }

            set
            {
                // Replacing the whole list notifies under this property name; adding rows to the
                // existing list does not go through this setter.
                _asignacionFondoFijoCajaChicaDetalles = value;
                RaisePropertyChange("AsignacionFondoFijoCajaChicaDetalles");
            }
        }
       
    }

    public class ListaAsignacionFondoFijoCajaChica : ObservableCollection<AsignacionFondoFijoCajaChica>
    {
    }
}
