/*
 * Implements the IApiClient interface by turning each method call into an HTTP request through
 * Refit. Each method copies its parameters, in declaration order, into an object array. It then
 * asks the shared IRequestBuilder for the delegate matching the interface method's name and
 * parameter types, runs that delegate with the stored HttpClient, and casts the returned object to
 * the method's Task type. The HttpClient and builder are set once in the constructor and shared by
 * every call, and the class keeps no other state, so the calls need no order among themselves
 * here. Each request method appears twice, once public and once as an explicit interface
 * implementation, with identical bodies.
 */
namespace Refit.Implementation
{
    using System;
    using System.Net.Http.Headers;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Reflection;
    using System.Linq;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;

#pragma warning disable
    /// <inheritdoc />
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [global::DorraVia.ApiRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal static partial class Generated
    {
        /// <inheritdoc />
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::DorraVia.ApiRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class DorraViaApiClientIApiClient : global::DorraVia.Api.Client.IApiClient
        {
            /// <summary>
            /// Refit builder that, given an interface method name and its parameter types, returns
            /// the delegate that performs the request. It is readonly, set only by the constructor
            /// and used by every method below.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public System.Net.Http.HttpClient Client { get; }

            /// <inheritdoc />
            public DorraViaApiClientIApiClient(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Stored as passed, with no null check; the same HttpClient instance goes to every
                // request delegate, so settings on it, such as its base address and default
                // headers, apply to all calls.
                Client = client;
                // A null builder is not rejected here; it would surface as a
                // NullReferenceException at the first request method call.
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public Task<Refit.ApiResponse<global::DorraVia.Api.Client.Models.Common.HashResultRaw>> OpenSessionAsync(global::DorraVia.Api.Client.Models.Common.LoginRequest login)
            {
                // Slot 0 holds login, matching typeof(LoginRequest) in slot 0 of the type array
                // below; the value array and the type array must stay index-aligned.
                var arguments = new object[] { login };
                // The name plus the Type array identify the interface method whose attributes
                // Refit reads to choose verb, path and how login is sent; if this array drifts
                // from the real signature the lookup fails at call time, not at compile time.
                var func = requestBuilder.BuildRestResultFuncForMethod("OpenSessionAsync", new Type[] { typeof(global::DorraVia.Api.Client.Models.Common.LoginRequest) } );
                // With an ApiResponse<T> return, Refit reports a non-success status inside the
                // response object instead of throwing, so callers must check it before using the
                // HashResultRaw content.
                return (Task<Refit.ApiResponse<global::DorraVia.Api.Client.Models.Common.HashResultRaw>>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.ResultRaw> CloseSessionAsync(string authorization)
            {
                // The authorization string is placed in the array exactly as given, null included;
                // whether it travels as a header, query or body is decided by the interface
                // method's attributes, not here.
                var arguments = new object[] { authorization };
                var func = requestBuilder.BuildRestResultFuncForMethod("CloseSessionAsync", new Type[] { typeof(string) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.Common.UserWrapperRaw> GetUserAsync()
            {
                var arguments = new object[] {  };
                // With no parameters both arrays are empty, and the builder matches the
                // parameterless GetUserAsync.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetUserAsync", new Type[] {  } );
                // For a plain Task of a model type, Refit deserializes the body into
                // UserWrapperRaw and, with default settings, throws ApiException on a failure
                // status rather than returning.
                return (Task<global::DorraVia.Api.Client.Models.Common.UserWrapperRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.ResultRaw> RegistrationUserAsync(global::DorraVia.Api.Client.Models.Patient.UserRegistrationRequest user)
            {
                // The request object itself goes into the array; nothing here copies or validates
                // it before the delegate serializes it.
                var arguments = new object[] { user };
                var func = requestBuilder.BuildRestResultFuncForMethod("RegistrationUserAsync", new Type[] { typeof(global::DorraVia.Api.Client.Models.Patient.UserRegistrationRequest) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.ResultRaw> UpdateUserAsync(global::DorraVia.Api.Client.Models.Patient.UserUpdateRequest user)
            {
                var arguments = new object[] { user };
                // UpdateUserAsync and RegistrationUserAsync have the same shape and return type;
                // only the name string and the request type keep their lookups apart.
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateUserAsync", new Type[] { typeof(global::DorraVia.Api.Client.Models.Patient.UserUpdateRequest) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.ResultRaw> UpdateUserLanguageAsync(string body, string lang)
            {
                // body goes to index 0 and lang to index 1, matching the two typeof(string)
                // entries; swapping the values here would send each string in the other's place
                // with no type error to catch it.
                var arguments = new object[] { body, lang };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateUserLanguageAsync", new Type[] { typeof(string), typeof(string) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> ExaminationsInfoDownloadAsync(int examinationId)
            {
                // The int is boxed into the object array; for example, examinationId 17 becomes a
                // boxed Int32 that the delegate formats into the request.
                var arguments = new object[] { examinationId };
                var func = requestBuilder.BuildRestResultFuncForMethod("ExaminationsInfoDownloadAsync", new Type[] { typeof(int) } );
                // A Task<HttpResponseMessage> return makes Refit hand back the raw response,
                // unread and without throwing on a failure status, so the caller checks the
                // status, reads the content and disposes the message.
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.Common.ResearchDetailRaw> GetResearchDetailAsync(int researchId)
            {
                var arguments = new object[] { researchId };
                // Each call asks the builder again for the delegate; this class keeps no cache of
                // its own, so any reuse depends on the builder.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetResearchDetailAsync", new Type[] { typeof(int) } );
                return (Task<global::DorraVia.Api.Client.Models.Common.ResearchDetailRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.ResultRaw> RequestPasswordRecoveryAsync(string phone)
            {
                var arguments = new object[] { phone };
                // The type array is written out statically, so a null phone still matches
                // typeof(string); the overload choice never depends on the runtime value.
                var func = requestBuilder.BuildRestResultFuncForMethod("RequestPasswordRecoveryAsync", new Type[] { typeof(string) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.ResultRaw> NewClientMessageAsync(string text)
            {
                var arguments = new object[] { text };
                var func = requestBuilder.BuildRestResultFuncForMethod("NewClientMessageAsync", new Type[] { typeof(string) } );
                // This cast must agree with the Task type the delegate builds from the interface
                // method's return type; if the interface signature changes and this cast does not,
                // the call throws InvalidCastException.
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> DownloadFileAsync(string fileName)
            {
                // fileName is passed through unchanged; any escaping into the URL is left to
                // Refit's handling of the interface method's path and parameters.
                var arguments = new object[] { fileName };
                var func = requestBuilder.BuildRestResultFuncForMethod("DownloadFileAsync", new Type[] { typeof(string) } );
                // As with ExaminationsInfoDownloadAsync, the caller receives the raw response and
                // must read and dispose it.
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.ResultRaw> EditCommentAsync(global::DorraVia.Api.Client.Models.Patient.ResearchCommentRequest comment)
            {
                var arguments = new object[] { comment };
                // One argument of type ResearchCommentRequest; the result is the generic ResultRaw
                // shared by most mutating calls here.
                var func = requestBuilder.BuildRestResultFuncForMethod("EditCommentAsync", new Type[] { typeof(global::DorraVia.Api.Client.Models.Patient.ResearchCommentRequest) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.Patient.FamilyMembersWrapperRaw> GetPatientsListAsync()
            {
                // Parameterless list call: both arrays are empty.
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPatientsListAsync", new Type[] {  } );
                return (Task<global::DorraVia.Api.Client.Models.Patient.FamilyMembersWrapperRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.Patient.FamilyMemberWrapperRaw> GetPatientAsync(int patientId)
            {
                var arguments = new object[] { patientId };
                // For example, GetPatientAsync(42) yields arguments { 42 } and types { typeof(int)
                // }, and the builder resolves the GetPatientAsync taking a single int.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPatientAsync", new Type[] { typeof(int) } );
                return (Task<global::DorraVia.Api.Client.Models.Patient.FamilyMemberWrapperRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.Patient.FamilyMemberCreateResultRaw> CreateClientAsync(global::DorraVia.Api.Client.Models.Patient.FamilyMemberCreateRequest familyMember)
            {
                var arguments = new object[] { familyMember };
                // CreateClientAsync has two overloads here; the typeof(FamilyMemberCreateRequest)
                // entry is what selects this one over the overload taking ClientCreateRequest,
                // which returns a different result type.
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateClientAsync", new Type[] { typeof(global::DorraVia.Api.Client.Models.Patient.FamilyMemberCreateRequest) } );
                return (Task<global::DorraVia.Api.Client.Models.Patient.FamilyMemberCreateResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.ResultRaw> UpdateClientAsync(global::DorraVia.Api.Client.Models.Patient.FamilyMemberUpdateRequest familyMember)
            {
                var arguments = new object[] { familyMember };
                // UpdateClientAsync is overloaded too; typeof(FamilyMemberUpdateRequest) picks
                // this version rather than the one taking ClientUpdateRequest.
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateClientAsync", new Type[] { typeof(global::DorraVia.Api.Client.Models.Patient.FamilyMemberUpdateRequest) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.ResultRaw> DeletePatientAsync(int patientId)
            {
                var arguments = new object[] { patientId };
                // DeletePatientAsync, SetBasePatientAsync and SetBindingBasePatientAsync all take
                // one int and return ResultRaw; only the name string tells them apart, so it must
                // match the interface member exactly.
                var func = requestBuilder.BuildRestResultFuncForMethod("DeletePatientAsync", new Type[] { typeof(int) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.ResultRaw> SetBasePatientAsync(int patientId)
            {
                var arguments = new object[] { patientId };
                // Same single-int shape as DeletePatientAsync; a typo in this name string would
                // not fail to compile but would fail when the builder looks up the method.
                var func = requestBuilder.BuildRestResultFuncForMethod("SetBasePatientAsync", new Type[] { typeof(int) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.ResultRaw> SetBindingBasePatientAsync(int patientId)
            {
                var arguments = new object[] { patientId };
                // The third of the one-int, ResultRaw methods; its name string is the only thing
                // that distinguishes its lookup.
                var func = requestBuilder.BuildRestResultFuncForMethod("SetBindingBasePatientAsync", new Type[] { typeof(int) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.ResultRaw> CreatePressure(global::DorraVia.Api.Client.Models.Patient.PressureCreateRequest pressure)
            {
                // This member has no Async suffix, and the name string follows the member as
                // declared; the lookup uses the literal name.
                var arguments = new object[] { pressure };
                var func = requestBuilder.BuildRestResultFuncForMethod("CreatePressure", new Type[] { typeof(global::DorraVia.Api.Client.Models.Patient.PressureCreateRequest) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.ResultRaw> UpdatePressureAsync(global::DorraVia.Api.Client.Models.Common.PressureRaw pressure)
            {
                var arguments = new object[] { pressure };
                // Takes a PressureRaw model rather than a create-request type, so the type array
                // names PressureRaw, unlike CreatePressure's PressureCreateRequest.
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdatePressureAsync", new Type[] { typeof(global::DorraVia.Api.Client.Models.Common.PressureRaw) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.ResultRaw> DeletePressure(int pressureId)
            {
                var arguments = new object[] { pressureId };
                // Like CreatePressure, the name lacks the Async suffix and the string must be
                // spelled the same way.
                var func = requestBuilder.BuildRestResultFuncForMethod("DeletePressure", new Type[] { typeof(int) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.Common.ExaminationsRaw> GetExaminationsListForPatientAsync(int patientId)
            {
                var arguments = new object[] { patientId };
                // This method, GetExaminationsListAsync and GetExaminationsByClientIdAsync all
                // return ExaminationsRaw; they differ only in name and parameter list.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetExaminationsListForPatientAsync", new Type[] { typeof(int) } );
                return (Task<global::DorraVia.Api.Client.Models.Common.ExaminationsRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.Common.ExaminationsRaw> GetExaminationsListAsync()
            {
                var arguments = new object[] {  };
                // Parameterless variant of the examinations list; it differs from the
                // patient-specific call by both name and its empty type array.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetExaminationsListAsync", new Type[] {  } );
                return (Task<global::DorraVia.Api.Client.Models.Common.ExaminationsRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.Doctor.ClientsWrapperRaw> GetClientsAsync()
            {
                var arguments = new object[] {  };
                // Parameterless; the delegate's Task is cast to ClientsWrapperRaw.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetClientsAsync", new Type[] {  } );
                return (Task<global::DorraVia.Api.Client.Models.Doctor.ClientsWrapperRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.Doctor.ClientCreateResultRaw> CreateClientAsync(global::DorraVia.Api.Client.Models.Doctor.ClientCreateRequest client)
            {
                var arguments = new object[] { client };
                // The second CreateClientAsync overload; typeof(ClientCreateRequest) selects it,
                // and its result is ClientCreateResultRaw rather than FamilyMemberCreateResultRaw.
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateClientAsync", new Type[] { typeof(global::DorraVia.Api.Client.Models.Doctor.ClientCreateRequest) } );
                return (Task<global::DorraVia.Api.Client.Models.Doctor.ClientCreateResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.ResultRaw> UpdateClientAsync(global::DorraVia.Api.Client.Models.Doctor.ClientUpdateRequest client)
            {
                var arguments = new object[] { client };
                // The second UpdateClientAsync overload, chosen by typeof(ClientUpdateRequest).
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateClientAsync", new Type[] { typeof(global::DorraVia.Api.Client.Models.Doctor.ClientUpdateRequest) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.Doctor.DevicesWrapperRaw> GetDevicesAsync()
            {
                var arguments = new object[] {  };
                // Parameterless; the result is cast to DevicesWrapperRaw.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDevicesAsync", new Type[] {  } );
                return (Task<global::DorraVia.Api.Client.Models.Doctor.DevicesWrapperRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.ResultRaw> AssignDeviceToClientAsync(int model, int serialNumber, int patientId)
            {
                // For example, (5, 1001, 42) becomes { 5, 1001, 42 }, matched against { int, int,
                // int }; since all three are int, swapping model, serialNumber or patientId
                // compiles fine but sends wrong values.
                var arguments = new object[] { model, serialNumber, patientId };
                var func = requestBuilder.BuildRestResultFuncForMethod("AssignDeviceToClientAsync", new Type[] { typeof(int), typeof(int), typeof(int) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.Common.ExaminationsRaw> GetExaminationsByClientIdAsync(int patientId)
            {
                var arguments = new object[] { patientId };
                // Same int parameter shape as GetExaminationsListForPatientAsync; the name string
                // alone steers the builder to this method.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetExaminationsByClientIdAsync", new Type[] { typeof(int) } );
                return (Task<global::DorraVia.Api.Client.Models.Common.ExaminationsRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.ResultRaw> NewDoctorMessageAsync(int clientId, string message)
            {
                // Mixed types: index 0 is the int clientId and index 1 the string message,
                // matching { typeof(int), typeof(string) } in the same order.
                var arguments = new object[] { clientId, message };
                var func = requestBuilder.BuildRestResultFuncForMethod("NewDoctorMessageAsync", new Type[] { typeof(int), typeof(string) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.ResultRaw> UpdateDoctorMessageAsync(int messageId, string message)
            {
                var arguments = new object[] { messageId, message };
                // Same { int, string } shape as NewDoctorMessageAsync; here the int is a message
                // id, and the name string keeps the two lookups apart.
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateDoctorMessageAsync", new Type[] { typeof(int), typeof(string) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.Doctor.CardiogramsWithClientRaw> GetCardiogramsWithClient(string from, string to)
            {
                // from and to are passed as strings with no parsing or validation here; their
                // format is whatever the caller supplies.
                var arguments = new object[] { from, to };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCardiogramsWithClient", new Type[] { typeof(string), typeof(string) } );
                return (Task<global::DorraVia.Api.Client.Models.Doctor.CardiogramsWithClientRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DorraVia.Api.Client.Models.Doctor.PressuresWithClientRaw> GetPressuresWithClient(string from, string to)
            {
                var arguments = new object[] { from, to };
                // Same string pair as GetCardiogramsWithClient; the result type differs and the
                // cast must match PressuresWithClientRaw.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPressuresWithClient", new Type[] { typeof(string), typeof(string) } );
                return (Task<global::DorraVia.Api.Client.Models.Doctor.PressuresWithClientRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<Refit.ApiResponse<global::DorraVia.Api.Client.Models.Common.HashResultRaw>> global::DorraVia.Api.Client.IApiClient.OpenSessionAsync(global::DorraVia.Api.Client.Models.Common.LoginRequest login)
            {
                // Calls made through the IApiClient interface land here rather than on the public
                // OpenSessionAsync; the body repeats the same steps, so a change to one copy must
                // be mirrored in the other.
                var arguments = new object[] { login };
                var func = requestBuilder.BuildRestResultFuncForMethod("OpenSessionAsync", new Type[] { typeof(global::DorraVia.Api.Client.Models.Common.LoginRequest) } );
                // Same ApiResponse wrapper as the public version: a failure status is carried in
                // the result, not thrown.
                return (Task<Refit.ApiResponse<global::DorraVia.Api.Client.Models.Common.HashResultRaw>>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.ResultRaw> global::DorraVia.Api.Client.IApiClient.CloseSessionAsync(string authorization)
            {
                var arguments = new object[] { authorization };
                var func = requestBuilder.BuildRestResultFuncForMethod("CloseSessionAsync", new Type[] { typeof(string) } );
                // Interface-side CloseSessionAsync; identical lookup key and cast to the public
                // member.
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.Common.UserWrapperRaw> global::DorraVia.Api.Client.IApiClient.GetUserAsync()
            {
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetUserAsync", new Type[] {  } );
                // Interface-side GetUserAsync with empty arrays, as in the public version.
                return (Task<global::DorraVia.Api.Client.Models.Common.UserWrapperRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.ResultRaw> global::DorraVia.Api.Client.IApiClient.RegistrationUserAsync(global::DorraVia.Api.Client.Models.Patient.UserRegistrationRequest user)
            {
                var arguments = new object[] { user };
                // Interface-side registration; the type array must stay the same as in the public
                // copy for both to resolve the same method.
                var func = requestBuilder.BuildRestResultFuncForMethod("RegistrationUserAsync", new Type[] { typeof(global::DorraVia.Api.Client.Models.Patient.UserRegistrationRequest) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.ResultRaw> global::DorraVia.Api.Client.IApiClient.UpdateUserAsync(global::DorraVia.Api.Client.Models.Patient.UserUpdateRequest user)
            {
                var arguments = new object[] { user };
                // Interface-side UpdateUserAsync, mirroring the public member.
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateUserAsync", new Type[] { typeof(global::DorraVia.Api.Client.Models.Patient.UserUpdateRequest) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.ResultRaw> global::DorraVia.Api.Client.IApiClient.UpdateUserLanguageAsync(string body, string lang)
            {
                var arguments = new object[] { body, lang };
                // Interface-side language update; body and lang keep the same index order as the
                // public copy.
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateUserLanguageAsync", new Type[] { typeof(string), typeof(string) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DorraVia.Api.Client.IApiClient.ExaminationsInfoDownloadAsync(int examinationId)
            {
                var arguments = new object[] { examinationId };
                var func = requestBuilder.BuildRestResultFuncForMethod("ExaminationsInfoDownloadAsync", new Type[] { typeof(int) } );
                // Interface-side download: the raw HttpResponseMessage is returned and belongs to
                // the caller.
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.Common.ResearchDetailRaw> global::DorraVia.Api.Client.IApiClient.GetResearchDetailAsync(int researchId)
            {
                var arguments = new object[] { researchId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetResearchDetailAsync", new Type[] { typeof(int) } );
                // Interface-side GetResearchDetailAsync; each call rebuilds the delegate via the
                // builder.
                return (Task<global::DorraVia.Api.Client.Models.Common.ResearchDetailRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.ResultRaw> global::DorraVia.Api.Client.IApiClient.RequestPasswordRecoveryAsync(string phone)
            {
                var arguments = new object[] { phone };
                var func = requestBuilder.BuildRestResultFuncForMethod("RequestPasswordRecoveryAsync", new Type[] { typeof(string) } );
                // Interface-side password recovery; null phone still matches by the static type
                // array.
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.ResultRaw> global::DorraVia.Api.Client.IApiClient.NewClientMessageAsync(string text)
            {
                var arguments = new object[] { text };
                var func = requestBuilder.BuildRestResultFuncForMethod("NewClientMessageAsync", new Type[] { typeof(string) } );
                // Interface-side NewClientMessageAsync; the cast must keep matching the interface
                // return type.
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DorraVia.Api.Client.IApiClient.DownloadFileAsync(string fileName)
            {
                var arguments = new object[] { fileName };
                var func = requestBuilder.BuildRestResultFuncForMethod("DownloadFileAsync", new Type[] { typeof(string) } );
                // Interface-side file download; the response is returned unread.
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.ResultRaw> global::DorraVia.Api.Client.IApiClient.EditCommentAsync(global::DorraVia.Api.Client.Models.Patient.ResearchCommentRequest comment)
            {
                var arguments = new object[] { comment };
                var func = requestBuilder.BuildRestResultFuncForMethod("EditCommentAsync", new Type[] { typeof(global::DorraVia.Api.Client.Models.Patient.ResearchCommentRequest) } );
                // Interface-side EditCommentAsync, identical to the public body.
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.Patient.FamilyMembersWrapperRaw> global::DorraVia.Api.Client.IApiClient.GetPatientsListAsync()
            {
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPatientsListAsync", new Type[] {  } );
                // Interface-side patients list with empty arrays.
                return (Task<global::DorraVia.Api.Client.Models.Patient.FamilyMembersWrapperRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.Patient.FamilyMemberWrapperRaw> global::DorraVia.Api.Client.IApiClient.GetPatientAsync(int patientId)
            {
                var arguments = new object[] { patientId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPatientAsync", new Type[] { typeof(int) } );
                // Interface-side GetPatientAsync; the boxed int goes in slot 0.
                return (Task<global::DorraVia.Api.Client.Models.Patient.FamilyMemberWrapperRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.Patient.FamilyMemberCreateResultRaw> global::DorraVia.Api.Client.IApiClient.CreateClientAsync(global::DorraVia.Api.Client.Models.Patient.FamilyMemberCreateRequest familyMember)
            {
                var arguments = new object[] { familyMember };
                // Interface-side CreateClientAsync for FamilyMemberCreateRequest; the type entry
                // keeps this overload apart from the ClientCreateRequest one.
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateClientAsync", new Type[] { typeof(global::DorraVia.Api.Client.Models.Patient.FamilyMemberCreateRequest) } );
                return (Task<global::DorraVia.Api.Client.Models.Patient.FamilyMemberCreateResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.ResultRaw> global::DorraVia.Api.Client.IApiClient.UpdateClientAsync(global::DorraVia.Api.Client.Models.Patient.FamilyMemberUpdateRequest familyMember)
            {
                var arguments = new object[] { familyMember };
                // Interface-side UpdateClientAsync for FamilyMemberUpdateRequest.
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateClientAsync", new Type[] { typeof(global::DorraVia.Api.Client.Models.Patient.FamilyMemberUpdateRequest) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.ResultRaw> global::DorraVia.Api.Client.IApiClient.DeletePatientAsync(int patientId)
            {
                var arguments = new object[] { patientId };
                // Interface-side DeletePatientAsync; the name string is its only difference from
                // the next two methods.
                var func = requestBuilder.BuildRestResultFuncForMethod("DeletePatientAsync", new Type[] { typeof(int) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.ResultRaw> global::DorraVia.Api.Client.IApiClient.SetBasePatientAsync(int patientId)
            {
                var arguments = new object[] { patientId };
                // Interface-side SetBasePatientAsync.
                var func = requestBuilder.BuildRestResultFuncForMethod("SetBasePatientAsync", new Type[] { typeof(int) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.ResultRaw> global::DorraVia.Api.Client.IApiClient.SetBindingBasePatientAsync(int patientId)
            {
                var arguments = new object[] { patientId };
                // Interface-side SetBindingBasePatientAsync.
                var func = requestBuilder.BuildRestResultFuncForMethod("SetBindingBasePatientAsync", new Type[] { typeof(int) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.ResultRaw> global::DorraVia.Api.Client.IApiClient.CreatePressure(global::DorraVia.Api.Client.Models.Patient.PressureCreateRequest pressure)
            {
                var arguments = new object[] { pressure };
                // Interface-side CreatePressure; the name string has no Async suffix, matching the
                // member.
                var func = requestBuilder.BuildRestResultFuncForMethod("CreatePressure", new Type[] { typeof(global::DorraVia.Api.Client.Models.Patient.PressureCreateRequest) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.ResultRaw> global::DorraVia.Api.Client.IApiClient.UpdatePressureAsync(global::DorraVia.Api.Client.Models.Common.PressureRaw pressure)
            {
                var arguments = new object[] { pressure };
                // Interface-side UpdatePressureAsync, keyed on PressureRaw.
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdatePressureAsync", new Type[] { typeof(global::DorraVia.Api.Client.Models.Common.PressureRaw) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.ResultRaw> global::DorraVia.Api.Client.IApiClient.DeletePressure(int pressureId)
            {
                var arguments = new object[] { pressureId };
                // Interface-side DeletePressure.
                var func = requestBuilder.BuildRestResultFuncForMethod("DeletePressure", new Type[] { typeof(int) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.Common.ExaminationsRaw> global::DorraVia.Api.Client.IApiClient.GetExaminationsListForPatientAsync(int patientId)
            {
                var arguments = new object[] { patientId };
                // Interface-side per-patient examinations list.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetExaminationsListForPatientAsync", new Type[] { typeof(int) } );
                return (Task<global::DorraVia.Api.Client.Models.Common.ExaminationsRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.Common.ExaminationsRaw> global::DorraVia.Api.Client.IApiClient.GetExaminationsListAsync()
            {
                var arguments = new object[] {  };
                // Interface-side parameterless examinations list.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetExaminationsListAsync", new Type[] {  } );
                return (Task<global::DorraVia.Api.Client.Models.Common.ExaminationsRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.Doctor.ClientsWrapperRaw> global::DorraVia.Api.Client.IApiClient.GetClientsAsync()
            {
                var arguments = new object[] {  };
                // Interface-side GetClientsAsync.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetClientsAsync", new Type[] {  } );
                return (Task<global::DorraVia.Api.Client.Models.Doctor.ClientsWrapperRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.Doctor.ClientCreateResultRaw> global::DorraVia.Api.Client.IApiClient.CreateClientAsync(global::DorraVia.Api.Client.Models.Doctor.ClientCreateRequest client)
            {
                var arguments = new object[] { client };
                // Interface-side CreateClientAsync for ClientCreateRequest, returning
                // ClientCreateResultRaw.
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateClientAsync", new Type[] { typeof(global::DorraVia.Api.Client.Models.Doctor.ClientCreateRequest) } );
                return (Task<global::DorraVia.Api.Client.Models.Doctor.ClientCreateResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.ResultRaw> global::DorraVia.Api.Client.IApiClient.UpdateClientAsync(global::DorraVia.Api.Client.Models.Doctor.ClientUpdateRequest client)
            {
                var arguments = new object[] { client };
                // Interface-side UpdateClientAsync for ClientUpdateRequest.
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateClientAsync", new Type[] { typeof(global::DorraVia.Api.Client.Models.Doctor.ClientUpdateRequest) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.Doctor.DevicesWrapperRaw> global::DorraVia.Api.Client.IApiClient.GetDevicesAsync()
            {
                var arguments = new object[] {  };
                // Interface-side GetDevicesAsync.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDevicesAsync", new Type[] {  } );
                return (Task<global::DorraVia.Api.Client.Models.Doctor.DevicesWrapperRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.ResultRaw> global::DorraVia.Api.Client.IApiClient.AssignDeviceToClientAsync(int model, int serialNumber, int patientId)
            {
                var arguments = new object[] { model, serialNumber, patientId };
                // Interface-side device assignment; the three ints stay in model, serialNumber,
                // patientId order.
                var func = requestBuilder.BuildRestResultFuncForMethod("AssignDeviceToClientAsync", new Type[] { typeof(int), typeof(int), typeof(int) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.Common.ExaminationsRaw> global::DorraVia.Api.Client.IApiClient.GetExaminationsByClientIdAsync(int patientId)
            {
                var arguments = new object[] { patientId };
                // Interface-side GetExaminationsByClientIdAsync.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetExaminationsByClientIdAsync", new Type[] { typeof(int) } );
                return (Task<global::DorraVia.Api.Client.Models.Common.ExaminationsRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.ResultRaw> global::DorraVia.Api.Client.IApiClient.NewDoctorMessageAsync(int clientId, string message)
            {
                var arguments = new object[] { clientId, message };
                // Interface-side NewDoctorMessageAsync with the { int, string } key.
                var func = requestBuilder.BuildRestResultFuncForMethod("NewDoctorMessageAsync", new Type[] { typeof(int), typeof(string) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.ResultRaw> global::DorraVia.Api.Client.IApiClient.UpdateDoctorMessageAsync(int messageId, string message)
            {
                var arguments = new object[] { messageId, message };
                // Interface-side UpdateDoctorMessageAsync.
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateDoctorMessageAsync", new Type[] { typeof(int), typeof(string) } );
                return (Task<global::DorraVia.Api.Client.Models.ResultRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.Doctor.CardiogramsWithClientRaw> global::DorraVia.Api.Client.IApiClient.GetCardiogramsWithClient(string from, string to)
            {
                var arguments = new object[] { from, to };
                // Interface-side cardiogram query; from and to pass through unchanged.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCardiogramsWithClient", new Type[] { typeof(string), typeof(string) } );
                return (Task<global::DorraVia.Api.Client.Models.Doctor.CardiogramsWithClientRaw>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DorraVia.Api.Client.Models.Doctor.PressuresWithClientRaw> global::DorraVia.Api.Client.IApiClient.GetPressuresWithClient(string from, string to)
            {
                var arguments = new object[] { from, to };
                // Interface-side pressure query, the last member; it is keyed like the public
                // GetPressuresWithClient.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPressuresWithClient", new Type[] { typeof(string), typeof(string) } );
                return (Task<global::DorraVia.Api.Client.Models.Doctor.PressuresWithClientRaw>)func(Client, arguments);
            }
        }
    }
} 
#pragma warning restore
