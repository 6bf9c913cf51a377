using System.Windows;
using System.Collections.ObjectModel;
using System.Windows.Threading;

namespace PrineVia.UI.Core
{
    /// <summary>
    /// Clase de la entidad Servidor.
    /// </summary>
    /// <remarks>
    /// Historia: 20171005-12:39
    /// </remarks>
    public class Servidor
    {
        /// <summary>
        /// Nombre and EtiquetaCombo both read and write this field.
        /// </summary>
        private string _nombre;

        private int _id;

        /// <summary>
        /// Propiedad Id de la entidad Servidor.
        /// </summary>
        /// <remarks>
        /// Historia: 20171005-12:39
        /// </remarks>
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Propiedad Nombre de la entidad Servidor.
        /// </summary>
        /// <remarks>
        /// Historia: 20171005-12:39
        /// </remarks>
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
            }
        }      
        
        /// <summary>
        /// Propiedad EtiquetaCombo de la entidad Servidor.
        /// </summary>
        /// <remarks>
        /// Historia: 20171005-12:39
        /// </remarks>
        public string EtiquetaCombo
        {
            // The combo label is always the current Nombre, with no formatting added. A null
            // Nombre gives a null label.
            get
            {
                return _nombre;
            }
            // Writing EtiquetaCombo overwrites Nombre, because both properties store their value
            // in the same _nombre field. Changing either one changes the other.
            set
            {
                _nombre = value;
            }
        }

        public Servidor()
        {
        }
    }

    /// <summary>
    /// This is an observable list of Servidor, so bound lists update when items are added or
    /// removed.
    /// </summary>
    public class ListaServidor : ObservableCollection<Servidor>
    {
        public ListaServidor()
        {
        }
    }
}
