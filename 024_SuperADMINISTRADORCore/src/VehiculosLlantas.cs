/*
 * Holds one tire mounted on a vehicle: company, branch and vehicle each as a key plus a name, the
 * tire key and name, its position, yield, costs, a date, odometer readings and life.
 * ListaVehiculosLlantass collects rows in an ObservableCollection, so bound views see changes. The
 * type has no serialization attributes and no logic, and each property returns the last value set.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class VehiculosLlantas
    {
        #region Declaration de variables
        int _id;
       
        public int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        int _empresaClave;
        
        public int EmpresaClave
        {
            get { return this._empresaClave; }
            set { this._empresaClave = value; }
        }
        string _empresaNombre;
        
        public string EmpresaNombre
        {
            get { return this._empresaNombre; }
            set { this._empresaNombre = value; }
        }
        int _sucursalClave;
        
        public int SucursalClave
        {
            get { return this._sucursalClave; }
            set { this._sucursalClave = value; }
        }
        string _sucursalNombre;
        
        public string SucursalNombre
        {
            get { return this._sucursalNombre; }
            set { this._sucursalNombre = value; }
        }
        int _vehiculoClave;
        
        public int VehiculoClave
        {
            get { return this._vehiculoClave; }
            set { this._vehiculoClave = value; }
        }
        string _vehiculoNombre;
        
        public string VehiculoNombre
        {
            get { return this._vehiculoNombre; }
            set { this._vehiculoNombre = value; }
        }
        /// <summary>
        /// The tire key is a string, while the other keys here are ints.
        /// </summary>
        string _llantaClave;
       
        public string LlantaClave
        {
            get { return this._llantaClave; }
            set { this._llantaClave = value; }
        }
        string _llantaNombre;
        
        public string LlantaNombre
        {
            get { return this._llantaNombre; }
            set { this._llantaNombre = value; }
        }
        string _posicion;
        
        public string Posicion
        {
            get { return this._posicion; }
            set { this._posicion = value; }
        }
        /// <summary>
        /// Rendimiento and the three cost fields are strings, so no number format is enforced, and
        /// any arithmetic requires the caller to parse them first. A culture-sensitive parse reads
        /// a text such as "1,500.00" as 1500 only under a culture that uses those separators.
        /// </summary>
        string _rendimiento;
        
        public string Rendimiento
        {
            get { return this._rendimiento; }
            set { this._rendimiento = value; }
        }
        string _costo;
        
        public string Costo
        {
            get { return this._costo; }
            set { this._costo = value; }
        }

        string _costoRenovacion;

        public string CostoRenovacion
        {
            get { return this._costoRenovacion; }
            set { this._costoRenovacion = value; }
        }

        string _costoKilometro;

        public string CostoKilometro
        {
            get { return this._costoKilometro; }
            set { this._costoKilometro = value; }
        }


        
        /// <summary>
        /// The date is text as well, so ordering by it is textual rather than chronological unless
        /// the caller parses it.
        /// </summary>
        string _fecha;
        
        public string Fecha
        {
            get { return this._fecha; }
            set { this._fecha = value; }
        }
        /// <summary>
        /// OdometroInicial and Odometro are strings, while OdometroActual is a decimal. Nothing
        /// here converts between them or keeps them consistent, so OdometroActual stays 0 until set
        /// even when Odometro holds a reading.
        /// </summary>
        string _odometroInicial;
        
        public string OdometroInicial
        {
            get { return this._odometroInicial; }
            set { this._odometroInicial = value; }
        }

        string _odometro;

        public string Odometro
        {
            get { return this._odometro; }
            set { this._odometro = value; }
        }

        decimal _odometroActual;

        public decimal OdometroActual
        {
            get { return this._odometroActual; }
            set { this._odometroActual = value; }
        }
       
        
        /// <summary>
        /// Vida is a string with no fixed format.
        /// </summary>
        string _vida;
        
        public string Vida
        {
            get { return this._vida; }
            set { this._vida = value; }
        }


        #endregion
    }

    public class ListaVehiculosLlantass : ObservableCollection<VehiculosLlantas>
    {
    }
}
