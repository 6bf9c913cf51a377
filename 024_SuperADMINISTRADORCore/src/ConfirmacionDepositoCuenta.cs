/*
 * Describes a bank account by id, name, account text and bank, with a flag for importing the day,
 * and adds a bindable list type to hold several of them.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ConfirmacionDepositoCuenta
    {
        private int _id;
        private string _nombre;
        private string _cuenta;
        private Banco _banco;
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _importarDia;


        public ConfirmacionDepositoCuenta()
        {

        }

        [DataMember]
        public int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return this._nombre; }
            set { this._nombre = value; }
        }

        [DataMember]
        public string Cuenta
        {
            get { return this._cuenta; }
            set { this._cuenta = value; }
        }

        [DataMember]
        public Banco Banco
        {
            get { return this._banco; }
            set { this._banco = value; }
        }

        [DataMember]
        public bool ImportarDia
        {
            get { return this._importarDia; }
            set { this._importarDia = value; }
        }
    }

    /// <summary>
    /// ObservableCollection raises CollectionChanged on add, remove and replace, so bound views
    /// refresh; this class adds only an empty constructor.
    /// </summary>
    public class ListaConfirmacionDepositoCuenta : ObservableCollection<ConfirmacionDepositoCuenta>
    {
        public ListaConfirmacionDepositoCuenta()
        {
        }
    }
}
