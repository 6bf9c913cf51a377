/*
 * Holds one bindable record made of an amount (ImporteAbono), a concept id and a movement-detail
 * id. Every setter stores the value and then calls RaisePropertyChange with its property name.
 * ChequeDetalle.AbonoLiquida holds a single instance, which is null until assigned.
 */
namespace SuperADMINISTRADOR.UI.Core
{
	public class ChequeDetalleAbonoLiquida : PropertyChange
    {
		/// <summary>
		/// Id is an int here, while IdMovimientoCXPDetalleAbonoLiquida is a long.
		/// </summary>
		private int _Id;
        public int Id
        {
            get { return _Id; }
            set { _Id = value; base.RaisePropertyChange("Id"); }
        }

		private decimal _ImporteAbono;
        public decimal ImporteAbono
        {
            get { return _ImporteAbono; }
            set { _ImporteAbono = value; base.RaisePropertyChange("ImporteAbono"); }
        }

		private int _IdConceptoCXP;
        public int IdConceptoCXP
        {
            get { return _IdConceptoCXP; }
            set { _IdConceptoCXP = value; base.RaisePropertyChange("IdConceptoCXP"); }
        }


		private long _IdMovimientoCXPDetalleAbonoLiquida;
        public long IdMovimientoCXPDetalleAbonoLiquida
        {
            get { return _IdMovimientoCXPDetalleAbonoLiquida; }
            set { _IdMovimientoCXPDetalleAbonoLiquida = value; base.RaisePropertyChange("IdMovimientoCXPDetalleAbonoLiquida"); }
        }

    }
}
