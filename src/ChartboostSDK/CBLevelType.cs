/*
 * Declares five level types with explicit values 1 to 5, so zero is not a named member.
 */
namespace ChartboostSDK {
    public enum CBLevelType {
        HIGHEST_LEVEL_REACHED = 1,
        CURRENT_AREA = 2,
        CHARACTER_LEVEL = 3,
        OTHER_SEQUENTIAL = 4,
        OTHER_NONSEQUENTIAL = 5,
    }
}
