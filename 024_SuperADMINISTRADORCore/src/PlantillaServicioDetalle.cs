/*
 * Pairs one ServicioVehiculo with a PlantillaServicio under its own Id, as a data contract with no
 * logic.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class PlantillaServicioDetalle
    {
        #region propiedades
        private long _id;
        private ServicioVehiculo _servicio;
        private PlantillaServicio _plantilla;
        #endregion

        #region constructores
        #endregion

        #region metodos
        #endregion

        #region get y sets

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public ServicioVehiculo Servicio
        {
            get { return _servicio; }
            set { _servicio = value; }
        }

        /// <summary>
        /// Plantilla is not a DataMember, so only Id and Servicio are serialized. The receiver must
        /// restore the PlantillaServicio reference itself, or it stays null.
        /// </summary>
        public PlantillaServicio Plantilla
        {
            get { return _plantilla; }
            set { _plantilla = value; }
        }
        #endregion
    }
}
