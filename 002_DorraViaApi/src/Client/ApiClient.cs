/*
 * Wraps a Refit interface, IApiClient, built by HttpHelper.ConfigureClient, behind session, user,
 * patient, pressure, examination and doctor calls. Most of these calls forward their arguments
 * unchanged and either return the response or pull one list or field out of the response envelope.
 * The server address is chosen in the constructor and can be switched later through ResetServerIp,
 * which rebuilds _api. OpenSessionAsync stores the session cookie value and password hash from the
 * login response, and CloseSessionAsync sends that stored value back and then clears both fields.
 */
using DorraVia.Api.Abstract;
using DorraVia.Api.Client.Models;
using DorraVia.Api.Client.Models.Common;
using DorraVia.Api.Client.Models.Doctor;
using DorraVia.Api.Client.Models.Patient;
using DorraVia.Api.Helpers;
using Refit;
using System;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace DorraVia.Api.Client
{
    public class ApiClient
    {
        #region Variables
        private const string BASE_URL = "https://cardio-portal.example";
        /// <summary>
        /// Cookie name that ExtractAuthId looks for at the start of the Set-Cookie header.
        /// </summary>
        private const string AUTH_ID = "JSESSIONID";
        /// <summary>
        /// Replaced as a whole object on every ResetServerIp, so any call made afterwards goes to
        /// the new address.
        /// </summary>
        private IApiClient _api;
        /// <summary>
        /// Holds the cookie prefix including its trailing semicolon, such as "JSESSIONID=abc;". It
        /// is null before login, after close, or when the login response carried no matching
        /// cookie.
        /// </summary>
        private string _authId;
        /// <summary>
        /// Copied from the login response content and cleared by CloseSessionAsync.
        /// </summary>
        private string _passwordHash;
        #endregion

        #region Enums
        /// <summary>
        /// Converted to lowercase codes by UserLanguagesToString before being sent.
        /// </summary>
        public enum UserLanguages
        {
            En,
            Ru
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Chooses the server address immediately, so _api is usable as soon as construction
        /// finishes.
        /// </summary>
        public ApiClient(IApiSettings apiSettings)
        {
            ResetServerIp(apiSettings);
        }
        #endregion

        #region Api Methods

        #region User
        /// <summary>
        /// The custom address is used only when IsCustomIp is true and Ip is not blank. A custom
        /// flag with an empty Ip falls back to the fixed base address. The stored session fields
        /// are left unchanged when the server is switched.
        /// </summary>
        public void ResetServerIp(IApiSettings apiSettings)
        {
            if (apiSettings.IsCustomIp && !string.IsNullOrWhiteSpace(apiSettings.Ip))
            {
                var url = UrlHelper.GetUrl(apiSettings.Ip);
                ConfigureClient(url);
            }
            else
            {
                ConfigureClient(BASE_URL);
            }
        }

        public async Task OpenSessionAsync(LoginRequest login)
        {
            var postLoginResponse = await _api.OpenSessionAsync(login);
            // Throwing the response's own error stops the method before the headers are read, so
            // any earlier session values stay in place.
            if (postLoginResponse.Error != null)
            {
                throw postLoginResponse.Error;
            }

            _authId = ExtractAuthId(postLoginResponse.Headers);
            _passwordHash = postLoginResponse.Content.PasswordHash;
        }

        public async Task<ResultRaw> CloseSessionAsync()
        {
            // Both fields are cleared only after the call returns, so if the request throws, the
            // old session values remain.
            var result = await _api.CloseSessionAsync(_authId);

            _authId = null;
            _passwordHash = null;

            return result;
        }

        public async Task<UserRaw> GetUserAsync()
        {
            // Only the ClientInfo part of the response envelope is returned to the caller.
            return (await _api.GetUserAsync()).ClientInfo;
        }

        public async Task<ResultRaw> RegistrationUserAsync(UserRegistrationRequest user)
        {
            return await _api.RegistrationUserAsync(user);
        }

        public async Task<ResultRaw> UpdateUserAsync(UserUpdateRequest user)
        {
            return await _api.UpdateUserAsync(user);
        }

        public async Task<ResultRaw> UpdateUserLanguageAsync(UserLanguages language)
        {
            // The enum is mapped to "en" or "ru" before it is sent.
            return await _api.UpdateUserLanguageAsync("", UserLanguagesToString(language));
        }

        public async Task<byte[]> PdfReportPatientAsync(int reportId)
        {
            // The whole response body is buffered into memory as a byte array rather than
            // streamed.
            var response = (await _api.ExaminationsInfoDownloadAsync(reportId)).Content;

            return await response.ReadAsByteArrayAsync();
        }

        public async Task<ResultRaw> RequestPasswordRecoveryAsync(string phone)
        {
            return await _api.RequestPasswordRecoveryAsync(phone);
        }

        public async Task<ResultRaw> NewClientMessageAsync(string text)
        {
            return await _api.NewClientMessageAsync(text);
        }

        public async Task<byte[]> DownloadFileAsync(string fileName)
        {
            // Same buffering as PdfReportPatientAsync: the entire file is read into one array.
            var response = (await _api.DownloadFileAsync(fileName)).Content;

            return await response.ReadAsByteArrayAsync();
        }

        public async Task<ResearchDetailRaw> GetResearchDetailAsync(int researchId)
        {
            return await _api.GetResearchDetailAsync(researchId);
        }

        public async Task<ResultRaw> EditCommentAsync(ResearchCommentRequest comment)
        {
            return await _api.EditCommentAsync(comment);
        }
        #endregion

        #region Client
        public async Task<List<FamilyMemberRaw>> GetPatientsAsync()
        {
            // Returns just the Patients list from the response wrapper.
            return (await _api.GetPatientsListAsync()).Patients;
        }

        public async Task<FamilyMemberRaw> GetPatientAsync(int patientId)
        {
            // Returns just the FamilyMember part of the response.
            return (await _api.GetPatientAsync(patientId)).FamilyMember;
        }

        public async Task<FamilyMemberCreateResultRaw> CreatePatientAsync(FamilyMemberCreateRequest familyMember)
        {
            return await _api.CreateClientAsync(familyMember);
        }

        public async Task<ResultRaw> UpdatePatientAsync(FamilyMemberUpdateRequest familyMember)
        {
            return await _api.UpdateClientAsync(familyMember);
        }

        public async Task<ResultRaw> DeletePatientAsync(int patientId)
        {
            return await _api.DeletePatientAsync(patientId);
        }

        public async Task<ResultRaw> SetBasePatientAsync(int patientId)
        {
            return await _api.SetBasePatientAsync(patientId);
        }

        public async Task<ResultRaw> SetBindingBasePatientAsync(int patientId)
        {
            return await _api.SetBindingBasePatientAsync(patientId);
        }
        #endregion

        #region Pressure
        public async Task<ResultRaw> CreatePressureAsync(PressureCreateRequest pressure)
        {
            // The interface method used here is CreatePressure, without the Async suffix that
            // UpdatePressureAsync has.
            return await _api.CreatePressure(pressure);
        }

        public async Task<ResultRaw> UpdatePressureAsync(PressureRaw pressure)
        {
            return await _api.UpdatePressureAsync(pressure);
        }

        public async Task<ResultRaw> DeletePressure(int pressureId)
        {
            return await _api.DeletePressure(pressureId);
        }
        #endregion

        #region Examination
        public async Task<List<ExaminationRaw>> GetExaminationsListForPatientAsync(int patientId)
        {
            return (await _api.GetExaminationsListForPatientAsync(patientId)).Examinations;
        }
        #endregion

        #region Doctor
        public async Task<List<ClientRaw>> GetClientsAsync()
        {
            return (await _api.GetClientsAsync()).Clients;
        }

        public async Task<List<ExaminationRaw>> GetExaminationsListAsync()
        {
            return (await _api.GetExaminationsListAsync()).Examinations;
        }

        public async Task<int> CreateClientAsync(ClientCreateRequest client)
        {
            // Of the creation result, only the new PatientId is returned; any other fields in the
            // result are discarded.
            return (await _api.CreateClientAsync(client)).PatientId;
        }

        public async Task<ResultRaw> UpdateClientAsync(ClientUpdateRequest client)
        {
            return await _api.UpdateClientAsync(client);
        }

        public async Task<List<DeviceRaw>> GetDevicesAsync()
        {
            return (await _api.GetDevicesAsync()).Devices;
        }

        /// <summary>
        /// All three identifiers are forwarded as integers, exactly as the caller passed them.
        /// </summary>
        public async Task<ResultRaw> AssignDeviceToClientAsync(int model, int serialNumber, int patientId)
        {
            return await _api.AssignDeviceToClientAsync(model, serialNumber, patientId);
        }

        public async Task<List<ExaminationRaw>> GetExaminationsByClientIdAsync(int patientId)
        {
            return (await _api.GetExaminationsByClientIdAsync(patientId)).Examinations;
        }

        public async Task<ResultRaw> NewDoctorMessageAsync(int patientId, string message)
        {
            return await _api.NewDoctorMessageAsync(patientId, message);
        }

        public async Task<ResultRaw> UpdateDoctorMessageAsync(int messageId, string message)
        {
            return await _api.UpdateDoctorMessageAsync(messageId, message);
        }

        public async Task<List<CardiogramWithClientRaw>> GetCardiogramsWithClient(DateTime from, DateTime to)
        {
            // Both bounds are sent as yyyy-MM-dd strings, so the time of day is dropped and only
            // the calendar day is sent.
            return (await _api.GetCardiogramsWithClient(from.ToString("yyyy-MM-dd"), to.ToString("yyyy-MM-dd"))).Cardiograms;
        }

        public async Task<List<PressureWithClientRaw>> GetPressuresWithClient(DateTime from, DateTime to)
        {
            // Uses the same day-only date formatting as GetCardiogramsWithClient.
            return (await _api.GetPressuresWithClient(from.ToString("yyyy-MM-dd"), to.ToString("yyyy-MM-dd"))).Pressures;
        }
        #endregion
        #endregion

        #region Private methods
        private void ConfigureClient(string url)
        {
            _api = HttpHelper.ConfigureClient<IApiClient>(url);
        }

        /// <summary>
        /// All Set-Cookie values are joined with commas, and a value is kept only if the joined
        /// text starts with "JSESSIONID=". The result runs up to and including the first semicolon.
        /// For example, "JSESSIONID=abc; Path=/" gives "JSESSIONID=abc;". With no semicolon, the
        /// whole joined text is returned. If another cookie comes first, or the header is absent,
        /// the result is null.
        /// </summary>
        private string ExtractAuthId(HttpResponseHeaders headers)
        {
            string authId = null;
            if (headers.TryGetValues("Set-Cookie", out IEnumerable<string> cookies))
            {
                var cookiesString = string.Join(",", cookies);
                if (cookiesString.StartsWith($"{AUTH_ID}="))
                {
                    var nextIndex = cookiesString.IndexOf(';');
                    // Adding 1 keeps the semicolon in the result; with no semicolon found, the end
                    // of the string is used instead.
                    nextIndex = nextIndex != -1 ? nextIndex + 1 : cookiesString.Length;
                    authId = cookiesString.Substring(0, nextIndex);
                }
            }
            return authId;
        }

        /// <summary>
        /// Any value other than Ru, including values outside the enum, yields "en".
        /// </summary>
        public static string UserLanguagesToString(UserLanguages language)
        {
            var result = "en";
            switch (language)
            {
                case UserLanguages.Ru:
                    result = "ru";
                    break;
            }

            return result;
        }
        #endregion
    }
}
