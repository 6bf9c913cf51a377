/*
 * Holds the data for one balance audit circular: company, branch, supplier or customer, a logo
 * name, opening and closing amounts, a balance, dates, display text and a flag. The class is a
 * [DataContract] and all fifteen properties carry [DataMember], so DataContractSerializer sends
 * every value, reaching the private fields only through those properties. No member computes
 * anything, so callers must fill in the values consistently themselves.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CircularAuditoriaSaldo
    {
        private int _id;
        private SucursalDTO _sucursal;
        private Empresa _empresa;
        private ProveedorDTO _proveedor;
        private ClienteDTO _cliente;
        private string _nombreLogotipo;
        private decimal _importeInicial;
        private decimal _importeFin;
        /// <summary>
        /// Saldo is stored on its own. Nothing here derives it from ImporteInicial and ImporteFin,
        /// so changing those two leaves it unchanged.
        /// </summary>
        private decimal _saldo;
        private DateTime _fecha;
        /// <summary>
        /// CadenaFecha and CadenaFechaCorte are text kept apart from Fecha, so changing Fecha does
        /// not update them.
        /// </summary>
        private string _cadenaFecha;
        private string _cadenaFechaCorte;
        private string _expedicion;
        /// <summary>
        /// This flag is false until set, and it stays false when the serialized data omits it.
        /// </summary>
        private bool _ignorarEmpSuc;
        private string _leyenda;

        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }

        [DataMember]
        public string Leyenda { get { return _leyenda; } set { _leyenda = value; } }

        [DataMember]
        public Empresa Empresa { get { return _empresa; } set { _empresa = value; } }

        [DataMember]
        public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; } }
        
        [DataMember]
        public ProveedorDTO Proveedor { get { return _proveedor; } set { _proveedor = value; } }
        
        [DataMember]
        public ClienteDTO Cliente { get { return _cliente; } set { _cliente = value; } }
        
        [DataMember]
        public string NombreLogotipo { get { return _nombreLogotipo; } set { _nombreLogotipo = value; } }

        [DataMember]
        public decimal ImporteInicial { get { return _importeInicial; } set { _importeInicial = value; } }

        [DataMember]
        public decimal ImporteFin { get { return _importeFin; } set { _importeFin = value; } }

        [DataMember]
        public decimal Saldo { get { return _saldo; } set { _saldo = value; } }

        [DataMember]
        public DateTime Fecha { get { return _fecha; } set { _fecha = value; } }

        [DataMember]
        public string CadenaFecha { get { return _cadenaFecha; } set { _cadenaFecha = value; } }

        [DataMember]
        public string CadenaFechaCorte { get { return _cadenaFechaCorte; } set { _cadenaFechaCorte = value; } }

        [DataMember]
        public string Expedicion { get { return _expedicion; } set { _expedicion = value; } }
        [DataMember]
        public bool IgnorarEmpSuc { get { return _ignorarEmpSuc; } set { _ignorarEmpSuc = value; } }


    }
}
