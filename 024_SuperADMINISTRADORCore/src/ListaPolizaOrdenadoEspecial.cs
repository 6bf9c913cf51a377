/*
 * Serializable row with a PolizaGenerar link, a Cuenta string, EsTotales and EsDebe flags and an
 * Orden number, plus an observable list of such rows.
 */
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class PolizaOrdenadoEspecial
    {
        private int _id;
        private PolizaGenerar _polizaGenerar;
        private bool _esTotales;
        private string _cuenta;
        private bool _esDebe;
        private int _orden;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Not marked DataMember, so the PolizaGenerar link is not serialized and is null after a
        /// round trip.
        /// </summary>
        public PolizaGenerar PolizaGenerar
        {
            get { return _polizaGenerar; }
            set { _polizaGenerar = value; }
        }

        [DataMember]
        public bool EsTotales
        {
            get { return _esTotales; }
            set { _esTotales = value; }
        }

        [DataMember]
        public string Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; }
        }

        [DataMember]
        public bool EsDebe
        {
            get { return _esDebe; }
            set { _esDebe = value; }
        }

        /// <summary>
        /// Orden is only stored. The list keeps rows in insertion order and does not sort by this
        /// value.
        /// </summary>
        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }
    }

    /// <summary>
    /// Declares no constructor, so it gets the language's default public parameterless one, which
    /// calls the base constructor like the explicit ones in the sibling list types.
    /// </summary>
    public class ListaPolizaOrdenadoEspecial : ObservableCollection<PolizaOrdenadoEspecial>
    {
    }
}
