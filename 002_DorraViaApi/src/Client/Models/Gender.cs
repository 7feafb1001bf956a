/*
 * None is zero, so a default Gender value means none is set.
 */
namespace DorraVia.Api.Client.Models
{
    public enum Gender
    {
        None,
        Male,
        Female
    }
}
