/*
 * Extends Nivel with a Padre reference to another LineaComision, nine fixed LineaNivel slots, a
 * Tipo, an Esquema, and two on/off rules each paired with a percentage (one for ventas, one for
 * trabajos). Everything, including the inherited Nivel members, is serialized. Nothing here
 * computes or checks values: NumeroHijos, the level slots and the percentages are stored as given.
 * ListaLineaComision wraps these objects in an observable collection.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class LineaComision : Nivel
    {
        #region Miembros
        /// <summary>
        /// Points to another LineaComision object and is a DataMember. By default
        /// DataContractSerializer writes references as nested copies, so serializing a node also
        /// writes its whole chain of parents. Two nodes that share one parent object carry separate
        /// copies after a round trip.
        /// </summary>
        private LineaComision _Padre;
        private int _idNivel;
        /// <summary>
        /// A stored count only. There is no child collection here to check it against.
        /// </summary>
        private int _numeroHijos;
        /// <summary>
        /// These are nine separate ints rather than an array, so code that wants a level by number
        /// must pick the property itself. No link to NumeroNivel or IdNivel is kept.
        /// </summary>
        private int _lineaNivel1;
        private int _lineaNivel2;
        private int _lineaNivel3;
        private int _lineaNivel4;
        private int _lineaNivel5;
        private int _lineaNivel6;
        private int _lineaNivel7;
        private int _lineaNivel8;
        private int _lineaNivel9;
        private LineaComisionTipo _tipo;
        private LineaComisionEsquemaParcial _esquema;
        /// <summary>
        /// Each flag and its percentage are independent: setting a percentage does not turn the
        /// flag on. No range is enforced, so values such as -5 or 150 are accepted.
        /// </summary>
        private bool _aplicaVentas;
        private decimal _porcentajeVentas;
        private bool _aplicaTrabajos;
        private decimal _porcentajeTrabajos;
        #endregion

        #region Constructor
        public LineaComision()
        { }
        #endregion

        #region Propiedades
        [DataMember]
        public LineaComision Padre
        {
            get { return _Padre; }
            set { _Padre = value; }
        }

        [DataMember]
        public int IdNivel
        {
            get { return _idNivel; }
            set { _idNivel = value; }
        }

        [DataMember]
        public int NumeroHijos
        {
            get { return _numeroHijos; }
            set { _numeroHijos = value; }
        }

        [DataMember]
        public int LineaNivel1
        {
            get { return _lineaNivel1; }
            set { _lineaNivel1 = value; }
        }

        [DataMember]
        public int LineaNivel2
        {
            get { return _lineaNivel2; }
            set { _lineaNivel2 = value; }
        }

        [DataMember]
        public int LineaNivel3
        {
            get { return _lineaNivel3; }
            set { _lineaNivel3 = value; }
        }

        [DataMember]
        public int LineaNivel4
        {
            get { return _lineaNivel4; }
            set { _lineaNivel4 = value; }
        }

        [DataMember]
        public int LineaNivel5
        {
            get { return _lineaNivel5; }
            set { _lineaNivel5 = value; }
        }

        [DataMember]
        public int LineaNivel6
        {
            get { return _lineaNivel6; }
            set { _lineaNivel6 = value; }
        }

        [DataMember]
        public int LineaNivel7
        {
            get { return _lineaNivel7; }
            set { _lineaNivel7 = value; }
        }

        [DataMember]
        public int LineaNivel8
        {
            get { return _lineaNivel8; }
            set { _lineaNivel8 = value; }
        }

        [DataMember]
        public int LineaNivel9
        {
            get { return _lineaNivel9; }
            set { _lineaNivel9 = value; }
        }

        [DataMember]
        public LineaComisionTipo Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        [DataMember]
        public LineaComisionEsquemaParcial Esquema
        {
            get { return _esquema; }
            set { _esquema = value; }
        }

        [DataMember]
        public bool AplicaVentas
        {
            get { return _aplicaVentas; }
            set { _aplicaVentas = value; }
        }

        [DataMember]
        public decimal PorcentajeVentas
        {
            get { return _porcentajeVentas; }
            set { _porcentajeVentas = value; }
        }

        [DataMember]
        public bool AplicaTrabajos
        {
            get { return _aplicaTrabajos; }
            set { _aplicaTrabajos = value; }
        }

        [DataMember]
        public decimal PorcentajeTrabajos
        {
            get { return _porcentajeTrabajos; }
            set { _porcentajeTrabajos = value; }
        }
        #endregion

    }

    public class ListaLineaComision : ObservableCollection<LineaComision>
    {
        public ListaLineaComision()
            : base()
        { }
    }
}
