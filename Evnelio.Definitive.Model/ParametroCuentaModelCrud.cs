/*
 * Account-parameter input holding several account ids in a list, which the constructor starts
 * empty rather than null.
 */
namespace Evnelio.Definitive.Model
{
    public class ParametroCuentaModelCrud
    {
        public ParametroCuentaModelCrud()
        {

            parm_cc_cuentas_contbs = new List<int>();
        }
            public int diario_id { get; set; }
        public int bimpo_id { get; set; }
        public List<int>? parm_cc_cuentas_contbs { get; set; }
        public int parm_cc_aplica_bimp_cuent { get; set; }
    }
}
