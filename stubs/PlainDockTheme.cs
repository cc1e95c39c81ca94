// Stand-in for a DockPanelSuite theme package, which no registry here serves: DockPanelSuite 3.1.1
// refuses to show content while a panel has its built-in theme, so this theme takes over the
// factories, palette and services of that built-in theme and nothing else.
using WeifenLuo.WinFormsUI.Docking;

namespace FileViewer.Views
{
    /// <summary>
    /// The plain docking theme set on the main form's panel before anything is shown.
    /// </summary>
    public class PlainDockTheme : ThemeBase
    {
        public PlainDockTheme()
        {
            var builtIn = new DockPanel().Theme;
            ColorPalette = builtIn.ColorPalette;
            ImageService = builtIn.ImageService;
            PaintingService = builtIn.PaintingService;
            var from = builtIn.Extender;
            Extender.AutoHideStripFactory = from.AutoHideStripFactory;
            Extender.AutoHideWindowFactory = from.AutoHideWindowFactory;
            Extender.DockIndicatorFactory = from.DockIndicatorFactory;
            Extender.DockOutlineFactory = from.DockOutlineFactory;
            Extender.DockPaneCaptionFactory = from.DockPaneCaptionFactory;
            Extender.DockPaneFactory = from.DockPaneFactory;
            Extender.DockPaneSplitterControlFactory = from.DockPaneSplitterControlFactory;
            Extender.DockPaneStripFactory = from.DockPaneStripFactory;
            Extender.DockWindowFactory = from.DockWindowFactory;
            Extender.FloatWindowFactory = from.FloatWindowFactory;
            Extender.PaneIndicatorFactory = from.PaneIndicatorFactory;
            Extender.PanelIndicatorFactory = from.PanelIndicatorFactory;
            Extender.WindowSplitterControlFactory = from.WindowSplitterControlFactory;
        }
    }
}
