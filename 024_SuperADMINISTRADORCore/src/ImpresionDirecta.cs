/*
 * Defines a data-contract record for one direct-print entry and an observable list of such
 * entries. Every property is a DataMember, so DataContractSerializer writes and reads all ten of
 * them. The list type raises collection-change notifications as items are added or removed.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Clase que define las propiedades de los objetos de tipo ImpresionDirecta
    /// </summary>
    [DataContract]
    public class ImpresionDirecta
    {
        /// <summary>
        /// Id is a long while the company, branch and user ids are ints; all string fields start
        /// null, not empty, and Impresa starts false until set.
        /// </summary>
        private long _id;
        private int _idEmpresa;
        private int _idSucursal;
        private int _idUsuario;
        private string _ruta;
        private bool _impresa;
        private string _impresora;
        private string _logotipo;
        private string _razonado;

        /// <summary>
        /// Contructor
        /// </summary>
        public ImpresionDirecta()
        {
        }
        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        [DataMember]
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        [DataMember]
        public int IdUsuario
        {
            get { return _idUsuario; }
            set { _idUsuario = value; }
        }
        [DataMember]
        public string Ruta
        {
            get { return _ruta; }
            set { _ruta = value; }
        }
        [DataMember]
        public bool Impresa
        {
            get { return _impresa; }
            set { _impresa = value; }
        }
        [DataMember]
        public string Impresora
        {
            get { return _impresora; }
            set { _impresora = value; }
        }
        [DataMember]
        public string Logotipo
        {
            get { return _logotipo; }
            set { _logotipo = value; }
        }
        [DataMember]
        public string Razonado
        {
            get { return _razonado; }
            set { _razonado = value; }
        }
        /// <summary>
        /// TextoTicket is an auto-property with no named backing field, but it is still marked
        /// DataMember and so is serialized like the rest.
        /// </summary>
        [DataMember]//para el ticket
        public string TextoTicket { get; set; }

    }
    /// <summary>
    /// Clase que define una coleccion de objetos de tipo ImpresionDirecta
    /// </summary>
    public class ListaImpresionDirecta : ObservableCollection<ImpresionDirecta>
    {
    }
}
