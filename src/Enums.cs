/// <summary>
/// Worlds and their stages. The order matters: the stage numbers in GeneralSettings.currentLevel
/// and world2CurrentLevel index these, and 9 and 10 stages of 5 stars give the /45 and /50 totals.
/// </summary>
public class Enums
{
    public enum Worlds { WORLD_ONE, WORLD_TWO }

    public enum WorldOneLevels { LEVEL_1, LEVEL_2, LEVEL_2_TA, LEVEL_3, LEVEL_3_TA, LEVEL_4, LEVEL_4_TA, LEVEL_5, LEVEL_5_TA }

    public enum WorldTwoLevels { LEVEL_6, LEVEL_6_TA, LEVEL_7, LEVEL_7_TA, LEVEL_8, LEVEL_8_TA, LEVEL_9, LEVEL_9_TA, LEVEL_10, LEVEL_10_TA }
}
