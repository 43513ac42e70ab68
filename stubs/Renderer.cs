// Stand-in for the EvviRex 3D renderer, which is not rebuilt here. The control takes the
// effects that the editor hands on through the distributor and paints what it was handed: the
// last change, the effect file, the day or night background and whether grid and ground are on.
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using EvviRex.Interfaces.Events;
using EvviRex.Interfaces.Interfaces;
using EvviRex.Object.DataModel;
using EvviRex.ParticleEffects;

namespace EvviRex.Object.Renderer
{
    public enum RenderMode
    {
        Day,
        Night
    }

    public enum Axis
    {
        X,
        Y,
        Z
    }

    public class Renderer3DControl : UserControl, IReceiveObjectChanged
    {
        public Renderer3DControl()
        {
            DoubleBuffered = true;
        }

        public bool ShowToolbar { get; set; }

        /// <summary>The last change handed on, and its description.</summary>
        public ObjectModel Model { get; private set; }
        public string ChangeDescription { get; private set; }

        public void InitializeHandlers(ITextureCache textureCache, IErrorReporter errorReporter, object parent)
        {
            EventDistributor.Instance.RegisterComponent(this);
        }

        public void UnRegisterEventDistributor()
        {
            EventDistributor.Instance.UnRegisterComponent(this);
        }

        public void OnObjectChanged(ObjectChangeLevel level, ObjectModel obj, object sender, string description)
        {
            Model = obj;
            ChangeDescription = description;
            Invalidate();
        }

        public void UpdateRenderMode(RenderMode mode, bool refresh)
        {
            Renderer3DSettingsWrapper.RenderMode = mode;
            Invalidate();
        }

        public void ToggleGrid()
        {
            Renderer3DSettingsWrapper.ShowGrid = !Renderer3DSettingsWrapper.ShowGrid;
            Invalidate();
        }

        public void ToggleGround()
        {
            Renderer3DSettingsWrapper.ShowGround = !Renderer3DSettingsWrapper.ShowGround;
            Invalidate();
        }

        public void SetGroundParameters(Axis up, double offset)
        {
            Renderer3DSettingsWrapper.GroundUp = up;
            Renderer3DSettingsWrapper.GroundOffset = offset;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            bool day = Renderer3DSettingsWrapper.RenderMode == RenderMode.Day;
            e.Graphics.Clear(day ? Renderer3DSettingsWrapper.BackgroundColor : Renderer3DSettingsWrapper.BackgroundColorNight);
            if (Renderer3DSettingsWrapper.ShowGround)
            {
                using (Brush ground = new SolidBrush(Renderer3DSettingsWrapper.GroundColor))
                    e.Graphics.FillRectangle(ground, 0, Height * 2 / 3, Width, Height / 3);
            }

            if (Renderer3DSettingsWrapper.ShowGrid)
            {
                for (int x = 0; x < Width; x += 40)
                    e.Graphics.DrawLine(Pens.Gray, x, 0, x, Height);
                for (int y = 0; y < Height; y += 40)
                    e.Graphics.DrawLine(Pens.Gray, 0, y, Width, y);
            }

            string text = $"{ChangeDescription ?? "No effect"}\n"
                + $"File: {Model?.FilePath}\n"
                + $"Effect: {(Model?.RootNode as AttachedEffect)?.EffectPath}\n"
                + $"{Renderer3DSettingsWrapper.RenderMode}, grid {(Renderer3DSettingsWrapper.ShowGrid ? "on" : "off")}, "
                + $"ground {(Renderer3DSettingsWrapper.ShowGround ? "on" : "off")} ({Renderer3DSettingsWrapper.GroundUp} up, offset {Renderer3DSettingsWrapper.GroundOffset})";
            e.Graphics.DrawString(text, Font, day ? Brushes.Black : Brushes.White, 8, 8);
        }
    }

    /// <summary>The preview's settings, kept across runs.</summary>
    public static class Renderer3DSettingsWrapper
    {
        private static readonly Store Settings = new Store();

        public static bool ShowSpotLights { get => Settings.ShowSpotLights; set { Settings.ShowSpotLights = value; Settings.Save(); } }
        public static bool ShowParticleEffects { get => Settings.ShowParticleEffects; set { Settings.ShowParticleEffects = value; Settings.Save(); } }
        public static bool ShowGrid { get => Settings.ShowGrid; set { Settings.ShowGrid = value; Settings.Save(); } }
        public static bool ShowGround { get => Settings.ShowGround; set { Settings.ShowGround = value; Settings.Save(); } }
        public static Axis GroundUp { get => Settings.GroundUp; set { Settings.GroundUp = value; Settings.Save(); } }
        public static double GroundOffset { get => Settings.GroundOffset; set { Settings.GroundOffset = value; Settings.Save(); } }
        public static bool PlaySounds { get => Settings.PlaySounds; set { Settings.PlaySounds = value; Settings.Save(); } }
        public static bool FadeParticles { get => Settings.FadeParticles; set { Settings.FadeParticles = value; Settings.Save(); } }
        public static RenderMode RenderMode { get => Settings.RenderMode; set { Settings.RenderMode = value; Settings.Save(); } }
        public static Color BackgroundColor { get => Settings.BackgroundColor; set { Settings.BackgroundColor = value; Settings.Save(); } }
        public static Color BackgroundColorNight { get => Settings.BackgroundColorNight; set { Settings.BackgroundColorNight = value; Settings.Save(); } }
        public static Color GroundColor { get => Settings.GroundColor; set { Settings.GroundColor = value; Settings.Save(); } }

        private sealed class Store : StoredSettings
        {
            [UserScopedSetting, DefaultSettingValue("True")]
            public bool ShowSpotLights { get => (bool)this[nameof(ShowSpotLights)]; set => this[nameof(ShowSpotLights)] = value; }

            [UserScopedSetting, DefaultSettingValue("True")]
            public bool ShowParticleEffects { get => (bool)this[nameof(ShowParticleEffects)]; set => this[nameof(ShowParticleEffects)] = value; }

            [UserScopedSetting, DefaultSettingValue("True")]
            public bool ShowGrid { get => (bool)this[nameof(ShowGrid)]; set => this[nameof(ShowGrid)] = value; }

            [UserScopedSetting, DefaultSettingValue("False")]
            public bool ShowGround { get => (bool)this[nameof(ShowGround)]; set => this[nameof(ShowGround)] = value; }

            [UserScopedSetting, DefaultSettingValue("Z")]
            public Axis GroundUp { get => (Axis)this[nameof(GroundUp)]; set => this[nameof(GroundUp)] = value; }

            [UserScopedSetting, DefaultSettingValue("0")]
            public double GroundOffset { get => (double)this[nameof(GroundOffset)]; set => this[nameof(GroundOffset)] = value; }

            [UserScopedSetting, DefaultSettingValue("True")]
            public bool PlaySounds { get => (bool)this[nameof(PlaySounds)]; set => this[nameof(PlaySounds)] = value; }

            [UserScopedSetting, DefaultSettingValue("True")]
            public bool FadeParticles { get => (bool)this[nameof(FadeParticles)]; set => this[nameof(FadeParticles)] = value; }

            [UserScopedSetting, DefaultSettingValue("Day")]
            public RenderMode RenderMode { get => (RenderMode)this[nameof(RenderMode)]; set => this[nameof(RenderMode)] = value; }

            [UserScopedSetting, DefaultSettingValue("SkyBlue")]
            public Color BackgroundColor { get => (Color)this[nameof(BackgroundColor)]; set => this[nameof(BackgroundColor)] = value; }

            [UserScopedSetting, DefaultSettingValue("MidnightBlue")]
            public Color BackgroundColorNight { get => (Color)this[nameof(BackgroundColorNight)]; set => this[nameof(BackgroundColorNight)] = value; }

            [UserScopedSetting, DefaultSettingValue("DarkOliveGreen")]
            public Color GroundColor { get => (Color)this[nameof(GroundColor)]; set => this[nameof(GroundColor)] = value; }
        }
    }
}
