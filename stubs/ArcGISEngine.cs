// A stand-in for ArcGIS Engine, the host program, which can't be had here: just the types and
// members that the library uses, so that its code builds and runs. Not the real controls.
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.SystemUI;

namespace ESRI.ArcGIS.SystemUI
{
    /// <summary>
    /// Stand-in for the host's command interface.
    /// </summary>
    public interface ICommand
    {
        int Bitmap { get; }
        string Caption { get; }
        string Category { get; }
        bool Checked { get; }
        bool Enabled { get; }
        int HelpContextID { get; }
        string HelpFile { get; }
        string Message { get; }
        string Name { get; }
        void OnClick();
        void OnCreate(object hook);
        string Tooltip { get; }
    }

    /// <summary>
    /// Stand-in for the host's map tool interface.
    /// </summary>
    public interface ITool
    {
        int Cursor { get; }
        bool Deactivate();
        bool OnContextMenu(int x, int y);
        void OnDblClick();
        void OnKeyDown(int keyCode, int shift);
        void OnKeyUp(int keyCode, int shift);
        void OnMouseDown(int button, int shift, int x, int y);
        void OnMouseMove(int button, int shift, int x, int y);
        void OnMouseUp(int button, int shift, int x, int y);
        void Refresh(int hdc);
    }
}

namespace ESRI.ArcGIS.Carto
{
    /// <summary>
    /// Stand-in for a map.
    /// </summary>
    public interface IMap
    {
    }

    /// <summary>
    /// Stand-in for a view that the control draws.
    /// </summary>
    public interface IActiveView
    {
        IMap FocusMap { get; }
    }

    /// <summary>
    /// A plain map, which is also its own view.
    /// </summary>
    public class Map : IMap, IActiveView
    {
        /// <summary>
        /// A map's view focuses on the map itself.
        /// </summary>
        public IMap FocusMap { get { return this; } }
    }

    /// <summary>
    /// A plain page layout, a view that holds a separate map.
    /// </summary>
    public class PageLayout : IActiveView
    {
        private IMap m_FocusMap = new Map();
        /// <summary>
        /// The map on the page.
        /// </summary>
        public IMap FocusMap { get { return m_FocusMap; } }
    }
}

namespace ESRI.ArcGIS.Controls
{
    /// <summary>
    /// Stand-in for the map control: its map and its view are one map object.
    /// </summary>
    public class AxMapControl : Control
    {
        private Map m_Map = new Map();
        /// <summary>
        /// The control's map.
        /// </summary>
        public IMap Map { get { return m_Map; } }
        /// <summary>
        /// The control's view, the map itself.
        /// </summary>
        public IActiveView ActiveView { get { return m_Map; } }
        /// <summary>
        /// The tool that the control hands its mouse and keys to.
        /// </summary>
        public ITool CurrentTool { get; set; }
    }

    /// <summary>
    /// Stand-in for the page-layout control: its view is a page layout.
    /// </summary>
    public class AxPageLayoutControl : Control
    {
        private PageLayout m_PageLayout = new PageLayout();
        /// <summary>
        /// The control's view, the whole page.
        /// </summary>
        public IActiveView ActiveView { get { return m_PageLayout; } }
        /// <summary>
        /// The tool that the control hands its mouse and keys to.
        /// </summary>
        public ITool CurrentTool { get; set; }
    }
}
