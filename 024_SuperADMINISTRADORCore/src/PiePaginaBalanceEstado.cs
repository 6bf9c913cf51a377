/*
 * Defines a serializable record that ties footer text, in both plain and HTML form, to a company
 * and an integer balance state. It also defines an observable list type that holds several of
 * these records. Each property reads and writes its own private field with no checks, so nothing
 * keeps Texto and TextoHTML in step.
 */
namespace SuperADMINISTRADOR.Core
{
    #region Using Directives

    using System.Runtime.Serialization;
    using System.ServiceModel;

    #endregion
    
    /// <summary>
    /// Only members tagged [DataMember] are written by the data-contract serializer, each under its
    /// property name, so renaming a property changes the serialized form.
    /// </summary>
    [DataContract()]
	public class PiePaginaBalanceEstado
	{
        #region VARIABLES LOCALES

        private int _id;
        private EmpresaDTO _empresa;
        private int _estadoBalance;
        private string _texto;
        private string _textoHTML;
        #endregion

        #region CONSTRUCTOR
        public PiePaginaBalanceEstado() { 
        }
        #endregion
        
        #region MÉTODOS
        #endregion

        #region PROPIEDADES
        [DataMember()]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember()]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        [DataMember()]
        public int EstadoBalance
        {
            get { return _estadoBalance; }
            set { _estadoBalance = value; }
        }
        [DataMember()]
        public string Texto
        {
            get { return _texto; }
            set { _texto = value; }
        }
        [DataMember()]
        public string TextoHTML
        {
            get { return _textoHTML; }
            set { _textoHTML = value; }
        }
        #endregion
	}

	/// <summary>
	/// Raises collection-change notifications on add, remove and reset, so bound views can follow
	/// edits; it defines nothing beyond the parameterless constructor.
	/// </summary>
	public class ListaPiePaginaBalanceEstado : System.Collections.ObjectModel.ObservableCollection<PiePaginaBalanceEstado>
    {
        #region Constructor
		public ListaPiePaginaBalanceEstado()
		{

		}
        #endregion
    }
}
