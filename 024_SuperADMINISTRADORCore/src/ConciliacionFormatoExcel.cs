/*
 * Stores the settings of one spreadsheet layout record: identity (Id, Clave, Nombre), sheet-shape
 * options and a set of integer settings. Every field is a DataMember with plain storage, no
 * validation and no link between fields, so the code that reads a workbook is the one that
 * interprets them.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ConciliacionFormatoExcel
    {
        #region Atributos
        
        private int _id;        
        private int _clave;
        private string _nombre;
        /// <summary>
        /// Defaults to false; no member here reads it, so its effect depends on the code that
        /// consumes the layout.
        /// </summary>
        private bool _sinTitulo;
        private int _numeroColumnas;
        /// <summary>
        /// Kept as given, including null; nothing checks it against NumeroDigitosCheque.
        /// </summary>
        private string _palEspCheque;
        private int _numeroDigitosCheque;
        /// <summary>
        /// Column letters are stored as strings, with no check that they are valid letters or that
        /// the start comes before the end; both start as null.
        /// </summary>
        private string _letraInicioColumna;
        private string _letraFinColumna;
        /// <summary>
        /// Starts at 0, since int fields default to 0, and no lower or upper bound is enforced
        /// here.
        /// </summary>
        private int _maximoRegistros;
        /// <summary>
        /// The int fields from here on hold numeric settings read by other code. Each starts at 0,
        /// and the class cannot tell an unset value from an explicit 0, so consumers that need that
        /// distinction must keep it elsewhere.
        /// </summary>
        private int _cuentaContableNC;
        private int _fechaEmisionNC;
        private int _numeroChequeNC;
        /// <summary>
        /// NumeroChequePI and NumeroChequePF are stored separately, with no check of their order or
        /// of NumeroDigitosCheque.
        /// </summary>
        private int _numeroChequePI;
        private int _numeroChequePF;
        private int _noDepositoAbonoNC;
        private int _beneficiarioConceptoNC;
        private int _importeCargoNC;
        private int _importeAbonoNC; 

        #endregion

        #region Propiedades
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember]
        public bool SinTitulo
        {
            get { return _sinTitulo; }
            set { _sinTitulo = value; }
        }

        [DataMember]
        public int NumeroColumnas
        {
            get { return _numeroColumnas; }
            set { _numeroColumnas = value; }
        }

        [DataMember]
        public string PalEspCheque
        {
            get { return _palEspCheque; }
            set { _palEspCheque = value; }
        }

        [DataMember]
        public int NumeroDigitosCheque
        {
            get { return _numeroDigitosCheque; }
            set { _numeroDigitosCheque = value; }
        }

        [DataMember]
        public string LetraInicioColumna
        {
            get { return _letraInicioColumna; }
            set { _letraInicioColumna = value; }
        }

        [DataMember]
        public string LetraFinColumna
        {
            get { return _letraFinColumna; }
            set { _letraFinColumna = value; }
        }

        [DataMember]
        public int MaximoRegistros
        {
            get { return _maximoRegistros; }
            set { _maximoRegistros = value; }
        }

        [DataMember]
        public int CuentaContableNC
        {
            get { return _cuentaContableNC; }
            set { _cuentaContableNC = value; }
        }

        [DataMember]
        public int FechaEmisionNC
        {
            get { return _fechaEmisionNC; }
            set { _fechaEmisionNC = value; }
        }

        [DataMember]
        public int NumeroChequeNC
        {
            get { return _numeroChequeNC; }
            set { _numeroChequeNC = value; }
        }

        [DataMember]
        public int NumeroChequePI
        {
            get { return _numeroChequePI; }
            set { _numeroChequePI = value; }
        }

        [DataMember]
        public int NumeroChequePF
        {
            get { return _numeroChequePF; }
            set { _numeroChequePF = value; }
        }

        [DataMember]
        public int NoDepositoAbonoNC
        {
            get { return _noDepositoAbonoNC; }
            set { _noDepositoAbonoNC = value; }
        }

        [DataMember]
        public int BeneficiarioConceptoNC
        {
            get { return _beneficiarioConceptoNC; }
            set { _beneficiarioConceptoNC = value; }
        }

        [DataMember]
        public int ImporteCargoNC
        {
            get { return _importeCargoNC; }
            set { _importeCargoNC = value; }
        }

        [DataMember]
        public int ImporteAbonoNC
        {
            get { return _importeAbonoNC; }
            set { _importeAbonoNC = value; }
        } 

	#endregion

    }
}
