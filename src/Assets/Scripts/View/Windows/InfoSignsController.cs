/*
 * Bar of on-screen button hints for select, back and level change. Each hint is an animated button
 * sign plus a translated title, found under a named child of the "InfoSigns" prefab. All three
 * hints are always built, and the constructor flags only decide which are active: back and select
 * are on and change is off by default. InputButtonSignController names the sign animations, and
 * UpdatePlayAnimation asks it again so the signs follow its current answers.
 */
#region

using App.View;
using Assets.Scripts.Controllers.InputButton;
using Assets.Scripts.Core.AlignManager;
using Assets.Scripts.Core.GameObjectManager;
using Assets.Scripts.Core.Localization;
using Assets.Scripts.View.Menu;
using UnityEngine;

#endregion

namespace Assets.Scripts.View.Windows
{
    public class InfoSignsController : App.View.Screens.ScreenComponent
    {

        private TKAnimatedSprite infoSignChangeAnimation;
        private TKAnimatedSprite infoSignSelectAnimation;
        private TKAnimatedSprite infoSignBackAnimation;

        private TKText changeBtnTitle;
        private TKText selectBtnTitle;
        private TKText backBtnTitle;

        private bool showBackBtn;
        private bool showSelectBtn;
        private bool showChangeBtn;
        
        private Aligner aligner;

        /// <summary>
        /// The flags are read only in InitChilds, so they must be given here, before Init.
        /// </summary>
        public InfoSignsController(bool back = true, bool select = true, bool change = false) : base(string.Empty, 50)
        {
            this.showBackBtn = back;
            this.showSelectBtn = select;
            this.showChangeBtn = change;
        }

        public override void PreInit()
        {
            SetBundlPrefab("windows", "InfoSigns");
        }

        protected override void InitChilds()
        {
            var infoSignSelectContainer = GOManager.GetChildByName(_clip, "InfoSignSelect");
            infoSignSelectAnimation = new TKAnimatedSprite(GOManager.GetChildByName(infoSignSelectContainer, "UObjSign"));
            // The animation is chosen from the controller when the hint is built;
            // UpdatePlayAnimation refreshes it later.
            infoSignSelectAnimation.Play(InputButtonSignController.Instance.GetAdvanceButton());
            infoSignSelectAnimation.SetActive(showSelectBtn);
            
            selectBtnTitle = new TKText(GOManager.GetChildByName(infoSignSelectContainer, "Title"));
            selectBtnTitle.SetText(Lang.Transl("select").ToUpper());
            selectBtnTitle.SetActive(showSelectBtn);


            var infoSignBackContainer = GOManager.GetChildByName(_clip, "InfoSignBack");
            infoSignBackAnimation = new TKAnimatedSprite(GOManager.GetChildByName(infoSignBackContainer, "UObjSign"));
            infoSignBackAnimation.Play(InputButtonSignController.Instance.GetBackButton());
            infoSignBackAnimation.SetActive(showBackBtn);
            
            backBtnTitle = new TKText(GOManager.GetChildByName(infoSignBackContainer, "Title"));
            backBtnTitle.SetText(Lang.Transl("back").ToUpper());
            backBtnTitle.SetActive(showBackBtn);
            

            var infoSignChangeContainer = GOManager.GetChildByName(_clip, "InfoSignChange");
            infoSignChangeAnimation = new TKAnimatedSprite(GOManager.GetChildByName(infoSignChangeContainer, "UObjSign"));
            infoSignChangeAnimation.Play(InputButtonSignController.Instance.GetHorizontalSelectorButton());
            infoSignChangeAnimation.SetActive(showChangeBtn);
            
            changeBtnTitle = new TKText(GOManager.GetChildByName(infoSignChangeContainer, "Title"));
            // This title keeps the case of its translation, unlike select and back, which are
            // upper-cased.
            changeBtnTitle.SetText(Lang.Transl("SELECT LEVEL"));
            changeBtnTitle.SetActive(showChangeBtn);
        }
        protected override void DestructChilds()
        {
        }

        public override void OnCompleteShow()
        {
        }

        protected override void OnShow()
        {
        }

        protected override void OnHide()
        {
        }

        /// <summary>
        /// Call only after Init, since InitChilds creates the title wrappers; the text is used as
        /// given, without translation or upper-casing.
        /// </summary>
        public void SetSelectButtonText(string text)
        {
            this.selectBtnTitle.SetText(text);
        }
        public void SetChangeButtonText(string text)
        {
            this.changeBtnTitle.SetText(text);
        }

        public void UpdatePlayAnimation()
        {
            infoSignSelectAnimation.Play(InputButtonSignController.Instance.GetAdvanceButton());
            infoSignBackAnimation.Play(InputButtonSignController.Instance.GetBackButton());
            infoSignChangeAnimation.Play(InputButtonSignController.Instance.GetHorizontalSelectorButton());
        }

    }
}
