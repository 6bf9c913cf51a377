/*
 * Serializable row for a due-date summary. For one Vencimiento label it holds counts, amounts and
 * percentages of overdue and not-yet-due documents, a total amount and percentage, and the company
 * name. Values are stored as given; nothing here computes or cross-checks them.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	[DataContract()]
	public class ResumenVencimiento
	{
		private string _vencimiento;

		private int _documentosVencidos;

		private decimal _importeVencido;

		/// <summary>
		/// Percentages are ints, so a fractional value such as 33.3 must be converted before
		/// assignment and cannot be stored exactly.
		/// </summary>
		private int _porcentajeVencido;

		private int _documentosPorVencer;

		private decimal _importePorVencer;

		private int _porcentajePorVencer;

		/// <summary>
		/// ImporteTotal is not derived from ImporteVencido and ImportePorVencer here; whoever sets
		/// the parts must also keep the total consistent.
		/// </summary>
		private decimal _importeTotal;

        private int _porcentajeTotal;

        private int _pos;

        private string _empresaNombre;

        /// <summary>
        /// Pos carries no DataMember attribute, so DataContractSerializer leaves it out and its
        /// value is lost when the object is serialized.
        /// </summary>
        public int Pos
        {
            get { return _pos; }
            set { _pos = value; }
        }

        [DataMember()]
        public string Vencimiento
        {
            get { return _vencimiento; }
            set { _vencimiento = value; }
        }

        [DataMember()]
        public int DocumentosVencidos
		{
			get{return _documentosVencidos;}
			set{_documentosVencidos = value;}
		}

		[DataMember()]
		public decimal ImporteVencido
		{
			get{return _importeVencido;}
			set{_importeVencido = value;}
		}

		[DataMember()]
		public int PorcentajeVencido
		{
			get{return _porcentajeVencido;}
			set{_porcentajeVencido = value;}
		}

		[DataMember()]
		public int DocumentosPorVencer
		{
			get{return _documentosPorVencer;}
			set{_documentosPorVencer = value;}
		}

		[DataMember()]
		public decimal ImportePorVencer
		{
			get{return _importePorVencer;}
			set{_importePorVencer = value;}
		}

		[DataMember()]
		public int PorcentajePorVencer
		{
			get{return _porcentajePorVencer;}
			set{_porcentajePorVencer = value;}
		}

		[DataMember()]
		public decimal ImporteTotal
		{
			get{return _importeTotal;}
			set{_importeTotal = value;}
		}

		[DataMember()]
		public int PorcentajeTotal
		{
			get{return _porcentajeTotal;}
			set{_porcentajeTotal = value;}
		}

        [DataMember()]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }
	}
}
