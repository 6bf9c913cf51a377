/*
 * Groups an assignment, identified by a long Id, with its Empresa, Sucursal, Proyecto, Fase and a
 * detail list. Each value sits behind a property that stores it and then calls RaisePropertyChange
 * with the property's name.
 */
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
	public class AsignacionPresupuestoProyecto : PropertyChange
	{
		private long _id;
		private EmpresaDTO _empresa;
		private SucursalDTO _sucursal;
		private Proyecto _proyecto;
		private FaseProyecto _fase;
		private ListaAsignacionPresupuestoProyectoDetalle _detalle;

		/// <summary>
		/// A new instance starts with all reference fields null, so every check succeeds. Each
		/// property then gets a fresh empty object through its setter. Later assignment of null is
		/// not prevented.
		/// </summary>
		public AsignacionPresupuestoProyecto()
		{
			if (Empresa == null)
			{
				Empresa = new EmpresaDTO();
            }

			if (Sucursal == null)
			{
				Sucursal = new SucursalDTO();
            }
			if (Proyecto == null)
			{
				Proyecto = new Proyecto();
			}
            if (Detalle == null)
			{
				Detalle = new ListaAsignacionPresupuestoProyectoDetalle();
			}
            if (Fase == null)
			{
				Fase = new FaseProyecto();
			}
        }

		public long Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
				RaisePropertyChange("Id");
			}
		}
		public EmpresaDTO Empresa
		{
			get
			{
				return _empresa;
			}
			set
			{
				_empresa = value;
				RaisePropertyChange("Empresa");
			}
		}
		public SucursalDTO Sucursal
		{
			get
			{
				return _sucursal;
			}
			set
			{
				_sucursal = value;
				RaisePropertyChange("Sucursal");
			}
		}

		public Proyecto Proyecto
		{
			get
			{
				return _proyecto;
			}
			set
			{
				_proyecto = value;
				RaisePropertyChange("Proyecto");
			}
		}

		public FaseProyecto Fase
		{
			get
			{
				return _fase;
			}
			set
			{
				_fase = value;
				RaisePropertyChange("Fase");
			}
		}

		public ListaAsignacionPresupuestoProyectoDetalle Detalle
		{
			get
			{
				return _detalle;
			}
			set
			{
				_detalle = value;
				RaisePropertyChange("Detalle");
			}
		}
	}
}
