/*
 * Changes the scene's look: the active ground skin, stepped or picked by sprite through
 * ManagersRefs.instance.groundSkinsModule, one colour shared by the three white grounds, every
 * listed snake's white outline, and four GUI objects switched on or off. RecrodingActions hides
 * the in-game GUI and disables losing, and nothing here turns either back.
 */
using Assets.com.cyborgAssets.utils.math;
using Assets.com.DalteNo.SimpleMVCPro.Other;
using Assets.com.DalteNo.snakeIO.groundSkins;
using Assets.com.DalteNo.snakeIO.managers;
using UnityEngine;

namespace Assets.com.DalteNo.snakeIO.trailer
{
    /// <summary>
    /// Trailer look: ground skins and the white grounds' colour, snake outlines and GUI objects.
    /// </summary>
    public class VoodooCreativeDashboard : MonoBehaviour
    {
        #region INTRO
        // Three of the ground skin objects.
        public SpriteRenderer groundWhite, groundPolyWhite, groundWhiteStripes;
        public GameObject thumbTracker, characterThumbTracker, energyScoreUp, killScoreUp;
        #endregion


        //---------------------
        #region MAIN METHODS

        void StepGroundSkin(int _step)
        {
            GroundSkinsModule _groundSkinsModule = ManagersRefs.instance.groundSkinsModule;
            // Steps from lastSelectedSkin, so with 4 skins and skin 3 active, Next asks
            // ActivateSkin for Mod(4, 4), which is skin 0.
            _groundSkinsModule.ActivateSkin(MathCyborg.Mod(_groundSkinsModule.lastSelectedSkin + _step, _groundSkinsModule.groundSkins.Count));
        }

        void ActivateGround(SpriteRenderer _ground)
        {
            GroundSkinsModule _groundSkinsModule = ManagersRefs.instance.groundSkinsModule;
            // IndexOf gives -1 when the sprite's GameObject is not in groundSkins, and that -1 is
            // passed on unchanged.
            _groundSkinsModule.ActivateSkin(_groundSkinsModule.groundSkins.IndexOf(_ground.gameObject));
        }

        #endregion


        //---------------------
        #region GET METHODS

        public void GroundSkinNext()
        {
            StepGroundSkin(1);
        }

        public void GroundSkinPrevious()
        {
            StepGroundSkin(-1);
        }

        public void GroundWhiteActivate()
        {
            ActivateGround(groundWhite);
        }

        public void GroundPolyWhiteActivate()
        {
            ActivateGround(groundPolyWhite);
        }

        public void GroundWhiteStripesActivate()
        {
            ActivateGround(groundWhiteStripes);
        }

        public string GroundWhiteColorAllGet()
        {
            // ToHtmlStringRGB drops alpha and has no leading '#', so one is added; pure red reads
            // '#FF0000'.
            return "#" + ColorUtility.ToHtmlStringRGB(groundWhite.color);
        }

        public void GroundWhiteColorAllSet(string _hex)
        {
            // Input that does not parse changes nothing; parsing also accepts colour names such as
            // red and the #RRGGBBAA form, whose alpha is applied too.
            if (ColorUtility.TryParseHtmlString(_hex, out Color _color))
            {
                groundWhite.color = _color;
                groundPolyWhite.color = _color;
                groundWhiteStripes.color = _color;
            }
        }

        public void RecrodingActions()
        {
            MainMenuGUISnakeIO.instance.inGameGUI.SetActive(false);
            MainMenuGUISnakeIO.instance.isLossDisabled = true;
        }

        public void WhiteOutlineEnable()
        {
            foreach (SnakePlayer _snake in ManagersRefs.instance.snakesList)
            {
                // Only snakes listed now change; a snake spawned later keeps its own setting.
                _snake.snakeSkinModule.isWhiteOutlineEnabled = true;
            }
        }

        public void WhiteOutlineDisable()
        {
            foreach (SnakePlayer _snake in ManagersRefs.instance.snakesList)
            {
                _snake.snakeSkinModule.isWhiteOutlineEnabled = false;
            }
        }

        public void ThumbTrackerEnabled(bool _enabled)
        {
            thumbTracker.SetActive(_enabled);
        }

        public void CharacterThumbTrackerEnabled(bool _enabled)
        {
            characterThumbTracker.SetActive(_enabled);
        }

        public void EnergyScoreUpEnabled(bool _enabled)
        {
            energyScoreUp.SetActive(_enabled);
        }

        public void KillScoreUpEnabled(bool _enabled)
        {
            killScoreUp.SetActive(_enabled);
        }

        #endregion
    }
}
