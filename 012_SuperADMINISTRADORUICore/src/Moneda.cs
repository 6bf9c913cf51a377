/*
 * A bindable currency catalogue entry with Id, Clave, Nombre, Decimales and PorcentajeVariacion,
 * each setter storing the value and calling RaisePropertyChange with its name; Listac_Moneda keeps
 * entries in an ObservableCollection.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System.Collections.ObjectModel;


    public class c_Moneda : PropertyChange
    {
        public c_Moneda()
        { }

        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private string _clave;
        public string Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }
        
        /// <summary>
        /// Decimales is a decimal, not an integer, and is stored without any range check.
        /// </summary>
        private decimal _decimales;
        public decimal Decimales
        {
            get
            {
                return _decimales;
            }
            set
            {
                _decimales = value;
                RaisePropertyChange("Decimales");
            }
        }

        /// <summary>
        /// PorcentajeVariacion is kept as text; nothing here parses or checks it as a number.
        /// </summary>
        private string _porcentajeVariacion;
        public string PorcentajeVariacion
        {
            get { return _porcentajeVariacion; }
            set
            {
                _porcentajeVariacion = value;
                RaisePropertyChange("PorcentajeVariacion");
            }
        }

    }


    public class Listac_Moneda : ObservableCollection<c_Moneda>
    { }
}
