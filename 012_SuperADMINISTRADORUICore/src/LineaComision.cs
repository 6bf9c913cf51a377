/*
 * Describes one commission line as a node in a tree. Padre points to a parent of the same type,
 * NumeroHijos stores a child count, and IdNivel plus LineaNivel1 to LineaNivel9 hold integer level
 * values. Tipo and Esquema, together with apply flags and percentages for sales and for work, hold
 * the commission settings. RaisePropertyChange is reached through the base class Nivel, and each
 * setter stores its value and calls it with the property name, without checks.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class LineaComision : Nivel
    {

        private int _idNivel;
        public int IdNivel
        {
            get { return _idNivel; }
            set
            {
                _idNivel = value;
                RaisePropertyChange("IdNivel");
            }
        }

        private LineaComision _padre;
        /// <summary>
        /// Padre starts null, and this class never reads it, so any walk up the chain is done by
        /// whoever uses the node.
        /// </summary>
        public LineaComision Padre
        {
            get { return _padre; }
            set
            {
                _padre = value;
                RaisePropertyChange("Padre");
            }
        }

        private int _numeroHijos;
        /// <summary>
        /// The count is stored, not counted. No code here links it to how many nodes name this one
        /// as Padre, so whoever builds the tree must keep it in step.
        /// </summary>
        public int NumeroHijos
        {
            get { return _numeroHijos; }
            set
            {
                _numeroHijos = value;
                RaisePropertyChange("NumeroHijos");
            }
        }

        private int _lineaNivel1;
        /// <summary>
        /// LineaNivel1 through LineaNivel9 are nine separate ints defaulting to 0. None is derived
        /// from Padre or IdNivel, and nothing requires lower levels to be filled first.
        /// </summary>
        public int LineaNivel1
        {
            get { return _lineaNivel1; }
            set
            {
                _lineaNivel1 = value;
                RaisePropertyChange("LineaNivel1");
            }
        }
        private int _lineaNivel2;
        public int LineaNivel2
        {
            get { return _lineaNivel2; }
            set
            {
                _lineaNivel2 = value;
                RaisePropertyChange("LineaNivel2");
            }
        }

        private int _lineaNivel3;
        public int LineaNivel3
        {
            get { return _lineaNivel3; }
            set
            {
                _lineaNivel3 = value;
                RaisePropertyChange("LineaNivel3");
            }
        }
        private int _lineaNivel4;
        public int LineaNivel4
        {
            get { return _lineaNivel4; }
            set
            {
                _lineaNivel4 = value;
                RaisePropertyChange("LineaNivel4");
            }
        }

        private int _lineaNivel5;
        public int LineaNivel5
        {
            get { return _lineaNivel5; }
            set
            {
                _lineaNivel5 = value;
                RaisePropertyChange("LineaNivel5");
            }
        }

        private int _lineaNivel6;
        public int LineaNivel6
        {
            get { return _lineaNivel6; }
            set
            {
                _lineaNivel6 = value;
                RaisePropertyChange("LineaNivel6");
            }
        }

        private int _lineaNivel7;
        public int LineaNivel7
        {
            get { return _lineaNivel7; }
            set
            {
                _lineaNivel7 = value;
                RaisePropertyChange("LineaNivel7");
            }
        }

        private int _lineaNivel8;
        public int LineaNivel8
        {
            get { return _lineaNivel8; }
            set
            {
                _lineaNivel8 = value;
                RaisePropertyChange("LineaNivel8");
            }
        }

        private int _lineaNivel9;
        public int LineaNivel9
        {
            get { return _lineaNivel9; }
            set
            {
                _lineaNivel9 = value;
                RaisePropertyChange("LineaNivel9");
            }
        }

        private LineaComisionTipo _tipo;
        public LineaComisionTipo Tipo
        {
            get { return _tipo; }
            set
            {
                _tipo = value;
                RaisePropertyChange("Tipo");
            }
        }

        private LineaComisionEsquemaParcial _esquema;
        public LineaComisionEsquemaParcial Esquema
        {
            get { return _esquema; }
            set
            {
                _esquema = value;
                RaisePropertyChange("Esquema");
            }
        }
        private bool _aplicaVentas;
        /// <summary>
        /// AplicaVentas and PorcentajeVentas are independent: clearing the flag leaves the
        /// percentage as it was, and no range is enforced. AplicaTrabajos and PorcentajeTrabajos
        /// behave the same way.
        /// </summary>
        public bool AplicaVentas
        {
            get { return _aplicaVentas; }
            set
            {
                _aplicaVentas = value;
                RaisePropertyChange("AplicaVentas");
            }
        }

        private decimal _porcentajeVentas;
        public decimal PorcentajeVentas
        {
            get { return _porcentajeVentas; }
            set
            {
                _porcentajeVentas = value;
                RaisePropertyChange("PorcentajeVentas");
            }
        }

        private bool _aplicaTrabajos;
        public bool AplicaTrabajos
        {
            get { return _aplicaTrabajos; }
            set
            {
                _aplicaTrabajos = value;
                RaisePropertyChange("AplicaTrabajos");
            }
        }

        private decimal _porcentajeTrabajos;
        public decimal PorcentajeTrabajos
        {
            get { return _porcentajeTrabajos; }
            set
            {
                _porcentajeTrabajos = value;
                RaisePropertyChange("PorcentajeTrabajos");
            }
        }

        /// <summary>
        /// Leaves every field at its default, so Padre is null, ids, counts and level values are 0,
        /// and both apply flags are false.
        /// </summary>
        public LineaComision() { }
    }
}
