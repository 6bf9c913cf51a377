/*
 * Stores up to nine accounting code strings in fixed numbered slots for one pairing of a company
 * and a provider. Each value is a DataMember property, so the whole record serializes through the
 * data contract. ListaCodigosContablesProveedor gives these records an observable collection type,
 * which raises change notifications when items are added, removed or replaced.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CodigosContablesProveedor
    {
        /// <summary>
        /// No constructor is declared, so Id starts at zero and the company, provider and every
        /// code slot start null until assigned.
        /// </summary>
        private int _id;
        private EmpresaDTO _empresa;
        private ProveedorDTO _proveedor;
        /// <summary>
        /// The nine code slots are separate strings, and the shown code applies no ordering,
        /// validation or link between them; a slot that is never set stays null rather than empty.
        /// </summary>
        private string _codigoContable;
        private string _codigoContable2;
        private string _codigoContable3;
        private string _codigoContable4;
        private string _codigoContable5;
        private string _codigoContable6;
        private string _codigoContable7;
        private string _codigoContable8;
        private string _codigoContable9;


        [DataMember]
        public int Id      
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Company and provider are held as DTO references, and a missing value is simply null.
        /// </summary>
        [DataMember]
        public EmpresaDTO Empresa      
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public ProveedorDTO Proveedor      
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        [DataMember]
        public string CodigoContable
        {
            get { return _codigoContable; }
            set { _codigoContable = value; }
        }

        [DataMember]
        public string CodigoContable2
        {
            get { return _codigoContable2; }
            set { _codigoContable2 = value; }
        }

        [DataMember]
        public string CodigoContable3
        {
            get { return _codigoContable3; }
            set { _codigoContable3 = value; }
        }

        [DataMember]
        public string CodigoContable4
        {
            get { return _codigoContable4; }
            set { _codigoContable4 = value; }
        }

        [DataMember]
        public string CodigoContable5
        {
            get { return _codigoContable5; }
            set { _codigoContable5 = value; }
        }

        [DataMember]
        public string CodigoContable6
        {
            get { return _codigoContable6; }
            set { _codigoContable6 = value; }
        }

        [DataMember]
        public string CodigoContable7
        {
            get { return _codigoContable7; }
            set { _codigoContable7 = value; }
        }

        [DataMember]
        public string CodigoContable8
        {
            get { return _codigoContable8; }
            set { _codigoContable8 = value; }
        }

        [DataMember]
        public string CodigoContable9
        {
            get { return _codigoContable9; }
            set { _codigoContable9 = value; }
        }

    }
     
    /// <summary>
    /// Adds no members; all its behavior, including CollectionChanged events for data binding,
    /// comes from ObservableCollection.
    /// </summary>
    public class ListaCodigosContablesProveedor : ObservableCollection<CodigosContablesProveedor>
    {

    }

}
