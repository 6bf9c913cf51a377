/*
 * Holds one detail line of a partial commission scheme: Id, Clave, Nombre, a decimal Factor, an
 * Orden value and a reference to a LineaComisionEsquemaParcial. An observable list type collects
 * such lines for binding.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class LineaComisionEsquemaParcialDetalle
    {
        #region Miembros
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// Factor is decimal, so fractional factors stay exact when they are multiplied with
        /// amounts.
        /// </summary>
        private decimal _factor;
        /// <summary>
        /// Orden is only stored. Nothing here sorts by it, so a list keeps insertion order unless a
        /// caller sorts it.
        /// </summary>
        private int _orden;
        private LineaComisionEsquemaParcial _lineaComisionEsquemaParcial;
        #endregion

        #region Constructor

        public LineaComisionEsquemaParcialDetalle()
        { }

        #endregion

        #region Propiedades

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember]
        public decimal Factor
        {
            get { return _factor; }
            set { _factor = value; }
        }
        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        /// <summary>
        /// This reference has no DataMember, so DataContractSerializer skips it and it is null
        /// after deserialization. Callers that need it must set it again.
        /// </summary>
        public LineaComisionEsquemaParcial LineaComisionEsquemaParcial
        {
            get { return _lineaComisionEsquemaParcial; }
            set { _lineaComisionEsquemaParcial = value; }
        }
        #endregion
    }

    public class ListaLineaComisionEsquemaParcialDetalle : ObservableCollection<LineaComisionEsquemaParcialDetalle>
    {
        public ListaLineaComisionEsquemaParcialDetalle() { }
    }
}
