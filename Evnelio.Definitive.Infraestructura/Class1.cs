/*
 * Declares an empty public class in the infrastructure namespace, with no members.
 */
namespace Evnelio.Definitive.Infraestructura
{
    public class Class1
    {
    }
}
