/*
 * Holds one inventory audit header for transfer. It names the company, branch and inventory
 * account it belongs to, both as DTO objects and as integer keys, and carries date and time parts,
 * year and month, free-text remarks and a list of detail rows. Every property is a [DataMember],
 * so DataContractSerializer carries all of them, including the nested DTOs and the whole detail
 * list. Nothing in the class ties the fields together: callers fill each one, and the detail list
 * stays null until assigned.
 */
using SuperADMINISTRADOR.Core;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class AuditoriasExpressInventarioFisico
    {
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaInventarioDTO _cuentaInventario;
        /// <summary>
        /// Fecha and Hora are separate DateTime values, and Anio and Mes are separate integers. No
        /// setter derives one from another, so changing Fecha leaves Anio, Mes and Hora as they
        /// were.
        /// </summary>
        private DateTime _fecha;
        private DateTime _hora;
        private int _anio;
        private int _mes;
        private IList<AuditoriasExpressInventarioFisicoDetalle> _auditoriasExpressInventarioFisicoDetalle;
        private string _observaciones;

        /// <summary>
        /// These keys repeat information found in the Empresa, Sucursal and CuentaInventario DTOs
        /// but are stored independently. Setting Empresa does not update EmpresaClave, so each pair
        /// must be filled on its own, and they start as null and zero.
        /// </summary>
        private int _empresaClave;
        private int _sucursalClave;
        private int _cuentaInventarioClave;

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMember]
        public CuentaInventarioDTO CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public DateTime Hora
        {
            get { return _hora; }
            set { _hora = value; }
        }
        [DataMember]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }
        [DataMember]
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }
        [DataMember]
        public IList<AuditoriasExpressInventarioFisicoDetalle> AuditoriasExpressInventarioFisicoDetalle
        {
            get { return _auditoriasExpressInventarioFisicoDetalle; }
            set { _auditoriasExpressInventarioFisicoDetalle = value; }
        }
        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        [DataMember]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        [DataMember]
        public int CuentaInventarioClave
        {
            get { return _cuentaInventarioClave; }
            set { _cuentaInventarioClave = value; }
        }
    }
}
