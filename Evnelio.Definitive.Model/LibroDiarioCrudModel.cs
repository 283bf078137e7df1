/*
 * Journal fields plus a computed display label.
 */
namespace Evnelio.Definitive.Model
{
  public class LibroDiarioCrudModel
  {
    public string codigo { get; set; }
    public string descripcion { get; set; }
    public int tipo_operacion_diario { get; set; }
    public string libro_registro { get; set; }
    /// <summary>
    /// Built on each read; codigo "05" and descripcion "Ventas" give "05 - Ventas", and a null part
    /// becomes empty.
    /// </summary>
    public string? LibroDiarioLista => codigo + " - " + descripcion;
  }
}
