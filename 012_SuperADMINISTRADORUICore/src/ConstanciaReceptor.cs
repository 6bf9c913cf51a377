/*
 * Describes a recipient as plain fields with get/set properties, and ListaConstanciaReceptor
 * gathers recipients in an ObservableCollection. ConstanciaReceptor does not derive from
 * PropertyChange, so its setters store values without any change notification. Only the list
 * reports additions and removals, through the collection's own events.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ConstanciaReceptor
    {
        #region Declaraciones

        private int _id;
        private int _clave;
        private string _nombre;
        private string _curp;
        private string _rfc;
        private int _tipo;
        private string _numeroDeRegistro;
        private string _domicilioFiscalR;
        #endregion
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public string Curp
        {
            get { return _curp; }
            set { _curp = value; }
        }

        public string Rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }

        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        /// <summary>
        /// Computed from Tipo on each read and has no setter. A Tipo of 1 gives "Nacional", 2 gives
        /// "Extranjero", and any other value, including the default 0, gives an empty string.
        /// </summary>
        public string TipoRender
        {
            get
            {
                if (Tipo == 1)
                {
                    return "Nacional";
                }
                if (Tipo == 2)
                {
                    return "Extranjero";
                }
                return "";
            }

        }

        public string NumeroDeRegistro
        {
            get { return _numeroDeRegistro; }
            set { _numeroDeRegistro = value; }
        }
    
        public string DomicilioFiscalR
        {
            get { return _domicilioFiscalR; }
            set { _domicilioFiscalR = value; }
        
        }

    }

    /// <summary>
    /// Inherits ObservableCollection, so adding or removing an entry raises CollectionChanged.
    /// </summary>
    public class ListaConstanciaReceptor : ObservableCollection<ConstanciaReceptor>
    {

        public ListaConstanciaReceptor()
            : base()
        { }

    }
    
}
