/*
 * Generic wrapper holding a message, a list of T and a Count that is set on its own, not derived
 * from Data.
 */
namespace Evnelio.Definitive.Model
{
  public class ApiResponse<T>
  {
    public string Message { get; set; }
    public int Count { get; set; }
    public List<T> Data { get; set; }
  }
}
