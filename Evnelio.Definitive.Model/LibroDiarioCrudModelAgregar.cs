/*
 * Journal code, description, operation type and register book, without LibroDiarioCrudModel's
 * computed label.
 */
namespace Evnelio.Definitive.Model
{
  public class LibroDiarioCrudModelAgregar
  {
    public string codigo { get; set; }
    public string descripcion { get; set; }
    public int tipo_operacion_diario { get; set; }
    public string libro_registro { get; set; }
  }
}
