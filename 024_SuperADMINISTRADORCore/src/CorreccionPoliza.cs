/*
 * Holds one correction record that pairs an entry accounting code, company and branch with an exit
 * accounting code, company and branch, plus an integer id. It also defines a bindable list of such
 * records. The class opts into DataContract serialization and every property is a DataMember, so
 * all seven values are serialized.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// With DataContractAttribute on the class, only members marked DataMemberAttribute are
    /// serialized, so a new property added without that attribute would be left out.
    /// </summary>
    [DataContractAttribute]
    public class CorreccionPoliza
    {
        private int _id;
        private string _codigoContableEntrada;
        private string _empresaEntrada;
        private string _sucursalEntrada;
        private string _codigoContableSalida;
        private string _empresaSalida;
        private string _sucursalSalida;

        public CorreccionPoliza() { }

        [DataMemberAttribute]
        public int Id
        {
			get { return _id; }
			set { _id = value; }
        }
        [DataMemberAttribute]
        public string CodigoContableEntrada
        {
			get { return _codigoContableEntrada; }
			set { _codigoContableEntrada = value; }
        }
        [DataMemberAttribute]
        public string EmpresaEntrada
        {
			get { return _empresaEntrada; }
			set { _empresaEntrada = value; }
        }
        [DataMemberAttribute]
        public string SucursalEntrada
        {
			get { return _sucursalEntrada; }
			set { _sucursalEntrada = value; }
        }
        [DataMemberAttribute]
        public string CodigoContableSalida
        {
			get { return _codigoContableSalida; }
			set { _codigoContableSalida = value; }
        }
        [DataMemberAttribute]
        public string EmpresaSalida
        {
			get { return _empresaSalida; }
			set { _empresaSalida = value; }
        }
        [DataMemberAttribute]
        public string SucursalSalida
        {
			get { return _sucursalSalida; }
			set { _sucursalSalida = value; }
        }
    }

    /// <summary>
    /// Derives from ObservableCollection, so adding, removing or replacing items raises
    /// CollectionChanged for bound views; it adds no members of its own.
    /// </summary>
    public class ListaCorreccionPoliza: ObservableCollection<CorreccionPoliza> { }
}
