/*
 * Validates a bank name and an 18-character interbank key through IDataErrorInfo, and records in
 * two flags whether each passed its latest check. GuardarInformacionBancaria only combines those
 * flags. The indexer must therefore have been asked about both "Banco" and "ClaveInterbancaria",
 * and have accepted them, before that method can return true. The property setters themselves
 * never touch the flags.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Controls;
using System.Text.RegularExpressions;

namespace SuperADMINISTRADOR.UI.Core
{
    public partial class InformacionGenericaColaboradorAsistenteRegistro : PropertyChange, IDataErrorInfo
    {
        /// <summary>
        /// Both start false, so a fresh instance reports failure from GuardarInformacionBancaria.
        /// They hold the outcome of the indexer's last pattern or length check, not a re-check of
        /// the current property values.
        /// </summary>
        private bool _ruleRegexBanco = false;
        private bool _ruleRegexClabe = false;

        [Required(ErrorMessage = "El banco es requerido")]
        public string Banco { get; set; }

        [Required(ErrorMessage = "La clabe interbancaria es requerida")]
        public string ClaveInterbancaria { get; set; }
        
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
                        // Length is tested before the pattern, and both failures return the same
                        // message. Example: "12345678901234567" (17 characters) fails here, while
                        // "123456789012345678" passes both length and pattern and sets the flag
                        // true.
                        if (this.ClaveInterbancaria.Length != 18)
                        {
                            this._ruleRegexClabe = false;
                            return "La clave interbancaria requiere 18 números";
                        }
                        else
                        { 
                          
                            // Accepts only digits and hyphens. The length check above counts every
                            // character, so any hyphens take places among the 18.
                            Regex rx = new Regex(@"^[0-9-]*$");
                            if (!rx.IsMatch(ClaveInterbancaria))
                            {
                                this._ruleRegexClabe = false;
                                return "La clave interbancaria requiere 18 números";
                            }
                            else
                            {
                                this._ruleRegexClabe = true;
                            } 
                        }
                    }
                }

                return null;
            }
        }

        #endregion

        public bool GuardarInformacionBancaria()
        {
            // Returns true only when both flags are set, and writes nothing itself. Example: if
            // Banco was accepted but the key column was never queried, _ruleRegexClabe is still
            // false, so this returns false.
            if (!this._ruleRegexBanco || !this._ruleRegexClabe)
            {
                return false;
            }

            return true;
        }
    }
}
