/*
 * xUnit tests for the library's base tool and base command, run through two small subclasses that
 * expose the protected fields the base classes fill in OnCreate and count the calls to CreateMore.
 * Each test builds its own controls and objects, so no state carries over between tests. The cases
 * cover hooking to a map control and to a page-layout control, a null or unknown hook, the default
 * strings the host reads, the values the host hands in, switching back to the last tool, and the
 * optional toolbar and menu hook.
 */
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.SystemUI;
using Xunit;

namespace IXVOTEC.MSRP.BaseCommandAndTool.Tests
{
    /// <summary>
    /// Read-only properties expose the protected fields, so that assertions can compare them with
    /// the control's own objects.
    /// </summary>
    public class ZoomTool : BaseTool
    {
        /// <summary>
        /// Stays 0 when OnCreate turns down the hook, which is how the null-hook test shows that
        /// CreateMore was skipped.
        /// </summary>
        public int CreateMoreCalls;
        public override string Caption { get { return "Zoom"; } }
        public override void CreateMore() { CreateMoreCalls++; m_RightButton.Items.Add("Full extent"); }
        public IMap Map { get { return m_pMap; } }
        public Control MapControl { get { return m_pMapControl; } }
        public IActiveView ActiveView { get { return m_pActiveView; } }
        public object Parent { get { return m_ParentForm; } }
    }

    public class PrintCommand : BaseCommand, IToolBarManager
    {
        /// <summary>
        /// Set inside CreateMore, so it records whether the map, control and view were already
        /// filled at the moment OnCreate called the hook, not afterwards.
        /// </summary>
        public bool FieldsSetAtCreateMore;
        public int CreateMoreCalls;
        public override string Caption { get { return "Print"; } }
        /// <summary>
        /// The defaults test compares ClassName against this value.
        /// </summary>
        public override string Name { get { return "PrintCommand"; } }
        public override void CreateMore()
        {
            CreateMoreCalls++;
            FieldsSetAtCreateMore = m_pMap != null && m_pMapControl != null && m_pActiveView != null;
        }
        public IMap Map { get { return m_pMap; } }
        public IActiveView ActiveView { get { return m_pActiveView; } }
        public object Parent { get { return m_ParentForm; } }
        public string Id { get { return m_CmdID; } }
        public void CreateMoreItem(ToolStrip CurToolStrip, ToolStripMenuItem CurMenuItem)
        {
            CurToolStrip.Items.Add(Caption);
            CurMenuItem.DropDownItems.Add(Caption + " preview");
        }
    }

    public class BaseCommandAndToolTests
    {
        [Fact]
        public void ToolOnCreateSetsFieldsAndBuildsMenuOnBothControls()
        {
            AxMapControl mapControl = new AxMapControl();
            ZoomTool tool = new ZoomTool();
            tool.OnCreate(mapControl);
            // On a map control the map and the view are one Map object, so these two checks also
            // pass if map and view are swapped; the page-layout case below tells them apart.
            Assert.Same(mapControl.Map, tool.Map);
            Assert.Same(mapControl, tool.MapControl);
            Assert.Same(mapControl.ActiveView, tool.ActiveView);
            Assert.Equal("Full extent", tool.RightButton.Items[0].Text);

            AxPageLayoutControl layoutControl = new AxPageLayoutControl();
            tool = new ZoomTool();
            tool.OnCreate(layoutControl);
            // On a page layout the map must come from the view's FocusMap, a separate object from
            // the view, as the NotSame check confirms.
            Assert.Same(layoutControl.ActiveView.FocusMap, tool.Map);
            Assert.Same(layoutControl.ActiveView, tool.ActiveView);
            Assert.NotSame(tool.ActiveView, tool.Map);
            // A fresh tool was used, so exactly one item shows that CreateMore ran once for this
            // OnCreate.
            Assert.Single(tool.RightButton.Items);
        }

        [Fact]
        public void CommandOnCreateSetsFieldsBeforeCreateMoreOnBothControls()
        {
            AxMapControl mapControl = new AxMapControl();
            PrintCommand command = new PrintCommand();
            command.OnCreate(mapControl);
            // True only if OnCreate filled all three fields before calling CreateMore.
            Assert.True(command.FieldsSetAtCreateMore);
            Assert.Same(mapControl.Map, command.Map);

            AxPageLayoutControl layoutControl = new AxPageLayoutControl();
            command = new PrintCommand();
            command.OnCreate(layoutControl);
            Assert.True(command.FieldsSetAtCreateMore);
            Assert.Same(layoutControl.ActiveView.FocusMap, command.Map);
            Assert.Same(layoutControl.ActiveView, command.ActiveView);
        }

        [Fact]
        public void NullOrUnknownHookLeavesToolAndCommandUnset()
        {
            // Null and a Label are both hooks the base classes don't recognize; they must leave
            // every field null, RightButton unbuilt and CreateMore uncalled.
            foreach (object hook in new object[] { null, new Label() })
            {
                ZoomTool tool = new ZoomTool();
                tool.OnCreate(hook);
                Assert.Null(tool.Map);
                Assert.Null(tool.MapControl);
                Assert.Null(tool.RightButton);
                Assert.Equal(0, tool.CreateMoreCalls);

                PrintCommand command = new PrintCommand();
                command.OnCreate(hook);
                Assert.Null(command.Map);
                Assert.Equal(0, command.CreateMoreCalls);
            }
        }

        [Fact]
        public void HostReadsDefaultsThatFollowCaptionAndName()
        {
            ICommand tool = new ZoomTool();
            // With no overrides, Category, Message and Tooltip are all expected to equal Caption.
            Assert.Equal(new[] { "Zoom", "Zoom", "Zoom" }, new[] { tool.Category, tool.Message, tool.Tooltip });
            // The test expects the tool to let itself be deactivated and not to claim the context
            // menu.
            Assert.True(((ITool)tool).Deactivate());
            Assert.False(((ITool)tool).OnContextMenu(0, 0));

            PrintCommand command = new PrintCommand();
            Assert.Equal(new[] { "Print", "Print", "Print" }, new[] { command.Category, command.Message, command.Tooltip });
            Assert.Equal("PrintCommand", command.ClassName);
            // The flags the host reads are expected to default to enabled, on both toolbar and
            // menu, and exclusive with other tools, but neither checked nor followed by a
            // separator.
            Assert.True(command.Enabled && command.IsAddToToolBar && command.IsAddToMenuStrip && command.IsMutexWithOther);
            Assert.False(command.Checked || command.IsFlowSeparator);
        }

        [Fact]
        public void HostHandsInParentFormLoginIdAndCmdId()
        {
            // ParentForm is set through ILibManager, as the host does, and then read back through
            // the protected field.
            Form form = new Form();
            ZoomTool tool = new ZoomTool();
            PrintCommand command = new PrintCommand();
            ((ILibManager)tool).ParentForm = form;
            ((ILibManager)command).ParentForm = form;
            command.LoginID = "user1";
            command.CmdID = "cmd7";
            Assert.Same(form, tool.Parent);
            Assert.Same(form, command.Parent);
            Assert.Equal("user1", command.LoginID);
            Assert.Equal("cmd7", command.Id);
        }

        [Fact]
        public void EscapeToLastMapToolBringsBackLastToolOnBothControls()
        {
            // Each control starts with a different ZoomTool, so Same proves that the escape really
            // swapped in last.
            ZoomTool last = new ZoomTool();
            AxMapControl mapControl = new AxMapControl();
            mapControl.CurrentTool = new ZoomTool();
            ToolSwitch.EscapeToLastMapTool(mapControl, last);
            Assert.Same(last, mapControl.CurrentTool);

            AxPageLayoutControl layoutControl = new AxPageLayoutControl();
            layoutControl.CurrentTool = new ZoomTool();
            ToolSwitch.EscapeToLastMapTool(layoutControl, last);
            Assert.Same(last, layoutControl.CurrentTool);

            // A Label is no map control; the test only requires that the call returns without
            // throwing.
            ToolSwitch.EscapeToLastMapTool(new Label(), last);
            Assert.True(ToolSwitch.IsCanMapToolSwitch(new PrintCommand(), last));
        }

        [Fact]
        public void HostCallsCreateMoreItemOnToolBarManagerCommand()
        {
            ICommand command = new PrintCommand();
            ToolStrip toolStrip = new ToolStrip();
            ToolStripMenuItem menuItem = new ToolStripMenuItem("File");
            // The host's pattern: only commands that implement IToolBarManager get asked for extra
            // toolbar and menu items.
            if (command is IToolBarManager)
            {
                IToolBarManager manager = (IToolBarManager)command;
                manager.CreateMoreItem(toolStrip, menuItem);
            }
            Assert.Equal("Print", toolStrip.Items[0].Text);
            Assert.Equal("Print preview", menuItem.DropDownItems[0].Text);
        }
    }
}
