/*
 * Names a detail line by asd_iid together with an account id and debit and credit amounts.
 */
namespace Evnelio.Definitive.Model
{
    public class RegistroIndividualTempEdit
    {
        public int asd_iid { get; set; }
        public int cue_cont_id { get; set; }
        public decimal asc_nimporte_debe { get; set; }
        public decimal asc_nimporte_haber { get; set; }
    }
}
