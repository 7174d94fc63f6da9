/*
 * Builds the drop-down choices for teammate, stat potion and meal from live game state, and keeps
 * one selected value of each. Each choice has a static field seeded once from the saved settings
 * when the class is first used. A getter rebuilds its list, checks the remembered value against it
 * and falls back to the first entry when that value is absent. A setter updates the field, writes
 * to the settings model and raises PropertyChanged. Lists are rebuilt on every read, so they
 * reflect the party and inventory at that moment.
 */
using ff14bot;
using ff14bot.Behavior;
using ff14bot.Enums;
using ff14bot.Managers;
using HolyWing.Models;
using HolyWing.Models.Jobs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace HolyWing.ViewModels
{
    public class ListItemsViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Shared instance, so every panel that binds to it sees the same selections.
        /// </summary>
        public static ListItemsViewModel Instance { get; set; } = new ListItemsViewModel();

        /// <summary>
        /// Read only once, at type initialisation; later changes made to DragoonModel elsewhere are
        /// not picked up here.
        /// </summary>
        public static string Teammate = DragoonModel.Instance.ChooseTeammate;

        public string ChoosedTeammate
        {
            // Each read rebuilds the list twice, pulsing the game state each time; the fallback
            // overwrites Teammate but never the saved setting, so an unsaved default such as
            // "None" persists only until restart.
            get => GuiTeammatesList.Contains(Teammate)
                ? Teammate = GuiTeammatesList.FirstOrDefault(s => s == Teammate)
                : Teammate = GuiTeammatesList.FirstOrDefault();
            set
            {
                // Compared with the saved setting, so choosing the fallback entry already shown
                // still saves it.
                if (string.Equals(DragoonModel.Instance.ChooseTeammate, value)) return;
                Teammate = value;
                DragoonModel.Instance.ChooseTeammate = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ChoosedTeammate)));
            }
        }

        /// <summary>
        /// A fresh collection on every read, so bindings get a new snapshot instead of a list
        /// updated in place.
        /// </summary>
        public ObservableCollection<string> GuiTeammatesList => new ObservableCollection<string>(TeammatesList);

        public static IEnumerable<string> TeammatesList
        {
            get
            {
                // Refreshes game state first so party membership and names are current.
                Pulsator.Pulse();
                var teammates = new List<string>();
                // In a party, every visible member except the player is listed, and the list is
                // empty if none are visible, so the getter then yields null; outside a party the
                // single entry is "None".
                if (PartyManager.IsInParty)
                    teammates.AddRange(PartyManager.VisibleMembers
                        .Where(pm => pm.BattleCharacter != Core.Me)
                        .Select(pm => pm.Name));
                else teammates.Add("None");
                return teammates;
            }
        }

        // *********************** Potion ***********************
        public static string DpsPotion = BasisSettingsModel.Instance.SelectedDpsPotion;

        public string SelectedDpsPotion
        {
            get
            {
                // When the stored potion is found its value is returned without reassignment;
                // otherwise DpsPotion becomes the first entry, or null when no potion is held.
                return GuiDpsPotionList.Contains(DpsPotion)
                    ? GuiDpsPotionList.FirstOrDefault(s => s.Equals(DpsPotion))
                    : DpsPotion = GuiDpsPotionList.FirstOrDefault();
            }
            set
            {
                // Same early return as the teammate setter: a choice already saved is neither
                // saved again nor announced.
                if (string.Equals(BasisSettingsModel.Instance.SelectedDpsPotion, value)) return;
                DpsPotion = value;
                BasisSettingsModel.Instance.SelectedDpsPotion = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SelectedDpsPotion)));
            }
        }

        public ObservableCollection<string> GuiDpsPotionList => new ObservableCollection<string>(DpsPotionList);

        private static IEnumerable<string> DpsPotionList
        {
            get
            {
                // Keeps medicine whose English name mentions one of five stats, so the match works
                // whatever the client language; null items are skipped by the null-conditional
                // check.
                var potions = InventoryManager.FilledSlots.Where(a => a.Item?.EquipmentCatagory == ItemUiCategory.Medicine &&
                                                                  (a.Item.EnglishName.Contains("Strength") ||
                                                                   a.Item.EnglishName.Contains("Dexterity") ||
                                                                   a.Item.EnglishName.Contains("Vitality") ||
                                                                   a.Item.EnglishName.Contains("Intelligence") ||
                                                                   a.Item.EnglishName.Contains("Mind")));

                // Sorted by descending item id, so ids 200 and 100 list 200 first; one entry per
                // filled slot, with display names in the client language and empty names dropped.
                return potions.OrderByDescending(r => r.RawItemId)
                    .Where(r => r.Item.CurrentLocaleName != null &&
                                r.Item.CurrentLocaleName != "")
                    .Select(r => r.Item.CurrentLocaleName).ToList();
            }
        }

        // *********************** Meal ***********************
        public static string Meal = BasisSettingsModel.Instance.SelectedMeal;

        public string SelectedMeal
        {
            // Checks membership in MealList and selects from GuiMealList; both come from the same
            // query, so they hold the same names.
            get => MealList.Contains(Meal)
                ? GuiMealList.FirstOrDefault(s => s == Meal)
                : Meal = GuiMealList.FirstOrDefault();
            set
            {
                if (string.Equals(BasisSettingsModel.Instance.SelectedMeal, value)) return;
                Meal = value;
                BasisSettingsModel.Instance.SelectedMeal = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SelectedMeal)));
            }
        }

        public ObservableCollection<string> GuiMealList => new ObservableCollection<string>(MealList);

        private static IEnumerable<string> MealList
        {
            get
            {
                // Food is any filled slot whose item category is Meal.
                var meals = InventoryManager.FilledSlots.Where(a => a.Item?.EquipmentCatagory == ItemUiCategory.Meal);

                // Unlike potions, the slot's own Name is used; highest id first, empty or null
                // names skipped.
                return meals.OrderByDescending(r => r.RawItemId)
                    .Where(r => r.Name != null && r.Name != "")
                    .Select(r => r.Name).ToList();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event with ready-made arguments supplied by each setter.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
