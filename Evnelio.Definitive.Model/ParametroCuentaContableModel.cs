/*
 * Ties a journal id and a taxable-base id to one account id, plus an integer
 * parm_cc_aplica_bimp_cuent value.
 */
namespace Evnelio.Definitive.Model
{
    public class ParametroCuentaContableModel
    {
        public int diario_id { get; set; }
        public int bimpo_id { get; set; }
        public int parm_cc_cuentas_contbs { get; set; }
        public int parm_cc_aplica_bimp_cuent { get; set; }
    }
}
