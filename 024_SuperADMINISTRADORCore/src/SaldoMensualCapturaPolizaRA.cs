/*
 * Carries the same yearly debit and credit amounts per account as SaldoMensualCapturaPoliza, but
 * it links to session and RA variants of the company, branch, account and cost-centre types. It
 * holds only serialized state: it has no derived balances, totals or summing methods, so it offers
 * no balances of its own.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Every property here carries DataMember, so the full record is serialized.
    /// </summary>
    [DataContract]
    public class SaldoMensualCapturaPolizaRA
    {
        private int _id;              [DataMember] public         int Id { get { return _id; } set { _id = value; } }        
        /// <summary>
        /// Session types replace the DTO types used by SaldoMensualCapturaPoliza, so the two
        /// classes cannot stand in for each other without converting these references.
        /// </summary>
        private EmpresaSesion _empresa;  [DataMember] public EmpresaSesion Empresa { get { return _empresa; } set { _empresa = value; } }     
        private SucursalSesion _sucursal;  [DataMember] public SucursalSesion Sucursal { get { return _sucursal; } set { _sucursal = value; } }     
        /// <summary>
        /// The RA account type is separate from CuentaContable, and nothing in this class reads its
        /// balance nature.
        /// </summary>
        private CuentaContableRA _cuentaContable;  [DataMember] public CuentaContableRA CuentaContable { get { return _cuentaContable; } set { _cuentaContable = value; } }       
        private CentroCostoRA _centroCosto;  [DataMember] public CentroCostoRA CentroCosto { get { return _centroCosto; } set { _centroCosto = value; } }      
        private int _anio; [DataMember] public int Anio { get { return _anio; } set { _anio = value; } }            
        /// <summary>
        /// D00–D13 and H00–H13 keep the same names and two-digit indexes as in
        /// SaldoMensualCapturaPoliza, so each period value maps one-to-one between the classes; the
        /// SA01–SA13 balances are not present here.
        /// </summary>
        private decimal _d00; [DataMember] public decimal D00 { get { return _d00; } set { _d00 = value; } }  
        private decimal _d01; [DataMember] public decimal D01 { get { return _d01; } set { _d01 = value; } }  
        private decimal _d02; [DataMember] public decimal D02 { get { return _d02; } set { _d02 = value; } }  
        private decimal _d03; [DataMember] public decimal D03 { get { return _d03; } set { _d03 = value; } }  
        private decimal _d04; [DataMember] public decimal D04 { get { return _d04; } set { _d04 = value; } }  
        private decimal _d05; [DataMember] public decimal D05 { get { return _d05; } set { _d05 = value; } }  
        private decimal _d06; [DataMember] public decimal D06 { get { return _d06; } set { _d06 = value; } }  
        private decimal _d07; [DataMember] public decimal D07 { get { return _d07; } set { _d07 = value; } }      
        private decimal _d08; [DataMember] public decimal D08 { get { return _d08; } set { _d08 = value; } }      
        private decimal _d09; [DataMember] public decimal D09 { get { return _d09; } set { _d09 = value; } }      
        private decimal _d10; [DataMember] public decimal D10 { get { return _d10; } set { _d10 = value; } }      
        private decimal _d11; [DataMember] public decimal D11 { get { return _d11; } set { _d11 = value; } }  
        private decimal _d12; [DataMember] public decimal D12 { get { return _d12; } set { _d12 = value; } }  
        private decimal _d13; [DataMember] public decimal D13 { get { return _d13; } set { _d13 = value; } }  
                                        
        /// <summary>
        /// Credit amounts by period index, paired with D00–D13.
        /// </summary>
        private decimal _h00; [DataMember] public decimal H00 { get { return _h00; } set { _h00 = value; } }  
        private decimal _h01; [DataMember] public decimal H01 { get { return _h01; } set { _h01 = value; } }  
        private decimal _h02; [DataMember] public decimal H02 { get { return _h02; } set { _h02 = value; } }  
        private decimal _h03; [DataMember] public decimal H03 { get { return _h03; } set { _h03 = value; } }  
        private decimal _h04; [DataMember] public decimal H04 { get { return _h04; } set { _h04 = value; } }  
        private decimal _h05; [DataMember] public decimal H05 { get { return _h05; } set { _h05 = value; } }  
        private decimal _h06; [DataMember] public decimal H06 { get { return _h06; } set { _h06 = value; } }  
        private decimal _h07; [DataMember] public decimal H07 { get { return _h07; } set { _h07 = value; } }  
        private decimal _h08; [DataMember] public decimal H08 { get { return _h08; } set { _h08 = value; } }  
        private decimal _h09; [DataMember] public decimal H09 { get { return _h09; } set { _h09 = value; } }  
        private decimal _h10; [DataMember] public decimal H10 { get { return _h10; } set { _h10 = value; } }  
        private decimal _h11; [DataMember] public decimal H11 { get { return _h11; } set { _h11 = value; } }  
        private decimal _h12; [DataMember] public decimal H12 { get { return _h12; } set { _h12 = value; } }  
        private decimal _h13; [DataMember] public decimal H13 { get { return _h13; } set { _h13 = value; } }  

    }
}
