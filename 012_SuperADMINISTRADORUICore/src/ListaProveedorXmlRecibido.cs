/*
 * Holds a record with an Id, an int Clave, a Nombre, an Rfc and a ConceptoPagoXml. Its plain
 * get/set properties neither check values nor call RaisePropertyChange, since the class has no
 * base type. ListaProveedorXmlRecibido collects these records in an ObservableCollection, which
 * reports adds and removes but not edits to a record's properties.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ProveedorXmlRecibido
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _rfc;
        private ConceptoPagoXml _concepto;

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

        public string Rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }

        public ConceptoPagoXml Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }
    }

    public class ListaProveedorXmlRecibido : ObservableCollection<ProveedorXmlRecibido>
    {
    }
}
