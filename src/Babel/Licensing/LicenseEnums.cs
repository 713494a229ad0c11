/*
 * Declares int-backed enumerations for the licensing namespace. Apart from FeatureFlags, each enum
 * numbers its members one after another, starting at zero.
 */
namespace Babel.Licensing
{
    internal enum LicensePlan : int
    {
        Plan0 = 0,
        Plan1 = 1,
        Plan2 = 2,
        Plan3 = 3,
        Plan4 = 4,
    }

    internal enum LicenseSource : int
    {
        Source0 = 0,
        Source1 = 1,
        Source2 = 2,
    }

    internal enum ChoiceKind : int
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
    }

    internal enum Variant : int
    {
        Primary = 0,
        Secondary = 1,
    }

    /// <summary>
    /// The FeatureFlags values are distinct powers of two, so they combine with bitwise OR. All is
    /// 63, which is 1+2+4+8+16+32: every single flag set at once.
    /// </summary>
    [System.Flags]
    internal enum FeatureFlags : int
    {
        Basic = 1,
        Standard = 2,
        Advanced = 4,
        Premium = 8,
        Enterprise = 16,
        Support = 32,
        All = 63,
    }

    /// <summary>
    /// SlotKind runs without gaps from 0 to 14, giving fifteen values.
    /// </summary>
    internal enum SlotKind : int
    {
        Slot00 = 0,
        Slot01 = 1,
        Slot02 = 2,
        Slot03 = 3,
        Slot04 = 4,
        Slot05 = 5,
        Slot06 = 6,
        Slot07 = 7,
        Slot08 = 8,
        Slot09 = 9,
        Slot10 = 10,
        Slot11 = 11,
        Slot12 = 12,
        Slot13 = 13,
        Slot14 = 14,
    }
}
