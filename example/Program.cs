/*
 * Builds a form, a map control and a page-layout control, hooks a zoom tool to the map control and
 * a print command to the layout control, and prints what each one reports. The print command also
 * adds its own toolbar and menu entries through IToolBarManager. The last step makes the map
 * control's current tool the first zoom tool again.
 */
using System;
using System.Windows.Forms;
using ESRI.ArcGIS.Controls;
using IXVOTEC.MSRP.BaseCommandAndTool;

namespace Example
{
    /// <summary>
    /// A small tool with a right-click menu.
    /// </summary>
    public class ZoomTool : BaseTool
    {
        public override string Caption { get { return "Zoom"; } }
        public override void CreateMore() { m_RightButton.Items.Add("Full extent"); }
        /// <summary>
        /// Stays false until OnCreate has been given a control it accepts, because only then are
        /// both the map and the view filled in.
        /// </summary>
        public bool IsSet { get { return m_pMap != null && m_pActiveView != null; } }
    }

    /// <summary>
    /// A small command that adds its own items to the toolbar and the menu.
    /// </summary>
    public class PrintCommand : BaseCommand, IToolBarManager
    {
        public override string Caption { get { return "Print"; } }
        public bool IsSet { get { return m_pMap != null && m_pActiveView != null; } }
        public void CreateMoreItem(ToolStrip CurToolStrip, ToolStripMenuItem CurMenuItem)
        {
            CurToolStrip.Items.Add(Caption + " (" + m_LoginID + ", " + m_CmdID + ")");
            CurMenuItem.DropDownItems.Add(Caption + " preview");
        }
    }

    public static class Program
    {
        public static void Main()
        {
            Form form = new Form();
            AxMapControl mapControl = new AxMapControl();
            AxPageLayoutControl layoutControl = new AxPageLayoutControl();
            ZoomTool tool = new ZoomTool();
            PrintCommand command = new PrintCommand();
            tool.ParentForm = form;
            command.ParentForm = form;
            command.LoginID = "user1";
            command.CmdID = "cmd7";

            // The control goes in as the hook object, and the tool reads its map and view from it.
            tool.OnCreate(mapControl);
            command.OnCreate(layoutControl);
            Console.WriteLine("tool: " + tool.Caption + ", category " + tool.Category + ", message " + tool.Message
                + ", tooltip " + tool.Tooltip + ", map and view set " + tool.IsSet);
            // RightButton is filled by CreateMore during OnCreate, so here it should hold the
            // single "Full extent" entry.
            foreach (ToolStripItem item in tool.RightButton.Items)
                Console.WriteLine("tool menu item: " + item.Text);
            Console.WriteLine("command: " + command.Caption + ", category " + command.Category + ", message " + command.Message
                + ", tooltip " + command.Tooltip + ", map and view set " + command.IsSet);

            ToolStrip toolStrip = new ToolStrip();
            ToolStripMenuItem menuItem = new ToolStripMenuItem("File");
            ((IToolBarManager)command).CreateMoreItem(toolStrip, menuItem);
            // Both the toolbar and the menu started empty, so index 0 is the entry CreateMoreItem
            // has just added to each.
            Console.WriteLine("toolbar item: " + toolStrip.Items[0].Text + ", menu item: " + menuItem.DropDownItems[0].Text);

            // A different tool is made current first, so that the escape has something to replace
            // and the printed comparison shows whether the switch happened.
            mapControl.CurrentTool = new ZoomTool();
            ToolSwitch.EscapeToLastMapTool(mapControl, tool);
            Console.WriteLine("current tool after escape: " + ((BaseTool)mapControl.CurrentTool).Caption
                + ", the last tool " + (mapControl.CurrentTool == tool));
        }
    }
}
