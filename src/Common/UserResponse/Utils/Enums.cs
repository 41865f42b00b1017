/*
 * Nested enum of base error codes whose one member E1 equals 1.
 */
namespace Melrinix.X.Common.UserResponse.Utils
{
    public static class Enums
    {
        public enum BaseErrorCode
        {
            E1 = 1,
        }
    }
}
