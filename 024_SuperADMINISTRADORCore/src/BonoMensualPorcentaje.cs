/*
 * Describes one month of a yearly bonus scheme: a target amount, a minimum percentage, and the
 * bonus and extra-bonus amounts for month Mes. It links back to its BonoAnualPorcentaje. A group
 * of read-only views pulls company, branch, year and id through that link, returning 0 or an empty
 * string when a link is missing. Only members marked DataMember travel through DataContract
 * serialization, so the link and every derived view are left out of the serialized form.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	[DataContract()]
	public class BonoMensualPorcentaje
	{
        private long _id;
		[DataMember()]
		public long Id
		{
			set
			{
                _id = value;
			}
			get
			{
                return _id;
			}
		}
        /// <summary>
        /// Not a DataMember, so an instance rebuilt by the DataContract serializer has this null.
        /// All derived properties below then fall back to 0 or an empty string.
        /// </summary>
        private BonoAnualPorcentaje _bonoAnualPorcentaje;
        public BonoAnualPorcentaje BonoAnualPorcentaje
        {
            set { _bonoAnualPorcentaje = value; }
            get { return _bonoAnualPorcentaje; }
        }
		
        private int _mes;
        [DataMember()]
        public int Mes
        {
            set { _mes = value; }
            get { return _mes; }
        }

        private decimal _importeMeta;
        [DataMember()]
        public decimal ImporteMeta
        {
            set { _importeMeta = value; }
            get { return _importeMeta; }
        }
        private decimal _porcentajeMinimo;
        [DataMember()]
        public decimal PorcentajeMinimo
        {
            set { _porcentajeMinimo = value; }
            get { return _porcentajeMinimo; }
        }
        
        private decimal _importeBono;
        [DataMember()]
        public decimal ImporteBono
        {
            set { _importeBono = value; }
            get { return _importeBono; }
        }

        private decimal _importeBonoExtra;
        [DataMember()]
        public decimal ImporteBonoExtra
        {
            set { _importeBonoExtra = value; }
            get { return _importeBonoExtra; }
        }

        #region propiedades y atributos complementarios

        /// <summary>
        /// The setter is empty, so assignments are silently dropped. The getter reads
        /// BonoAnualPorcentaje.Empresa.Id and yields 0 when the parent or its Empresa is null. The
        /// other derived properties in this region follow the same pattern.
        /// </summary>
        public int EmpresaId
        {
            set
            {
            }
            get
            {
                int c = 0;
                if (this.BonoAnualPorcentaje != null)
                    if (this.BonoAnualPorcentaje.Empresa != null)
                        c = this.BonoAnualPorcentaje.Empresa.Id;
                return c;
            }
        }

        public int EmpresaClave
        {
            set
            {
            }
            get
            {
                int c = 0;
                if (this.BonoAnualPorcentaje != null)
                    if (this.BonoAnualPorcentaje.Empresa != null)
                        c = this.BonoAnualPorcentaje.Empresa.Clave;
                return c;
            }
        }

        /// <summary>
        /// Returns an empty string only when a link is missing. If Empresa exists, its Nombre is
        /// returned as is, null included.
        /// </summary>
        public string EmpresaNombre
        {
            set
            {
            }
            get
            {
                string c = "";
                if (this.BonoAnualPorcentaje != null)
                    if (this.BonoAnualPorcentaje.Empresa != null)
                        c = this.BonoAnualPorcentaje.Empresa.Nombre;
                return c;
            }
        }

        /// <summary>
        /// Uses the same null-guarded walk as the company properties, going through
        /// BonoAnualPorcentaje.Sucursal instead of Empresa.
        /// </summary>
        public int SucursalId
        {
            set
            {
            }
            get
            {
                int c = 0;
                if (this.BonoAnualPorcentaje != null)
                    if (this.BonoAnualPorcentaje.Sucursal != null)
                        c = this.BonoAnualPorcentaje.Sucursal.Id;
                return c;
            }
        }

        public int SucursalClave
        {
            set
            {
            }
            get
            {
                int c = 0;
                if (this.BonoAnualPorcentaje != null)
                    if (this.BonoAnualPorcentaje.Sucursal != null)
                        c = this.BonoAnualPorcentaje.Sucursal.Clave;
                return c;
            }
        }

        public string SucursalNombre
        {
            set
            {
            }
            get
            {
                string c = "";
                if (this.BonoAnualPorcentaje != null)
                    if (this.BonoAnualPorcentaje.Sucursal != null)
                        c = this.BonoAnualPorcentaje.Sucursal.Nombre;
                return c;
            }
        }

        public int BonoAnualId
        {
            set
            {
            }
            get
            {
                int c = 0;
                if (this.BonoAnualPorcentaje != null)
                    c = this.BonoAnualPorcentaje.Id;
                return c;
            }
        }

        /// <summary>
        /// The year is read from the parent's Clave, so Anio equals that Clave; with no parent it
        /// is 0.
        /// </summary>
        public int Anio
        {
            set
            {
            }
            get
            {
                int c = 0;
                if (this.BonoAnualPorcentaje != null)
                    c = this.BonoAnualPorcentaje.Clave;
                return c;
            }
        }

        /// <summary>
        /// Recomputed on each read by passing Mes and true to Tools.ObtenerMesNombre. Nothing is
        /// cached, so changing Mes changes this value at once.
        /// </summary>
        public string MesRender
        {
            set
            {
            }
            get
            {
                return VelleLio.Base.Utils.Tools.ObtenerMesNombre(this.Mes, true);
            }
        }
        #endregion
        
        #region constructores
        /// <summary>
        /// The DataContract serializer does not run constructors when it rebuilds objects. Setup
        /// placed here will not run after deserialization.
        /// </summary>
        public BonoMensualPorcentaje()
		{
		}
        #endregion
	}
}
