using System;
using System.Windows.Forms;
using System.Drawing;
using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.Carto;

namespace IXVOTEC.MSRP.BaseCommandAndTool
{
    /// <summary>
/// 地图工具切换辅助类
/// </summary>
    public static class ToolSwitch
    {
        ///// <summary>
        ///// 在退出当前工具时，激活最近使用过的工具
        ///// </summary>
        ///// <param name="pMapcontrol"></param>
        ///// <param name="LastMapTool"></param>
        public static void EscapeToLastMapTool(object pMapcontrol, BaseTool LastMapTool)
        {
            if (pMapcontrol is AxMapControl)
            {
                AxMapControl _mapControl = (AxMapControl)pMapcontrol;
                _mapControl.CurrentTool = LastMapTool;
            }
            else if (pMapcontrol is AxPageLayoutControl)
            {
                AxPageLayoutControl _pLControl = (AxPageLayoutControl)pMapcontrol;
                _pLControl.CurrentTool = LastMapTool;
            }
        }

        ///// <summary>
        ///// 判断是否可以进行工具切换
        ///// </summary>
        ///// <param name="command"></param>
        ///// <returns></returns>
        public static bool IsCanMapToolSwitch(object command,BaseTool LastMapTool)
        {
            // Always returns true, so any tool switch is allowed whatever command or last tool is
            // passed in.
            return true;
        }
    }

    /// <summary>
/// 基础功能工具类
/// </summary>
    public class BaseTool : ILibManager, ICommand, ITool
    {
        #region Tool的接口开发

        /// <summary>
        /// ESRI.ArcGIS.SystemUI.ITool 图标的编号
        /// </summary>
        public virtual int Bitmap { get { return 0; } }
        /// <summary>
        /// ESRI.ArcGIS.SystemUI.ITool 名称
        /// </summary>
        public virtual string Caption { get { return ""; } }
        /// <summary>
        /// ESRI.ArcGIS.SystemUI.ITool 类型
        /// </summary>
        public virtual string Category
        {
            // Category falls back to Caption. A tool that overrides only Caption is therefore
            // grouped under its own caption.
            get { return Caption; }
        }
        /// <summary>
        /// ESRI.ArcGIS.SystemUI.ITool 是否使用
        /// </summary>
        public virtual bool Checked { get { return false; } }
        /// <summary>
        /// ESRI.ArcGIS.SystemUI.ITool 是否可用
        /// </summary>
        public virtual bool Enabled { get { return true; } }
        /// <summary>
        /// ESRI.ArcGIS.SystemUI.ITool 上下文帮助标记
        /// </summary>
        public virtual int HelpContextID { get { return 0; } }
        /// <summary>
        /// ESRI.ArcGIS.SystemUI.ITool 帮助文件
        /// </summary>
        public virtual string HelpFile { get { return ""; } }
        /// <summary>
        /// ESRI.ArcGIS.SystemUI.ITool 状态栏提示文本
        /// </summary>
        public virtual string Message { get { return Caption; } }
        /// <summary>
        /// ESRI.ArcGIS.SystemUI.ITool 名称
        /// </summary>
        public virtual string Name { get { return ""; } }
        /// <summary>
        /// ESRI.ArcGIS.SystemUI.ITool 单击事件
        /// </summary>
        public virtual void OnClick() { }
        /// <summary>
        /// ESRI.ArcGIS.SystemUI.ITool 初始化函数
        /// </summary>
        /// <param name="hook"></param>
        public virtual void OnCreate(object hook)
        {
            // A null hook leaves the map, control and view fields null. Every override that reads
            // them must cope with null until a valid hook has been passed.
            if (hook == null)
                return;

            // Only the map control and the page-layout control are recognised. Any other hook
            // returns early and leaves every field unset, including the right-click menu.
            if (hook is AxMapControl)
            {
                AxMapControl _mapControl = (AxMapControl)hook;
                m_pMapControl = _mapControl;
                m_pMap = _mapControl.Map;
                m_pActiveView = _mapControl.ActiveView;
            }
            else if (hook is AxPageLayoutControl)
            {
                AxPageLayoutControl _pLControl = (AxPageLayoutControl)hook;
                m_pMapControl = _pLControl;
                // In page-layout mode the map is the layout's focus map and the active view is the
                // whole page. The two point at different objects, unlike in the map-control
                // branch.
                m_pMap = _pLControl.ActiveView.FocusMap;
                m_pActiveView = _pLControl.ActiveView;
            }
            else
                return;
            // The right-click menu is created only after a recognised hook. As in
            // BaseCommand.OnCreate, CreateMore runs last, so a tool can build its menu there.
            m_RightButton = new ContextMenuStrip();
            CreateMore();
        }
        /// <summary>
        /// ESRI.ArcGIS.SystemUI.ITool 工具简短提示
        /// </summary>
        public virtual string Tooltip
        {
            // Tooltip and Message both follow Caption unless they are overridden.
            get { return Caption; }
        }
        /// <summary>
        /// ESRI.ArcGIS.SystemUI.ITool 光标
        /// </summary>
        public virtual int Cursor
        {
            // Zero is passed back to the control as the cursor handle for this tool.
            get { return 0; }
        }
        /// <summary>
        /// ESRI.ArcGIS.SystemUI.ITool 退出当前工具时触发事件
        /// </summary>
        /// <returns></returns>
        public virtual bool Deactivate()
        {
            // Returning true lets the control switch away from this tool at any time.
            return true;
        }
        /// <summary>
        /// ESRI.ArcGIS.SystemUI.ITool 右击事件 
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public virtual bool OnContextMenu(int x, int y)
        {
            // False tells the control that the tool showed no menu of its own, so the control's
            // default context menu is not suppressed.
            return false;
        }
        /// <summary>
        /// ESRI.ArcGIS.SystemUI.ITool 双击事件
        /// </summary>
        public virtual void OnDblClick()
        { }
        /// <summary>
        /// ESRI.ArcGIS.SystemUI.ITool 键盘按下事件
        /// </summary>
        /// <param name="keyCode"></param>
        /// <param name="shift"></param>
        public virtual void OnKeyDown(int keyCode, int shift)
        { }
        /// <summary>
        /// ESRI.ArcGIS.SystemUI.ITool 键盘松开事件
        /// </summary>
        /// <param name="keyCode"></param>
        /// <param name="shift"></param>
        public virtual void OnKeyUp(int keyCode, int shift)
        { }
        /// <summary>
        /// ESRI.ArcGIS.SystemUI.ITool 鼠标按下事件
        /// </summary>
        /// <param name="button"></param>
        /// <param name="shift"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public virtual void OnMouseDown(int button, int shift, int x, int y)
        { }
        /// <summary>
        /// ESRI.ArcGIS.SystemUI.ITool 鼠标移动
        /// </summary>
        /// <param name="button"></param>
        /// <param name="shift"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public virtual void OnMouseMove(int button, int shift, int x, int y)
        { }
        /// <summary>
        /// ESRI.ArcGIS.SystemUI.ITool 鼠标松开
        /// </summary>
        /// <param name="button"></param>
        /// <param name="shift"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public virtual void OnMouseUp(int button, int shift, int x, int y)
        { }
        /// <summary>
        /// ESRI.ArcGIS.SystemUI.ITool 刷新事件
        /// </summary>
        /// <param name="hdc"></param>
        public virtual void Refresh(int hdc)
        { }
        /// <summary>
        /// 获取和设置鼠标右键上的菜单
        /// </summary>
        public virtual ContextMenuStrip RightButton
        {
            get
            {
                // This stays null until OnCreate has run with a map or page-layout hook, or until
                // a menu is assigned here.
                return m_RightButton;
            }
            set
            {
                m_RightButton = value;
            }
        }

        #endregion

        #region 类的属性和方法
        /// <summary>
        /// Nothing in this base class assigns this field.
        /// </summary>
        protected string m_CmdID;                       //当前工具ID
        /// <summary>
        /// 当前地图图层
        /// </summary>
        protected IMap m_pMap;
        /// <summary>
        /// 当前地图控件
        /// </summary>
        protected Control m_pMapControl;
        /// <summary>
        /// 当前激活的视图
        /// </summary>
        protected IActiveView m_pActiveView;
        /// <summary>
        /// 鼠标右键弹出菜单
        /// </summary>
        protected ContextMenuStrip m_RightButton;
        /// <summary>
        /// 当前工具的父指针
        /// </summary>
        protected Object m_ParentForm;
        /// <summary>
        /// ParentForm is write-only to satisfy ILibManager. Subclasses read the owning window
        /// through m_ParentForm.
        /// </summary>
        public virtual Object ParentForm
        {
            set { m_ParentForm = value; }
        }

        /// <summary>
        /// 创建工具右键菜单
        /// </summary>
        public virtual void CreateMore()
        {
        }
        #endregion
    }

    /// <summary>
/// 效应资源平台基础功能基类
/// </summary>
    public class BaseCommand : ICommand, ILibManager
    {

        #region 类的属性和方法定义

        protected string m_LoginID;                //当前用户登录ID
        /// <summary>
        /// The login ID is stored as given, and nothing here checks it.
        /// </summary>
        public virtual string LoginID
        {
            get { return m_LoginID; }
            set { m_LoginID = value; }
        }
      
        protected string m_CmdID;                //当前命令ID
        /// <summary>
        /// CmdID is write-only. Derived commands read the value through m_CmdID.
        /// </summary>
        public virtual string CmdID
        {
            set { m_CmdID = value; }
        }
        /// <summary>
        ///获取iCommand的类别编号（菜单分组作用，同类型的放到一个分组中，显示成一栏，之间用—）
        /// </summary>
        public virtual int CmdIndex
        {
            // Commands with the same index are shown in one menu group, with a separator between
            // groups. Every command falls in group 0 unless it overrides this.
            get { return 0; }
        }
        /// <summary>
        /// 是否添加到工具栏
        /// </summary>
        public virtual bool IsAddToToolBar
        {
            get { return true; }
        }

        /// <summary>
        /// 是否添加到菜单栏
        /// </summary>
        public virtual bool IsAddToMenuStrip
        {
            get { return true; }
        }
        /// <summary>
        /// 获取类名
        /// </summary>
        public virtual string ClassName
        {
            // ClassName follows Name, which is empty by default, so a command that does not
            // override either has an empty class name.
            get { return Name; }
        }
        /// <summary>
        /// 命令按钮图片显示风格
        /// </summary>
        public virtual int CmdPictureDis
        {
            // 0 shows the button picture and 1 shows text only. No other value is given a meaning
            // here.
            get { return 0; }
            //0表示显示按钮图片，1表示只显示文字
        }

        /// <summary>
        /// 命令按钮的图片
        /// </summary>
        public virtual System.Drawing.Bitmap GetBitmap
        {
            // A null bitmap means the command has no picture unless a subclass supplies one.
            get { return null; }
        }
         /// <summary>
        /// 当前命令的父指针
        /// </summary>
        protected Object m_ParentForm;
        /// <summary>
        /// ParentForm is write-only to satisfy ILibManager. Subclasses read the owning window
        /// through m_ParentForm.
        /// </summary>
        public virtual object ParentForm
        {
            set
            { m_ParentForm = value; }
        }

        /// <summary>
        /// 是否与其它工具是排斥的
        /// </summary>
        public virtual bool IsMutexWithOther
        {
            // True by default marks the command as exclusive with other tools.
            get { return true; }
        }

        /// <summary>
        /// 独立组，表示和其它同Category的项隔开
        /// </summary>
        public virtual bool IsFlowSeparator
        {
            // True puts the item in its own group, apart from other items of the same Category.
            get { return false; }
        }

        /// <summary>
        /// 获取 ESRI.ArcGIS.SystemUI.ICommand 图标的编号
        /// </summary>
        public virtual int Bitmap { get { return 0; } }

        /// <summary>
        /// 获取 ESRI.ArcGIS.SystemUI.ICommand 命令名称
        /// </summary>
        public virtual string Caption { get { return ""; } }

        /// <summary>
        /// 获取 ESRI.ArcGIS.SystemUI.ICommand 类型
        /// </summary>
        public virtual string Category
        {
            // Category falls back to Caption, so commands that do not override it each get a
            // category of their own caption.
            get { return Caption; }
        }

        /// <summary>
        /// 获取 ESRI.ArcGIS.SystemUI.ICommand 命令是否需要反显，即去中
        /// </summary>
        public virtual bool Checked { get { return false; } }

        /// <summary>
        /// 获取 ESRI.ArcGIS.SystemUI.ICommand 命令是否有效
        /// </summary>
        public virtual bool Enabled { get { return true; } }

        /// <summary>
        /// 获取 ESRI.ArcGIS.SystemUI.ICommand 命令上下文帮助标记
        /// </summary>
        public virtual int HelpContextID { get { return 0; } }

        /// <summary>
        /// 获取 ESRI.ArcGIS.SystemUI.ICommand 命令帮助文件
        /// </summary>
        public virtual string HelpFile { get { return ""; } }
        /// <summary>
        /// 获取 ESRI.ArcGIS.SystemUI.ICommand 命令状态栏消息文本
        /// </summary>
        public virtual string Message { get { return Caption; } }

        /// <summary>
        /// 获取 ESRI.ArcGIS.SystemUI.ICommand 命令名称
        /// </summary>
        public virtual string Name { get {return ""; } }

        /// <summary>
        /// 获取 ESRI.ArcGIS.SystemUI.ICommand 命令单击事件
        /// </summary>
        public virtual void OnClick() { }

        /// <summary>
        /// 获取 ESRI.ArcGIS.SystemUI.ICommand 初始化函数
        /// </summary>
        /// <param name="hook"></param>
        public virtual void OnCreate(object hook)
        {
            if (hook == null)
                return;
            // Only the map control and the page-layout control are recognised. Any other hook
            // leaves the fields unset.
            if (hook is AxMapControl)
            {
                AxMapControl _mapControl = (AxMapControl)hook;
                m_pMapControl = _mapControl;
                m_pMap = _mapControl.Map;
                m_pActiveView = _mapControl.ActiveView;
            }
            else if (hook is AxPageLayoutControl)
            {
                AxPageLayoutControl _pLControl = (AxPageLayoutControl)hook;
                m_pMapControl = _pLControl;
                // In page-layout mode the map is the layout's focus map, while the active view is
                // the page layout itself.
                m_pMap = _pLControl.ActiveView.FocusMap;
                m_pActiveView = _pLControl.ActiveView;
            }
            else
            {
                // An unknown hook returns before CreateMore, so no right-click menu is built for
                // it.
                return;
            }
            // CreateMore runs last so that overrides can rely on the map, control and view fields
            // already being set.
            CreateMore();
        }

        /// <summary>
        /// 获取 ESRI.ArcGIS.SystemUI.ICommand 简短提示
        /// </summary>
        public virtual string Tooltip
        {
            get { return Caption; }
        }
         /// <summary>
        /// 当前地图图层
        /// </summary>
        protected IMap m_pMap;

        /// <summary>
        /// 当前地图控件
        /// </summary>
        protected Control m_pMapControl;

        /// <summary>
        /// 当前激活的视图
        /// </summary>
        protected IActiveView m_pActiveView;

        /// <summary>
        /// 创建命令右键菜单
        /// </summary>
        public virtual void CreateMore()
        {
        }
        #endregion
    }

    /// <summary>
/// 命令工具栏菜单接口
/// </summary>
    public interface IToolBarManager
    {
        /// <summary>
        /// The first argument is the toolbar and the second is the menu item, so implementations
        /// can add their extra items to both.
        /// </summary>
        void CreateMoreItem(ToolStrip CurToolStrip, ToolStripMenuItem CurMenuItem);


    }
}
