/*
 * Declares the HTTP API that Refit turns into a client: each method's attribute gives the verb and
 * route, names in braces are filled from the matching parameters, and Body parameters are
 * serialized as the request body. Calls are grouped into shared account, session and file calls,
 * patient-side family, pressure and examination calls, and doctor-side client, device, message and
 * report calls. Methods returning a plain model let Refit throw on a failed status, while
 * ApiResponse and HttpResponseMessage results hand the status back to the caller.
 */
using DorraVia.Api.Client.Models;
using DorraVia.Api.Client.Models.Common;
using DorraVia.Api.Client.Models.Doctor;
using DorraVia.Api.Client.Models.Patient;
using Refit;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace DorraVia.Api.Client
{
    internal interface IApiClient{
        #region Common

        #region Session

        /// <summary>
        /// Wrapped in ApiResponse so the headers and status of the login reply reach the caller
        /// even when the login fails.
        /// </summary>
        [Post("/rest/session")]
        Task<ApiResponse<HashResultRaw>> OpenSessionAsync([Body] LoginRequest login);

        /// <summary>
        /// The string goes out unchanged as the Cookie header; this is the only method here that
        /// sets that header itself.
        /// </summary>
        [Delete("/rest/session")]
        Task<ResultRaw> CloseSessionAsync([Header("Cookie")] string authorization);

        #endregion

        #region User

        [Get("/rest/client")]
        Task<UserWrapperRaw> GetUserAsync();

        [Post("/rest/client")]
        Task<ResultRaw> RegistrationUserAsync([Body] UserRegistrationRequest user);

        [Put("/rest/client")]
        Task<ResultRaw> UpdateUserAsync([Body] UserUpdateRequest user);

        /// <summary>
        /// The language code travels in the path, and the body string is sent alongside it as given
        /// by the caller.
        /// </summary>
        [Put("/rest/client/language/{lang}")]
        Task<ResultRaw> UpdateUserLanguageAsync([Body] string body, string lang);

        #endregion

        #region Examinations

        /// <summary>
        /// The report type is fixed in the query, so only the examination ID varies; the raw
        /// response is returned, and the caller reads and disposes its content.
        /// </summary>
        [Get("/examinationsInfoDownload?Type=PdfReportPatient&ExaminationID={examinationID}")]
        Task<HttpResponseMessage> ExaminationsInfoDownloadAsync(int examinationId);

        #endregion

        #region Research

        [Get("/rest/cardiogram/{researchId}")]
        Task<ResearchDetailRaw> GetResearchDetailAsync(int researchId);

        #endregion

        #region Password recovery

        [Get("/rest/client/password/recovery/{phone}")]
        Task<ResultRaw> RequestPasswordRecoveryAsync(string phone);

        /// <summary>
        /// The message text is sent as a path segment rather than a body, so Refit URL-escapes it.
        /// </summary>
        [Post("/rest/client/message/{text}")]
        Task<ResultRaw> NewClientMessageAsync(string text);

        #endregion

        #region Files

        /// <summary>
        /// The raw response is returned so the caller can stream the file content.
        /// </summary>
        [Get("/files/{fileName}")]
        Task<HttpResponseMessage> DownloadFileAsync(string fileName);

        #endregion

        #endregion

        #region Patient

        #region Research comments

        [Post("/rest/cardiogram/comment")]
        Task<ResultRaw> EditCommentAsync([Body] ResearchCommentRequest comment);

        #endregion

        #region Families

        [Get("/rest/familymember")]
        Task<FamilyMembersWrapperRaw> GetPatientsListAsync();

        [Get("/rest/familymember/{patientId}")]
        Task<FamilyMemberWrapperRaw> GetPatientAsync(int patientId);

        /// <summary>
        /// Shares its name with the doctor-side CreateClientAsync; C# picks the overload by the
        /// request type, FamilyMemberCreateRequest here.
        /// </summary>
        [Post("/rest/familymember")]
        Task<FamilyMemberCreateResultRaw> CreateClientAsync([Body] FamilyMemberCreateRequest familyMember);

        /// <summary>
        /// Overload of the doctor-side UpdateClientAsync, chosen when a FamilyMemberUpdateRequest
        /// is passed.
        /// </summary>
        [Put("/rest/familymember")]
        Task<ResultRaw> UpdateClientAsync([Body] FamilyMemberUpdateRequest familyMember);

        [Delete("/rest/familymember/{patientId}")]
        Task<ResultRaw> DeletePatientAsync(int patientId);

        [Put("/rest/client/base/{patientId}")]
        Task<ResultRaw> SetBasePatientAsync(int patientId);

        /// <summary>
        /// Same shape as SetBasePatientAsync; only the route segment differs.
        /// </summary>
        [Put("/rest/client/bindingbase/{patientId}")]
        Task<ResultRaw> SetBindingBasePatientAsync(int patientId);

        #endregion

        #region Press

        [Post("/rest/pressure")]
        Task<ResultRaw> CreatePressure([Body] PressureCreateRequest pressure);

        [Put("/rest/pressure")]
        Task<ResultRaw> UpdatePressureAsync([Body] PressureRaw pressure);

        [Delete("/rest/pressure/{pressureId}")]
        Task<ResultRaw> DeletePressure(int pressureId);

        #endregion

        #region Examinations

        [Get("/rest/list/familymember/{patientId}")]
        Task<ExaminationsRaw> GetExaminationsListForPatientAsync(int patientId);

        [Get("/rest/list")]
        Task<ExaminationsRaw> GetExaminationsListAsync();

        #endregion

        #endregion

        #region Doctor

        #region Clients

        [Get("/rest/doctor/client")]
        Task<ClientsWrapperRaw> GetClientsAsync();

        [Post("/rest/doctor/client")]
        Task<ClientCreateResultRaw> CreateClientAsync([Body] ClientCreateRequest client);

        [Put("/rest/doctor/client")]
        Task<ResultRaw> UpdateClientAsync([Body] ClientUpdateRequest client);

        #endregion

        #region Devices

        [Get("/rest/doctor/device")]
        Task<DevicesWrapperRaw> GetDevicesAsync();

        /// <summary>
        /// Model, serial number and patient ID are all ints written into the path in that order.
        /// </summary>
        [Put("/rest/doctor/device/handover/{model}/{serialNumber}/{patientId}")]
        Task<ResultRaw> AssignDeviceToClientAsync(int model, int serialNumber, int patientId);

        #endregion

        #region Examinations

        [Get("/rest/doctor/client/{patientId}/list")]
        Task<ExaminationsRaw> GetExaminationsByClientIdAsync(int patientId);

        #endregion

        #region Messages

        [Post("/rest/doctor/client/{clientId}/message/{message}")]
        Task<ResultRaw> NewDoctorMessageAsync(int clientId, string message);

        /// <summary>
        /// As with the new-message call, the text is a path segment, not a body.
        /// </summary>
        [Put("/rest/doctor/message/{messageId}/{message}")]
        Task<ResultRaw> UpdateDoctorMessageAsync(int messageId, string message);

        #endregion

        #region Research

        /// <summary>
        /// The from and to bounds are strings placed into the path as given, so their format is up
        /// to the caller.
        /// </summary>
        [Get("/rest/doctor/cardiogram/{from}/{to}")]
        Task<CardiogramsWithClientRaw> GetCardiogramsWithClient(string from, string to);

        #endregion

        #region Press

        /// <summary>
        /// Same range form as the cardiogram call, on the pressure route.
        /// </summary>
        [Get("/rest/doctor/pressure/{from}/{to}")]
        Task<PressuresWithClientRaw> GetPressuresWithClient(string from, string to);

        #endregion

        #endregion
    }
}
