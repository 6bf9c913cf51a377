/*
 * Holds one detail line of a partial commission scheme: Id, Clave, Nombre, a decimal Factor, an
 * Orden position, and a reference back to its LineaComisionEsquemaParcial. Each setter stores its
 * value and then passes the property name to RaisePropertyChange.
 * ListaLineaComisionEsquemaParcialDetalle collects the lines.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    //LineaComisionEsquemaParcialDetalle
    public class LineaComisionEsquemaParcialDetalle : PropertyChange
    {
        #region Variables Privadas
        private int _id;
        private int _clave;
        private String _nombre;
        private decimal _factor;
        private int _orden;
        private LineaComisionEsquemaParcial _lineaComisionEsquemaParcial;
        #endregion
        
        #region Propiedades Publicas
        public int Id
        {
            get { return _id; }
            set { _id = value;
            RaisePropertyChange("Id");
            }
        }
        public int Clave
        {
            get { return _clave; }
            set { _clave = value;
            RaisePropertyChange("Clave");
            }
        }
        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value;
            RaisePropertyChange("Nombre");
            }
        }
        /// <summary>
        /// Factor is stored as given. No range is checked here, and zero and negative values are
        /// accepted.
        /// </summary>
        public decimal Factor
        {
            get { return _factor; }
            set { _factor = value;
            RaisePropertyChange("Factor");
            }
        }
        /// <summary>
        /// Orden is a plain int. Nothing here keeps it unique or contiguous within the scheme, so
        /// ordering depends on the code that fills the list.
        /// </summary>
        public int Orden
        {
            get { return _orden; }
            set { _orden = value;
            RaisePropertyChange("Orden");
            }
        }
        /// <summary>
        /// This back reference to the parent scheme may stay null. Setting it does not add the line
        /// to any collection.
        /// </summary>
        public LineaComisionEsquemaParcial LineaComisionEsquemaParcial
        {
            get { return _lineaComisionEsquemaParcial; }
            set { _lineaComisionEsquemaParcial = value;
            RaisePropertyChange("LineaComisionEsquemaParcial");
            }
        }
        #endregion
    }
    /// <summary>
    /// An ObservableCollection of LineaComisionEsquemaParcialDetalle with only a parameterless
    /// constructor.
    /// </summary>
    public class ListaLineaComisionEsquemaParcialDetalle : System.Collections.ObjectModel.ObservableCollection<LineaComisionEsquemaParcialDetalle>
    {
        public ListaLineaComisionEsquemaParcialDetalle()
        { }
    }
}
