/*
 * Holds one withheld-payment type as an internal id, a numeric key and a display name. Each is a
 * plain property with no validation and no serialization attributes.
 */
using System.ServiceModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;


namespace SuperADMINISTRADOR.Core
{
    public class ConstanciaTipoPagoRetenido
    {
        private int _id;
        private int _clave;
        private string _nombre;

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
        
    }
}
