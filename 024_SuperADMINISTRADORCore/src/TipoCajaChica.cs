/*
 * Defines a petty-cash type bound to a company and branch, with an integer key, a name, an
 * accounting-account string and a TipoCajaChicaTipo kind. TipoCajaChica is a data contract in
 * which every property is a [DataMember] pass-through. ListaTipoCajaChica adds nothing to
 * ObservableCollection, which raises CollectionChanged when entries are added or removed.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class TipoCajaChica
    {
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// Stored as free text with no format check.
        /// </summary>
        private string _cuentaContable;
        private TipoCajaChicaTipo _tipo;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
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
        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; }
        }

        [DataMember]
        public TipoCajaChicaTipo Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }
    }

    public class ListaTipoCajaChica : ObservableCollection<TipoCajaChica>
    {
    }
}
