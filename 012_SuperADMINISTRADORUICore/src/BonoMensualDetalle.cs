/*
 * Holds one tier of a monthly bonus: a goal range from MetaInicial to MetaFinal, the Bono amount
 * for that range, an Orden position and a reference to the parent BonoMensual. Each stored setter
 * writes its field and then calls the inherited RaisePropertyChange with the property's own name.
 * The three Render properties compute display text from the stored decimals on every read and keep
 * no state of their own.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System.Runtime.Serialization;

    public class BonoMensualDetalle : PropertyChange
    {

        public BonoMensualDetalle()
            : base()
        {
        }

        #region Propiedades
        #region Id
        private int _id;
        [DataMember()]
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                // The name string is a literal that the compiler does not check, so renaming a
                // property means changing this argument too; the same applies to every setter
                // below.
                RaisePropertyChange("Id");
            }
        }
        #endregion

        #region BonoMensual
        private BonoMensual _bonoMensual;
        [DataMember()]
        public BonoMensual BonoMensual
        {
            get { return _bonoMensual; }
            set
            {
                // The setter only stores the reference and does nothing on the BonoMensual side.
                _bonoMensual = value;
                RaisePropertyChange("BonoMensual");
            }
        }
        #endregion
        #region MetaInicial
        private decimal _metaInicial;
        [DataMember()]
        public decimal MetaInicial
        {
            get { return _metaInicial; }
            set
            {
                _metaInicial = value;
                RaisePropertyChange("MetaInicial");
            }
        }
        #endregion
        #region MetaFinal
        private decimal _metaFinal;
        [DataMember()]
        public decimal MetaFinal
        {
            get { return _metaFinal; }
            set
            {
                _metaFinal = value;
                RaisePropertyChange("MetaFinal");
            }
        }
        #endregion
        #region Bono
        private decimal _bono;
        [DataMember()]
        public decimal Bono
        {
            get { return _bono; }
            set
            {
                _bono = value;
                RaisePropertyChange("Bono");
            }
        }
        #endregion

        #region Orden
        private int _orden;
        [DataMember()]
        public int Orden
        {
            get { return _orden; }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }
        #endregion

        #endregion

        #region Renders
        #region MetaInicialRender
        [DataMember()]
        public string MetaInicialRender
        {
            get
            {
                // Formats with the current culture, using group separators and exactly two
                // decimals. For example, 1234.5 shows as "1,234.50" under a comma-grouping
                // culture, and zero shows as "0.00".
                return this.MetaInicial.ToString("#,##0.00");
            }
            // Writes are accepted and discarded, and every read recomputes the text from
            // MetaInicial. The MetaInicial setter passes only "MetaInicial" to
            // RaisePropertyChange, not this property's name.
            set
            {
                //ok
            }
        }
        #endregion

        #region MetaFinalRender
        [DataMember()]
        public string MetaFinalRender
        {
            get
            {
                // Same format and discarded setter as MetaInicialRender, read from MetaFinal.
                return this.MetaFinal.ToString("#,##0.00");
            }
            set
            {
                //ok
            }
        }
        #endregion

        #region BonoRender
        [DataMember()]
        public string BonoRender
        {
            get
            {
                // Same format and discarded setter as MetaInicialRender, read from Bono.
                return this.Bono.ToString("#,##0.00");
            }
            set
            {
                //ok
            }
        }
        #endregion
        #endregion
    }
}
