/*
 * Values start at 1 and run to Automatically at 10, so a default zero value matches no member.
 */
namespace DorraVia.Api.Client.Models
{
    public enum PressureActions
    {
        BeforeGoingToBedLyingInBed = 1,
        InTheMorningAfterSleepingLyingInBed,
        AfterEating,
        AfterTakingTheMedicine,
        AtTheDoctor,
        AfterACupOfCoffee,
        AfterDrinkingAlcohol,
        AfterSmoking,
        AfterEmotionalStress,
        Automatically
    }
}
