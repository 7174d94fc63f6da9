/*
 * The settings models (defaults, load, save), the auto-target command and the pickers of the
 * settings window's view model.
 */
using System;
using System.IO;
using System.Linq;
using ff14bot.Enums;
using HolyWing.Models;
using HolyWing.Models.Jobs;
using HolyWing.ViewModels;
using Xunit;

namespace HolyWing.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsStartFromDefaultsLoadTheirFileAndReadBackWhatWasSaved()
        {
            // Start wipes the settings folder, so these values are the models' defaults.
            World.Start(ClassJobType.Bard);
            Assert.Equal(100, BasisSettingsModel.Instance.WindowLeft);
            Assert.True(BasisSettingsModel.Instance.AllOpenerReset);
            Assert.Equal(100, BardModel.Instance.ApexArrowCount);
            Assert.Equal(BardNaturesMinneOpts.自己或是T, BardModel.Instance.NaturesMinneOpt);

            // Writes a file under the settings folder's HolyWing subfolder that sets only
            // ApexArrowCount. Reloading takes 80 from the file, and ApexArrow stays true.
            var folder = Path.Combine(World.SettingsDirectory, "HolyWing");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "BardModel.json"), "{ \"ApexArrowCount\": 80 }");
            World.Fresh<BardModel>();
            Assert.Equal(80, BardModel.Instance.ApexArrowCount);
            Assert.True(BardModel.Instance.ApexArrow);

            // Both models save, are rebuilt from disk, and read back the window position, the enum
            // stances and the 80 that came from the earlier file.
            BasisSettingsModel.Instance.WindowLeft = 321;
            BasisSettingsModel.Instance.ChocoboStance = Stances.治疗战术;
            BasisSettingsModel.Instance.Save();
            BardModel.Instance.NaturesMinneOpt = BardNaturesMinneOpts.全体;
            BardModel.Instance.Save();
            World.Fresh<BasisSettingsModel>();
            World.Fresh<BardModel>();
            Assert.Equal(321, BasisSettingsModel.Instance.WindowLeft);
            Assert.Equal(Stances.治疗战术, BasisSettingsModel.Instance.ChocoboStance);
            Assert.Equal(BardNaturesMinneOpts.全体, BardModel.Instance.NaturesMinneOpt);
            Assert.Equal(80, BardModel.Instance.ApexArrowCount);
        }

        [Fact]
        public void TheAutoTargetCommandStepsThroughTheCycleAndATankTakesTheShorterOne()
        {
            World.Start(ClassJobType.Bard);
            var settings = BasisSettingsModel.Instance;
            // Eleven presses from the default step through every value after the first and end on
            // 无. The assertion holds only if the enum has exactly 11 members, so the command wraps
            // after the last one.
            var seen = Enumerable.Range(0, 11).Select(_ =>
            {
                settings.ChangeAutoTargetSelectionCommand.Execute(null);
                return settings.AutoTargetSelection;
            }).ToArray();
            Assert.Equal(Enum.GetValues(typeof(AutoTargetSelection)).Cast<AutoTargetSelection>().Skip(1)
                .Append(AutoTargetSelection.无).ToArray(), seen);

            // Picking up from 无, a Paladin walks a six-step cycle that skips the other values.
            World.Player.CurrentJob = ClassJobType.Paladin;
            seen = Enumerable.Range(0, 6).Select(_ =>
            {
                settings.ChangeAutoTargetSelectionCommand.Execute(null);
                return settings.AutoTargetSelection;
            }).ToArray();
            Assert.Equal(new[]
            {
                AutoTargetSelection.距离最近的目标, AutoTargetSelection.当前血量最低, AutoTargetSelection.总血量最低,
                AutoTargetSelection.当前血量最高, AutoTargetSelection.总血量最高, AutoTargetSelection.无
            }, seen);
        }

        [Fact]
        public void PickersFollowThePartyAndInventoryAndKeepTheChoiceInTheSettings()
        {
            World.Start(ClassJobType.Dragoon);
            // The view model is built before any member or item exists, and its lists change
            // afterwards, so its getters read the current party and bag.
            var pickers = new ListItemsViewModel();
            Assert.Equal(new[] { "None" }, pickers.GuiTeammatesList);
            Assert.Null(pickers.SelectedMeal);

            World.Member("Lyn", ClassJobType.WhiteMage, 100000);
            World.Member("Bram", ClassJobType.DarkKnight, 100000);
            World.Item(4650, "Boiled Egg", ItemUiCategory.Meal);
            World.Item(4745, "Baked Eggplant", ItemUiCategory.Meal);
            World.Item(27959, "Grade 2 Tincture of Strength", ItemUiCategory.Medicine);
            World.Item(27960, "Grade 2 Tincture of Dexterity", ItemUiCategory.Medicine);
            World.Item(4554, "X-Potion", ItemUiCategory.Medicine);
            // The player, who joined as the first member, is left out of the teammate list. Meals
            // and tinctures come back in alphabetical order, and the X-Potion is kept out of the
            // DPS list.
            Assert.Equal(new[] { "Lyn", "Bram" }, pickers.GuiTeammatesList);
            Assert.Equal(new[] { "Baked Eggplant", "Boiled Egg" }, pickers.GuiMealList);
            Assert.Equal(new[] { "Grade 2 Tincture of Dexterity", "Grade 2 Tincture of Strength" }, pickers.GuiDpsPotionList);

            // Setting the pickers writes straight through to DragoonModel and BasisSettingsModel.
            pickers.ChoosedTeammate = "Bram";
            pickers.SelectedDpsPotion = "Grade 2 Tincture of Strength";
            pickers.SelectedMeal = "Boiled Egg";
            Assert.Equal("Bram", DragoonModel.Instance.ChooseTeammate);
            Assert.Equal("Grade 2 Tincture of Strength", BasisSettingsModel.Instance.SelectedDpsPotion);
            Assert.Equal("Boiled Egg", BasisSettingsModel.Instance.SelectedMeal);

            // After a new Start, with only Baked Eggplant in the bag, the picker reports that
            // meal.
            World.Start(ClassJobType.Dragoon);
            World.Item(4745, "Baked Eggplant", ItemUiCategory.Meal);
            Assert.Equal("Baked Eggplant", pickers.SelectedMeal);
        }
    }
}
