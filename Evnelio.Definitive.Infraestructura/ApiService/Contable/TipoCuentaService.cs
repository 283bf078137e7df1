/*
 * Reads the account-type list from the tipo_cuenta route and sends create, update and delete
 * requests to the entidad_financiera route, all through one ApiClient built in the constructor.
 * The read turns the response text directly into a list with JsonConvert. The writes build a
 * snake_case dictionary body or an id route and pass the ApiClient call to RealizarPeticionAsync,
 * which awaits it, drops the response text and rethrows failures with the action in the message.
 */
using Evnelio.Definitive.Infraestructura.ApiController;
using Evnelio.Definitive.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


    namespace Evnelio.Definitive.Infraestructura.ApiService.Contable
    {
        public class TipoCuentaService
        {
            /// <summary>
            /// Created per instance and shared by every request below.
            /// </summary>
            private readonly ApiClient _apiClient;

            public TipoCuentaService()
            {
                _apiClient = new ApiClient(); // Inicializar ApiClient
            }

            public async Task<List<TipoCuentaModel>> GetTipoCuentaAsync()
            {
                var response = await _apiClient.GetAsync("tipo_cuenta"); // Usar el método GetAsync de ApiClient

                // The response must be a JSON array. This read is not wrapped, so its exceptions
                // reach the caller unchanged.
                return JsonConvert.DeserializeObject<List<TipoCuentaModel>>(response);
            }

            public async Task AgregarEntidadFinanciera(string ent_fin_id, string ent_fin_descri)
            {
                // The dictionary is the request body, with keys named as the API fields.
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

                // ent_fin_id goes into both the route and the body.
                await RealizarPeticionAsync(() => _apiClient.PutAsync($"entidad_financiera/{ent_fin_id}", data), "actualizar");
            }

            public async Task EliminarEntidadFinanciera(string entFinId)
            {
                await RealizarPeticionAsync(() => _apiClient.DeleteAsync($"entidad_financiera/{entFinId}"), "eliminar");
            }
            /// <summary>
            /// The delegate is awaited inside the try so that the whole request is covered. Only
            /// ex.Message is kept in the new exception.
            /// </summary>
            private async Task RealizarPeticionAsync(Func<Task<string>> peticion, string accion)
            {
                try
                {
                    await peticion();
                }
                catch (Exception ex)
                {
                    // For example, a failed delete surfaces as "Error al eliminar entidad
                    // financiera: <message>".
                    throw new Exception($"Error al {accion} entidad financiera: {ex.Message}");
                }
            }
        }
    }
