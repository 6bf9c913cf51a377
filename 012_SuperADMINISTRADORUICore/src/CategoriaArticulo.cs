/*
 * Holds a category with Id, Clave, Nombre, an integer AgrupadorCategoria and two text codes,
 * CodigoContable and CentroCostos. Each is set through a setter that calls RaisePropertyChange
 * with the property's name.
 */
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CategoriaArticulo : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// AgrupadorCategoria is a plain int, not a reference to another category object, and the
        /// class gives it no meaning of its own.
        /// </summary>
        private int _agrupadorCategoria;
        private string _codigoContable;
        private string _centroCostos;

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

        public int Clave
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

        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
        public int AgrupadorCategoria
        {
            get
            {
                return _agrupadorCategoria;
            }
            set
            {
                _agrupadorCategoria = value;
                RaisePropertyChange("AgrupadorCategoria");
            }
        }
        public string CodigoContable
        {
            get
            {
                return _codigoContable;
            }
            set
            {
                _codigoContable = value;
                RaisePropertyChange("CodigoContable");
            }
        }
        public string CentroCostos
        {
            get
            {
                return _centroCostos;
            }
            set
            {
                _centroCostos = value;
                RaisePropertyChange("CentroCostos");
            }
        }

        /// <summary>
        /// Leaves every field at its default: zeros for the numbers and null for the strings.
        /// </summary>
        public CategoriaArticulo()
        {            
        }

        /// <summary>
        /// Sets only Id, and does so through the property, so RaisePropertyChange("Id") runs during
        /// construction while the other fields keep their defaults.
        /// </summary>
        public CategoriaArticulo(int id)
        {
            Id = id;
        }
    }
}
