/*
 * A budget-assignment detail line: an order number, a project account, a concept and an amount,
 * linked back to its parent AsignacionPresupuestoProyecto. Only Id, Orden, CuentaProyecto,
 * Concepto and Importe are serialized. The many flattened properties below read the company,
 * branch, project, client, phase and totals live from the parent on every call. Their empty
 * setters accept and discard writes. Because the parent link is not serialized, those getters need
 * AsignacionPresupuesto to be assigned again after deserialization. Most of them throw
 * NullReferenceException when any link in their chain is null.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class AsignacionPresupuestoProyectoDetalle
    {
        private long _id;
        private int _orden;
        private CuentaProyecto _cuentaProyecto;
        private String _concepto;
        private Decimal _importe;
        /// <summary>
        /// Parent reference, reached by every Empresa, Sucursal, Proyecto, Cliente, Fase and
        /// Asignacion property.
        /// </summary>
        private AsignacionPresupuestoProyecto _asignacionPresupuesto;

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public Int32 Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        [DataMember]
        public CuentaProyecto CuentaProyecto
        {
            get { return _cuentaProyecto; }
            set { _cuentaProyecto = value; }
        }

        [DataMember]
        public String Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        [DataMember]
        public Decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        /// <summary>
        /// Not a `[DataMember]`, so a deserialized line has it null. Until it is set, every
        /// flattened getter throws except FaseFechaInicio and FaseFechaFin, which fall back to
        /// today.
        /// </summary>
        public AsignacionPresupuestoProyecto AsignacionPresupuesto
        {
            get { return _asignacionPresupuesto; }
            set { _asignacionPresupuesto = value; }
        }





        /// <summary>
        /// Pattern for the flattened properties that follow: the getter walks
        /// AsignacionPresupuesto.Proyecto.Empresa with no null checks, and the empty setter lets
        /// code assign the property without effect, so a later read still returns the parent's
        /// value.
        /// </summary>
        public int EmpresaId
        {
            get { return this.AsignacionPresupuesto.Proyecto.Empresa.Id; }
            set { }
        }

        public Int32 EmpresaClave 
        {
            get { return this.AsignacionPresupuesto.Proyecto.Empresa.Clave; }
            set { }
        }

        public string EmpresaNombre 
        {
            get { return this.AsignacionPresupuesto.Proyecto.Empresa.Nombre; }
            set { }
        }

        public Int32 SucursalId 
        {
            get { return this.AsignacionPresupuesto.Proyecto.Sucursal.Id; }
            set { }
        }

        public Int32 SucursalClave 
        {
            get { return this.AsignacionPresupuesto.Proyecto.Sucursal.Clave; }
            set { }
        }

        public string SucursalNombre 
        { 
            get{ return this.AsignacionPresupuesto.Proyecto.Sucursal.Nombre;} 
            set{}
        }

        public Int32 ProyectoId 
        {
            get { return this.AsignacionPresupuesto.Proyecto.Id; }
            set { }
        }

        public String ProyectoClave 
        {
            get { return this.AsignacionPresupuesto.Proyecto.Clave; }
            set { }
        }

        public String ProyectoNombre 
        {
            get { return this.AsignacionPresupuesto.Proyecto.Nombre; }
            set { }
        }

        /// <summary>
        /// Returns the project's UsuariosComentariosHTML string as is, with no encoding or trimming
        /// here.
        /// </summary>
        public string ProyectoUsuariosHTML
        {
            get { return this.AsignacionPresupuesto.Proyecto.UsuariosComentariosHTML; }
            set { }
        }

        public Int32 ClienteId 
        {
            get { return this.AsignacionPresupuesto.Proyecto.Cliente.Id; }
            set { }
        }

        public Int32 ClienteClave 
        {
            get { return this.AsignacionPresupuesto.Proyecto.Cliente.Clave; }
            set { }
        }

        public string ClienteNombre 
        {
            get { return this.AsignacionPresupuesto.Proyecto.Cliente.Nombre; }
            set { }
        }

        /// <summary>
        /// The phase properties go through AsignacionPresupuesto.Fase directly, not through
        /// Proyecto.
        /// </summary>
        public int FaseId 
        {
            get { return this.AsignacionPresupuesto.Fase.Id; }
            set { }
        }

        public int FaseClave 
        {
            get { return this.AsignacionPresupuesto.Fase.Clave; }
            set { }
        }

        public String FaseNombre 
        {
            get { return this.AsignacionPresupuesto.Fase.Nombre; }
            set { }
        }

        public DateTime FaseFechaInicio 
        {
            get 
            { 
                // Apart from its twin FaseFechaFin, this is the only null guard in the class, and
                // it covers only AsignacionPresupuesto; a null Fase still throws. With no parent
                // the result is DateTime.Today, so it changes from day to day.
                if (this.AsignacionPresupuesto != null)
                {
                     return this.AsignacionPresupuesto.Fase.FechaInicio;
                }
                return DateTime.Today;
            } 
            set { }
        }

        public DateTime FaseFechaFin 
        {
            get 
            {
                if (this.AsignacionPresupuesto != null)
                {
                    return this.AsignacionPresupuesto.Fase.FechaFin; 
                }
                // Same fallback as the start date, so a line with no parent reports today for both
                // start and end.
                return DateTime.Today;
            }
            set { }
        }

        public long AsignacionPresupuestoId 
        {
            get { return this.AsignacionPresupuesto.Id; }
            set { }
        }

        /// <summary>
        /// These read this line's own serialized CuentaProyecto rather than the parent, so they
        /// still work after deserialization, but they throw if CuentaProyecto is null.
        /// </summary>
        public int CuentaProyectoId 
        {
            get { return this.CuentaProyecto.Id; }
            set { }
        }

        public int CuentaProyectoClave 
        {
            get { return this.CuentaProyecto.Clave; }
            set { }
        }

        public string CuentaProyectoNombre 
        {
            get { return this.CuentaProyecto.Nombre; }
            set { }
        }

        /// <summary>
        /// The totals and margin are read from the parent on each access and not cached, so they
        /// reflect the parent's state at the moment of reading.
        /// </summary>
        public Int32 AsignacionTotalAbonos 
        {
            get { return this.AsignacionPresupuesto.TotalAbonos; }
            set { }
        }

        public Int32 AsignacionTotalCargos 
        {
            get { return this.AsignacionPresupuesto.TotalCargos; }
            set { }
        }

        public Decimal AsignacionTotalImporteAbonos 
        {
            get { return this.AsignacionPresupuesto.TotalImporteAbonos; }
            set { }
        }

        public Decimal AsignacionTotalImporteCargos 
        {
            get { return this.AsignacionPresupuesto.TotalImporteCargos; }
            set { }
        }

        public decimal AsignacionMargenUtilidad 
        {
            get { return this.AsignacionPresupuesto.MargenUtilidad; }
            set { }
        }
    }
}
