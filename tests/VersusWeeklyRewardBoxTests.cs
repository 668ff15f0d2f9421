/*
 * Tests the weekly versus reward box by printing the fixture's UI tree. They cover the grade and
 * rank header, the grade and reward rows of the simple list, each rank kind's title, achievement
 * and reward items or empty label, the item tooltip on press, and the grade effect that appears
 * when the box closes. The constructor rebuilds the scene before each test; TopUser gives a
 * master-grade user ranked first, NewUser one without a grade. Expected text includes exact
 * indentation, so any change in tree depth breaks these asserts.
 */
using Xunit;

public class VersusWeeklyRewardBoxTests
{
    public VersusWeeklyRewardBoxTests()
    {
        Scene.Make();
    }

    [Fact]
    public void BoxShowsGradeRankRewardsAndTheirToolTip()
    {
        VersusWeeklyRewardBoxUI.Open(Scene.TopUser());
        string screen = Scene.Print();
        Assert.Contains("uiRankGrade\n      sprite_Icon <grade_master>\n      label_Name \"마스터\"\n    label_RankValue \"1\"", screen);
        Assert.Contains("RewardSimpleInfoListItem_Grade\n        go_GradeIcon\n        label_Name \"TOP 유저\"\n        sprite_GradeIcon <rank_top1>", screen);
        Assert.Contains("RewardSimpleInfoListItem_Reward_1\n        label_Name \"\"\n        sprite_GradeIcon <>\n        goItemRoot\n          ItemUnit64R\n            sprite_Icon <icon_scout_ticket>\n            label_Count \"3\"", screen);
        // The simple list shows only the reward rows the user earned, so no third reward row
        // appears.
        Assert.DoesNotContain("RewardSimpleInfoListItem_Reward_3", screen);

        // Pressing with true appends the tooltip at the end of the tree; pressing with false
        // removes it, and the print must equal the earlier screen exactly.
        Scene.Press(Scene.RewardItemPath, "OnPress", true);
        Assert.EndsWith("ItemToolTip\n  label_Name \"스카우트 티켓\"\n  label_Count \"3\"\n", Scene.Print());
        Scene.Press(Scene.RewardItemPath, "OnPress", false);
        Assert.Equal(screen, Scene.Print());
    }

    [Fact]
    public void GradeRowOnlyForATopGradeWithARankIcon()
    {
        VersusInfo vsInfo = Scene.TopUser();
        // Open is called again on the reused box, so the print must reflect the new data without
        // rows left over from the first opening.
        vsInfo.resultInfo.rank_Point = 11;
        VersusWeeklyRewardBoxUI.Open(vsInfo);
        Assert.DoesNotContain("RewardSimpleInfoListItem_Grade", Scene.Print());

        // Rank 1 with 2999 points, one below the 3000 top-rank line in VersusRuleTests, must also
        // drop the grade row.
        vsInfo.resultInfo.rank_Point = 1;
        vsInfo.resultInfo.rankPoint = 2999;
        VersusWeeklyRewardBoxUI.Open(vsInfo);
        Assert.DoesNotContain("RewardSimpleInfoListItem_Grade", Scene.Print());

        VersusWeeklyRewardBoxUI.Open(Scene.NewUser());
        // Without a grade the rank value shows the no-grade text, and the scroll view follows
        // directly with no grade row.
        Assert.Contains("label_RankValue \"미등급\"\n    uiScrollView\n    uiGrid\n    prefab_ListItem", Scene.Print());
    }

    [Fact]
    public void EachRankKindShowsItsTitleAchievementAndRewards()
    {
        // Kinds with rewards list them as RewardItem rows under go_RewardGroup; kinds without show
        // the empty-reward label, and a kind without a record shows the no-record text.
        VersusWeeklyRewardBoxUI.Open(Scene.TopUser());
        string screen = Scene.Print();
        Assert.Contains("label_Title \"등급 포인트\"\n        label_Achievement \"1위\"\n        go_RewardGroup\n          RewardItem0\n            ItemUnit42R\n"
            + "              sprite_Icon <icon_gold>\n              label_Count \"10000\"\n          RewardItem1\n            ItemUnit42R\n"
            + "              sprite_Icon <icon_scout_ticket>\n              label_Count \"2\"\n          RewardItem2\n", screen);
        Assert.Contains("label_Title \"등급 로열티\"\n        label_Achievement \"마스터\"\n        go_RewardGroup\n          RewardItem0\n            ItemUnit42R\n"
            + "              sprite_Icon <icon_gold>\n              label_Count \"3000\"\n          RewardItem1\n            ItemUnit42R\n"
            + "              sprite_Icon <icon_training_point>\n              label_Count \"5\"\n      VersusWeeklyRewardListItem\n", screen);
        Assert.Contains("label_Title \"최대 연승\"\n        label_Achievement \"5위\"\n        go_RewardGroup\n", screen);
        Assert.Contains("label_Title \"홈런 포인트\"\n        label_Achievement \"기록 없음\"\n        label_RewardEmpty \"\"\n", screen);
        Assert.Contains("label_Title \"삼진 포인트\"\n        label_Achievement \"12위\"\n        label_RewardEmpty \"\"\n", screen);

        // A new user has no record in any kind, so no reward group appears.
        VersusWeeklyRewardBoxUI.Open(Scene.NewUser());
        Assert.Contains("label_Title \"등급 로열티\"\n        label_Achievement \"기록 없음\"\n        label_RewardEmpty \"\"\n", Scene.Print());
        Assert.DoesNotContain("go_RewardGroup", Scene.Print());
    }

    [Fact]
    public void ClosingOpensTheWeeksGradeEffect()
    {
        // The back key closes the box and leaves only the grade effect for this week's grade.
        VersusWeeklyRewardBoxUI.Open(Scene.TopUser());
        Scene.PressBack();
        Assert.Equal("EffectVersusGrade\n  label_Title \"새로운 주간 대전이 시작되었습니다.\"\n  uiRankGrade\n    sprite_Icon <grade_master>\n    label_Name \"마스터\"\n", Scene.Print());

        // Closes the first effect so the second Open starts from an empty screen; Close then
        // behaves like the back key, showing bronze for the new user.
        Scene.PressBack();
        VersusWeeklyRewardBoxUI.Open(Scene.NewUser());
        VersusWeeklyRewardBoxUI.Close();
        Assert.Equal("EffectVersusGrade\n  label_Title \"새로운 주간 대전이 시작되었습니다.\"\n  uiRankGrade\n    sprite_Icon <grade_bronze>\n    label_Name \"브론즈\"\n", Scene.Print());
    }
}
