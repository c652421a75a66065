/*
 * Categories of level progress for ChartboostSDK. HIGHEST_LEVEL_REACHED is pinned to 1, so the
 * later members run from 2 to 5. No member equals 0, which is the default value of an
 * uninitialised field.
 */
namespace ChartboostSDK
{
    public enum CBLevelType
    {
        /// <summary>
        /// Highest level reached by the users, should always increment
        /// </summary>
        HIGHEST_LEVEL_REACHED = 1,

        /// <summary>
        /// Area (eg. Dungeon 2, Forest B) (use when area does not increment in line with Highest Level Reached)
        /// </summary>
        CURRENT_AREA,


        /// <summary>
        /// Lvl of character in an RPG that increments independently, starts at 1
        /// </summary>
        CHARACTER_LEVEL,


        OTHER_SEQUENTIAL,  // Some other type of series that increments linearly, starts at 1.


        OTHER_NONSEQUENTIAL // Some other type of measurement, won't be used in a "max level reached" i.e. 'speed run time'.
    }
}
