/*
 * Reads the account-level list from the niveles_cuenta_contable route and sends create, update and
 * delete requests to the entidad_financiera route. Every request goes through one ApiClient that
 * the constructor creates for each instance. The read turns the raw response text straight into a
 * list with Newtonsoft.Json. The three writes go through RealizarPeticionAsync, which awaits the
 * request, drops the response text and rethrows any failure with a message naming the action.
 */
using Evnelio.Definitive.Infraestructura.ApiController;
using Evnelio.Definitive.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


    namespace Evnelio.Definitive.Infraestructura.ApiService.Contable
    {
        public class NivelesCuentaContableService
        {
            /// <summary>
            /// Created once in the constructor and used by every request this instance sends.
            /// </summary>
            private readonly ApiClient _apiClient;

            public NivelesCuentaContableService()
            {
                _apiClient = new ApiClient(); // Inicializar ApiClient
            }

            public async Task<List<NivelesCuentaContableModel>> GetNivelesCuentaContableAsync()
            {
                var response = await _apiClient.GetAsync("niveles_cuenta_contable"); // Usar el método GetAsync de ApiClient

                // The body is parsed as a JSON array. This read is not wrapped in
                // RealizarPeticionAsync, so any exception it raises reaches the caller as it is.
                return JsonConvert.DeserializeObject<List<NivelesCuentaContableModel>>(response);
            }

            public async Task AgregarEntidadFinanciera(string ent_fin_id, string ent_fin_descri)
            {
                // The keys are the snake_case field names sent in the request body.
                var data = new Dictionary<string, object>
                {
                    { "ent_fin_id", ent_fin_id },
                    { "ent_fin_descri", ent_fin_descri }
                };

                await RealizarPeticionAsync(() => _apiClient.PostAsync("entidad_financiera", data), "agregar");
            }

            public async Task ActualizarEntidadFinanciera(string ent_fin_id, string ent_fin_descri)
            {
                var data = new Dictionary<string, object>
                {
                    { "ent_fin_id", ent_fin_id },
                    { "ent_fin_descri", ent_fin_descri }
                };

                // The id is sent twice, once in the route and once in the body.
                await RealizarPeticionAsync(() => _apiClient.PutAsync($"entidad_financiera/{ent_fin_id}", data), "actualizar");
            }

            public async Task EliminarEntidadFinanciera(string entFinId)
            {
                await RealizarPeticionAsync(() => _apiClient.DeleteAsync($"entidad_financiera/{entFinId}"), "eliminar");
            }
            /// <summary>
            /// Takes the request as a delegate so the try/catch covers the whole await. The new
            /// exception carries only ex.Message and sets no InnerException.
            /// </summary>
            private async Task RealizarPeticionAsync(Func<Task<string>> peticion, string accion)
            {
                try
                {
                    await peticion();
                }
                catch (Exception ex)
                {
                    // With accion "eliminar" and an inner message "timeout", the caller sees
                    // "Error al eliminar entidad financiera: timeout".
                    throw new Exception($"Error al {accion} entidad financiera: {ex.Message}");
                }
            }
        }
    }
