/*
 * Represents a country record: id, numeric key, names, a postal abbreviation, a position and the
 * file names for its states, municipalities and cities. Each settable property stores the value
 * and then raises RaisePropertyChange with its own name. ListaPais gathers these records into an
 * observable list.
 */
namespace VelleLio.Silverlight.Controls.Core
{
    public class Pais:PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set 
            { 
                _id = value;
                this.RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// An integer key, unlike ConsultaGenerica, whose Clave is text.
        /// </summary>
        private int _clave;

        public int Clave
        {
            get { return _clave; }
            set 
            {
                _clave = value;
                this.RaisePropertyChange("Clave");
            }
        }

        private string _nombre;

        public string Nombre
        {
            get { return _nombre; }
            set 
            {
                _nombre = value;
                this.RaisePropertyChange("Nombre");
            }
        }

        private string _abreviacionCP;

        public string AbreviacionCP
        {
            get { return _abreviacionCP; }
            set 
            { 
                _abreviacionCP = value;
                this.RaisePropertyChange("AbreviacionCP");
            }
        }

        /// <summary>
        /// Only the name is stored; the class neither opens nor checks the file. The municipality
        /// and city file names below work the same way.
        /// </summary>
        private string _estadosNombreArchivo;

        public string EstadosNombreArchivo
        {
            get { return _estadosNombreArchivo; }
            set 
            {
                _estadosNombreArchivo = value;
                this.RaisePropertyChange("EstadosNombreArchivo");
            }
        }

        private string _nombreCorto;

        public string NombreCorto
        {
            get { return _nombreCorto; }
            set 
            { 
                _nombreCorto = value;
                this.RaisePropertyChange("NombreCorto");
            }
        }

        private string _municipiosNombreArchivo;

        public string MunicipiosNombreArchivo
        {
            get { return _municipiosNombreArchivo; }
            set 
            { 
                _municipiosNombreArchivo = value;
                this.RaisePropertyChange("MunicipiosNombreArchivo");
            }
        }

        private string _ciudadesNombreArchivo;

        public string CiudadesNombreArchivo
        {
            get { return _ciudadesNombreArchivo; }
            set 
            { 
                _ciudadesNombreArchivo = value;
                this.RaisePropertyChange("CiudadesNombreArchivo");
            }
        }

        /// <summary>
        /// A plain number; neither this class nor ListaPais orders records by it.
        /// </summary>
        private int _posicion;

        public int Posicion
        {
            get { return _posicion; }
            set 
            { 
                _posicion = value;
                this.RaisePropertyChange("Posicion");
            }
        }

        /// <summary>
        /// Always returns the constant text "Estados", whatever the record holds, and never raises
        /// a notification.
        /// </summary>
        public string Estados
        {
            get { return "Estados"; }
        }
    }
}
