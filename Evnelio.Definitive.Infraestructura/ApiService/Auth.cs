/*
 * Declares an empty internal class named Auth, with no members or behavior.
 */
using Evnelio.Definitive.Infraestructura.ApiController;
using Evnelio.Definitive.Infraestructura.Utilitarios;
using Evnelio.Definitive.Model;
using Newtonsoft.Json;
using System.Net.Http.Headers;

namespace Evnelio.Definitive.Infraestructura.ApiService
{
    internal class Auth
    {


    }
}
