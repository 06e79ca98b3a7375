/*
 * Gathers debug options that change the running game: player and opponent skins, ground, camera,
 * trailer GUI, opponent count, movement profiling, size, speed, resets and energy, grouped by
 * Category attributes and ordered by Sort attributes. Most entries forward straight to scene
 * singletons: TrailerRefs.instance for the trailer, camera, ground and profiling tools, and
 * ManagersRefs.instance for snakes, skins and energy. The class's own state is only _movementDelay
 * and the PropertyChanged subscribers. Most TrailerRefs entries first call IsDevObjectNull and do
 * nothing, or return a fallback value, when that object is absent, while the size, speed and reset
 * entries reach ManagersRefs with no check. Most setters write through and then call
 * OnPropertyChanged, which raises PropertyChanged with the property's name.
 */
using System;
using System.ComponentModel;
using Assets.com.cyborg.voodooSauce;
using Assets.com.cyborg3dParty.voodooSauce;
using Assets.com.cyborgAssets.gui.oneMethod.snakeIO;
using Assets.com.DalteNo.SimpleMVCPro.Other;
using Assets.com.DalteNo.snakeIO;
using Assets.com.DalteNo.snakeIO.energy;
using Assets.com.DalteNo.snakeIO.groundSkins;
using Assets.com.DalteNo.snakeIO.managers;
using Assets.com.DalteNo.snakeIO.skins;
using Assets.com.DalteNo.snakeIO.trailer;
using DG.Tweening;
using UnityEngine;

#pragma warning disable 0649// warning CS0169: The private field `x' is never used

public class SROptions
{
    #region ctor

    /// <summary>
    /// Public, so other instances can be made; each would hold its own MovementDelay and
    /// PropertyChanged subscribers, separate from Current.
    /// </summary>
    public SROptions()
    {
    }

    #endregion ctor

    #region Private Methods

    /// <summary>
    /// Every TrailerRefs-based option checks this first. When the trailer object is absent from the
    /// scene, the option does nothing instead of dereferencing a null instance.
    /// </summary>
    bool IsDevObjectNull()
    {
        if (TrailerRefs.instance == null)
        {
            return true;
        }

        return false;
    }

    #endregion Private Methods

    #region Public Properties

    #region Utillity functions

    /// <summary>
    /// Goes straight to ManagersRefs.instance without the IsDevObjectNull check, so it works
    /// without the trailer object but needs the managers and abTest_OnlyHeadMoves to exist;
    /// DisableOnlyHeadMovesMode has the same precondition.
    /// </summary>
    [Sort(1)]
    [Category("Only Head Moves")]
    public void EnableOnlyHeadMovesMode()
    {
        ManagersRefs.instance.
            abTest_OnlyHeadMoves.ChangeSnakesToOnlyHeadMoves();
    }

    [Category("Only Head Moves")]
    [Sort(2)]
    public void DisableOnlyHeadMovesMode()
    {
        ManagersRefs.instance.
            abTest_OnlyHeadMoves.ChangeSnakesToOnlyHeadMovesDisabled();
    }

    [EditorButton]
    [Category("Step 1 - Pause")]
    public void StartGame_PauseGame()
    {
        // Returns before the menu is hidden, so a press without the trailer object leaves the GUI
        // as it was.
        if (IsDevObjectNull()) return;

        // Hides the main menu, then runs the start button's own actions, so the game is started
        // before the pause below is applied.
        OMGuiSnakeIOMainMenu.instance.HideGUI();

        MainMenuGUISnakeIO.instance.StartButtonActions();

        TrailerRefs.instance
            .trailerManager.PauseGameToggle(
                true, enableTimeScale: true);

        // Repeats the identical pause 0.15 seconds later through Timer.Register, so the state
        // after the callback is paused whatever ran in that window. The callback reads
        // TrailerRefs.instance again with no null check, so the object must still exist at that
        // point.
        Timer.Register(0.15f, () =>
        {
            TrailerRefs.instance
                .trailerManager.PauseGameToggle(
                    true, enableTimeScale: true);
        });
    }

    #endregion Utillity functions

    #region Skins Section


    [Category("Skins - Step 2 ")]
    [Sort(1)]
    public void SkinPlayerNext()
    {
        if (IsDevObjectNull()) return;

        // Acts on the local player through ManagersRefs, even though the guard above tests
        // TrailerRefs; SkinPlayerPrevious steps the other way with the same guard.
        ManagersRefs.instance.localPlayer
            .snakeSkinModule.Trailer_NextSkin();
    }

    [Category("Skins - Step 2 ")]
    [Sort(11)]
    public void SkinPlayerPrevious()
    {
        if (IsDevObjectNull()) return;

        ManagersRefs.instance.localPlayer
            .snakeSkinModule.Trailer_PreviousSkin();
    }

    //-----AI

    [Sort(111)]
    [Category("Skins - Step 2 ")]
    public void Skin_AI_Randomize()
    {
        if (IsDevObjectNull()) return;

        // The flag is cleared before randomizing; Skin_AI_EnableRecordedSkins is the only entry
        // here that sets it back to true.
        TrailerRefs.instance
            .timelineManagerTrailerSnakeIO
            .autoApplyTrailerSkins = false;


        TrailerRefs.instance.
            trailerManager.SkinsEnemiesRandomize();
    }

    [Sort(112)]
    [Category("Skins - Step 2 ")]
    public void Skin_AI_EnableRecordedSkins()
    {
        if (IsDevObjectNull()) return;

        // Only raises the flag and reapplies nothing itself, so any visible change waits on
        // whatever code reads autoApplyTrailerSkins.
        TrailerRefs.instance
            .timelineManagerTrailerSnakeIO
            .autoApplyTrailerSkins = true;
    }

    #endregion Skins Section

    #region Ground section

    [Category("Ground - Step 3")]
    [Sort(1)]
    public void GroundNext()
    {
        if (IsDevObjectNull()) return;

        // Cycles the ground skin through the creative dashboard; GroundPrevious below goes the
        // other way.
        TrailerRefs.instance
            .voodooCreativeDashboard.GroundSkinNext();
    }

    [Category("Ground - Step 3")]
    [Sort(2)]
    public void GroundPrevious()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance
            .voodooCreativeDashboard.GroundSkinPrevious();
    }

    /// <summary>
    /// The three entries in this category each switch to one white ground variant;
    /// Set_WhiteGround_HexColor in the same category reads and writes color through
    /// GroundWhiteColorAllGet and GroundWhiteColorAllSet.
    /// </summary>
    [Category("Ground - Step 3 - Custom color ( Green screen )")]
    [Sort(1)]
    public void Ground_White_Activate()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance.voodooCreativeDashboard.GroundWhiteActivate();
    }

    [Sort(2)]
    [Category("Ground - Step 3 - Custom color ( Green screen )")]
    public void Ground_PolyWhite_Activate()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance
            .voodooCreativeDashboard.GroundPolyWhiteActivate();
    }

    [Sort(3)]
    [Category("Ground - Step 3 - Custom color ( Green screen )")]
    public void Ground_StripesWhite_Activate()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance
            .voodooCreativeDashboard.GroundWhiteStripesActivate();
    }

    /// <summary>
    /// Edited as text; the string goes to GroundWhiteColorAllSet as typed, with no parsing or
    /// checking in this class.
    /// </summary>
    [Category("Ground - Step 3 - Custom color ( Green screen )")]
    [Sort(4)]
    public string Set_WhiteGround_HexColor
    {
        get
        {
            // Without the trailer object the field reads as an empty string.
            if (IsDevObjectNull()) return string.Empty;


            return TrailerRefs.instance.voodooCreativeDashboard.
                GroundWhiteColorAllGet();
        }
        set
        {
            // This setter raises no PropertyChanged, so the panel is not notified of the new
            // value.
            if (IsDevObjectNull()) return;

            TrailerRefs.instance
                .voodooCreativeDashboard.GroundWhiteColorAllSet(value);
        }
    }

    #endregion Ground section

    #region Energy skins

    /// <summary>
    /// No IsDevObjectNull guard: needs ManagersRefs.instance and its energySkinManager.
    /// </summary>
    [Sort(1)]
    [Category("Energy Skin")]
    public void EnergyNext()
    {
        // Switches isSystemEnabled off before stepping and leaves it off; EnergyPrevious does the
        // same, and nothing in this class turns it back on.
        ManagersRefs.instance
            .energySkinManager.isSystemEnabled = false;

        ManagersRefs.instance
            .energySkinManager.Trailer_NextSkin();
    }

    [Sort(2)]
    [Category("Energy Skin")]
    public void EnergyPrevious()
    {
        ManagersRefs.instance
            .energySkinManager.isSystemEnabled = false;

        ManagersRefs.instance
            .energySkinManager.Trailer_PreviousSkin();
    }

    #endregion Energy skins

    #region Play movements

    /// <summary>
    /// Defaults to 7 and is passed unchanged as the delay of both recorded-movement timelines; it
    /// is held per instance and edited through MovementDelay.
    /// </summary>
    private int _movementDelay = 7;

    [DisplayName("Delay Before Movement")]
    [Sort(-1)]
    [Category("Recorded movement - Step 4")]
    public int MovementDelay
    {
        get
        {
            return _movementDelay;
        }
        set
        {
            // No range check: zero or negative values reach StartTimelineWithDelay as given.
            _movementDelay = value;
            OnPropertyChanged("MovementDelay");
        }
    }

    /// <summary>
    /// The wait comes from MovementDelay, 7 unless changed, not from the number in the method name.
    /// </summary>
    [DisplayName("1 - old movement")]
    [Sort(0)]
    [Category("Recorded movement - Step 4")]
    public void Play_FirstMovement_In5Seconds()
    {
        if (IsDevObjectNull()) return;
        // Picks t_1_firstTimeline; Play_PlayerKills5Snakes_In5Seconds differs only in using
        // t_5_kill5SnakesTimeline.
        var timeliner = TrailerRefs.instance.timelinePlayer.t_1_firstTimeline;

        TrailerRefs.instance.timelineManagerTrailerSnakeIO
            .StartTimelineWithDelay(delay: MovementDelay, timeliner);
    }

    [Sort(5)]
    [DisplayName("5 - player kills 5 snakes")]
    [Category("Recorded movement - Step 4")]
    public void Play_PlayerKills5Snakes_In5Seconds()
    {
        if (IsDevObjectNull()) return;
        var timeliner = TrailerRefs.instance.timelinePlayer.t_5_kill5SnakesTimeline;

        TrailerRefs.instance.timelineManagerTrailerSnakeIO
            .StartTimelineWithDelay(delay: MovementDelay, timeliner);
    }

    #endregion Play movements

    #region Camera

    /// <summary>
    /// Turns manual camera control on through the dashboard; ManualCameraDisable passes false to
    /// the same call.
    /// </summary>
    [Sort(-100)]
    [Category("Manual Camera")]
    public void ManualCameraEnable()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance
            .voodooCameraDashboard.ManualCameraEnabled(true);
    }

    [Sort(100)]
    [Category("Manual Camera")]
    public void ManualCameraDisable()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance
            .voodooCameraDashboard.ManualCameraEnabled(false);
    }

    /// <summary>
    /// CameraX and CameraZ read cameraFollowCyborgOffset, while CameraY reads position, so the
    /// three values shown come from two different fields of the camera data.
    /// </summary>
    [Category("Manual Camera")]
    [Sort(100)]
    public float CameraX
    {
        get
        {
            // Falls back to -1000 here, whereas the other camera getters fall back to 0.
            if (IsDevObjectNull()) return -1000;

            var data = TrailerRefs.instance
                .voodooCameraDashboard.GetCameraData();

            return data.cameraFollowCyborgOffset.x;
        }
        set
        {
            if (IsDevObjectNull()) return;


            // Each camera setter writes one value through its own dashboard method and then raises
            // PropertyChanged with its property name; the getters fetch fresh data with
            // GetCameraData on every read instead of caching it.
            TrailerRefs.instance
                .voodooCameraDashboard.UpdateManualCameraPositionX(value);

            OnPropertyChanged("CameraX");
        }
    }

    [Sort(-99)]
    [Category("Manual Camera")]
    public float CameraY
    {
        get
        {
            if (IsDevObjectNull()) return 0;

            var data = TrailerRefs.instance
                .voodooCameraDashboard.GetCameraData();

            // Uses position.y, not the follow offset that X and Z use.
            return data.position.y;
        }
        set
        {
            if (IsDevObjectNull()) return;


            TrailerRefs.instance
                .voodooCameraDashboard.UpdateManualCameraPositionY(value);

            OnPropertyChanged("CameraY");
        }
    }

    [Sort(-98)]
    [Category("Manual Camera")]
    public float CameraZ
    {
        get
        {
            if (IsDevObjectNull()) return 0;

            var data = TrailerRefs.instance
                .voodooCameraDashboard.GetCameraData();

            return data.cameraFollowCyborgOffset.z;
        }

        set
        {
            if (IsDevObjectNull()) return;


            TrailerRefs.instance
                .voodooCameraDashboard.UpdateManualCameraPositionZ(value);


            OnPropertyChanged("CameraZ");
        }
    }

    [Category("Manual Camera")]
    [Sort(-97)]
    public float FieldOfView
    {
        get
        {
            if (IsDevObjectNull()) return 0;

            return TrailerRefs.instance
                .voodooCameraDashboard.GetCameraData().fieldOfView;
        }

        set
        {
            if (IsDevObjectNull()) return;

            TrailerRefs.instance
                .voodooCameraDashboard.UpdateManualCameraFieldOfView(value);


            OnPropertyChanged("FieldOfView");
        }
    }

    [Category("Manual Camera")]
    [Sort(-95)]
    public float VerticalTilt
    {
        get
        {
            if (IsDevObjectNull()) return 0;


            var data = TrailerRefs.instance
                .voodooCameraDashboard.GetCameraData();

            // Returns the stored localRotation.x component as it is, while the setter passes its
            // value to UpdateCameraXRotation, so the value read back depends on how that method
            // stores the rotation.
            return data.localRotation.x;
        }
        set
        {
            if (IsDevObjectNull()) return;

            TrailerRefs.instance
                .voodooCameraDashboard.UpdateCameraXRotation(value);

            OnPropertyChanged("VerticalTilt");
        }
    }

    [Category("Manual Camera")]
    [Sort(-94)]
    public float HorizontalTilt
    {
        get
        {
            if (IsDevObjectNull()) return 0;


            var data = TrailerRefs.instance
                .voodooCameraDashboard.GetCameraData();

            // Same pairing as VerticalTilt, on the y component and through UpdateCameraYRotation.
            return data.localRotation.y;
        }
        set
        {
            if (IsDevObjectNull()) return;

            TrailerRefs.instance
                .voodooCameraDashboard.UpdateCameraYRotation(value);

            OnPropertyChanged("HorizontalTilt");
        }
    }

    /// <summary>
    /// Three zoom-in steps as three separate calls with no factor, so X3 means three times the
    /// single step that ZoomIn takes.
    /// </summary>
    [Category("Manual Camera")]
    [Sort(-80)]
    public void ZoomInX3()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance.
            voodooCameraDashboard.ManualCameraZoom(true);

        TrailerRefs.instance.
            voodooCameraDashboard.ManualCameraZoom(true);

        TrailerRefs.instance.
            voodooCameraDashboard.ManualCameraZoom(true);
    }

    [Sort(-75)]
    [Category("Manual Camera")]
    public void ZoomIn()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance.
            voodooCameraDashboard.ManualCameraZoom(true);
    }

    [Category("Manual Camera")]
    [Sort(-79)]
    public void ZoomOutX3()
    {
        if (IsDevObjectNull()) return;

        // Three zoom-out steps, the mirror of ZoomInX3.
        TrailerRefs.instance.
            voodooCameraDashboard.ManualCameraZoom(false);

        TrailerRefs.instance.
            voodooCameraDashboard.ManualCameraZoom(false);

        TrailerRefs.instance.
            voodooCameraDashboard.ManualCameraZoom(false);
    }

    [Sort(-74)]
    [Category("Manual Camera")]
    public void ZoomOut()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance.
            voodooCameraDashboard.ManualCameraZoom(false);
    }

    #endregion Camera

    #region Load - Manual Camera values

    /// <summary>
    /// The slot keys Trailer_Camera_Data_1 to _5 are shared with Save_1 to Save_5, so Load_n reads
    /// what Save_n wrote; if the string changes on one side only, the pair no longer meets.
    /// </summary>
    [Sort(-100)]
    [Category("Load - Manual Camera values")]
    public void Load_1()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance
            .voodooCameraDashboard.LoadDataAndApplyIt(
                "Trailer_Camera_Data_1");
    }

    [Category("Load - Manual Camera values")]
    [Sort(-99)]
    public void Load_2()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance
            .voodooCameraDashboard.LoadDataAndApplyIt(
                "Trailer_Camera_Data_2");
    }

    [Category("Load - Manual Camera values")]
    [Sort(-98)]
    public void Load_3()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance
            .voodooCameraDashboard.LoadDataAndApplyIt(
                "Trailer_Camera_Data_3");
    }

    [Sort(-97)]
    [Category("Load - Manual Camera values")]
    public void Load_4()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance
            .voodooCameraDashboard.LoadDataAndApplyIt(
                "Trailer_Camera_Data_4");
    }

    [Category("Load - Manual Camera values")]
    [Sort(-96)]
    public void Load_5()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance
            .voodooCameraDashboard.LoadDataAndApplyIt(
                "Trailer_Camera_Data_5");
    }

    #endregion Load - Manual Camera values

    #region Save - Manual Camera values

    /// <summary>
    /// Stores the current camera data under the same key that Load_1 reads; each Save_n must keep
    /// its string identical to the one in its Load_n.
    /// </summary>
    [Sort(-100)]
    [Category("Save - Manual Camera values")]
    public void Save_1()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance
            .voodooCameraDashboard.SaveData("Trailer_Camera_Data_1");
    }

    [Sort(-99)]
    [Category("Save - Manual Camera values")]
    public void Save_2()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance
            .voodooCameraDashboard.SaveData("Trailer_Camera_Data_2");
    }

    [Sort(-98)]
    [Category("Save - Manual Camera values")]
    public void Save_3()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance
            .voodooCameraDashboard.SaveData("Trailer_Camera_Data_3");
    }

    [Category("Save - Manual Camera values")]
    [Sort(-97)]
    public void Save_4()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance
            .voodooCameraDashboard.SaveData("Trailer_Camera_Data_4");
    }

    [Sort(-96)]
    [Category("Save - Manual Camera values")]
    public void Save_5()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance
            .voodooCameraDashboard.SaveData("Trailer_Camera_Data_5");
    }

    #endregion Save - Manual Camera values

    #region Presets

    [Sort(1)]
    [Category("Presets - Manual Camera")]
    public void ResetCamera()
    {
        // Goes back to the dashboard's default data, not to a saved slot.
        if (IsDevObjectNull()) return;

        TrailerRefs.instance
            .voodooCameraDashboard.ResetCameraToDefaultData();
    }

    [Sort(2)]
    [Category("Presets - Manual Camera")]
    public void HeadView()
    {
        if (IsDevObjectNull()) return;

        // Presets are data objects held on the dashboard and applied with SetCameraData;
        // BelowGroundView and TopView work the same way and share Sort value 3.
        var data = TrailerRefs.instance.voodooCameraDashboard.overHeadViewData;

        TrailerRefs.instance.voodooCameraDashboard
            .SetCameraData(data);
    }

    [Category("Presets - Manual Camera")]
    [Sort(3)]
    public void BelowGroundView()
    {
        if (IsDevObjectNull()) return;

        var data = TrailerRefs.instance
            .voodooCameraDashboard.belowGroundViewData;


        TrailerRefs.instance
            .voodooCameraDashboard.SetCameraData(data);
    }

    [Category("Presets - Manual Camera")]
    [Sort(3)]
    public void TopView()
    {
        if (IsDevObjectNull()) return;

        var data = TrailerRefs.instance.voodooCameraDashboard.topViewData;

        TrailerRefs.instance.voodooCameraDashboard
            .SetCameraData(data);
    }

    #endregion Presets

    #region Camera related settings

    [Sort(1)]
    [Category("Camera related settings")]
    public void GroundShow()
    {
        if (IsDevObjectNull()) return;

        // Re-shows whichever ground skin was last selected; guarded on TrailerRefs although only
        // ManagersRefs is used.
        var toActivate = ManagersRefs.instance
            .groundSkinsModule.lastSelectedSkin;

        ManagersRefs.instance.groundSkinsModule.ActivateSkin(toActivate);
    }

    [Sort(2)]
    [Category("Camera related settings")]
    public void GroundHide()
    {
        if (IsDevObjectNull()) return;

        // Hides every ground skin; GroundShow brings back lastSelectedSkin.
        ManagersRefs.instance
            .groundSkinsModule.DeactivateAllGroundSkins();
    }

    #endregion Camera related settings

    #region GUI

    [Category("GUI ")]
    public void DisableMainGUI_DisableLoss()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance
            .voodooCreativeDashboard.RecrodingActions();
    }

    [Category("Snakes White outline")]
    public void EnableOutline()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance
            .voodooCreativeDashboard.WhiteOutlineEnable();
    }

    [Category("Snakes White outline")]
    public void DisableOutline()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance
            .voodooCreativeDashboard.WhiteOutlineDisable();
    }

    [Category("GUI - thumb tracker")]
    public void ThumbTrackerEnable()
    {
        if (IsDevObjectNull()) return;

        // Each tracker and points entry passes true or false to one dashboard method, so its
        // Enable and Disable pair differ only in that argument.
        TrailerRefs.instance
            .voodooCreativeDashboard.ThumbTrackerEnabled(true);
    }

    [Category("GUI - thumb tracker")]
    public void ThumbTrackerDisable()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance
            .voodooCreativeDashboard.ThumbTrackerEnabled(false);
    }

    [Category("GUI - character tracker")]
    public void CharacterThumbTrackerEnable()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance
            .voodooCreativeDashboard.CharacterThumbTrackerEnabled(true);
    }

    [Category("GUI - character tracker")]
    public void CharacterThumbTrackerDisable()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance
            .voodooCreativeDashboard.CharacterThumbTrackerEnabled(false);
    }

    [Category("GUI - character tracker")]
    public float XOffset
    {
        get
        {
            if (IsDevObjectNull()) return 0;

            // Reads the tracker's offset directly; the guard tests TrailerRefs, not
            // CharacterThumbTracker_Cyborg.instance.
            return CharacterThumbTracker_Cyborg.instance.offset.x;
        }
        set
        {
            if (IsDevObjectNull()) return;

            // Writes the x component in place and then notifies; YOffset does the same for y.
            CharacterThumbTracker_Cyborg.instance.offset.x = value;

            OnPropertyChanged("XOffset");
        }
    }

    [Category("GUI - character tracker")]
    public float YOffset
    {
        get
        {
            if (IsDevObjectNull()) return 0;

            return CharacterThumbTracker_Cyborg.instance.offset.y;
        }
        set
        {
            if (IsDevObjectNull()) return;

            CharacterThumbTracker_Cyborg.instance.offset.y = value;

            OnPropertyChanged("YOffset");
        }
    }

    [Category("GUI - points gui")]
    public void EnergyPoitnsGUIEnable()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance.voodooCreativeDashboard
            .EnergyScoreUpEnabled(true);
    }

    [Category("GUI - points gui")]
    public void EnergyPoitnsGUIDisable()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance.voodooCreativeDashboard
            .EnergyScoreUpEnabled(false);
    }

    [Category("GUI - points gui")]
    public void KillPoitnsGUIEnable()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance.voodooCreativeDashboard
            .KillScoreUpEnabled(true);
    }

    [Category("GUI - points gui")]
    public void KillPoitnsGUIDisable()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance.voodooCreativeDashboard
            .KillScoreUpEnabled(false);
    }

    #endregion GUI

    #region Crowd size

    [Category("Number of opponents")]
    public void EnemyAdd1()
    {
        if (IsDevObjectNull()) return;

        // Forwards to trailerManager.EnemyAdd1; EnemyRemove1 below forwards to EnemyAddM1.
        TrailerRefs.instance.trailerManager
            .EnemyAdd1();
    }

    [Category("Number of opponents")]
    public void EnemyRemove1()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance.trailerManager
            .EnemyAddM1();
    }

    #endregion Crowd size

    #region AB Testing

    [Sort(0)]
    [Category("AB Testing")]
    public void ABTest_VoodooCohortMenu()
    {
        // The cohort entries are static calls with no scene object or guard involved.
        VoodooSauce.ShowCohortDebugMenu();
    }

    [Sort(1)]
    [Category("AB Testing")]
    public void ABTest_OnlyHeadMovesCohort()
    {
        // Sets the cohort by the literal string "OnlyHeadMoves", which has to match a cohort name
        // the SDK recognizes.
        VoodooSauce.SetPlayerCohort("OnlyHeadMoves");
    }

    #endregion AB Testing

    #region Profile Movement

    //Root body parts
    [Sort(0)]
    [Category("Profile - Movement")]
    public void EnableRootBodyParts()
    {
        if (IsDevObjectNull()) return;

        // Every Profile - Movement entry forwards to movementProfiler_SnakerIO; the switching
        // between transform and Rigidbody movement and between Update and FixedUpdate is done
        // there.
        TrailerRefs.instance.movementProfiler_SnakerIO.EnableRootBodyParts();
    }

    [Category("Profile - Movement")]
    [Sort(1)]
    public void DisableRootBodyParts()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance.movementProfiler_SnakerIO.DisableRootBodyParts();
    }

    [Category("Profile - Movement")]
    [Sort(2)]
    public void MoveByTransform()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance.movementProfiler_SnakerIO.MoveByTransform();
    }

    [Category("Profile - Movement")]
    [Sort(3)]
    public void MoveByRigidbodyPosition()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance.movementProfiler_SnakerIO.MoveByRigidbodyPosition();
    }

    [Category("Profile - Movement")]
    [Sort(4)]
    public void MoveByRigidbodyMovePosition()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance.movementProfiler_SnakerIO.MoveByRigidbodyMovePosition();
    }

    [Sort(5)]
    [Category("Profile - Movement")]
    public void UseUpdate()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance.movementProfiler_SnakerIO.UseUpdate();
    }

    [Sort(6)]
    [Category("Profile - Movement")]
    public void UseFixedUpdate()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance.movementProfiler_SnakerIO.UseFixedUpdate();
    }

    [Category("Profile - Movement")]
    [Sort(7)]
    public void ProfileSnakesMovement()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance.movementProfiler_SnakerIO.ProfileSnakesMovement();
    }

    [Category("Profile - Movement")]
    [Sort(8)]
    public int maxLengthProfile
    {
        // Falls back to 0 without the trailer object; maxLengthProfile and energyCountProfile
        // share Sort value 8.
        get => IsDevObjectNull() ? 0 : TrailerRefs.instance.movementProfiler_SnakerIO.maxLength;
        set
        {
            if (IsDevObjectNull()) return;

            TrailerRefs.instance.movementProfiler_SnakerIO.maxLength = value;
            OnPropertyChanged("maxLengthProfile");
        }
    }

    [Category("Profile - Movement")]
    [Sort(8)]
    public int energyCountProfile
    {
        get => IsDevObjectNull() ? 0 : TrailerRefs.instance.movementProfiler_SnakerIO.targetEnergyCount;
        set
        {
            if (IsDevObjectNull()) return;

            TrailerRefs.instance.movementProfiler_SnakerIO.targetEnergyCount = value;
            OnPropertyChanged("energyCountProfile");
        }
    }

    [Sort(10)]
    [Category("Profile - Movement")]
    public void ManualSyncTransforms()
    {
        if (IsDevObjectNull()) return;

        // Enables manual sync first and then activates the component's GameObject;
        // DisableManualSync only calls the component's method and leaves the GameObject active.
        TrailerRefs.instance.aBTest_SyncTransforms
            .EnableManualSyncTransforms();

        TrailerRefs.instance.aBTest_SyncTransforms.gameObject.SetActive(true);
    }

    [Sort(11)]
    [Category("Profile - Movement")]
    public void DisableManualSync()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance.aBTest_SyncTransforms
            .DisableManualSync();
    }

    #endregion Profile Movement

    #region Size - Speed

    [Sort(100)]
    [Category("Size-Speed-Length")]
    public void PlayerIncreaseSizeSpeedLength()
    {
        // Adds 300 points five times, 1500 in all, as five separate AddPoints calls rather than
        // one; needs ManagersRefs.instance.localPlayer and has no guard.
        ManagersRefs.instance.
            localPlayer.ioPlayerData.AddPoints(300);

        ManagersRefs.instance.
            localPlayer.ioPlayerData.AddPoints(300);

        ManagersRefs.instance.
            localPlayer.ioPlayerData.AddPoints(300);

        ManagersRefs.instance.
            localPlayer.ioPlayerData.AddPoints(300);

        ManagersRefs.instance.
            localPlayer.ioPlayerData.AddPoints(300);
    }

    [Category("Size-Speed-Length")]
    public void EnemiesIncreaseSizeSpeedLength()
    {
        // Walks snakesList and skips the local player; each opponent gets three additions of 300,
        // so 900 points.
        for (int i = 0; i < ManagersRefs.instance.snakesList.Count; i++)
        {
            var enemy = ManagersRefs.instance.snakesList[i];
            if (enemy.IsLocalPlayer()) continue;

            enemy.ioPlayerData.AddPoints(300);
            enemy.ioPlayerData.AddPoints(300);
            enemy.ioPlayerData.AddPoints(300);
        }
    }

    [Category("Length")]
    [Sort(-5)]
    public int PlayerMaxLength
    {
        get
        {
            // Reads and writes only the local player's maxLength; opponents keep theirs.
            return ManagersRefs.instance.localPlayer
                .snakeSizeModule.maxLength;
        }
        set
        {
            ManagersRefs.instance.localPlayer
                .snakeSizeModule.maxLength = value;

            OnPropertyChanged("PlayerMaxLength");
        }
    }

    [Category("Length")]
    public void LengthPlayerAdd3()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance.trailerManager.
            LengthPlayerAdd3();
    }

    [Category("Length")]
    public void LengthPlayerRemove3()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance.trailerManager
            .LengthPlayerAddM3();
    }

    [Category("Length")]
    public void LengthEnemiesAdd3()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance.trailerManager
            .LengthEnemiesAdd3();
    }

    [Category("Length")]
    public void LengthEnemiesRemove3()
    {
        if (IsDevObjectNull()) return;

        TrailerRefs.instance.trailerManager.
            LengthEnemiesAddM3();
    }

    [Category("Scale")]
    public float PlayerCurrentScale
    {
        get
        {
            // Raises PropertyChanged on every read, so reading this property also tells the panel
            // that the scale changed; PlayerScaleAdd relies on that.
            OnPropertyChanged("PlayerCurrentScale");

            // Reports the first body part's scale as the snake's scale.
            return ManagersRefs.instance.localPlayer
                .snakeSizeModule.GetSnakeScaleFirstBodyPart();
        }
    }

    [Category("Scale")]
    public float SetMaxScale
    {
        get
        {
            // Reads the local player's maxScale, while the setter writes every snake's.
            return ManagersRefs.instance.localPlayer
                .snakeSizeModule.maxScale;
        }
        set
        {
            float v = value;
            // Values at or below 1 become 1: 0.5 gives 1, 1 gives 1, 2.5 stays 2.5.
            if (v <= 1f)
            {
                v = 1;
            }

            // Applies to every entry in snakesList, the local player included, unlike the
            // enemy-only loops.
            for (int i = 0; i < ManagersRefs.instance.snakesList.Count; i++)
            {
                var enemy = ManagersRefs.instance.snakesList[i];

                enemy.snakeSizeModule.maxScale = v;
            }

            OnPropertyChanged("SetMaxScale");
        }
    }

    [Category("Scale")]
    public void PlayerScaleAdd()
    {
        ManagersRefs.instance.localPlayer
            .snakeSizeModule.TrailerONLY_IncreaseScaleAndSpeedParameters();


        // Discarded read of PlayerCurrentScale, made only for the PropertyChanged that its getter
        // raises.
        _ = PlayerCurrentScale;
    }

    [Category("Scale")]
    public void EnemiesScaleAdd()
    {
        for (int i = 0; i < ManagersRefs.instance.snakesList.Count; i++)
        {
            var enemy = ManagersRefs.instance.snakesList[i];
            // Same enemy-only filter as EnemiesIncreaseSizeSpeedLength.
            if (enemy.IsLocalPlayer()) continue;

            enemy.snakeSizeModule.TrailerONLY_IncreaseScaleAndSpeedParameters();
        }
    }

    [Category("Speed")]
    public float MaxSpeed
    {
        get
        {
            return ManagersRefs.instance.localPlayer.snakeModule
                .maximumSpeed;
        }
        set
        {
            float v = value;
            // Floor of 12: 5 gives 12, 12 gives 12, 20 stays 20; the result is then written to
            // every snake, the local player included.
            if (v <= 12)
            {
                v = 12;
            }

            for (int i = 0; i < ManagersRefs.instance.snakesList.Count; i++)
            {
                var enemy = ManagersRefs.instance.snakesList[i];

                enemy.snakeModule.maximumSpeed = v;
            }

            OnPropertyChanged("MaxSpeed");
        }
    }

    [Category("Speed")]
    public float PlayerSpeed
    {
        get
        {
            return ManagersRefs.instance.localPlayer.snakeModule.Speed;
        }
        set
        {
            float v = value;
            // Same floor of 12 as MaxSpeed, but only the local player's Speed is set; nothing here
            // keeps it at or below maximumSpeed.
            if (v <= 12)
            {
                v = 12;
            }

            ManagersRefs.instance.localPlayer.snakeModule.Speed = v;

            OnPropertyChanged("PlayerSpeed");
        }
    }

    #endregion Size - Speed

    #region Reset stuff

    [Category("Reset")]
    public void ResetScaleAndSpeedPlayer()
    {
        ManagersRefs.instance.localPlayer
            .snakeSizeModule.ResetSnakeSizeAndAllParamsAndPoints();
    }

    [Category("Reset")]
    public void ResetScaleAndSpeedEnemies()
    {
        for (int i = 0; i < ManagersRefs.instance.snakesList.Count; i++)
        {
            var enemy = ManagersRefs.instance.snakesList[i];
            // Skips the local player, whom ResetScaleAndSpeedPlayer handles.
            if (enemy.IsLocalPlayer()) continue;

            enemy.snakeSizeModule.ResetSnakeSizeAndAllParamsAndPoints();
        }
    }

    [Category("Reset")]
    public void DestroyPlayer()
    {
        // Passes isGameOver false and checkLength true, the same arguments DestroyEnemies uses for
        // each opponent.
        ManagersRefs.instance.localPlayer
            .snakeSizeModule.DestroyPlayerAndCreateEnergy(
                isGameOver: false, checkLength: true);
    }

    [Category("Reset")]
    public void DestroyEnemies()
    {
        // Backwards, because each destroyed opponent leaves snakesList.
        for (int i = ManagersRefs.instance.snakesList.Count - 1; i >= 0; i--)
        {
            var enemy = ManagersRefs.instance.snakesList[i];
            // The local player survives even when every opponent is destroyed.
            if (enemy.IsLocalPlayer()) continue;

            enemy.snakeSizeModule.DestroyPlayerAndCreateEnergy(
                isGameOver: false, checkLength: true);
        }
    }

    [Category("Reset")]
    public void ClearAllEnergy_AndSetEnergyCount0()
    {
        if (IsDevObjectNull()) return;

        // Only calls EnergyRecycleAll; minimumEnergyCount is left unchanged.
        TrailerRefs.instance.trailerManager.EnergyRecycleAll();
    }

    #endregion Reset stuff

    #region Energy manager

    [Category("Energy")]
    public int EnergyCount
    {
        get
        {
            return ManagersRefs.instance.EnergySpawnManager
                .minimumEnergyCount;
        }
        set
        {
            // Read through the getter before the write, so a decrease can be detected afterwards.
            int beforeCount = this.EnergyCount;
            int recieved = value;
            // Negative input is clamped to 0.
            if (recieved < 0)
            {
                recieved = 0;
            }

            ManagersRefs.instance.EnergySpawnManager.minimumEnergyCount
                = recieved;

            // Only a decrease recycles all energy: from 50, setting 20 stores 20 and calls
            // EnergyRecycleAll, while setting 80 just stores 80. This branch uses
            // TrailerRefs.instance with no IsDevObjectNull check, so lowering the count needs the
            // trailer object.
            if (recieved < beforeCount)
            {
                TrailerRefs.instance.trailerManager.EnergyRecycleAll();
            }

            OnPropertyChanged("EnergyCount");
        }
    }

    #endregion Energy manager

    #region Properties

    /// <summary>
    /// The single shared instance, made by the static field initializer.
    /// </summary>
    public static SROptions Current
    {
        get
        {
            return _current;
        }
    }
    #endregion Properties

    #endregion Public Properties

    #region Fields

    #region Singleton Instance

    /// <summary>
    /// Static and readonly, created once when the type initializes and never replaced, so every
    /// caller of Current shares its MovementDelay and event subscribers.
    /// </summary>
    private static readonly SROptions _current = new SROptions();
    #endregion Singleton Instance

    #endregion Fields

    #region Attributes

    /// <summary>
    /// Specify an allowed range for a numeric option.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class NumberRangeAttribute : System.Attribute
    {
        /// <summary>
        /// Min and Max are stored as given; nothing here checks that Min is at most Max.
        /// </summary>
        public readonly double Max;
        public readonly double Min;

        public NumberRangeAttribute(double min, double max)
        {
            this.Min = min;
            this.Max = max;
        }
    }

    /// <summary>
    /// Specifies that a numeric option should have a
    /// specific increment value in the editing UI
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class IncrementAttribute : System.Attribute
    {
        public readonly double Increment;

        public IncrementAttribute(double increment)
        {
            this.Increment = increment;
        }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
    public sealed class SortAttribute : System.Attribute
    {
        /// <summary>
        /// Holds the number given to [Sort]; in this class the values run from -100 to 112, and
        /// several repeat, such as 3 for BelowGroundView and TopView.
        /// </summary>
        public readonly int SortPriority;

        public SortAttribute(int priority)
        {
            this.SortPriority = priority;
        }
    }

    /// <summary>
    /// Being nested in SROptions, this type is what [DisplayName] on the members above binds to,
    /// not System.ComponentModel.DisplayNameAttribute, because C# finds nested types before names
    /// brought in by using directives; [Category] has no nested counterpart and comes from
    /// System.ComponentModel.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
    public sealed class DisplayNameAttribute : System.Attribute
    {
        public readonly string Name;

        public DisplayNameAttribute(string name)
        {
            this.Name = name;
        }
    }
    #endregion Attributes

    #region Events

    /// <summary>
    /// Raised by OnPropertyChanged with this instance and the changed property's name.
    /// </summary>
    public event SROptionsPropertyChanged PropertyChanged;
    #endregion Events

    #region Methods

    private static System.Action nd;

    /// <summary>
    /// Called when a property has changed.
    /// </summary>
    public void OnPropertyChanged(string propertyName)
    {
        // With no subscribers the call does nothing.
        if (PropertyChanged != null)
        {
            PropertyChanged(this, propertyName);
        }
    }
    #endregion Methods
}
