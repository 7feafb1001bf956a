/*
 * Clears cached data, either all of it or only the per-patient research or pressure dictionaries.
 */
namespace BralaNo.Services.Abstract
{
    public interface ICached
    {
        void Clear();
        void ClearResearchesWithPatientDictionary();
        void ClearPressuresWithPatientDictionary();
    }
}
