using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Linq;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The Spring object ServiciosAnalisisProyecto (IServiciosAnalisisProyecto): its catalogue through AnalisisProyectoDAO, and the
    /// analysis of a project (budget against real amounts) with its print's rows.
    /// </summary>
    public class ServiciosAnalisisProyecto : ServiciosBarraBotones<AnalisisProyecto, Int32>, IServiciosAnalisisProyecto
    {
        private readonly IAnalisisProyectoDAO _DAO;

        public ServiciosAnalisisProyecto(IAnalisisProyectoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// The analysis of a project (015 Proyectos/AnalisisProyecto): per phase, per account kind (all kinds, by key), per
        /// account of the phase's budget: Presupuesto, the budget lines' amounts; Real, the phase's expenses and time
        /// entries booked against the account (ServiciosProyectoGasto, ServiciosProyectoTiempo ObtenerRealPorCuenta).
        /// </summary>
        public AnalisisProyecto ObtnerAnalisisProyecto(int idProyecto)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosAsignacionPresupuestoProyecto serviciosAsignacion = (IServiciosAsignacionPresupuestoProyecto)ctx.GetObject("ServiciosAsignacionPresupuestoProyecto");
            IServiciosProyectoGasto serviciosGasto = (IServiciosProyectoGasto)ctx.GetObject("ServiciosProyectoGasto");
            IServiciosProyectoTiempo serviciosTiempo = (IServiciosProyectoTiempo)ctx.GetObject("ServiciosProyectoTiempo");
            IList<CuentaProyectoTipo> tipos = ((IServiciosCuentaProyectoTipo)ctx.GetObject("ServiciosCuentaProyectoTipo")).FindAll();

            AnalisisProyecto analisis = new AnalisisProyecto();
            analisis.Proyecto = ((IServiciosProyecto)ctx.GetObject("ServiciosProyecto")).FindById(idProyecto);
            foreach (FaseProyecto fase in analisis.Proyecto.Fases.OrderBy(f => f.Clave))
            {
                AnalisisProyectoFase analisisFase = new AnalisisProyectoFase { ProyectoFase = fase };
                IList<AsignacionPresupuestoProyectoDetalle> lineas = serviciosAsignacion.BuscarAsignacionPresupuestoProyecto(fase.Id).Detalle ?? new List<AsignacionPresupuestoProyectoDetalle>();
                foreach (CuentaProyectoTipo tipo in tipos.OrderBy(t => t.Clave))
                {
                    AnalisisProyectoCuentaTipo analisisTipo = new AnalisisProyectoCuentaTipo { CuentaTipo = tipo, Detalle = new List<AnalisisProyectoCuenta>() };
                    foreach (var cuenta in lineas.Where(l => l.CuentaProyecto.CuentaTipo.Id == tipo.Id).GroupBy(l => l.CuentaProyecto.Id))
                    {
                        string conceptos = string.Join(", ", cuenta.Select(l => l.Concepto).ToArray());
                        analisisTipo.Detalle.Add(new AnalisisProyectoCuenta
                        {
                            Cuenta = cuenta.First().CuentaProyecto,
                            Concepto = conceptos,
                            Tooltip = conceptos,
                            Presupuesto = cuenta.Sum(l => l.Importe),
                            Real = serviciosGasto.ObtenerRealPorCuenta(fase.Id, cuenta.Key) + serviciosTiempo.ObtenerRealPorCuenta(fase.Id, cuenta.Key),
                        });
                    }
                    analisisFase.Detalle.Add(analisisTipo);
                }
                analisis.Detalle.Add(analisisFase);
            }
            return analisis;
        }

        /// <summary>
        /// The print's rows (report key AnalisisProyecto): the analysis the screen shows, one row per phase, account kind and
        /// account, with the phase's and kind's totals.
        /// </summary>
        public System.Collections.Generic.List<Object> ObtenerAnalisisProyectoReporte(AnalisisProyecto _entity)
        {
            List<Object> renglones = new List<Object>();
            foreach (AnalisisProyectoFase fase in _entity.Detalle)
            {
                foreach (AnalisisProyectoCuentaTipo tipo in fase.Detalle)
                {
                    foreach (AnalisisProyectoCuenta cuenta in tipo.Detalle)
                    {
                        renglones.Add(new AnalisisProyectoRenglon
                        {
                            Proyecto = _entity.Proyecto.Clave + " " + _entity.Proyecto.Nombre,
                            Fase = fase.ProyectoFase.Nombre,
                            CuentaTipo = tipo.CuentaTipo.Nombre,
                            Cuenta = cuenta.Cuenta.Nombre,
                            Concepto = cuenta.Concepto,
                            Presupuesto = cuenta.Presupuesto,
                            Real = cuenta.Real,
                        });
                    }
                }
            }
            return renglones;
        }
    }

    /// <summary>
    /// A row of the project analysis' print: an account of a phase and account kind with its budget, real amount and their
    /// difference.
    /// </summary>
    public class AnalisisProyectoRenglon
    {
        public string Proyecto { get; set; }
        public string Fase { get; set; }
        public string CuentaTipo { get; set; }
        public string Cuenta { get; set; }
        public string Concepto { get; set; }
        public decimal Presupuesto { get; set; }
        public decimal Real { get; set; }
        public decimal Diferencia { get { return Presupuesto - Real; } }
    }
}
