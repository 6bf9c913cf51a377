using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Data contract for a project budget allocation. The totals below have no DataMember
    /// attribute, so they are not serialized and are recomputed on each read from Detalle.
    /// </summary>
    [DataContractAttribute]
    public class AsignacionPresupuestoProyecto
    {
        long _id = new long();
        EmpresaDTO _empresa;
        SucursalDTO _sucursal;
        Proyecto _proyecto;
        FaseProyecto _fase;
        IList<AsignacionPresupuestoProyectoDetalle> _detalle;

        public AsignacionPresupuestoProyecto()
        {
            // Ensures Detalle starts as an empty list so the totals return 0 instead of needing a
            // null list; the setter can still assign null, which the totals also handle.
            if (this.Detalle == null)
            {
                this.Detalle = new List<AsignacionPresupuestoProyectoDetalle>();
            }
        }

        [DataMemberAttribute]
        public long Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }

        [DataMemberAttribute]
        public EmpresaDTO Empresa
        {
            get
            {
                return _empresa;
            }

            set
            {
                _empresa = value;
            }
        }

        [DataMemberAttribute]
        public SucursalDTO Sucursal
        {
            get
            {
                return _sucursal;
            }

            set
            {
                _sucursal = value;
            }
        }

        [DataMemberAttribute]
        public Proyecto Proyecto
        {
            get
            {
                return _proyecto;
            }

            set
            {
                _proyecto = value;
            }
        }

        [DataMemberAttribute]
        public FaseProyecto Fase
        {
            get
            {
                return _fase;
            }

            set
            {
                _fase = value;
            }
        }

        [DataMemberAttribute]
        public IList<AsignacionPresupuestoProyectoDetalle> Detalle
        {
            get
            {
                return _detalle;
            }

            set
            {
                _detalle = value;
            }
        }

        // ESTE ES UN MODEL QUE SE GENERA EN CODIGO PARA TOTALIZAR LA CANTIDAD DE CUENTAS, SI SON ABONOS
        public int TotalAbonos
        {
            get
            {
                int totalRecords = 0;
                if (Detalle != null)
                {
                    // Clave 1 counts as a credit (abono). Every row needs CuentaProyecto and
                    // CuentaTipo set, or the lambda throws NullReferenceException.
                    totalRecords = Detalle.Where(f => f.CuentaProyecto.CuentaTipo.Clave == 1).ToList().Count();
                }
                return totalRecords;
            }
            // The empty setter discards assignments, which lets binders and serializers write the
            // property without error while the value stays derived.
            set
            {

            }
        }

        // ESTE ES UN MODEL QUE SE GENERA EN CODIGO PARA TOTALIZAR LA CANTIDAD DE CUENTAS, SI SON CARGOS
        public int TotalCargos
        {
            get
            {
                int totalRecords = 0;
                if (Detalle != null)
                {
                    // Any Clave greater than 1 counts as a charge, so Clave 0 or negative falls in
                    // neither total; for Clave values 1, 2, 3, TotalAbonos is 1 and TotalCargos is
                    // 2.
                    totalRecords = Detalle.Where(f => f.CuentaProyecto.CuentaTipo.Clave > 1).ToList().Count();
                }
                return totalRecords;
            }
            set
            {

            }
        }

        // ESTE ES UN MODEL QUE SE GENERA EN CODIGO PARA TOTALIZAR EL IMPORTE ABONOS
        public decimal TotalImporteAbonos
        {
            get
            {
                decimal totalRecords = 0;
                if (Detalle != null)
                {
                    // Sum over an empty selection returns 0; for credits of 100 and 50, the result
                    // is 150.
                    totalRecords = Detalle.Where(f => f.CuentaProyecto.CuentaTipo.Clave == 1).Select(f => f.Importe).Sum();
                }
                return totalRecords;
            }
            set
            {

            }
        }

        // ESTE ES UN MODEL QUE SE GENERA EN CODIGO PARA TOTALIZAR EL IMPORTE CARGOS
        public decimal TotalImporteCargos
        {
            get
            {
                decimal totalRecords = 0;
                if (Detalle != null)
                {
                    // Same split as TotalCargos; charges of 30 and 20 give 50.
                    totalRecords = Detalle.Where(f => f.CuentaProyecto.CuentaTipo.Clave > 1).Select(f => f.Importe).Sum();
                }
                return totalRecords;
            }
            set
            {
            }
        }

        // ESTE ES UN MODEL QUE SE GENERA EN CODIGO PARA MOSTRAR LA UTILIDAD O VALOR NO APORTADO
        public decimal MargenUtilidad
        {
            get
            {
                // Credits minus charges; with 150 and 50 the margin is 100, and it goes negative
                // when charges exceed credits. Each read walks Detalle twice.
                return TotalImporteAbonos - TotalImporteCargos;
            }
            set
            {
            }
        }
    }
}
