/*
 * Validates supplier banking input through IDataErrorInfo the same way as
 * InformacionGenericaColaboradorAsistenteRegistro. Only "Banco" and "ClaveInterbancaria" are
 * checked, and each check records its outcome in a flag. GuardarInformacionBancaria returns true
 * only once the indexer has set both flags. CtaBancaria and Rfc carry Required attributes, but the
 * indexer returns null for their columns, so they never produce an error through it.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Controls;
using System.Text.RegularExpressions;

namespace SuperADMINISTRADOR.UI.Core
{
    public partial class InformacionGenericaProveedorAsistenteRegistro : PropertyChange, IDataErrorInfo
    {

        private bool _ruleRegexBanco = false;
        private bool _ruleRegexClabe = false;

        /// <summary>
        /// These Required attributes are metadata only. Nothing in this class evaluates them; the
        /// indexer's hand-written checks are what produce the errors.
        /// </summary>
        [Required(ErrorMessage = "El banco es requerido")]
        public string Banco { get; set; }

        [Required(ErrorMessage = "La cuenta bancaria es requerida")]
        public string CtaBancaria { get; set; }

        [Required(ErrorMessage = "La clabe interbancaria es requerida")]
        public string ClaveInterbancaria { get; set; }

        [Required(ErrorMessage = "El rfc es requerido")]
        public string Rfc { get; set; }

        public UsuarioDTO Usuario { get; set; }
        public int ClaveIp { get; set; }

        #region IDataErrorInfo Members

        string IDataErrorInfo.Error
        {
            get
            {
                return null;
            }
        }

        string IDataErrorInfo.this[string columnName]
        {
            get
            {
                if (columnName == "Banco")
                {
                    if (string.IsNullOrWhiteSpace(Banco))
                    {
                        return "El banco es requerido";
                    }
                    else 
                    {
                        Regex rx = new Regex(@"^[A-Za-z0-9 .,_-]*$");
                        if (!rx.IsMatch(Banco))
                        {
                            this._ruleRegexBanco = false;
                            return "Solo números y letras";
                        }
                        else
                        { 
                           this._ruleRegexBanco = true;
                        }                  
                    }
                }

                if (columnName == "ClaveInterbancaria")
                {
                    if (string.IsNullOrWhiteSpace(ClaveInterbancaria))
                    {
                        return "La clave interbancaria es requerida";
                    }
                    else
                    {
                        // A key of exactly 18 characters goes on to the pattern test, while 17 or
                        // 19 characters stop here with the flag cleared. "123456789012345678"
                        // passes both tests.
                        if (this.ClaveInterbancaria.Length != 18)
                        {
                            this._ruleRegexClabe = false;
                            return "La clave interbancaria requiere 18 números";
                        }
                        else
                        { 
                          
                            Regex rx = new Regex(@"^[0-9-]*$");
                            if (!rx.IsMatch(ClaveInterbancaria))
                            {
                                this._ruleRegexClabe = false;
                                return "La clave interbancaria requiere 18 números";
                            }
                            else
                            {
                                // Only this branch makes the key half of
                                // GuardarInformacionBancaria's condition true.
                                this._ruleRegexClabe = true;
                            } 
                        }
                    }
                }
               
                // Reached for valid input and for every column other than the two checked, such as
                // "CtaBancaria" or "Rfc".
                return null;
            }
        }

        #endregion

        public bool GuardarInformacionBancaria()
        {
            // On a fresh instance both flags are false, so this returns false. It returns true
            // only after the indexer has accepted both Banco and ClaveInterbancaria, and it saves
            // nothing itself.
            if (!this._ruleRegexBanco || !this._ruleRegexClabe)
            {
                return false;
            }

            return true;
        }
    }
}
