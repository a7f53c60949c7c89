/*
 * Tests whether a flag shares any set bit with an enum value.
 */
using System;

namespace NewsApp
{
    public static class EnumExtensions
    {
        public static bool IsFlagSet<T>(this Enum e, T flag)
        {
            // The unboxing casts only work when both enums are backed by int; other backing types
            // throw InvalidCastException.
            var value = (int)(object)e;
            var flagValue = (int)(object)flag;

            return (value & flagValue) != 0;
        }
    }
}
