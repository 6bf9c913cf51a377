/*
 * Describes a bank record: keys, names, a tax identifier, an accounting code, a nested bank of the
 * same type under BancoSAT and a retired flag, all exposed as data-contract members. ListaBanco is
 * an observable collection of such records for bound lists. Properties store and return their
 * fields without validation.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class Banco
    {
      #region Propiedades

        private int _id;
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _clave;
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        private string _nombre;
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        private string _abreviacion;
        [DataMember]
        public string Abreviacion
        {
            get { return _abreviacion; }
            set { _abreviacion = value; }
        }

        /// <summary>
        /// Tipo is a bare integer; the class attaches no meaning or range to it.
        /// </summary>
        private int _tipo;
        [DataMember]
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        private string _codigoContable;
        [DataMember]
        public string CodigoContable
        {
            get { return _codigoContable; }
            set { _codigoContable = value; }
        }

        private string _rfc;
        [DataMember]
        public string Rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }

        private InformacionGenerica _informacionGenerica;
        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }
        /// <summary>
        /// Same type as the containing class, so a record can hold another whole Banco; the nesting
        /// stops wherever this is null.
        /// </summary>
        private Banco _bancoSAT;
        [DataMember]
        public Banco BancoSAT
        {
            get { return _bancoSAT; }
            set { _bancoSAT = value; }
        }

        /// <summary>
        /// False by default, so a new record is active until it is marked.
        /// </summary>
        private bool _dadoBaja;
        [DataMember]
        public bool DadoBaja
        {
            get { return _dadoBaja; }
            set { _dadoBaja = value; }
        }

      #endregion Propiedades
    }

    /// <summary>
    /// Adds nothing to ObservableCollection, which raises change notifications when items are
    /// added, removed or replaced.
    /// </summary>
    public class ListaBanco : ObservableCollection<Banco>
    {

    }
}
