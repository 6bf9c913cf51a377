/*
 * Describes a rubro with an id, clave, name, balance reference, type and two flags. It is a
 * DataContract in which every property is a DataMember, so all of them are serialized. Clave,
 * Nombre and BalanceResultado also carry a Description attribute with pipe-separated text that
 * this class itself never reads. ListaRubroTotal gathers rubros in an ObservableCollection.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class RubroTotal
    {
        private int _id;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _clave;

        /// <summary>
        /// Clave del Rubro
        /// </summary>
        [DataMember]
        [System.ComponentModel.Description("Clave|6")]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        private string _nombre;

        /// <summary>
        /// Nombre del rubro
        /// </summary>
        [DataMember]
        [System.ComponentModel.Description("Nombre|60")]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        /// <summary>
        /// The property over this field is named BalanceResultado, not Balance, and that is the
        /// name serialized.
        /// </summary>
        private BalanceResultado _balance;

        /// <summary>
        /// Estado de balance
        /// </summary>
        [DataMember]
        [System.ComponentModel.Description("Balance|60")]
        public BalanceResultado BalanceResultado
        {
            get { return _balance; }
            set { _balance = value; }
        }

        private TipoRubro _tipo;
        /// <summary>
        /// Tipo de rubro, General, Pasivo, Capital o Resultado
        /// </summary>
        [DataMember]
        public TipoRubro Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        private bool _aplicaResultadoEjercicio;
        /// <summary>
        /// Aplica para resultado ejercicio
        /// </summary>
        [DataMember]
        public bool AplicaResultadoEjercicio
        {
            get { return _aplicaResultadoEjercicio; }
            set { _aplicaResultadoEjercicio = value; }
        }

        /// <summary>
        /// Has no Description attribute, like Tipo and AplicaResultadoEjercicio; a false value is
        /// still written, since DataMember emits default values unless told otherwise.
        /// </summary>
        private bool _usarSaldoAlMomento;
        [DataMember]
        public bool UsarSaldoAlMomento
        {
            get { return _usarSaldoAlMomento; }
            set { _usarSaldoAlMomento = value; }
        }
    }

    public class ListaRubroTotal : System.Collections.ObjectModel.ObservableCollection<RubroTotal> { }

}
