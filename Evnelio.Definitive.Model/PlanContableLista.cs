/*
 * Two list shapes stacked on PlanContableCrudModel: the first adds the account id, the second adds
 * audit timestamps, user names and a deleted flag.
 */
namespace Evnelio.Definitive.Model
{
  public class PlanContableListaModel : PlanContableCrudModel
  {
    public int cuenta_contable_id { get; set; }
  }

  public class PlanContableListaCompletaModel : PlanContableListaModel
  {
    public DateTime created_at { get; set; }
    public DateTime updated_at { get; set; }
    public string created_by { get; set; }
    public string updated_by { get; set; }
    public bool eliminado { get; set; }
  }
}
