/*
 * Holds one distance-and-route result: origin and destination address text, rows and routes lists,
 * a status and an error message, plus an Id. Only Id calls RaisePropertyChange; the other setters
 * just store the value, so changing them later announces nothing from this object.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class RutaDistanciaMatriz : PropertyChange
    {
        #region Declaración de los campos de la clase donde se guarda información
        private int _id;
        private string _destination_addresses;
        private string _error_message;
        private string _origin_addresses;
        /// <summary>
        /// Both rows and routes use the same list type, ListaRutaDistanciaMatrizDetalle, and stay
        /// null until assigned.
        /// </summary>
        private ListaRutaDistanciaMatrizDetalle _rows;
        private ListaRutaDistanciaMatrizDetalle _routes;
        private string _status;
        #endregion

        #region Declaración de Propiedades

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        /// <summary>
        /// Stored as a single string, not a list; origin_addresses is the same.
        /// </summary>
        public string destination_addresses
        {
            get { return _destination_addresses; }
            set { _destination_addresses = value; }
        }

        public string error_message
        {
            get { return _error_message; }
            set { _error_message = value; }
        }

        public string origin_addresses
        {
            get { return _origin_addresses; }
            set { _origin_addresses = value; }
        }

        public ListaRutaDistanciaMatrizDetalle rows
        {
            get { return _rows; }
            set { _rows = value; }
        }

        public ListaRutaDistanciaMatrizDetalle routes
        {
            get { return _routes; }
            set { _routes = value; }
        }

        /// <summary>
        /// Plain text stored as given; nothing here checks it or relates it to error_message.
        /// </summary>
        public string status
        {
            get { return _status; }
            set { _status = value; }
        }
        #endregion
    }

    #region Colección del objeto ListaRutaDistanciaMatriz
    public class ListaRutaDistanciaMatriz : ObservableCollection<RutaDistanciaMatriz> { }
    #endregion
}
