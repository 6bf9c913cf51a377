/*
 * Holds one catalog entry with an id, key, name, nationality and DesignadorOACI as plain
 * properties, with no data-contract attributes and no logic.
 */
using System.ServiceModel;

namespace SuperADMINISTRADOR.Core
{
    public class cp_CodigoTransporteAereo
    {
        /// <summary>
        /// All string fields start as null and Id starts at 0; nothing here checks the format of
        /// the key or the designator.
        /// </summary>
        private int _id;
        private string _clave;
        private string _nombre;
        private string _nacionalidad;
        private string _designadorOACI;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        public string Nacionalidad
        {
            get { return _nacionalidad; }
            set { _nacionalidad = value; }
        }
        public string DesignadorOACI
        {
            get { return _designadorOACI; }
            set { _designadorOACI = value; }
        }


    }
}
