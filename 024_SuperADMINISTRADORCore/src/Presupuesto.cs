/*
 * Yearly budget entry with a type, an annual amount, a linked annual table and an update flag,
 * plus a read-only text summary built from those values. ListaPresupuesto holds entries as an
 * ObservableCollection.
 */
using System.Linq;
using System.Text;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class Presupuesto
    {
        private int _id;
        private int _anio;
        private enumTipoPresupuesto _tipo;
        private int _presupuestoAnual;
        private TablaPresupuestoAnual _tablaPresupuestoAnual;
        /// <summary>
        /// Starts false from the constructor, and nothing here sets it to true, so callers change
        /// it.
        /// </summary>
        private bool _actualizado;

        public Presupuesto()
        {
            _actualizado = false;
        }
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }
        [DataMember]
        public enumTipoPresupuesto Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }
        [DataMember]
        public int PresupuestoAnual
        {
            get { return _presupuestoAnual; }
            set { _presupuestoAnual = value; }
        }
        [DataMember]
        public TablaPresupuestoAnual TablaPresupuestoAnual
        {
            get { return _tablaPresupuestoAnual; }
            set { _tablaPresupuestoAnual = value; }
        }
        [DataMember]
        public bool Actualizado
        {
            get { return _actualizado; }
            set { _actualizado = value; }
        }
        /// <summary>
        /// This is not a data member and its setter ignores the value, so assigning it has no
        /// effect and the text is rebuilt on every read.
        /// </summary>
        public string DetalleReporteCompleto
        {
            get 
            {
                StringBuilder resultados = new StringBuilder();
                // Falls back to 0 when no table is linked, so the summary still prints a value in
                // that position.
                int tablaPresupuestoAnual = 0;
                if (TablaPresupuestoAnual != null)
                {
                    tablaPresupuestoAnual = TablaPresupuestoAnual.Clave;
                }
                // Zero or negative amounts yield an empty string. For example, Anio 1,
                // PresupuestoAnual 5000 and table key 3 give "1 5000 3  " with two trailing
                // spaces.
                if (this.PresupuestoAnual >0)
                {
                    resultados.Append(string.Format("{0} {1} {2}  ", Anio, PresupuestoAnual, tablaPresupuestoAnual));
                }
                return resultados.ToString();
            }
            set { }
        }
    }

    public class ListaPresupuesto : System.Collections.ObjectModel.ObservableCollection<Presupuesto> 
    {
    
    }
}
