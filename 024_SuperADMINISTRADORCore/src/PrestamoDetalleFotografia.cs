/*
 * Describes one loan for a photo view: its key, name, id and balance, plus a list of photo
 * records. The scalar members are part of the data contract. The photo list is only an in-memory
 * property. ListaPrestamoDetalleFotografia collects these entries in an observable collection.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class PrestamoDetalleFotografia
    {
        
       
        private int _prestamoClave;
        private string _prestamoNombre;
        private int _idPrestamo;
        private IList<PrestamoFotografia> _prestamoFotografia;
        private decimal _saldo;

        /// <summary>
        /// This property has no [DataMember], and in a [DataContract] type only marked members are
        /// serialized, so the photo list is dropped when the object crosses the serializer and
        /// arrives null on the other side.
        /// </summary>
        public IList<PrestamoFotografia> PrestamoFotografia
        {
            get { return _prestamoFotografia; }
            set { _prestamoFotografia = value; }
        }

        [DataMember]
        public int PrestamoClave
        {
            get { return _prestamoClave; }
            set { _prestamoClave = value; }
        }
         [DataMember]
        public string PrestamoNombre
        {
            get { return _prestamoNombre; }
            set { _prestamoNombre = value; }
        }
         /// <summary>
         /// Saldo is a stored decimal defaulting to 0; nothing here derives it from other values.
         /// </summary>
         [DataMember]
         public decimal Saldo
         {
             get { return _saldo; }
             set { _saldo = value; }
         }
         [DataMember]
         public int IdPrestamo
         {
             get { return _idPrestamo; }
             set { _idPrestamo = value; }
         }
    }
    /// <summary>
    /// Observable so bound views update as entries are added or removed.
    /// </summary>
    public class ListaPrestamoDetalleFotografia : ObservableCollection<PrestamoDetalleFotografia>
    {

    }

}
