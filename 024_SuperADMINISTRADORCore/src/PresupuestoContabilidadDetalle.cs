/*
 * Holds one month's amount of an accounting budget line, hanging from a parent
 * PresupuestoContabilidad. Its flat read-only properties pull company, branch, account and year
 * from that parent. Those properties guard against a missing parent and fall back to 0 or an empty
 * string. The report method, by contrast, dereferences the parent chain without checks. Derived
 * properties have empty setters, so assigned values, including values read during deserialization,
 * are discarded and the getter recomputes from the parent.
 */
using System.Runtime.Serialization;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class PresupuestoContabilidadDetalle
    {
        private int _id;
        private PresupuestoContabilidad _presupuestoContabilidad;
        private int _mes;
        private decimal _importePresupuesto;
        private decimal _importeReclasificado;
        
        /// <summary>
        /// The empty constructor leaves PresupuestoContabilidad null. Until it is assigned, every
        /// derived property returns its fallback of 0 or an empty string.
        /// </summary>
        public PresupuestoContabilidadDetalle()
        {

        }

        #region [ PUBLIC PROPIERTIES ]
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The parent link is not a DataMember, so it is null after deserialization. The serialized
        /// EmpresaClave, SucursalClave, Anio and Cuenta values are then discarded by their empty
        /// setters, and the getters return their fallbacks.
        /// </summary>
        public PresupuestoContabilidad PresupuestoContabilidad
        {
            get { return _presupuestoContabilidad; }
            set { _presupuestoContabilidad = value; }
        }

        /// <summary>
        /// The month number. It is used both for MesRender and to pick the target property name in
        /// ObtenerPresupuestoContabilidadReporte.
        /// </summary>
        [DataMember]
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        [DataMember]
        public decimal ImportePresupuesto
        {
            get { return _importePresupuesto; }
            set { _importePresupuesto = value; }
        }

        [DataMember]
        public decimal ImporteReclasificado
        {
            get { return _importeReclasificado; }
            set { _importeReclasificado = value; }
        }

        /// <summary>
        /// Recomputed on every read. For example, 1000 budgeted plus -200 reclassified gives 800.
        /// </summary>
        public decimal Saldo
        {
            get { return ImportePresupuesto + ImporteReclasificado; }
            // Writes are ignored, so Saldo always follows the two import fields.
            set {}
        }

        /// <summary>
        /// Returns 0 when either the parent or its Empresa is null, so a 0 can mean either a
        /// missing link or a real id of 0.
        /// </summary>
        public int EmpresaId
        {
            get 
            {
                var propValue = 0;
                if (this.PresupuestoContabilidad != null && this.PresupuestoContabilidad.Empresa != null)
                {
                    propValue = this.PresupuestoContabilidad.Empresa.Id;
                }

                return propValue; 
            }
            set {}
        }

        /// <summary>
        /// Marked DataMember, and the DataContractSerializer needs a setter for such a property.
        /// The empty one satisfies it while the value is always taken from the parent.
        /// </summary>
        [DataMember]
        public int EmpresaClave
        {
            get 
            {
                var propValue = 0;
                if (this.PresupuestoContabilidad != null && this.PresupuestoContabilidad.Empresa != null)
                {
                    propValue = this.PresupuestoContabilidad.Empresa.Clave;
                }

                return propValue;
            }
            set {}
        }

        /// <summary>
        /// Falls back to an empty string rather than null when the parent or its Empresa is
        /// missing.
        /// </summary>
        public string EmpresaNombre
        {
            get 
            {
                var propValue = "";
                if (this.PresupuestoContabilidad != null && this.PresupuestoContabilidad.Empresa != null)
                {
                    propValue = this.PresupuestoContabilidad.Empresa.Nombre;
                }

                return propValue;
            }
            set {}
        }

        /// <summary>
        /// Each branch accessor checks PresupuestoContabilidad.Sucursal separately from Empresa, so
        /// a budget can report its company while its branch fields are 0 or empty.
        /// </summary>
        public int SucursalId
        {
            get
            {
                var propValue = 0;
                if (this.PresupuestoContabilidad != null && this.PresupuestoContabilidad.Sucursal != null)
                {
                    propValue = this.PresupuestoContabilidad.Sucursal.Id;
                }

                return propValue;
            }
            set {}
        }

        [DataMember]
        public int SucursalClave
        {
            get {
                var propValue = 0;
                if (this.PresupuestoContabilidad != null && this.PresupuestoContabilidad.Sucursal != null)
                {
                    propValue = this.PresupuestoContabilidad.Sucursal.Clave;
                }

                return propValue;
            }
            set {}
        }

        public string SucursalNombre
        {
            get
            {
                var propValue = "";
                if (this.PresupuestoContabilidad != null && this.PresupuestoContabilidad.Sucursal != null)
                {
                    propValue = this.PresupuestoContabilidad.Sucursal.Nombre;
                }

                return propValue;
            }
            set {}
        }

        public int PresupuestoContabilidadId
        {
            get
            {
                var propValue = 0;
                if (this.PresupuestoContabilidad != null)
                {
                    propValue = this.PresupuestoContabilidad.Id;
                }

                return propValue;
            }
            set {}
        }

        /// <summary>
        /// Read from the parent only; it returns 0 when the detail has no parent.
        /// </summary>
        [DataMember]
        public int Anio
        {
            get
            {
                var propValue = 0;
                if (this.PresupuestoContabilidad != null)
                {
                    propValue = this.PresupuestoContabilidad.Anio;
                }

                return propValue;
            }
            set {}
        }

        /// <summary>
        /// Joins LineaImpresion and Nombre with one space. For example, "101" and "Caja" give "101
        /// Caja". If there is no parent or CuentaContable, it returns an empty string.
        /// </summary>
        [DataMember]
        public string Cuenta
        {
            get
            {
                string propValue = "";
                if (this.PresupuestoContabilidad != null && this.PresupuestoContabilidad.CuentaContable != null)
                {
                    propValue = string.Format("{0} {1}", 
                        this.PresupuestoContabilidad.CuentaContable.LineaImpresion,
                        this.PresupuestoContabilidad.CuentaContable.Nombre);
                }

                return propValue;
            }
            set {}
        }

        public string CuentaNombre
        {
            get 
            {
                string propValue = "";
                if (this.PresupuestoContabilidad != null && this.PresupuestoContabilidad.CuentaContable != null)
                {
                    propValue = this.PresupuestoContabilidad.CuentaContable.Nombre;
                }

                return propValue;
            }
            set {}
        }

        /// <summary>
        /// Delegates the text to Tools.ObtenerMesNombre for the current Mes and keeps no copy.
        /// </summary>
        public string MesRender
        {
            get 
            {
                return Tools.ObtenerMesNombre(this.Mes, true);    
            }
            set
            {}
        }
        #endregion

        #region [ METHODS ]
        /// <summary>
        /// Copies the parent's identifying fields into the given report object and writes this
        /// month's ImportePresupuesto into its matching month property. It returns that same
        /// instance, not a new one. Call it once per month of a budget to fill each month slot of
        /// one report.
        /// </summary>
        public PresupuestoContabilidadReporte ObtenerPresupuestoContabilidadReporte(PresupuestoContabilidadReporte presupuestoReporte)
        {
            // Unlike the properties above, these lines have no null guards.
            // PresupuestoContabilidad and its Empresa, Sucursal and CuentaContable must all be
            // set, or a NullReferenceException is thrown here.
            presupuestoReporte.Id = this.PresupuestoContabilidad.Id;
            presupuestoReporte.EmpresaId = this.PresupuestoContabilidad.Empresa.Id;
            presupuestoReporte.EmpresaClave = this.PresupuestoContabilidad.Empresa.Clave;
            presupuestoReporte.EmpresaNombre = this.PresupuestoContabilidad.Empresa.Nombre;
            presupuestoReporte.SucursalId = this.PresupuestoContabilidad.Sucursal.Id;
            presupuestoReporte.SucursalClave = this.PresupuestoContabilidad.Sucursal.Clave; 
            presupuestoReporte.SucursalNombre = this.PresupuestoContabilidad.Sucursal.Nombre;
            presupuestoReporte.CuentaContableId = this.PresupuestoContabilidad.CuentaContable.Id;
            presupuestoReporte.CuentaContableClave = this.PresupuestoContabilidad.CuentaContable.LineaImpresion; 
            presupuestoReporte.CuentaContableNombre = this.PresupuestoContabilidad.CuentaContable.Nombre;
            presupuestoReporte.Anio = this.PresupuestoContabilidad.Anio;

            // Builds the property name from Mes padded to at least two digits: Mes 3 gives
            // "Importe03" and Mes 12 gives "Importe12". GetProperty returns null when no property
            // has that name, as with Mes 0 giving "Importe00", and SetValue then throws. Only
            // ImportePresupuesto is written; ImporteReclasificado and Saldo are not.
            presupuestoReporte.GetType().GetProperty("Importe" + this.Mes.ToString("0#")).SetValue(presupuestoReporte, this.ImportePresupuesto, null);
            return presupuestoReporte;
        }

        #endregion
    }
}
