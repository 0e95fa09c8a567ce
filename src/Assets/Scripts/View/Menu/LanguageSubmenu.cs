/*
 * Submenu that steps a language value through en, ru and de. The first two button objects act as
 * previous and next, and the starting value is read from game options. ApplyChanges writes the
 * chosen value to game options, sets the loader to open the title menu, clears the input manager's
 * contexts and loads the MainMenu scene. Back deselects and hides the options menu of whichever of
 * the title screen and the pause screen is showing.
 */
using App.Core.ButtonsManager;
using Assets.Scripts.Controllers.Audio;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Core.Localization;
using System;
using UnityEngine;

namespace Assets.Scripts.View.Menu
{
	public class LanguageSubmenu : SubmenuContext
	{
        public LanguageSubmenu(GameObject clip)
        {
            this.Init(clip);
        }

        public void Init(GameObject clip)
        {
            this.InitChilds(clip);

            // currentIndex is a position in this list, so en is 0, ru 1 and de 2.
            this.availableValueList.Add(GameOptionsController.LanguageE.en.ToString());
            this.availableValueList.Add(GameOptionsController.LanguageE.ru.ToString());
            this.availableValueList.Add(GameOptionsController.LanguageE.de.ToString());
            // Must run after the list is filled, because it matches against these entries.
            this.ReadCurrentValueFromGameOptions();

            // If the stored language is not in the list, currentValue is whatever it held before
            // ReadCurrentValueFromGameOptions ran.
            this.SetNewLabel(this.currentValue.ToUpper());

            GestureButton previousButton = new GestureButton(this._menuButtonsGO[0], () =>
            {
                this.PreviousValue();
            });

            previousButton.SetLabel(Lang.Transl("" /*"Back"*/).ToUpper());

            this._menuButtons.Add(previousButton);

            GestureButton nextButton = new GestureButton(this._menuButtonsGO[1], () =>
            {
                this.NextValue();
            });

            nextButton.SetLabel(Lang.Transl("" /*"Back"*/).ToUpper());
            

            this._menuButtons.Add(nextButton);
        }

        protected override void ApplyChanges()
        {
			// The options are saved before the scene loads, and both input contexts are cleared so
			// no stale menu receives input while MainMenu loads.
			GameOptionsController.Instance.Language = this.currentValue;
			GameOptionsController.Instance.UpdateGameOptions ();
			AppLoaderMainMenu.appLoaderAction = AppLoaderMainMenu.AppLoaderAction.OpenTitleMenu;
			MenuInputManager.Instance.SetSubmenuContext (null);
			MenuInputManager.Instance.SetMenuContext (null);
			Application.LoadLevel ("MainMenu");
        }


		public void ReadCurrentValueFromGameOptions()
		{
			int index = 0;
			string language = GameOptionsController.Instance.Language;

			foreach (string availableValue in this.availableValueList)
			{
				// Example: a stored language of "de" matches at index 2. A value with no match
				// leaves currentIndex and currentValue unchanged.
				if (availableValue.Equals(language))
				{
					this.currentIndex = index;
					this.currentValue = this.availableValueList[currentIndex];
					break;
				}

				index++;
			}
		}


		protected override void Back()
		{		

            // The two screens are checked separately, so if both are showing, both option menus
            // are closed.
            if (App.View.Gui.TitleScrn.IsShow())
            {
                App.View.Gui.TitleScrn.optionsMenu.DeselectButtons();
                App.View.Gui.TitleScrn.HideOptions();
                
            }

            if (App.View.Gui.GamePauseScrn.IsShow())
            {
                App.View.Gui.GamePauseScrn.optionsMenu.DeselectButtons();
                App.View.Gui.GamePauseScrn.HideOptions();

            }


		}
	}
}
