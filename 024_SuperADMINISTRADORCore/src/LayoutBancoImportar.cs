/*
 * Stores one imported bank layout row: its id, two long ids linking it to other records, and the
 * row content as a JSON string.
 */
namespace SuperADMINISTRADOR.Core
{
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using System.Collections.ObjectModel;

    [DataContract]
    public class LayoutBancoImportar
    {
        private int _id;
        private long _idCT;
        private long _idMovimientoBancario;
        /// <summary>
        /// The JSON is kept as raw text; nothing here parses or validates it.
        /// </summary>
        private string _json;

        public LayoutBancoImportar()
        {
        }

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public long IdCT
        {
            get { return _idCT; }
            set { _idCT = value; }
        }

        [DataMember]
        public long IdMovimientoBancario
        {
            get { return _idMovimientoBancario; }
            set { _idMovimientoBancario = value; }
        }

        [DataMember]
        public string Json
        {
            get { return _json; }
            set { _json = value; }
        }
    }

    /// <summary>
    /// This is an observable list of these rows, so bound views update as rows are added or
    /// removed.
    /// </summary>
    public class ListaLayoutBancoImportar : ObservableCollection<LayoutBancoImportar>
    {
    }
}
