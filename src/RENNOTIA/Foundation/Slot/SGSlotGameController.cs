/*
 * MonoBehaviour host that drives a SlotGame of type T in Unity. Awake gets the SlotGame component,
 * builds its atlas and a GameRenderer, sets the target screen size and writes many static
 * configuration flags that apply to every slot game in the process. Each frame, Update runs input
 * gathering, game update, input handling and drawing inside the subregion draw region, but only
 * once a SlotInterface is set and assets are loaded. Pause handling shifts PhantomUtil.timeOffset
 * by the paused span, and the help subregion is pushed into static fields of several game classes
 * and reset to the full rect on destroy.
 */
using UnityEngine;
using RENNOTIA.Foundation.RenderingEngine;

namespace RENNOTIA.Foundation.Slot
{
    [RequireComponent(typeof(SlotGame))]
    public abstract class SGSlotGameController<T> : MonoBehaviour, ISGSlotGameController
        where T : SlotGame
    {
        /// <summary>
        /// Set once in Awake from the component required by RequireComponent.
        /// </summary>
        private T m_slot;
        /// <summary>
        /// Time.time when the app was last paused; read on resume to work out the time offset.
        /// </summary>
        private float m_pauseTimestamp;
        
        /// <summary>
        /// Each serialized subregion gives the rect for the current aspect through its Current
        /// property, read in UpdateProjection.
        /// </summary>
        [SerializeField] private SGSlotGameSubregionRect m_subregionRect;
        [SerializeField] private bool m_useHelpSubregionRect;
        [SerializeField] private SGSlotGameSubregionRect m_helpSubregionRect;

        protected SGSlotGameController()
            : base()
        {
        }

        protected T Slot
        {
            get { return m_slot; }
            private set { m_slot = value; }
        }

        protected float PauseTimestamp
        {
            get { return m_pauseTimestamp; }
            private set { m_pauseTimestamp = value; }
        }

        protected SGSlotGameSubregionRect AspectSubregionRect
        {
            get { return m_subregionRect; }
        }

        protected bool UseHelpSubregionRect
        {
            get { return m_useHelpSubregionRect; }
        }

        protected SGSlotGameSubregionRect AspectHelpSubregionRect
        {
            get { return m_helpSubregionRect; }
        }

        /// <summary>
        /// Rect the game is clipped to each frame through DrawUtils.SetDrawRegion.
        /// </summary>
        protected PhantomRect SubregionRect { get; set; }

        protected PhantomRect HelpSubregionRect
        {
            // Write-only; because the targets are static, the value applies to all instances of
            // these game classes, and the flag always comes from UseHelpSubregionRect.
            set
            {
                OBDERELFiveReelSlotGame.useHelpScreenSubRegion = this.UseHelpSubregionRect;
                OBDERELFiveReelSlotGame.helpScreenSubRegion = value;

                OBDERELFiveByFourSlotGame.useHelpScreenSubRegion = this.UseHelpSubregionRect;
                OBDERELFiveByFourSlotGame.helpScreenSubRegion = value;

                OBDERELMechanicalFiveReelSlotGame.useHelpScreenSubRegion = this.UseHelpSubregionRect;
                OBDERELMechanicalFiveReelSlotGame.helpScreenSubRegion = value;

                OBDERELThreeReelMechanicalSlotGame.useHelpScreenSubRegion = this.UseHelpSubregionRect;
                OBDERELThreeReelMechanicalSlotGame.helpScreenSubRegion = value;

                RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_UseHelpScreenSubregion = this.UseHelpSubregionRect;
                RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_HelpScreenSubregion = value;
            }
        }

        /// <summary>
        /// Host-side interface that gates the frame loop: Update does nothing while it is null, and
        /// its Enabled and Visible flags decide input and drawing.
        /// </summary>
        public ISGSlotGameControllerInterface SlotInterface { get; set; }

        protected virtual void Awake()
        {
            this.Slot = this.GetComponent<T>();

            Slot.atlas = new Atlas(this);

            // Custom settings are applied only for the classic generic slot type.
            if (this.Slot.GetSlotType() == SlotTypes.OBDEREL_CLASSIC_GENERIC)
            {
                this.Slot.SetCustomGameSettings();
            }

            GameRenderer lgrIn = this.Slot.gameObject.AddComponent<GameRenderer>();

            // The same renderer is registered with both DrawUtils and PhantomTexture, so all later
            // drawing goes through it.
            DrawUtils.SetGameRenderer(lgrIn);
            PhantomTexture.SetGameRenderer(lgrIn); //this will be needed by all slots so it is done here

            // Fullscreen targets the real screen size; otherwise a fixed 1024x768 target is used,
            // with the stage dimension as default size in both cases.
            if (this.Slot.FitFullscreen)
            {
                DrawUtils.GetGameRenderer().TargetScreenSize = new Vector2(Screen.width, Screen.height);
                DrawUtils.GetGameRenderer().DefaultScreenSize = this.Slot.StageDimention;
            }
            else
            {
                DrawUtils.GetGameRenderer().TargetScreenSize = new Vector2(1024, 768);
                DrawUtils.GetGameRenderer().DefaultScreenSize = this.Slot.StageDimention;
            }

            // Runs after the renderer is set up; these subregion writes are partly overwritten
            // below, since the help-screen flags for two game classes are set to true afterwards,
            // until Start calls UpdateProjection again.
            UpdateProjection();

            // 1024 / 576 is about 1.778, a 16:9 ratio.
            DrawUtils.SetAspectRatio(1024f / 576f);

            DrawUtils.SetStretchMode(StretchMode.NONE);

            // The following settings are static, so they hold for every slot game, not just this
            // one.
            PhantomGame.CONFIG_IsCheatingEnabled = false;

            SlotGame.CONFIG_drawSkittles = false;
            SlotGame.CONFIG_usingCredits = false;

            SlotGame.CONFIG_enableSkillStops = true;

            SlotGame.CONFIG_drawCaseTexture = false;

            OBDERELFiveReelSlotGame.useHelpScreenSubRegion = true;
            OBDERELFiveReelSlotGame.drawSlotInPaycharts = false;
            OBDERELFiveReelSlotGame.denomFixedAtOneCent = true;
            OBDERELFiveReelSlotGame.drawDenom = false;

            OBDERELFiveByFourSlotGame.useHelpScreenSubRegion = true;
            OBDERELFiveByFourSlotGame.drawSlotInPaycharts = false;
            OBDERELFiveByFourSlotGame.denomFixedAtOneCent = true;
            OBDERELFiveByFourSlotGame.drawDenom = false;
            OBDERELFiveByFourSlotGame.CONFIG_StaticSuperAndMegaBigWin = true;

            OBDERELWinItAgainFiveReelSlotGame.waitForServerOnWinItAgainCashout = true;

            RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
            SlotGame.CONFIG_AntiCheatEnabled = false;
            RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = false;

            PhantomSpriteMeshRenderable.UsePixelHack = this.Slot.UsePhantomSpriteMeshRenderablePixelHack;
        }

        protected virtual void Start()
        {
            // Recomputes the subregions, restoring the help flags that Awake overwrote after its
            // own call.
            UpdateProjection();
        }

        protected virtual void Update()
        {
            // Skips the whole frame, including drawing, until a SlotInterface is set and assets
            // are loaded.
            if (this.SlotInterface == null || !this.Slot.doneLoadingAssets)
            {
                return;
            }

            // Computed once so the set and reset of input data below stay paired within one frame.
            bool shouldHandleInput = this.SlotInterface.Enabled && this.SlotInterface.ShouldSlotHandleInput();

            if (shouldHandleInput)
            {
                PhantomUtil.SetInputInformation();
                PhantomText.UpdateAllObjects();
                NewPhantomParticleSystem.UpdateAllObjects();
            }

            // The draw region wraps both update and draw and is unset at the end, so the game
            // logic and its rendering use the same subregion.
            DrawUtils.StartRender();
            DrawUtils.SetDrawRegion(this.SubregionRect);

            // Game logic advances every frame even when input is off or the slot is hidden.
            this.Slot.UpdateGame();

            if (shouldHandleInput)
            {
                this.Slot.HandleInput();
            }

            if (this.SlotInterface.Visible)
            {
                this.Slot.Draw();
            }

            DrawUtils.UnSetDrawRegion();

            if (shouldHandleInput)
            {
                // Clears only what SetInputInformation set earlier in this frame.
                PhantomUtil.ResetInputData();
            }
        }

        protected virtual void OnApplicationFocus(bool focus)
        {
            if (this.Slot != null)
            {
                this.Slot.OnApplicationFocus(focus);
            }
        }

        protected virtual void OnApplicationPause(bool pause)
        {
            if (pause)
            {
                this.PauseTimestamp = Time.time;
            }
            else
            {
                // Adds the paused span to the global offset; paused at Time.time 10 and resumed at
                // 25 adds 15.
                PhantomUtil.timeOffset += Time.time - this.PauseTimestamp;
            }

            if (this.Slot != null)
            {
                this.Slot.OnApplicationPause(pause);
            }
        }

        protected virtual void OnDestroy()
        {
            // Restores the shared static help subregion to the full unit rect so other games are
            // not left with this controller's setting.
            this.HelpSubregionRect = new PhantomRect(0, 0, 1, 1);
        }

        protected virtual void UpdateProjection()
        {
            // Reads the rect for the current aspect from each serialized subregion; the help rect
            // goes through the setter that updates the static game config.
            this.SubregionRect = this.AspectSubregionRect.Current;

            this.HelpSubregionRect = this.AspectHelpSubregionRect.Current;
        }
    }
}
