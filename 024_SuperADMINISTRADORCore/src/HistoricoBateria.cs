/*
 * Holds one entry of a vehicle battery history as plain get/set properties over private fields:
 * company and branch, vehicle, the BateriaAct and BateriaAnt values as strings, a reason and a
 * user name.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Only members tagged [DataMember] join a data contract, and no property here carries that
    /// attribute, so any property that must appear in the serialized form has to be tagged first.
    /// </summary>
    [DataContract] 
    public class HistoricoBateria
    {
        private int _id;
        private int _claveEmpresa;
        private string _nombreEmpresa;
        private int _claveSucursal;
        private string _nombreSucursal;
        private int _vehiculoClave;
        private string _vehiculoNombre;
        private string _bateriaAct;
        private string _bateriaAnt;
        private string _motivo;
        private string _usuario;


        public int Id { get { return _id; } set { _id = value; } }
        public int ClaveEmpresa { get { return _claveEmpresa; } set { _claveEmpresa = value; } }
        public string NombreEmpresa { get { return _nombreEmpresa; } set { _nombreEmpresa = value; } }
        public int ClaveSucursal { get { return _claveSucursal; } set { _claveSucursal = value; } }
        public string NombreSucursal { get { return _nombreSucursal; } set { _nombreSucursal = value; } }
        public int VehiculoClave { get { return _vehiculoClave; } set { _vehiculoClave = value; } }
        public string VehiculoNombre { get { return _vehiculoNombre; } set { _vehiculoNombre = value; } }

        public string BateriaAct { get { return _bateriaAct; } set { _bateriaAct = value; } }
        public string BateriaAnt { get { return _bateriaAnt; } set { _bateriaAnt = value; } }
        public string Motivo { get { return _motivo; } set { _motivo = value; } }
        public string Usuario { get { return _usuario; } set { _usuario = value; } }
       
    }
}
