/*
 * Holds one plain record of Id, Clave, Nombre, Orden and five string codes: CodigoContableCargo,
 * CodigoContableAbono, CodigoContableIVA, ISRRetenido and IVARetenido. Unlike the other records
 * here, it has no base class and its setters only store values, so changing a property raises no
 * notice. ListaConceptoPagoXml keeps the records in an ObservableCollection, which reports only
 * adds, removals, replacements and clears.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Proxy del entidad ConceptoPagoXml
    /// </summary>

    public class ConceptoPagoXml
    {
        /// <summary>
        /// All fields start at 0 or null, since no constructor logic fills them.
        /// </summary>
        private int _id;
        private int _clave;
        private string _nombre;
        private string _codigoContableCargo;
        private int _orden;
        private string _codigoContableAbono;
        private string _codigoContableIVA;
        private string _iSRRetenido;
        private string _iVARetenido;

        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }

        public int Clave
        {
            set { _clave = value; }
            get { return _clave; }
        }

        public string Nombre
        {
            set { _nombre = value; }
            get { return _nombre; }
        }

        public string CodigoContableCargo
        {
            set { _codigoContableCargo = value; }
            get { return _codigoContableCargo; }
        }

        /// <summary>
        /// Orden is only a stored int; nothing here sorts by it.
        /// </summary>
        public int Orden
        {
            set { _orden = value; }
            get { return _orden; }
        }

        public string CodigoContableAbono
        {
            set { _codigoContableAbono = value; }
            get { return _codigoContableAbono; }
        }

        public string CodigoContableIVA
        {
            set { _codigoContableIVA = value; }
            get { return _codigoContableIVA; }
        }

        public string ISRRetenido
        {
            set { _iSRRetenido = value; }
            get { return _iSRRetenido; }
        }

        public string IVARetenido
        {
            set { _iVARetenido = value; }
            get { return _iVARetenido; }
        }
    }
    
    /// <summary>
    /// Proxy de la lista de entidad ConceptoPagoXml
    /// </summary>
    public class ListaConceptoPagoXml : ObservableCollection<ConceptoPagoXml>
    {
        /// <summary>
        /// Replacing an item in this list raises a collection change, even though the item itself
        /// cannot report its own edits.
        /// </summary>
        public ListaConceptoPagoXml() { }
    }
}
