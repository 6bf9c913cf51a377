/*
 * A data-contract record for one taxpayer lookup. The query side is URL, Pagina, Limite and
 * Catalago. The result side is RFC, name, situation as text and number, and a match flag.
 * ListaConsultaContribuyenteUI holds many of these records.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Items do not implement INotifyPropertyChanged, so the observable list below announces adds
    /// and removals but not edits to an item's fields.
    /// </summary>
    [DataContract]
	public class ConsultaContribuyenteUI
	{
        private int _id;
        private string _uRL;
        private string _rFC;
        private string _nombre;
        private string _situacion;
        private bool _coincidencia;
        /// <summary>
        /// Situation is kept twice, as text in _situacion and as an int in _situcacionNumero, and
        /// nothing here keeps the two in step.
        /// </summary>
        private int _situcacionNumero;
        private int _pagina;
        private int _limite;
        private int _catalago;

        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }
        [DataMember]
        public string URL { get { return _uRL; } set { _uRL = value; } }
        [DataMember]
        public string RFC { get { return _rFC; } set { _rFC = value; } }
        [DataMember]
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
        [DataMember]
        public string Situacion { get { return _situacion; } set { _situacion = value; } }
        [DataMember]
        public bool Coincidencia { get { return _coincidencia; } set { _coincidencia = value; } }
        [DataMember]
        public int SitucacionNumero { get { return _situcacionNumero; } set { _situcacionNumero = value; } }
        [DataMember]
        public int Pagina { get { return _pagina; } set { _pagina = value; } }
        [DataMember]
        public int Limite { get { return _limite; } set { _limite = value; } }
        [DataMember]
        public int Catalago { get { return _catalago; } set { _catalago = value; } }
	}

	/// <summary>
	/// Colección de objetos ConsultaContribuyenteUI
	/// </summary>
	public class ListaConsultaContribuyenteUI : ObservableCollection<ConsultaContribuyenteUI>{}
}
