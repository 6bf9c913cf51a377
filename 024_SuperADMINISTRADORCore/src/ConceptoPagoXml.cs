/*
 * Describes one payment concept: an id, a numeric key, a name, a display order, and the account
 * codes for the charge, the credit, VAT and the withheld ISR and VAT entries. Every property is a
 * data member backed by a private field with no checks, so any code may be null or empty.
 * ListaConceptoPagoXml holds these in an ObservableCollection, so adding, removing or replacing
 * items raises CollectionChanged for any listener bound to the list.
 */
using System.ServiceModel;
using System.Collections.ObjectModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ConceptoPagoXml
    {
        public ConceptoPagoXml() { }

        private int _id;
        private int _clave;
        private string _nombre;
        private string _codigoContableCargo;
        private int _orden;
        private string _codigoContableAbono;
        private string _codigoContableIVA;
        /// <summary>
        /// The withheld ISR and VAT values are typed as strings, like the account code fields, so
        /// no numeric parsing or rounding happens here.
        /// </summary>
        private string _iSRRetenido;
        private string _iVARetenido;

        [DataMember]
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        [DataMember]
        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
            }
        }

        [DataMember]
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
            }
        }

        [DataMember]
        public string CodigoContableCargo
        {
            get
            {
                return _codigoContableCargo;
            }
            set
            {
                _codigoContableCargo = value;
            }
        }

        /// <summary>
        /// Orden is a plain int. The class neither sorts by it nor rejects duplicates, so two
        /// concepts can share the same order.
        /// </summary>
        [DataMember]
        public int Orden
        {
            get
            {
                return _orden;
            }
            set
            {
                _orden = value;
            }
        }

        [DataMember]
        public string CodigoContableAbono
        {
            get
            {
                return _codigoContableAbono;
            }
            set
            {
                _codigoContableAbono = value;
            }
        }

        [DataMember]
        public string CodigoContableIVA
        {
            get
            {
                return _codigoContableIVA;
            }
            set
            {
                _codigoContableIVA = value;
            }
        }

        [DataMember]
        public string ISRRetenido
        {
            get
            {
                return _iSRRetenido;
            }
            set
            {
                _iSRRetenido = value;
            }
        }

        [DataMember]
        public string IVARetenido
        {
            get
            {
                return _iVARetenido;
            }
            set
            {
                _iVARetenido = value;
            }
        }
    }

    /// <summary>
    /// Adds no members and only gives a named type to an ObservableCollection of concepts. Like any
    /// Collection of a reference type, it accepts null items and duplicates.
    /// </summary>
    public class ListaConceptoPagoXml : ObservableCollection<ConceptoPagoXml>
    {
    }
}
