/*
 * Implements the IApiMobile interface through Refit, the same way as the client class. Each method
 * copies its string arguments, and one ByteArrayPart, in order into an object array. It then
 * fetches from the shared IRequestBuilder the delegate for the interface method with that name and
 * parameter types, runs it on the stored HttpClient, and casts the result. Every method returns
 * Task<ApiResponse<string>>, so the body comes back as text and a failure status is carried in the
 * ApiResponse instead of being thrown. Each method exists both as a public member and as an
 * explicit interface implementation with identical bodies, and the code imposes no call order of
 * its own.
 */
namespace Refit.Implementation
{
    using System;
    using System.Net.Http.Headers;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Reflection;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;

#pragma warning disable
    /// <inheritdoc />
    internal static partial class Generated
    {
        /// <inheritdoc />
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::DorraVia.ApiRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class DorraViaApiMobileIApiMobile : global::DorraVia.Api.Mobile.IApiMobile
        {
            /// <summary>
            /// Readonly Refit builder, set only by the constructor; every method asks it for the
            /// request delegate on each call.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public System.Net.Http.HttpClient Client { get; }

            /// <inheritdoc />
            public DorraViaApiMobileIApiMobile(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Stored without a null check; this one HttpClient is passed to every request
                // delegate.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public Task<Refit.ApiResponse<string>> LoginAsync(string action, string model, string serialNumber, string manufactureDate, string hash)
            {
                // Five strings in declaration order; for example, action at index 0 and hash at
                // index 4 line up with the five typeof(string) entries, so a misordered value
                // compiles but is sent in the wrong place.
                var arguments = new object[] { action, model, serialNumber, manufactureDate, hash };
                var func = requestBuilder.BuildRestResultFuncForMethod("LoginAsync", new Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string) } );
                // Because the result is ApiResponse<string>, the caller must check the status and
                // error on the response rather than catch an exception.
                return (Task<Refit.ApiResponse<string>>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<Refit.ApiResponse<string>> LogoutAsync(string action, string hash)
            {
                var arguments = new object[] { action, hash };
                var func = requestBuilder.BuildRestResultFuncForMethod("LogoutAsync", new Type[] { typeof(string), typeof(string) } );
                return (Task<Refit.ApiResponse<string>>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<Refit.ApiResponse<string>> SendPartStartAsync(string action, string hash)
            {
                // Same two-string shape as LogoutAsync and GetServerTimeAsync; the name string
                // alone keeps these lookups apart.
                var arguments = new object[] { action, hash };
                var func = requestBuilder.BuildRestResultFuncForMethod("SendPartStartAsync", new Type[] { typeof(string), typeof(string) } );
                return (Task<Refit.ApiResponse<string>>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<Refit.ApiResponse<string>> SendPartEndAsync(string action, string examinationId, string hash)
            {
                // Three strings, with examinationId in the middle and already text; any numeric id
                // is formatted by the caller.
                var arguments = new object[] { action, examinationId, hash };
                var func = requestBuilder.BuildRestResultFuncForMethod("SendPartEndAsync", new Type[] { typeof(string), typeof(string), typeof(string) } );
                return (Task<Refit.ApiResponse<string>>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<Refit.ApiResponse<string>> SendPartInfoAsync(string action, string examinationId, ByteArrayPart data, string startByte, string endByte, string hash)
            {
                // ByteArrayPart is Refit's type for sending a byte array as a multipart part;
                // startByte and endByte are strings, so the caller formats any offsets before they
                // reach this array.
                var arguments = new object[] { action, examinationId, data, startByte, endByte, hash };
                // Six entries, with ByteArrayPart in third place; the builder needs that exact
                // type at that index to resolve SendPartInfoAsync.
                var func = requestBuilder.BuildRestResultFuncForMethod("SendPartInfoAsync", new Type[] { typeof(string), typeof(string), typeof(ByteArrayPart), typeof(string), typeof(string), typeof(string) } );
                return (Task<Refit.ApiResponse<string>>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<Refit.ApiResponse<string>> GetServerTimeAsync(string action, string hash)
            {
                var arguments = new object[] { action, hash };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetServerTimeAsync", new Type[] { typeof(string), typeof(string) } );
                return (Task<Refit.ApiResponse<string>>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<Refit.ApiResponse<string>> global::DorraVia.Api.Mobile.IApiMobile.LoginAsync(string action, string model, string serialNumber, string manufactureDate, string hash)
            {
                // Calls through IApiMobile run this explicit copy, not the public one above; both
                // bodies must be kept identical.
                var arguments = new object[] { action, model, serialNumber, manufactureDate, hash };
                var func = requestBuilder.BuildRestResultFuncForMethod("LoginAsync", new Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string) } );
                return (Task<Refit.ApiResponse<string>>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<Refit.ApiResponse<string>> global::DorraVia.Api.Mobile.IApiMobile.LogoutAsync(string action, string hash)
            {
                // Interface-side LogoutAsync with the same two-string key.
                var arguments = new object[] { action, hash };
                var func = requestBuilder.BuildRestResultFuncForMethod("LogoutAsync", new Type[] { typeof(string), typeof(string) } );
                return (Task<Refit.ApiResponse<string>>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<Refit.ApiResponse<string>> global::DorraVia.Api.Mobile.IApiMobile.SendPartStartAsync(string action, string hash)
            {
                // Interface-side SendPartStartAsync.
                var arguments = new object[] { action, hash };
                var func = requestBuilder.BuildRestResultFuncForMethod("SendPartStartAsync", new Type[] { typeof(string), typeof(string) } );
                return (Task<Refit.ApiResponse<string>>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<Refit.ApiResponse<string>> global::DorraVia.Api.Mobile.IApiMobile.SendPartEndAsync(string action, string examinationId, string hash)
            {
                // Interface-side SendPartEndAsync with three strings.
                var arguments = new object[] { action, examinationId, hash };
                var func = requestBuilder.BuildRestResultFuncForMethod("SendPartEndAsync", new Type[] { typeof(string), typeof(string), typeof(string) } );
                return (Task<Refit.ApiResponse<string>>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<Refit.ApiResponse<string>> global::DorraVia.Api.Mobile.IApiMobile.SendPartInfoAsync(string action, string examinationId, ByteArrayPart data, string startByte, string endByte, string hash)
            {
                // Interface-side SendPartInfoAsync; the ByteArrayPart stays in slot 2.
                var arguments = new object[] { action, examinationId, data, startByte, endByte, hash };
                var func = requestBuilder.BuildRestResultFuncForMethod("SendPartInfoAsync", new Type[] { typeof(string), typeof(string), typeof(ByteArrayPart), typeof(string), typeof(string), typeof(string) } );
                return (Task<Refit.ApiResponse<string>>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<Refit.ApiResponse<string>> global::DorraVia.Api.Mobile.IApiMobile.GetServerTimeAsync(string action, string hash)
            {
                // Interface-side GetServerTimeAsync, the last member; the result is text inside an
                // ApiResponse.
                var arguments = new object[] { action, hash };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetServerTimeAsync", new Type[] { typeof(string), typeof(string) } );
                return (Task<Refit.ApiResponse<string>>)func(Client, arguments);
            }
        }
    }
} 
#pragma warning restore
