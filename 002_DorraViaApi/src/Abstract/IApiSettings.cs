/*
 * Declares a settable flag for whether a custom IP is used, together with that IP as a string.
 */
namespace DorraVia.Api.Abstract
{
    public interface IApiSettings
    {
        bool IsCustomIp { get; set; }
        string Ip { get; set; }
    }
}
