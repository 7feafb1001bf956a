/*
 * Describes, for Refit, a protocol in which every call is a multipart form POST to the same
 * /mobile endpoint and the Action field names the operation. Each form field is named by AliasAs
 * and sent as a string, except the uploaded chunk bytes. Replies come back as raw body text inside
 * ApiResponse, so status and text reach the caller without exceptions.
 */
using Refit;
using System.Threading.Tasks;

namespace DorraVia.Api.Mobile
{
    internal interface IApiMobile
    {
        /// <summary>
        /// The boundary is a fixed string, so no part body may contain it.
        /// </summary>
        [Multipart("----MyGreatBoundary")]
        [Post("/mobile")]
        Task<ApiResponse<string>> LoginAsync([AliasAs("Action")] string action,
                                                    [AliasAs("Model")] string model, 
                                                    [AliasAs("SerialNumber")] string serialNumber,
                                                    [AliasAs("ManufactureDate")] string manufactureDate,
                                                    [AliasAs("Hash")] string hash);
        [Multipart("----MyGreatBoundary")]
        [Post("/mobile")]
        Task<ApiResponse<string>> LogoutAsync([AliasAs("Action")] string action,
                                                    [AliasAs("Hash")] string hash);
        [Multipart("----MyGreatBoundary")]
        [Post("/mobile")]
        Task<ApiResponse<string>> SendPartStartAsync([AliasAs("Action")] string action,
                                                    [AliasAs("Hash")] string hash);
        /// <summary>
        /// Unlike the start call, which carries only action and hash, the end call also names an
        /// ExaminationID.
        /// </summary>
        [Multipart("----MyGreatBoundary")]
        [Post("/mobile")]
        Task<ApiResponse<string>> SendPartEndAsync([AliasAs("Action")] string action,
                                                    [AliasAs("ExaminationID")] string examinationId,
                                                    [AliasAs("Hash")] string hash);
        /// <summary>
        /// Sends one chunk as a ByteArrayPart; its StartByte and EndByte offsets are strings the
        /// caller formats, and the ExaminationID field matches the one on the end call.
        /// </summary>
        [Multipart("----MyGreatBoundary")]
        [Post("/mobile")]
        Task<ApiResponse<string>> SendPartInfoAsync([AliasAs("Action")] string action,
                                                    [AliasAs("ExaminationID")] string examinationId,
                                                    [AliasAs("Data")] ByteArrayPart data,
                                                    [AliasAs("StartByte")] string startByte,
                                                    [AliasAs("EndByte")] string endByte,
                                                    [AliasAs("Hash")] string hash);
        [Multipart("----MyGreatBoundary")]
        [Post("/mobile")]
        Task<ApiResponse<string>> GetServerTimeAsync([AliasAs("Action")] string action,
                                                    [AliasAs("Hash")] string hash);

    }
}
