/*
 * Holds a commission line with twelve monthly decimal amounts, two empty observable collection
 * types, and a small id/text/value record. Each month is stored once, in its named property Enero
 * through Diciembre, and mirrored by a numbered ImporteNN property that reads that same value.
 * Only the named properties are DataMembers, so the numbered ones never travel on their own. They
 * always reflect the named months after deserialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class LineaComisionEsquemaParcial
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private IList<LineaComisionEsquemaParcialDetalle> _detalle;

        private decimal _enero;
        private decimal _febrero;
        private decimal _marzo;
        private decimal _abril;
        private decimal _mayo;
        private decimal _junio;
        private decimal _julio;
        private decimal _agosto;
        private decimal _septiembre;
        private decimal _octubre;
        private decimal _noviembre;
        private decimal _diciembre;

        /// <summary>
        /// The DataContract serializer does not run this constructor, and it sets nothing anyway:
        /// months start at 0 and Detalle starts null in both cases.
        /// </summary>
        public LineaComisionEsquemaParcial()
        {
        
        }


        [DataMember]
        public Int32 Id { get { return _id; } set { _id = value; } }
        [DataMember]
        public Int32 Clave { get { return _clave; } set { _clave = value; } }
        [DataMember]
        public String Nombre { get { return _nombre; } set { _nombre = value; } }
        [DataMember]
        public IList<LineaComisionEsquemaParcialDetalle> Detalle { get { return _detalle; } set { _detalle = value; } }

        [DataMember]
        public decimal Enero { get { return _enero; } set { _enero = value; } }
        /// <summary>
        /// Read-only mirror with an empty setter, so writes through ImporteNN have no effect.
        /// Setting Importe01 = 5 leaves both Enero and Importe01 at their old value, so changes
        /// must go to the named month.
        /// </summary>
        public decimal Importe01 { get { return Enero; } set {} }
        [DataMember]
        public decimal Febrero { get { return _febrero; } set { _febrero = value; } }
        public decimal Importe02 { get { return Febrero; } set { } }
        [DataMember]
        public decimal Marzo { get { return _marzo; } set { _marzo = value; } }
        public decimal Importe03 { get { return Marzo; } set { } }
        [DataMember]
        public decimal Abril { get { return _abril; } set { _abril = value; } }
        public decimal Importe04 { get { return Abril; } set { } }
        [DataMember]
        public decimal Mayo { get { return _mayo; } set { _mayo = value; } }
        public decimal Importe05 { get { return Mayo; } set { } }
        [DataMember]
        public decimal Junio { get { return _junio; } set { _junio = value; } }
        public decimal Importe06 { get { return Junio; } set { } }
        [DataMember]
        public decimal Julio { get { return _julio; } set { _julio = value; } }
        public decimal Importe07 { get { return Julio; } set { } }
        [DataMember]
        public decimal Agosto { get { return _agosto; } set { _agosto = value; } }
        public decimal Importe08 { get { return Agosto; } set { } }
        [DataMember]
        public decimal Septiembre { get { return _septiembre; } set { _septiembre = value; } }
        public decimal Importe09 { get { return Septiembre; } set { } }
        [DataMember]
        public decimal Octubre { get { return _octubre; } set { _octubre = value; } }
        public decimal Importe10 { get { return Octubre; } set { } }
        [DataMember]
        public decimal Noviembre { get { return _noviembre; } set { _noviembre = value; } }
        public decimal Importe11 { get { return Noviembre; } set { } }
        [DataMember]
        public decimal Diciembre { get { return _diciembre; } set { _diciembre = value; } }
        public decimal Importe12 { get { return Diciembre; } set { } }
    }

    /// <summary>
    /// Adds no members; it behaves as ObservableCollection and raises CollectionChanged on add,
    /// remove and replace.
    /// </summary>
    public class ListaLineaComisionEsquemaParcial : ObservableCollection<LineaComisionEsquemaParcial>
    {

    }

    /// <summary>
    /// Plain holder of an integer id, a text and an integer value. It has no serialization
    /// attributes, and its property names are lowercase as written.
    /// </summary>
    public class RutaDistancia
    {
        private int _id;
        private string _text;
        private int _value;

        public int id { get { return _id; } set { _id = value; } }
        public string text { get { return _text; } set { _text = value; } }
        public int value { get { return _value; } set { _value = value; } }
    }

    public class ListaRutaDistancia : ObservableCollection<RutaDistancia>
    {

    }
}
