/*
 * Saves a login's email and password, reports whether one is stored, and clears it.
 */
using BralaNo.Domain.Models;

namespace BralaNo.Services.Abstract
{
    public interface IAuthPreferenceService
    {

        bool IsAuth { get; }
        string Email { get; }
        string Password { get; }

        void Clear();


        void Save(Login login);
    }
}
