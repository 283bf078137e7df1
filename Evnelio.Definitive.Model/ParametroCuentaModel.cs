/*
 * Account-parameter row with one account id, also exposed as a one-item list.
 */
namespace Evnelio.Definitive.Model
{
  public class ParametroCuentaModel
  {
    public ParametroCuentaModel()
    {
            parm_cc_cuentas_contbs = 0;
        }
    public int parm_cc_id { get; set; }
    public int diario_id { get; set; }
    public int bimpo_id { get; set; }
    public int parm_cc_cuentas_contbs { get; set; }
    public int parm_cc_aplica_bimp_cuent { get; set; }

        public List<int> ParmCcCuentasContbsList
        {
            // Each read builds a new list, so adding to it leaves parm_cc_cuentas_contbs
            // unchanged.
            get => new() { parm_cc_cuentas_contbs };
            set
            {
                // Null or empty input keeps the current value; only the first item is kept, so
                // [12, 40] stores 12.
                if (value != null && value.Count > 0)
                {
                    parm_cc_cuentas_contbs = value[0]; 
                }
            }
        }

    }
}
