/*
 * Who wrote a message; by default Patient is 0 and Doctor 1.
 */
namespace BralaNo.Domain.Models
{
    public enum MessageSenders
    {
        Patient,
        Doctor
    }
}
