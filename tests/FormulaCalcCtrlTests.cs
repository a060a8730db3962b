/*
 * Drives the formula control inside a shown form the way a user and a host would. Each test gets a
 * fresh form, control and temporary library folder. A test writes formula files, selects tree
 * nodes, clicks buttons and raises protected event methods by reflection, then checks tree node
 * data, list rows, history entries and the events that were raised. Parallel test runs are turned
 * off for the whole assembly because tests share process-wide state such as the cursor position,
 * Console.Out and the registry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KwCalc.Tests
{
    public class FormulaCalcCtrlTests : IDisposable
    {
        Form m_form = new Form();
        FormulaCalcCtrl m_calcCtrl = new FormulaCalcCtrl();
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so each test instance gets its own
        /// folder; Dispose deletes it recursively.
        /// </summary>
        string m_strLibPath = Path.Combine(Path.GetTempPath(), "KwCalcLib" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// xUnit builds a new instance for each test, so this constructor and Dispose act as
        /// per-test setup and teardown. Showing the form and pumping messages lets the control and
        /// its children exist on screen before a test touches them.
        /// </summary>
        public FormulaCalcCtrlTests()
        {
            Directory.CreateDirectory(m_strLibPath);
            m_form.Controls.Add(m_calcCtrl);
            m_form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            // Disposing the form also disposes the control it contains.
            m_form.Dispose();
            Directory.Delete(m_strLibPath, true);
        }

        void AddFormula(string strFile, string strExpression)
        {
            // Creates any subfolder named in strFile; for example, Geometry\rect_area.txt first
            // creates Geometry.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(m_strLibPath, strFile)));
            File.WriteAllText(Path.Combine(m_strLibPath, strFile), strExpression);
        }

        T Find<T>(string strName) where T : Control
        {
            // Searches every descendant by its Name; Single fails if there is not exactly one
            // match.
            return (T)m_calcCtrl.Controls.Find(strName, true).Single();
        }

        static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            // Flattens the tree depth-first, with each node followed by all of its descendants.
            return nodes.Cast<TreeNode>().SelectMany(node => new[] { node }.Concat(AllNodes(node.Nodes)));
        }

        Tuple<ITEMTYPE, string> CfgData(string strNodeText)
        {
            // Finds the node by its display text; the cast fails if its Tag is not a
            // FormulaCfgData.
            FormulaCfgData cfgData = (FormulaCfgData)AllNodes(Find<TreeView>("treeView_formula").Nodes).Single(node => node.Text == strNodeText).Tag;
            return Tuple.Create(cfgData.eItemType, cfgData.strFolder);
        }

        /// <summary>
        /// Selects the formula node as a user does, then clicks the run button.
        /// </summary>
        void Run(string strFormulaName)
        {
            TreeView treeView = Find<TreeView>("treeView_formula");
            treeView.SelectedNode = AllNodes(treeView.Nodes).Single(node => node.Text == strFormulaName);
            Find<Button>("button_run").PerformClick();
        }

        static void DoubleClick(ListView listView, Rectangle rtCell)
        {
            // OnDoubleClick carries no coordinates, so the real cursor is first moved to the
            // cell's centre; a cell at (100, 20) sized 60×18 puts it at client point (130, 29).
            Cursor.Position = listView.PointToScreen(new Point(rtCell.Left + rtCell.Width / 2, rtCell.Top + rtCell.Height / 2));
            // OnDoubleClick is protected, so it is called through reflection; this raises the
            // list's DoubleClick handlers without a real mouse.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(listView, new object[] { EventArgs.Empty });
        }

        static void PressF2(ListView listView)
        {
            // Raises KeyDown with F2 the same way, without real keyboard input.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(listView, new object[] { new KeyEventArgs(Keys.F2) });
        }

        [Fact]
        public void SetFormulaLibPath_ShowsFoldersAndFormulasAsNodes()
        {
            AddFormula("sum.txt", "a + b");
            AddFormula(Path.Combine("Geometry", "rect_area.txt"), "width * height");

            m_calcCtrl.SetFormulaLibPath(m_strLibPath);
            // The single-root assert below requires that building the tree again after setting the
            // path leaves no second copy.
            m_calcCtrl.CreateFormulaTree(m_strLibPath);

            TreeView treeView = Find<TreeView>("treeView_formula");
            Assert.Single(treeView.Nodes);
            // The order comes from AllNodes flattening under the root: the folder, its formula,
            // then the root's own formula.
            Assert.Equal(new[] { "Geometry", "rect_area", "sum" }, AllNodes(treeView.Nodes[0].Nodes).Select(node => node.Text));
            string strGeometryPath = Path.Combine(m_strLibPath, "Geometry");
            // The root node's text is the library folder's name. Root and folder nodes keep their
            // own path, while a formula node keeps the path of the folder that contains it.
            Assert.Equal(Tuple.Create(ITEMTYPE.eRoot, m_strLibPath), CfgData(Path.GetFileName(m_strLibPath)));
            Assert.Equal(Tuple.Create(ITEMTYPE.eFolder, strGeometryPath), CfgData("Geometry"));
            Assert.Equal(Tuple.Create(ITEMTYPE.eFormula, strGeometryPath), CfgData("rect_area"));
            Assert.Equal(Tuple.Create(ITEMTYPE.eFormula, m_strLibPath), CfgData("sum"));
        }

        [Fact]
        public void RunFormula_TakesHostValues_ReturnsResultAndRemembersItOnce()
        {
            AddFormula("rect_area.txt", "width * height");
            m_calcCtrl.SetFormulaLibPath(m_strLibPath);
            List<string> askedNames = new List<string>();
            List<string> results = new List<string>();
            // The handler supplies an int and a string, which the list then shows as types int and
            // double.
            m_calcCtrl.RequestVarValue += (ArrayList VarNameArray, ref ArrayList VarValueArray) =>
            {
                askedNames.AddRange(VarNameArray.Cast<string>());
                VarValueArray.Add(3);
                VarValueArray.Add("2.5");
            };
            m_calcCtrl.ReturnResult += strResult => results.Add(strResult);

            Run("rect_area");
            // Runs the same selection again without reselecting it.
            Find<Button>("button_run").PerformClick();

            // The names are asked for only once across both runs, yet both runs return 3 × 2.5 =
            // 7.5.
            Assert.Equal(new[] { "width", "height" }, askedNames);
            Assert.Equal(new[] { "7.5", "7.5" }, results);
            ListViewEx listView = Find<ListViewEx>("listView_var");
            // Each row reads name, type, value.
            Assert.Equal(new[] { "width int 3", "height double 2.5" },
                listView.Items.Cast<ListViewItem>().Select(item => string.Join(" ", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text))));
            // The history is a child ListView of the list; two runs of the same formula leave a
            // single entry.
            ListViewItem historyItem = listView.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Single();
            Assert.Equal(new[] { "rect_area", "7.5" }, new[] { historyItem.Text, historyItem.SubItems[1].Text });
        }

        [Fact]
        public void UnevaluableFormulaOrValue_ShowsErrorAndRaisesNothing()
        {
            AddFormula("broken.txt", "x +");
            AddFormula("double.txt", "x * 2");
            m_calcCtrl.SetFormulaLibPath(m_strLibPath);
            int nEvents = 0;
            m_calcCtrl.RequestVarValue += (ArrayList VarNameArray, ref ArrayList VarValueArray) => nEvents++;
            m_calcCtrl.ReturnResult += strResult => nEvents++;

            Run("broken");
            Assert.Equal(0, nEvents);
            // The failed evaluation leaves an error message in the result box.
            Assert.NotEqual("", Find<TextBox>("textBox_result").Text);

            // The host hands in no value, so x stays empty and cannot be multiplied.
            Run("double");
            // The one event is the value request; no result is raised.
            Assert.Equal(1, nEvents);
            Assert.Equal("Input string was not in a correct format.", Find<TextBox>("textBox_result").Text);
            // A failed run adds nothing to the history.
            Assert.Empty(Find<ListViewEx>("listView_var").Controls.OfType<ListView>().Single().Items);
        }

        [Fact]
        public void ValueCell_EditedInTextBox_AndTakenFromHistory()
        {
            AddFormula("sum.txt", "a + b");
            m_calcCtrl.SetFormulaLibPath(m_strLibPath);
            // With a = 1 and b = 2 the sum gives 3, which is the history value taken later.
            m_calcCtrl.RequestVarValue += (ArrayList VarNameArray, ref ArrayList VarValueArray) => VarValueArray.AddRange(new[] { "1", "2" });
            Run("sum");
            ListViewEx listView = Find<ListViewEx>("listView_var");
            ListViewItem item = listView.Items[0];
            item.Selected = true;

            // SubItems[2] is the value column, which is edited in a text box.
            DoubleClick(listView, item.SubItems[2].Bounds);
            TextBox textBox = listView.Controls.OfType<TextBox>().Single();
            Assert.True(textBox.Visible);
            textBox.Text = "5";
            // The cell takes the text as it is typed, with no confirm step.
            Assert.Equal("5", item.SubItems[2].Text);

            // A second edit, after leaving the first, must not stack the editors' handlers: the drop
            // button still opens the history.
            listView.Focus();
            // The Focus call above moves focus off the text box, which ends the first edit before
            // the second one starts.
            DoubleClick(listView, item.SubItems[2].Bounds);

            // The drop button is the list's only Button child.
            listView.Controls.OfType<Button>().Single().PerformClick();
            ListView history = listView.Controls.OfType<ListView>().Single();
            Assert.True(history.Visible);
            // The history's first entry is the earlier sum run; double-clicking it copies its
            // value 3 into the cell.
            DoubleClick(history, history.Items[0].Bounds);
            Assert.Equal("3", item.SubItems[2].Text);

            // F2 edits the first cell in the combo box.
            PressF2(listView);
            ComboBox comboBox = listView.Controls.OfType<ComboBox>().Single();
            Assert.True(comboBox.Visible);
            comboBox.Text = "c";
            Assert.Equal("c", item.Text);
            // F2 on the next row offers that row's name alone.
            listView.Focus();
            item.Selected = false;
            listView.Items[1].Selected = true;
            PressF2(listView);
            // The combo box's items are replaced rather than added to, since neither "c" nor "a"
            // remains.
            Assert.Equal(new[] { "b" }, comboBox.Items.Cast<string>());
        }

        [Fact]
        public void SimpleStyle_LeavesHistoryWithoutMenu_OtherwiseMenuDeletes()
        {
            ListViewEx listView = Find<ListViewEx>("listView_var");
            ListView history = listView.Controls.OfType<ListView>().Single();
            // The control starts in the simple style, so the history has no menu.
            Assert.Null(history.ContextMenuStrip);

            m_calcCtrl.SetCtrlSimpleStyle(false);
            listView.SetDropListData("a", "1");
            listView.SetDropListData("b", "2");
            listView.SetDropListData("b", "3");
            // Its menu is reached only while the history is dropped down.
            history.Visible = true;
            history.Items[1].Selected = true;
            history.ContextMenuStrip.Items[0].PerformClick();
            Assert.Equal(new[] { "a", "b" }, history.Items.Cast<ListViewItem>().Select(item => item.Text));
            Assert.Equal("3", history.Items[1].SubItems[1].Text);
            // The second menu item empties the history.
            history.ContextMenuStrip.Items[1].PerformClick();
            Assert.Empty(history.Items);

            m_calcCtrl.SetCtrlSimpleStyle(true);
            // Switching back to the simple style removes the menu again.
            Assert.Null(history.ContextMenuStrip);
        }

        [Fact]
        public void Visible_IsTheControlsOwn()
        {
            ((IKwCalcCtrlMethod)m_calcCtrl).Visible = false;

            // Setting Visible through the COM interface must change the control's own Windows
            // Forms Visible rather than a separate value.
            Assert.False(m_calcCtrl.Visible);
        }

        [Fact]
        public void ExampleHost_AnswersFromItsArguments_AndPrintsResults()
        {
            // Replaces the constructor's form with the example host; Dispose later disposes the
            // new one, since it is stored in the same field.
            m_form.Dispose();
            m_form = new KwCalcExample.HostForm(new[] { "width=3", "--full", "height=2.5" });
            // The host builds its own control, so the field is pointed at it for the helpers that
            // search inside m_calcCtrl.
            m_calcCtrl = m_form.Controls.OfType<FormulaCalcCtrl>().Single();
            m_form.Show();
            // Console output is captured to read the printed result, and restored in the finally
            // block even if the run throws.
            TextWriter stdout = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // The shipped sample library, as the example opens it when given none.
                Run("rect_area");
            }
            finally
            {
                Console.SetOut(stdout);
            }

            // The arguments give 3 × 2.5, printed as "7.5" followed by a newline.
            Assert.Equal("7.5" + Environment.NewLine, output.ToString());
            // "--full" turned off the simple style, so the history has its menu.
            Assert.NotNull(Find<ListViewEx>("listView_var").Controls.OfType<ListView>().Single().ContextMenuStrip);
        }
    }
}
