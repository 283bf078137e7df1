/*
 * Extends LibroDiarioCrudModel with the journal's numeric id diario_id.
 */
namespace Evnelio.Definitive.Model
{
  public class LibroDiarioList : LibroDiarioCrudModel
  {
    public int diario_id { get; set; }
  }
}
